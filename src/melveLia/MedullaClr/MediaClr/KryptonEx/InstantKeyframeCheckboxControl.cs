/*
 * Presents one boolean keyframe value as a Krypton check box beside a reset button and the
 * keyframe gadget laid out in InitializeComponent. Incoming values arrive through OnUpdate, which
 * sets the box from TryReadBool, and user clicks leave through ApplyValue, which calls ApplyBool.
 * After either direction, UpdateNeutralState compares the box with NeutralValue and sets
 * Neutralized. OnNeutralizedChanged then restyles the button and the box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.UI.Controls;
using melveLia.pSystemClr;

namespace melveLia.MedullaClr.MediaClr.KryptonEx {
    public partial class InstantKeyframeCheckboxControl : InstantKeyframeBaseControl {
        #region Fields
        private bool mCompactLayout;
        private TripleBoolean mNeutralValue;
        #endregion

        #region Construction
        public InstantKeyframeCheckboxControl() {
            InitializeComponent();
        }
        #endregion

        #region Public properties
        [Category("Config")]
        [DefaultValue(false)]
        public bool CompactLayout {
            get => mCompactLayout;
            // Compact layout moves the box into the first row, between the reset button and the
            // gadget, one column wide. Otherwise it sits in the second row, spanning columns 1 and
            // 2.
            set {
                if (mCompactLayout != value) {
                    mCompactLayout = value;
                    if (value) {
                        tableLayoutPanel1.Controls.Remove(checkBox);
                        tableLayoutPanel1.Controls.Add(checkBox, 1, 0);
                        tableLayoutPanel1.SetColumnSpan(checkBox, 1);
                    }
                    else {
                        tableLayoutPanel1.Controls.Remove(checkBox);
                        tableLayoutPanel1.Controls.Add(checkBox, 1, 1);
                        tableLayoutPanel1.SetColumnSpan(checkBox, 2);
                    }
                }
            }
        }

        [Category("Config")]
        [DefaultValue("CheckBox")]
        public string LabelText {
            get => checkBox.Text;
            set => checkBox.Text = value;
        }

        [Category("Config"), DefaultValue(typeof(TripleBoolean), "Undefined")]
        public TripleBoolean NeutralValue {
            get => mNeutralValue;
            set => mNeutralValue = value;
        }

        // Maps TripleBoolean onto CheckState: False -> Unchecked, True -> Checked, anything else -> Indeterminate
        private TripleBoolean Current {
            get {
                switch (checkBox.CheckState) {
                    case CheckState.Checked: return TripleBoolean.True;
                    case CheckState.Indeterminate: return TripleBoolean.Undefined;
                    default: return TripleBoolean.False;
                }
            }
            set {
                switch (value) {
                    case TripleBoolean.True: checkBox.CheckState = CheckState.Checked; break;
                    case TripleBoolean.False: checkBox.CheckState = CheckState.Unchecked; break;
                    default: checkBox.CheckState = CheckState.Indeterminate; break;
                }
            }
        }
        #endregion

        #region Member functions
        /// <summary>
        /// Current only yields True, False or Undefined, so a NeutralValue of Default can never
        /// match directly. The second test lets Default count as neutral for an indeterminate box.
        /// Example: with NeutralValue Default, an indeterminate box gives Neutralized True and a
        /// checked box gives False.
        /// </summary>
        private void UpdateNeutralState() {
            TripleBoolean current = Current;
            bool neutralized = false;
            if (current == NeutralValue) {
                neutralized = true;
            }
            else if (NeutralValue == TripleBoolean.Default && current == TripleBoolean.Undefined) {
                neutralized = true;
            }
            Neutralized = neutralized ? TripleBoolean.True : TripleBoolean.False;
        }

        /// <summary>
        /// Only Checked writes true. Unchecked and Indeterminate both send false.
        /// </summary>
        private void ApplyValue() {
            ApplyBool(Current == TripleBoolean.True);
        }

        // Requirement: Auto size for displaying KeyframeGadget in designer or runtime
        // Restriction: Only fixed-width is supported, because KryptonCheckBox does not
        //              inform about ambient size and AutoSizeMode = GrowAndShrink only
        //              seems to implement half of AutoSize.
        private void ReplaceAutoSize() {
            // Width 0 in both size limits leaves the width free, while the height is pinned to the
            // current preferred height. Turning AutoSize off leaves only this fixed height in
            // effect.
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
            // Replace AutoSize by MaximumSize, because InstantKeyframeGadgetControl.AutoSize has been set
            // manually and does not allow changes to the flag.
            
            ReplaceAutoSize();
        }

        public override void OnUpdate() {
            // Sets the box without calling ApplyValue, so reading a value never writes it back. A
            // failed read leaves the box and the neutral state unchanged.
            if (TryReadBool(out TripleBoolean value)) {
                Current = value;
                UpdateNeutralState();
            }
        }

        public override void OnReset() {
            // The box takes the neutral value first so that ApplyValue and UpdateNeutralState both
            // see it. With NeutralValue Undefined the box turns indeterminate and false is
            // applied.
            Current = NeutralValue;
            ApplyValue();
            UpdateNeutralState();
        }

        public override void OnNeutralizedChanged() {
            UpdateResetButtonNeutralizedStyle(resetButton);
            UpdateControlNeutralizedStyle(checkBox);
        }

        public override void OnStyleChanged() {
            SetupControlStyle(checkBox);
        }

        public override void OnNeutralizeSupportedChanged() {
            resetButton.Visible = NeutralizeSupported;
        }

        public override void OnControlEnabledChanged() {
            UpdateResetButtonEnabledStyle(resetButton);
            UpdateControlEnabledStyle(checkBox);
        }
        #endregion

        #region Event handlers
        private void ResetButton_Click(object sender, EventArgs e) {
            Reset();
        }
        
        /// <summary>
        /// Click is the only check box event wired in the designer. It pushes the new state out and
        /// refreshes the neutral flag.
        /// </summary>
        private void CheckBox_Click(object sender, EventArgs e) {
            ApplyValue();
            UpdateNeutralState();
        }
        #endregion
    }
}
