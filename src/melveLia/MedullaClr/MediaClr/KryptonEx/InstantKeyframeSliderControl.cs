/*
 * Edits one float keyframe value through a numeric box and a slider kept in step, next to a title
 * label, a reset button and the keyframe gadget. Three scales apply: the stored value, the display
 * value (stored × ValueDisplayScale) shown in the box, and the slider value (display ×
 * ValueSliderScale). OnUpdate pushes a stored value into both controls. Each control's
 * ValueChanged handler updates the other control, applies the stored value through ApplyFLOAT32
 * and refreshes Neutralized. DisableNotifyCount is shared by these paths so that a programmatic
 * change to one control is not handled as a user edit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using melveLia.UI.Controls;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.pSystemClr;

namespace melveLia.MedullaClr.MediaClr.KryptonEx {
    public partial class InstantKeyframeSliderControl : InstantKeyframeBaseControl {
        #region Fields
        private bool mHideFirstRow = false;
        private float mValueDisplayScale = 100f;
        private float mValueSliderScale = 1f;
        private float mNeutralValue = 0f;
        #endregion

        #region Construction
        public InstantKeyframeSliderControl() {
            InitializeComponent();
            // Outside the designer, the numeric box is resized to 52×24 passed through
            // HighDpiSupport.ToPixelDisplay, replacing the designer's 60×24.
            if (!Medulla.IsInDesigner) {
                numericUpDown.Size = HighDpiSupport.ToPixelDisplay(new Size(52, 24));
            }
        }
        #endregion

        #region Public properties
        [Category("Config")]
        [DefaultValue("Text")]
        public string LabelText {
            get => titleLabel.Text;
            set => titleLabel.Text = value;
        }

        [Category("Config")]
        [DefaultValue(false)]
        public bool HideFirstRow {
            get => mHideFirstRow;
            // Hiding the first row hides the label and the gadget. The reset button additionally
            // needs NeutralizeSupported, the same condition OnNeutralizeSupportedChanged uses, so
            // both paths agree.
            set {
                if (mHideFirstRow != value) {
                    mHideFirstRow = value;
                    resetButton.Visible = !value && NeutralizeSupported;
                    titleLabel.Visible = !value;
                    instantKeyframeGadget.Visible = !value;
                }
            }
        }

        [Category("Config")]
        [DefaultValue(typeof(Image), "null")]
        public Image LabelImage {
            get => titleLabel.Values.Image;
            set => titleLabel.Values.Image = value;
        }

        [Category("Config"), Description("as Display-Value"), DefaultValue(0)]
        public int SliderMinimum {
            // The slider keeps its bounds as doubles, and they are truncated to int when read
            // back.
            get => (int)valueSlider.Minimum;
            set {
                valueSlider.Minimum = value;
            }
        }

        [Category("Config"), Description("as Display-Value"), DefaultValue(10)]
        public int SliderMaximum {
            get => (int)valueSlider.Maximum;
            set {
                valueSlider.Maximum = value;
            }
        }
        
        [Category("Config"), DefaultValue(2)]
        public int SliderLargeStep {
            get => (int)valueSlider.LargeChange;
            set {
                valueSlider.LargeChange = value;
            }
        }

        [Category("Config"), Description("as Display-Value"), DefaultValue(0f)]
        public float NumericMinimum {
            get => (float)numericUpDown.Minimum;
            set {
                // Changing the range can change the box's current value. Raising the counter makes
                // numericUpDown_ValueChanged return early, so nothing is applied.
                ++DisableNotifyCount;
                numericUpDown.Minimum = (decimal)value;
                --DisableNotifyCount;
            }
        }
        
        [Category("Config"), Description("as Display-Value"), DefaultValue(100f)]
        public float NumericMaximum {
            get => (float)numericUpDown.Maximum;
            set {
                ++DisableNotifyCount;
                numericUpDown.Maximum = (decimal)value;
                --DisableNotifyCount;
            }
        }
        
        [Category("Config"), DefaultValue(0)]
        public int NumericDecimalPlaces {
            get => (int)numericUpDown.DecimalPlaces;
            set {
                numericUpDown.DecimalPlaces = value;
            }
        }
        
        [Category("Config"), DefaultValue(1f)]
        public float NumericIncrement {
            get => (float)numericUpDown.Increment;
            set {
                numericUpDown.Increment = (decimal)value;
            }
        }
        
        [Category("Config"), DefaultValue(100f)]
        public float ValueDisplayScale {
            get => mValueDisplayScale;
            set {
                // Clamped to at least 0.000001 because OnReset and both handlers divide by this
                // scale. Zero or negative input becomes 0.000001.
                mValueDisplayScale = Math.Max(0.000001f, value);
            }
        }

        [Category("Config"), DefaultValue(1f)]
        public float ValueSliderScale {
            get => mValueSliderScale;
            set {
                // Clamped the same way because the slider handler divides by ValueDisplayScale ×
                // ValueSliderScale.
                mValueSliderScale = Math.Max(0.000001f, value);
            }
        }

        [Category("Config"), DefaultValue(0f), Description("Neutral-Value as Display-Value")]
        public float NeutralValue {
            get => mNeutralValue;
            set => mNeutralValue = value;
        }
        #endregion

        #region Protected methods
        #endregion

        #region Member functions
        /// <summary>
        /// Takes a display value. Without neutralize support the control always reports
        /// neutralized. Otherwise any difference above 1e-7 from NeutralValue clears the flag:
        /// NeutralValue 0 with display 0.5 gives Neutralized False.
        /// </summary>
        private void UpdateNeutralState(float displayValue) {
            bool changed = (
                NeutralizeSupported ?
                (Math.Abs(displayValue - NeutralValue) > 0.0000001f) :
                false
            );
            Neutralized = changed ? TripleBoolean.False : TripleBoolean.True;
        }

        private void ApplyValue(float value) {
            ApplyFLOAT32(value);
        }

        // Requirement: Auto size for displaying KeyframeGadget in designer or runtime
        // Restriction: Only fixed-width is supported, because KryptonCheckBox does not
        //              inform about ambient size and AutoSizeMode = GrowAndShrink only
        //              seems to implement half of AutoSize.
        private void ReplaceAutoSize() {
            if (AutoSize) {
                Size preferredSize = PreferredSize;
                Size newSize = new Size(0, preferredSize.Height);
                MaximumSize = newSize;
                MinimumSize = newSize;
                AutoSize = false;
            }
        }
        #endregion

        #region Overrides of base-class methods
        public override void OnInitControl() {
            SetInstantKeyframeGadget(instantKeyframeGadget);
        }

        public override void OnUpdate() {
            // Example: a stored 0.25 with display scale 100 and slider scale 2 puts 25 in the box
            // and 50 on the slider. The value SetControlValue returns for the box, not the raw
            // product, feeds the slider and the neutral check.
            if (TryReadFLOAT32(out float value)) {
                float displayValue = value * ValueDisplayScale;
                displayValue = SetControlValue(numericUpDown, displayValue);
                float sliderValue = displayValue * ValueSliderScale;
                sliderValue = SetControlValue(valueSlider, sliderValue);

                UpdateNeutralState(displayValue);
            }
        }

        public override void OnReset() {
            // NeutralValue is already a display value, so it reaches the controls unscaled and is
            // divided by ValueDisplayScale only before applying. A neutral value of 50 with scale
            // 100 stores 0.5.
            float resetValue = NeutralValue;
            float displayValue = resetValue;
            SetControlValue(numericUpDown, displayValue);
            float sliderValue = displayValue * ValueSliderScale;
            SetControlValue(valueSlider, sliderValue);

            ApplyValue(resetValue / ValueDisplayScale);
            UpdateNeutralState(displayValue);
        }

        public override void OnNeutralizedChanged() {
            UpdateResetButtonNeutralizedStyle(resetButton);
            UpdateControlNeutralizedStyle(numericUpDown);
            UpdateControlNeutralizedStyle(titleLabel);
            UpdateControlNeutralizedStyle(valueSlider);
        }

        public override void OnStyleChanged() {
            SetupControlStyle(valueSlider);
            SetupControlStyle(numericUpDown);
        }

        public override void OnNeutralizeSupportedChanged() {
            // Without the reset button, the label moves to column 0 and spans two columns to take
            // the button's space. With the button, the label sits alone in column 1.
            resetButton.Visible = NeutralizeSupported && !mHideFirstRow;

            tableLayoutPanel1.Controls.Remove(titleLabel);
            if(NeutralizeSupported) {
                tableLayoutPanel1.Controls.Add(titleLabel, 1, 0);
                tableLayoutPanel1.SetColumnSpan(titleLabel, 1);
            } else {
                tableLayoutPanel1.Controls.Add(titleLabel, 0, 0);
                tableLayoutPanel1.SetColumnSpan(titleLabel, 2);
            }
        }

        public override void OnControlEnabledChanged() {
            UpdateResetButtonEnabledStyle(resetButton);
            UpdateControlEnabledStyle(numericUpDown);
            UpdateControlEnabledStyle(valueSlider);
        }
        #endregion

        #region Event handlers
        private void numericUpDown_ValueChanged(object sender, EventArgs e) {
            // Does nothing before initialization, while the counter is raised, or in design mode.
            // Raising the counter around SetControlValue makes the slider's handler return early
            // instead of writing back, and finally keeps the counter balanced if a call throws.
            if (Initialized && (DisableNotifyCount == 0) && !DesignMode) {
                float value = ((float)numericUpDown.Value) / ValueDisplayScale;
                float displayValue = value * ValueDisplayScale;
                try {
                    ++DisableNotifyCount;

                    float sliderValue = displayValue * ValueSliderScale;
                    SetControlValue(valueSlider, sliderValue);
                    ApplyValue(value);
                    UpdateNeutralState(displayValue);
                } finally {
                    --DisableNotifyCount;
                }
            }
        }

        private void valueSlider_ValueChanged(object sender, EventArgs e) {
            if (Initialized && (DisableNotifyCount == 0) && !DesignMode) {
                // Converts back through both scales: a slider value of 30 with display scale 100
                // and slider scale 2 gives a stored 0.15 and a display value of 15.
                float value = ((float)valueSlider.Value) / (ValueDisplayScale * ValueSliderScale);
                float displayValue = value * ValueDisplayScale;
                try {
                    ++DisableNotifyCount;
                    
                    SetControlValue(numericUpDown, displayValue);
                    ApplyValue(value);
                    UpdateNeutralState(displayValue);
                } finally {
                    --DisableNotifyCount;
                }
            }
        }

        private void resetButton_Click(object sender, EventArgs e) {
            Reset();
        }
        #endregion
    }
}
