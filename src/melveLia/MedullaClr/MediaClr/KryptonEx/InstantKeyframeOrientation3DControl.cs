/*
 * Edits a three-part orientation value (translation, scale and angle, each with X, Y and Z)
 * through up to six rows, where each row is a label, a slider and a numeric box bound to one
 * component chosen by ElementN and multiplied by ScaleN for display. The working value is held in
 * O3D. When the user changes either control of a row, the ValueChanged handlers merge that
 * component into O3D, write O3D to the linked editor service when it is a ValueEditor, and refresh
 * the other controls. In the other direction, Update reads the editor's value back whenever its
 * ModifyCount has moved and pushes it into the controls. The DisableNotifyCount counter and the
 * Initialized flag keep these programmatic refreshes from re-entering the handlers. BeginInit and
 * EndInit defer row setup until every designer property has been assigned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pSystemClr;
using melveLia.UI.Controls;

namespace melveLia.MedullaClr.MediaClr.KryptonEx {
    public partial class InstantKeyframeOrientation3DControl: UserControl, ISupportInitialize, IInstantKeyframeControl, IInstantKeyframeElement, IInstantKeyframeElementStyle {
        /// <summary>
        /// False only between BeginInit and EndInit. While it is false, the Element/Scale setters
        /// skip rebuilding the rows and every event handler returns early. It starts true so that a
        /// control built in code without BeginInit reacts to setters at once.
        /// </summary>
        bool Initialized = true;
        /// <summary>
        /// Counts nested programmatic updates. Both ValueChanged handlers do nothing unless it is
        /// 0, so setting control values from code does not loop back into EditCurrentValue and
        /// ApplyCurrentValue. It is always raised and lowered in try/finally pairs, so an exception
        /// cannot leave it stuck above zero.
        /// </summary>
        int DisableNotifyCount = 0;

        /// <summary>
        /// Holds the editor's ModifyCount as of the last read or write. It starts at uint.MaxValue
        /// so the first Update almost always differs from it and loads the value from the editor.
        /// </summary>
        uint LastModifyCount = uint.MaxValue;
        /// <summary>
        /// Set by Register and cleared by Unregister. The Neutralized setter uses it to call
        /// TouchState when the neutral state flips.
        /// </summary>
        IInstantManager RegisteredManager = (IInstantManager)null;

        /// <summary>
        /// The five arrays below are parallel and indexed by row 0..5. Index i pairs an element
        /// type and display scale with the i-th label, slider and numeric box from the designer.
        /// </summary>
        ElementType[] ElementTypes;
        float[] ElementScales;
        KryptonNumericUpDown[] NumericUpDownCtrls;
        ValueSliderControl[] SliderCtrls;
        KryptonLabel[] LabelCtrls;

        /// <summary>
        /// True when O3D equals NeutralValue. It is recomputed only in AfterCurrentValueChanged, so
        /// changing NeutralValue alone does not update it.
        /// </summary>
        bool NeutralState;
        /// <summary>
        /// The orientation currently shown and edited. Edits go through SetCurrentO3D so
        /// NeutralState stays in step.
        /// </summary>
        Orientation3D O3D;
        Orientation3D mNeutralValue = (Orientation3D)Orientation3D.Default;
        /// <summary>
        /// Backing field for Neutralized. The setter acts only on an actual change.
        /// </summary>
        TripleBoolean mNeutralized;

        IMediaKeyframeInstantEditorService mInstantEditorService = null;
        MediaPropertyComponent mMediaProperty = null;

        /// <summary>
        /// Selects which component of the orientation a row shows. Unknown hides the row. ScaleXY
        /// reads Scale.X but writes the same value to both Scale.X and Scale.Y.
        /// </summary>
        public enum ElementType {
            Unknown,
            TranslationX,
            TranslationY,
            TranslationZ,
            ScaleX,
            ScaleY,
            ScaleZ,
            ScaleXY,
            RotationX,
            RotationY,
            RotationZ
        }

        /// <summary>
        /// InitializeComponent must run first, because the control arrays are filled from the
        /// designer fields it creates. ElementTypes starts as all Unknown (the enum's zero value),
        /// and every scale starts at 1.
        /// </summary>
        public InstantKeyframeOrientation3DControl() {
            InitializeComponent();

            this.O3D = (Orientation3D)Orientation3D.Default;
            this.ElementTypes = new ElementType[6];
            this.ElementScales = new float[6] { 1, 1, 1, 1, 1, 1 };

            this.NumericUpDownCtrls = new KryptonNumericUpDown[6] { e0NumericUpDown, e1NumericUpDown, e2NumericUpDown, e3NumericUpDown, e4NumericUpDown, e5NumericUpDown };
            this.SliderCtrls = new ValueSliderControl[6] { e0ValueSlider, e1ValueSlider, e2ValueSlider, e3ValueSlider, e4ValueSlider, e5ValueSlider };
            this.LabelCtrls = new KryptonLabel[6] { e0Label, e1Label, e2Label, e3Label, e4Label, e5Label };

            // Outside the designer, each numeric box is resized from a 52x24 base size through
            // HighDpiSupport.ToPixelDisplay. The designer's 60x31 size therefore applies only at
            // design time.
            if (!Medulla.IsInDesigner) {
                Size numSize = new Size(52, 24);

                foreach (KryptonNumericUpDown numCtrl in NumericUpDownCtrls)
                    numCtrl.Size = HighDpiSupport.ToPixelDisplay(numSize);
            }
        }

        /// <summary>
        /// PrvDispose runs before the container disposal and base.Dispose, while the child controls
        /// and the linked components can still be detached.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                this.PrvDispose();
            }
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Assigning null through the InstantEditorService and MediaProperty setters also clears
        /// the gadget's links, and for MediaProperty it unsubscribes the time and playing handlers.
        /// Setting the arrays to null is why OnEnabledChanged checks SliderCtrls for null.
        /// </summary>
        protected virtual void PrvDispose() {
            KryptonManager.GlobalPaletteChanged -= KryptonManager_GlobalPaletteChanged;
            NumericUpDownCtrls = null;
            SliderCtrls = null;
            LabelCtrls = null;
            InstantEditorService = (IMediaKeyframeInstantEditorService)null;
            MediaProperty = null;
        }

        /// <summary>
        /// Called by the hosting form's generated code before it sets this control's properties.
        /// </summary>
        public virtual void BeginInit() {
            this.Initialized = false;
        }

        /// <summary>
        /// Builds the rows once, from whatever Element types were assigned during initialization.
        /// At runtime it also hooks palette changes, fixes the height, and loads NeutralValue into
        /// the controls. Initialized becomes true only at the end, so the ValueChanged events
        /// raised by UpdateValueCtrls here are ignored by the handlers.
        /// </summary>
        public virtual void EndInit() {
            this.BuildElementControls();

            if (!this.DesignMode && !Medulla.IsInDesigner) {
                KryptonManager.GlobalPaletteChanged += KryptonManager_GlobalPaletteChanged;

                ReplaceAutoSize();

                this.SetCurrentO3D(NeutralValue);

                this.UpdateValueCtrls();
                this.UpdateValueCtrlState();
            }

            this.Initialized = true;
        }

        #region public properties

        /// <summary>
        /// Passes the service on to the title gadget as well. Update and ApplyCurrentValue act only
        /// when the service is a ValueEditor.
        /// </summary>
        [Category("Linking")]
        [DefaultValue(typeof(IMediaKeyframeInstantEditorService), "null")]
        public IMediaKeyframeInstantEditorService InstantEditorService {
            get { return this.mInstantEditorService; }
            set {
                this.mInstantEditorService = value;
                this.instantKeyframeGadget.InstantEditorService = value;
            }
        }

        /// <summary>
        /// The (object) cast makes the comparison by reference. Handlers are moved from the old
        /// component to the new one, and the new one is also handed to the gadget. Assigning the
        /// same instance again does nothing.
        /// </summary>
        [Category("Linking")]
        [DefaultValue(typeof(MediaPropertyComponent), "null")]
        public MediaPropertyComponent MediaProperty {
            get { return this.mMediaProperty; }
            set {
                if ((object)this.mMediaProperty != value) {
                    if (this.mMediaProperty != null) {
                        this.mMediaProperty.MediaTimeChanged -= this.mMediaProperty_MediaTimeChanged;
                        this.mMediaProperty.PlayingChanged -= this.mMediaProperty_PlayingChanged;
                    }
                    this.mMediaProperty = value;
                    this.instantKeyframeGadget.MediaProperty = value;
                    if (this.mMediaProperty != null) {
                        this.mMediaProperty.MediaTimeChanged += this.mMediaProperty_MediaTimeChanged;
                        this.mMediaProperty.PlayingChanged += this.mMediaProperty_PlayingChanged;
                    }
                }
            }
        }

        /// <summary>
        /// A play-state change refreshes the control whenever initialization has finished.
        /// </summary>
        void mMediaProperty_PlayingChanged(object sender, EventArgs e) {
            if (this.Initialized)
                this.Update();
        }

        /// <summary>
        /// Time changes refresh the control only while the media is not playing and is online, so
        /// playback does not update the editor rows on every tick.
        /// </summary>
        void mMediaProperty_MediaTimeChanged(object sender, EventArgs e) {
            if (this.Initialized && !this.MediaProperty.Playing && this.MediaProperty.Online)
                this.Update();
        }

        [Category("Config")]
        [DefaultValue("Text")]
        public string LabelText {
            get { return this.titleLabel.Text; }
            set { this.titleLabel.Text = value; }
        }

        [Category("Config")]
        [DefaultValue(typeof(Image), "null")]
        public Image LabelImage {
            get { return this.titleLabel.Values.Image; }
            set { this.titleLabel.Values.Image = value; }
        }

        /// <summary>
        /// Browsable(false) keeps it out of the property grid. The value is applied by EndInit and
        /// Reset; NeutralState follows only on the next SetCurrentO3D.
        /// </summary>
        [Category("Config")]
        [Browsable(false)]
        public Orientation3D NeutralValue {
            get { return mNeutralValue; }
            set { mNeutralValue = value; }
        }

        /// <summary>
        /// Changing the type of row 0 rebuilds every row's visibility, tag and label, but only once
        /// initialized. Elements 1 to 5 below follow the same pattern.
        /// </summary>
        [Category("Config Element 0"), DefaultValue(typeof(ElementType), "Unknown")]
        public ElementType Element0 {
            get { return this.ElementTypes[0]; }
            set {
                if (this.ElementTypes[0] != value) {
                    this.ElementTypes[0] = value;
                    if (this.Initialized)
                        this.BuildElementControls();
                }
            }
        }

        /// <summary>
        /// BuildElementControls does not read scales, so a new scale shows in the displayed numbers
        /// only on the next UpdateValueCtrls. Display value = component × scale: with scale 100, a
        /// component of 0.25 shows as 25.
        /// </summary>
        [Category("Config Element 0"), DefaultValue(1.0f)]
        public float Scale0 {
            get { return this.ElementScales[0]; }
            set {
                if (this.ElementScales[0] != value) {
                    this.ElementScales[0] = value;
                    if (this.Initialized)
                        this.BuildElementControls();
                }
            }
        }

        /// <summary>
        /// The int wrapper truncates the slider's double range on read. The value is not clamped
        /// against the current Value here; SetSliderValue clamps later writes.
        /// </summary>
        [Category("Config Element 0"), DefaultValue(0)]
        public int Element0_SliderMinimum {
            get { return (int)this.SliderCtrls[0].Minimum; }
            set { this.SliderCtrls[0].Minimum = value; }
        }

        [Category("Config Element 0"), DefaultValue(10)]
        public int Element0_SliderMaximum {
            get { return (int)this.SliderCtrls[0].Maximum; }
            set { this.SliderCtrls[0].Maximum = value; }
        }

        [Category("Config Element 0"), DefaultValue(2)]
        public int Element0_SliderLargeChange {
            get { return (int)this.SliderCtrls[0].LargeChange; }
            set { this.SliderCtrls[0].LargeChange = value; }
        }

        /// <summary>
        /// Read back as an int, so a fractional decimal minimum is truncated. SetNumericUpDownValue
        /// clamps into this range.
        /// </summary>
        [Category("Config Element 0"), DefaultValue(0)]
        public int Element0_NumericMinimum {
            get { return (int)this.NumericUpDownCtrls[0].Minimum; }
            set { this.NumericUpDownCtrls[0].Minimum = (decimal)value; }
        }

        [Category("Config Element 0"), DefaultValue(100)]
        public int Element0_NumericMaximum {
            get { return (int)this.NumericUpDownCtrls[0].Maximum; }
            set { this.NumericUpDownCtrls[0].Maximum = (decimal)value; }
        }

        /// <summary>
        /// SetupValueCtrl replaces this text whenever the rows are rebuilt, including in EndInit.
        /// </summary>
        [Category("Config Element 0")]
        public string Element0_Label {
            get { return this.LabelCtrls[0].Text; }
            set { this.LabelCtrls[0].Text = value; }
        }
        /// <summary>
        /// The Reset/ShouldSerialize pair lets the designer restore "e0" and skip writing the label
        /// when it is the placeholder or the text GetLabelText gives for Element0. For example,
        /// with Element0 = TranslationX, "Pos-X" is not serialized.
        /// </summary>
        public void ResetElement0_Label() { this.LabelCtrls[0].Text = "e0"; }
        public bool ShouldSerializeElement0_Label() { return this.LabelCtrls[0].Text != "e0" && this.LabelCtrls[0].Text != GetLabelText(this.Element0); }

        /// <summary>
        /// Same behaviour as Element0, for row 1.
        /// </summary>
        [Category("Config Element 1"), DefaultValue(typeof(ElementType), "Unknown")]
        public ElementType Element1 {
            get { return this.ElementTypes[1]; }
            set {
                if (this.ElementTypes[1] != value) {
                    this.ElementTypes[1] = value;
                    if (this.Initialized)
                        this.BuildElementControls();
                }
            }
        }

        /// <summary>
        /// Same behaviour as Scale0, for row 1.
        /// </summary>
        [Category("Config Element 1"), DefaultValue(1.0f)]
        public float Scale1 {
            get { return this.ElementScales[1]; }
            set {
                if (this.ElementScales[1] != value) {
                    this.ElementScales[1] = value;
                    if (this.Initialized)
                        this.BuildElementControls();
                }
            }
        }

        /// <summary>
        /// Row 1 range wrappers, truncated to int as for row 0.
        /// </summary>
        [Category("Config Element 1"), DefaultValue(0)]
        public int Element1_SliderMinimum {
            get { return (int)this.SliderCtrls[1].Minimum; }
            set { this.SliderCtrls[1].Minimum = value; }
        }

        [Category("Config Element 1"), DefaultValue(10)]
        public int Element1_SliderMaximum {
            get { return (int)this.SliderCtrls[1].Maximum; }
            set { this.SliderCtrls[1].Maximum = value; }
        }

        [Category("Config Element 1"), DefaultValue(2)]
        public int Element1_SliderLargeChange {
            get { return (int)this.SliderCtrls[1].LargeChange; }
            set { this.SliderCtrls[1].LargeChange = value; }
        }

        [Category("Config Element 1"), DefaultValue(0)]
        public int Element1_NumericMinimum {
            get { return (int)this.NumericUpDownCtrls[1].Minimum; }
            set { this.NumericUpDownCtrls[1].Minimum = (decimal)value; }
        }

        [Category("Config Element 1"), DefaultValue(100)]
        public int Element1_NumericMaximum {
            get { return (int)this.NumericUpDownCtrls[1].Maximum; }
            set { this.NumericUpDownCtrls[1].Maximum = (decimal)value; }
        }

        [Category("Config Element 1")]
        public string Element1_Label {
            get { return this.LabelCtrls[1].Text; }
            set { this.LabelCtrls[1].Text = value; }
        }
        /// <summary>
        /// Serialization rule as for row 0, compared against "e1".
        /// </summary>
        public void ResetElement1_Label() { this.LabelCtrls[1].Text = "e1"; }
        public bool ShouldSerializeElement1_Label() { return this.LabelCtrls[1].Text != "e1" && this.LabelCtrls[1].Text != GetLabelText(this.Element1); }

        /// <summary>
        /// Same behaviour as Element0, for row 2.
        /// </summary>
        [Category("Config Element 2"), DefaultValue(typeof(ElementType), "Unknown")]
        public ElementType Element2 {
            get { return this.ElementTypes[2]; }
            set {
                if (this.ElementTypes[2] != value) {
                    this.ElementTypes[2] = value;
                    if (this.Initialized)
                        this.BuildElementControls();
                }
            }
        }

        /// <summary>
        /// Same behaviour as Scale0, for row 2.
        /// </summary>
        [Category("Config Element 2"), DefaultValue(1.0f)]
        public float Scale2 {
            get { return this.ElementScales[2]; }
            set {
                if (this.ElementScales[2] != value) {
                    this.ElementScales[2] = value;
                    if (this.Initialized)
                        this.BuildElementControls();
                }
            }
        }

        [Category("Config Element 2"), DefaultValue(0)]
        public int Element2_SliderMinimum {
            get { return (int)this.SliderCtrls[2].Minimum; }
            set { this.SliderCtrls[2].Minimum = value; }
        }

        [Category("Config Element 2"), DefaultValue(10)]
        public int Element2_SliderMaximum {
            get { return (int)this.SliderCtrls[2].Maximum; }
            set { this.SliderCtrls[2].Maximum = value; }
        }

        [Category("Config Element 2"), DefaultValue(2)]
        public int Element2_SliderLargeChange {
            get { return (int)this.SliderCtrls[2].LargeChange; }
            set { this.SliderCtrls[2].LargeChange = value; }
        }

        [Category("Config Element 2"), DefaultValue(0)]
        public int Element2_NumericMinimum {
            get { return (int)this.NumericUpDownCtrls[2].Minimum; }
            set { this.NumericUpDownCtrls[2].Minimum = (decimal)value; }
        }

        [Category("Config Element 2"), DefaultValue(100)]
        public int Element2_NumericMaximum {
            get { return (int)this.NumericUpDownCtrls[2].Maximum; }
            set { this.NumericUpDownCtrls[2].Maximum = (decimal)value; }
        }

        [Category("Config Element 2")]
        public string Element2_Label {
            get { return this.LabelCtrls[2].Text; }
            set { this.LabelCtrls[2].Text = value; }
        }
        /// <summary>
        /// Serialization rule as for row 0, compared against "e2".
        /// </summary>
        public void ResetElement2_Label() { this.LabelCtrls[2].Text = "e2"; }
        public bool ShouldSerializeElement2_Label() { return this.LabelCtrls[2].Text != "e2" && this.LabelCtrls[2].Text != GetLabelText(this.Element2); }

        /// <summary>
        /// Same behaviour as Element0, for row 3.
        /// </summary>
        [Category("Config Element 3"), DefaultValue(typeof(ElementType), "Unknown")]
        public ElementType Element3 {
            get { return this.ElementTypes[3]; }
            set {
                if (this.ElementTypes[3] != value) {
                    this.ElementTypes[3] = value;
                    if (this.Initialized)
                        this.BuildElementControls();
                }
            }
        }

        /// <summary>
        /// Same behaviour as Scale0, for row 3.
        /// </summary>
        [Category("Config Element 3"), DefaultValue(1.0f)]
        public float Scale3 {
            get { return this.ElementScales[3]; }
            set {
                if (this.ElementScales[3] != value) {
                    this.ElementScales[3] = value;
                    if (this.Initialized)
                        this.BuildElementControls();
                }
            }
        }

        [Category("Config Element 3"), DefaultValue(0)]
        public int Element3_SliderMinimum {
            get { return (int)this.SliderCtrls[3].Minimum; }
            set { this.SliderCtrls[3].Minimum = value; }
        }

        [Category("Config Element 3"), DefaultValue(10)]
        public int Element3_SliderMaximum {
            get { return (int)this.SliderCtrls[3].Maximum; }
            set { this.SliderCtrls[3].Maximum = value; }
        }

        [Category("Config Element 3"), DefaultValue(2)]
        public int Element3_SliderLargeChange {
            get { return (int)this.SliderCtrls[3].LargeChange; }
            set { this.SliderCtrls[3].LargeChange = value; }
        }

        [Category("Config Element 3"), DefaultValue(0)]
        public int Element3_NumericMinimum {
            get { return (int)this.NumericUpDownCtrls[3].Minimum; }
            set { this.NumericUpDownCtrls[3].Minimum = (decimal)value; }
        }

        [Category("Config Element 3"), DefaultValue(100)]
        public int Element3_NumericMaximum {
            get { return (int)this.NumericUpDownCtrls[3].Maximum; }
            set { this.NumericUpDownCtrls[3].Maximum = (decimal)value; }
        }

        [Category("Config Element 3")]
        public string Element3_Label {
            get { return this.LabelCtrls[3].Text; }
            set { this.LabelCtrls[3].Text = value; }
        }
        /// <summary>
        /// Serialization rule as for row 0, compared against "e3".
        /// </summary>
        public void ResetElement3_Label() { this.LabelCtrls[3].Text = "e3"; }
        public bool ShouldSerializeElement3_Label() { return this.LabelCtrls[3].Text != "e3" && this.LabelCtrls[3].Text != GetLabelText(this.Element3); }

        /// <summary>
        /// Same behaviour as Element0, for row 4.
        /// </summary>
        [Category("Config Element 4"), DefaultValue(typeof(ElementType), "Unknown")]
        public ElementType Element4 {
            get { return this.ElementTypes[4]; }
            set {
                if (this.ElementTypes[4] != value) {
                    this.ElementTypes[4] = value;
                    if (this.Initialized)
                        this.BuildElementControls();
                }
            }
        }

        /// <summary>
        /// Same behaviour as Scale0, for row 4.
        /// </summary>
        [Category("Config Element 4"), DefaultValue(1.0f)]
        public float Scale4 {
            get { return this.ElementScales[4]; }
            set {
                if (this.ElementScales[4] != value) {
                    this.ElementScales[4] = value;
                    if (this.Initialized)
                        this.BuildElementControls();
                }
            }
        }

        [Category("Config Element 4"), DefaultValue(0)]
        public int Element4_SliderMinimum {
            get { return (int)this.SliderCtrls[4].Minimum; }
            set { this.SliderCtrls[4].Minimum = value; }
        }

        [Category("Config Element 4"), DefaultValue(10)]
        public int Element4_SliderMaximum {
            get { return (int)this.SliderCtrls[4].Maximum; }
            set { this.SliderCtrls[4].Maximum = value; }
        }

        [Category("Config Element 4"), DefaultValue(2)]
        public int Element4_SliderLargeChange {
            get { return (int)this.SliderCtrls[4].LargeChange; }
            set { this.SliderCtrls[4].LargeChange = value; }
        }

        [Category("Config Element 4"), DefaultValue(0)]
        public int Element4_NumericMinimum {
            get { return (int)this.NumericUpDownCtrls[4].Minimum; }
            set { this.NumericUpDownCtrls[4].Minimum = (decimal)value; }
        }

        [Category("Config Element 4"), DefaultValue(100)]
        public int Element4_NumericMaximum {
            get { return (int)this.NumericUpDownCtrls[4].Maximum; }
            set { this.NumericUpDownCtrls[4].Maximum = (decimal)value; }
        }

        [Category("Config Element 4")]
        public string Element4_Label {
            get { return this.LabelCtrls[4].Text; }
            set { this.LabelCtrls[4].Text = value; }
        }
        /// <summary>
        /// Serialization rule as for row 0, compared against "e4".
        /// </summary>
        public void ResetElement4_Label() { this.LabelCtrls[4].Text = "e4"; }
        public bool ShouldSerializeElement4_Label() { return this.LabelCtrls[4].Text != "e4" && this.LabelCtrls[4].Text != GetLabelText(this.Element4); }

        /// <summary>
        /// Same behaviour as Element0, for row 5.
        /// </summary>
        [Category("Config Element 5"), DefaultValue(typeof(ElementType), "Unknown")]
        public ElementType Element5 {
            get { return this.ElementTypes[5]; }
            set {
                if (this.ElementTypes[5] != value) {
                    this.ElementTypes[5] = value;
                    if (this.Initialized)
                        this.BuildElementControls();
                }
            }
        }

        /// <summary>
        /// Same behaviour as Scale0, for row 5.
        /// </summary>
        [Category("Config Element 5"), DefaultValue(1.0f)]
        public float Scale5 {
            get { return this.ElementScales[5]; }
            set {
                if (this.ElementScales[5] != value) {
                    this.ElementScales[5] = value;
                    if (this.Initialized)
                        this.BuildElementControls();
                }
            }
        }

        [Category("Config Element 5"), DefaultValue(0)]
        public int Element5_SliderMinimum {
            get { return (int)this.SliderCtrls[5].Minimum; }
            set { this.SliderCtrls[5].Minimum = value; }
        }

        [Category("Config Element 5"), DefaultValue(10)]
        public int Element5_SliderMaximum {
            get { return (int)this.SliderCtrls[5].Maximum; }
            set { this.SliderCtrls[5].Maximum = value; }
        }

        [Category("Config Element 5"), DefaultValue(2)]
        public int Element5_SliderLargeChange {
            get { return (int)this.SliderCtrls[5].LargeChange; }
            set { this.SliderCtrls[5].LargeChange = value; }
        }

        [Category("Config Element 5"), DefaultValue(0)]
        public int Element5_NumericMinimum {
            get { return (int)this.NumericUpDownCtrls[5].Minimum; }
            set { this.NumericUpDownCtrls[5].Minimum = (decimal)value; }
        }

        [Category("Config Element 5"), DefaultValue(100)]
        public int Element5_NumericMaximum {
            get { return (int)this.NumericUpDownCtrls[5].Maximum; }
            set { this.NumericUpDownCtrls[5].Maximum = (decimal)value; }
        }

        [Category("Config Element 5")]
        public string Element5_Label {
            get { return this.LabelCtrls[5].Text; }
            set { this.LabelCtrls[5].Text = value; }
        }
        /// <summary>
        /// Serialization rule as for row 0, compared against "e5".
        /// </summary>
        public void ResetElement5_Label() { this.LabelCtrls[5].Text = "e5"; }
        public bool ShouldSerializeElement5_Label() { return this.LabelCtrls[5].Text != "e5" && this.LabelCtrls[5].Text != GetLabelText(this.Element5); }

        /// <summary>
        /// Set only by UpdateValueCtrlState, to True or False.
        /// </summary>
        [Browsable(false)]
        public TripleBoolean Neutralized {
            get { return this.mNeutralized; }
            private set {
                if (this.mNeutralized != value) {
                    this.mNeutralized = value;
                    // The reset button shows its clear image only while the value differs from
                    // neutral. In the neutral state the image is removed, and the manager is told
                    // the state changed.
                    this.resetButton.Values.Image = value != TripleBoolean.True ? (System.Drawing.Image)(Bitmap)Properties.Resources.Flat_Clear_s12 : (Bitmap)null;

                    if (this.RegisteredManager != null)
                        RegisteredManager.TouchState();
                }
            }
        }

        #endregion public properties

        #region Control methods cover

        /// <summary>
        /// Redeclared to give the property grid a default that matches the 0,0,0,1 margin set in
        /// InitializeComponent.
        /// </summary>
        [Browsable(true), DefaultValue(typeof(Padding), "0,0,0,1")]
        public new Padding Margin {
            get { return base.Margin; }
            set { base.Margin = value; }
        }

        [Browsable(true), DefaultValue(true)]
        public new bool AutoSize {
            get { return base.AutoSize; }
            set { base.AutoSize = value; }
        }

        /// <summary>
        /// Hidden from serialization because ReplaceAutoSize sets both size limits at runtime from
        /// the preferred height.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new Size MinimumSize {
            get { return base.MinimumSize; }
            set { base.MinimumSize = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public new Size MaximumSize {
            get { return base.MaximumSize; }
            set { base.MaximumSize = value; }
        }

        /// <summary>
        /// Blends the requested colour one part to two with the palette's panel background, using
        /// integer division. For example, value R = 255 and back R = 30 give (255 + 60) / 3 = 105.
        /// The blended colour is applied to both panels and to every numeric box's normal
        /// background. The getter returns the blended colour, not the value that was set.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Color HeadColor {
            get { return this.BackColor; }
            set {
                Color back = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
                this.BackColor = Color.FromArgb((value.R + back.R * 2) / 3, (value.G + back.G * 2) / 3, (value.B + back.B * 2) / 3);
                this.titleTableLayoutPanel.BackColor = this.BackColor;
                this.valueTableLayoutPanel.BackColor = this.BackColor;
                for (int i = 0; i < this.ElementTypes.Length; i++)
                    this.NumericUpDownCtrls[i].StateNormal.Back.Color1 = this.BackColor;
            }
        }

        #endregion Control methods cover

        #region IInstantKeyframeElement Members

        /// <summary>
        /// Only the most recent manager is kept.
        /// </summary>
        public void Register(IInstantManager manager) {
            this.RegisteredManager = manager;
        }

        /// <summary>
        /// Clears the link whichever manager is passed in.
        /// </summary>
        public void Unregister(IInstantManager manager) {
            this.RegisteredManager = null;
        }

        /// <summary>
        /// Maps the interface's Enabled to the control's own Enabled, which in turn drives
        /// OnEnabledChanged.
        /// </summary>
        bool IInstantKeyframeControl.Enabled {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        #endregion IInstantKeyframeElement Members

        #region IInstantKeyframeEditor Members

        /// <summary>
        /// Refreshes the gadget first, then rereads the value without forcing.
        /// </summary>
        public void Update() {
            this.instantKeyframeGadget.Update();
            this.Update(false);
        }

        /// <summary>
        /// Does nothing unless the service is a ValueEditor. The editor is read only when its
        /// ModifyCount changed since the last read or write, or when force is true.
        /// </summary>
        public void Update(bool force) {
            if (this.InstantEditorService == null)
                return;

            ValueEditor valueEditor = this.InstantEditorService as ValueEditor;
            if (valueEditor == null)
                return;

            uint modifyCount = this.InstantEditorService == null ? 0 : this.InstantEditorService.ModifyCount;

            if (this.LastModifyCount != modifyCount || force) {
                this.LastModifyCount = modifyCount;

                try {
                    // Setting control values below raises ValueChanged. The raised counter makes
                    // the handlers ignore those events, so a read does not turn into a write.
                    this.DisableNotifyCount++;

                    // An editor that holds no Orientation3D is shown as Orientation3D.Default.
                    Orientation3D o = Orientation3D.Default;
                    if (Orientation3D.Contains(valueEditor)) 
                        o.ReadFrom(valueEditor);

                    // The controls are touched only when the value actually changed, which avoids
                    // resetting a slider the user is holding.
                    if (this.O3D != o) {
                        this.SetCurrentO3D(o);

                        this.UpdateValueCtrls();
                        this.UpdateValueCtrlState();
                    }
                }
                finally {
                    this.DisableNotifyCount--;
                }
            }
        }

        #endregion IInstantKeyframeEditor Members

        #region private/internal

        /// <summary>
        /// Every later change of O3D passes through here, keeping NeutralState in step with the
        /// value.
        /// </summary>
        void SetCurrentO3D(Orientation3D v) {
            this.O3D = v;
            this.AfterCurrentValueChanged();
        }

        /// <summary>
        /// Replaces one component of O3D; ScaleXY replaces two.
        /// </summary>
        void EditCurrentValue(ElementType vt, float value) {
            this.SetCurrentO3D(InstantKeyframeOrientation3DControl.CombineValue(this.O3D, vt, value));
        }

        void AfterCurrentValueChanged() {
            this.NeutralState = this.O3D == this.NeutralValue;
        }

        /// <summary>
        /// Maps an element type to the component it shows. Unknown yields 0, and ScaleXY reports
        /// Scale.X.
        /// </summary>
        static float ValueOf(Orientation3D v, ElementType vt) {
            switch (vt) {
                case ElementType.TranslationX: return v.Translate.X;
                case ElementType.TranslationY: return v.Translate.Y;
                case ElementType.TranslationZ: return v.Translate.Z;
                case ElementType.ScaleX: return v.Scale.X;
                case ElementType.ScaleY: return v.Scale.Y;
                case ElementType.ScaleZ: return v.Scale.Z;
                case ElementType.ScaleXY: return v.Scale.X;
                case ElementType.RotationX: return v.Angle.X;
                case ElementType.RotationY: return v.Angle.Y;
                case ElementType.RotationZ: return v.Angle.Z;
            }
            return 0;
        }

        /// <summary>
        /// Copies all nine components, overwrites the selected ones and rebuilds the three vectors.
        /// For example, ScaleXY with 1.5 on a scale of (1, 2, 3) gives (1.5, 1.5, 3). Unknown
        /// leaves every component as it was.
        /// </summary>
        static Orientation3D CombineValue(Orientation3D v, ElementType vt, float value) {
            float ttx = v.Translate.X;
            float tty = v.Translate.Y;
            float ttz = v.Translate.Z;

            float tsx = v.Scale.X;
            float tsy = v.Scale.Y;
            float tsz = v.Scale.Z;

            float tax = v.Angle.X;
            float tay = v.Angle.Y;
            float taz = v.Angle.Z;

            switch (vt) {
                case ElementType.TranslationX: ttx = value; break;
                case ElementType.TranslationY: tty = value; break;
                case ElementType.TranslationZ: ttz = value; break;
                case ElementType.ScaleX: tsx = value; break;
                case ElementType.ScaleY: tsy = value; break;
                case ElementType.ScaleZ: tsz = value; break;
                case ElementType.ScaleXY: tsx = value; tsy = value; break;
                case ElementType.RotationX: tax = value; break;
                case ElementType.RotationY: tay = value; break;
                case ElementType.RotationZ: taz = value; break;
            }

            v.Translate = new Vector3D32f(ttx, tty, ttz);
            v.Scale = new Vector3D32f(tsx, tsy, tsz);
            v.Angle = new Vector3D32f(tax, tay, taz);

            return v;
        }

        /// <summary>
        /// Sets up visibility, tag and label for all six rows. It does not set values;
        /// UpdateValueCtrls does that.
        /// </summary>
        void BuildElementControls() {
            for (int i = 0; i < this.ElementTypes.Length; i++)
                this.SetupValueCtrl(this.ElementTypes[i], this.LabelCtrls[i], this.NumericUpDownCtrls[i], this.SliderCtrls[i]);
        }

        /// <summary>
        /// Rows of type Unknown are hidden. The Tag carries the element type for the ValueChanged
        /// handlers. The label is always overwritten with the generated text.
        /// </summary>
        void SetupValueCtrl(ElementType vt, KryptonLabel label, KryptonNumericUpDown numCtrl, ValueSliderControl sliderCtrl) {
            sliderCtrl.Visible = (vt != ElementType.Unknown);
            numCtrl.Visible = (vt != ElementType.Unknown);

            sliderCtrl.Tag = vt;
            numCtrl.Tag = vt;
            label.Text = this.GetLabelText(vt);
            label.Visible = (vt != ElementType.Unknown);
        }

        /// <summary>
        /// Clamps into the box's range before assigning. For example, 150 with a range of 0..100
        /// becomes 100.
        /// </summary>
        void SetNumericUpDownValue(KryptonNumericUpDown ctrl, decimal value) {
            value = Math.Min(value, ctrl.Maximum);
            value = Math.Max(value, ctrl.Minimum);
            ctrl.Value = value;
        }

        void SetNumericUpDownValue(KryptonNumericUpDown ctrl, float value) {
            this.SetNumericUpDownValue(ctrl, (decimal)value);
        }

        /// <summary>
        /// Same clamping for the slider's double range, e.g. 12.5 with 0..10 becomes 10.
        /// </summary>
        void SetSliderValue(ValueSliderControl ctrl, double value) {
            value = Math.Min(value, ctrl.Maximum);
            value = Math.Max(value, ctrl.Minimum);
            ctrl.Value = value;
        }

        /// <summary>
        /// A null control is skipped. UpdateValueCtrls passes null to leave the control the user is
        /// editing untouched.
        /// </summary>
        void SetValueCtrl(ElementType vt, float scale, KryptonNumericUpDown numCtrl, ValueSliderControl sliderCtrl) {
            if (sliderCtrl != null)
                this.SetSliderValue(sliderCtrl, InstantKeyframeOrientation3DControl.ValueOf(this.O3D, vt) * scale);
            if (numCtrl != null)
                this.SetNumericUpDownValue(numCtrl, InstantKeyframeOrientation3DControl.ValueOf(this.O3D, vt) * scale);
        }

        /// <summary>
        /// Writes component × scale into every row, rows of type Unknown included (they get 0),
        /// except the excluded control.
        /// </summary>
        void UpdateValueCtrls(Control excludeCtrl) {
            for (int i = 0; i < this.ElementTypes.Length; i++)
                this.SetValueCtrl(this.ElementTypes[i], this.ElementScales[i], excludeCtrl == this.NumericUpDownCtrls[i] ? null : this.NumericUpDownCtrls[i], excludeCtrl == this.SliderCtrls[i] ? null : this.SliderCtrls[i]);
        }

        void UpdateValueCtrls() {
            this.UpdateValueCtrls((Control)null);
        }

        /// <summary>
        /// Unknown maps to "?"; the row is hidden in that case anyway.
        /// </summary>
        string GetLabelText(ElementType vt) {
            switch (vt) {
                case ElementType.TranslationX: return "Pos-X";
                case ElementType.TranslationY: return "Pos-Y";
                case ElementType.TranslationZ: return "Pos-Z";
                case ElementType.ScaleX: return "Scale-X";
                case ElementType.ScaleY: return "Scale-Y";
                case ElementType.ScaleZ: return "Scale-Z";
                case ElementType.ScaleXY: return "Scale";
                case ElementType.RotationX: return "Rotation-X";
                case ElementType.RotationY: return "Rotation-Y";
                case ElementType.RotationZ: return "Rotation-Z";
            }
            return "?";
        }

        /// <summary>
        /// Searches from the last row down. It returns the highest matching index, or -1 when no
        /// row has the type. When a type appears twice, this picks a different row from
        /// GetSliderControl, which returns the first match.
        /// </summary>
        int GetElementIndex(ElementType vt) {
            int index;
            for (index = this.ElementTypes.Length; --index >= 0 && this.ElementTypes[index] != vt;)
                ;
            return index;
        }

        ValueSliderControl GetSliderControl(ElementType vt) {
            for (int i = 0; i < this.ElementTypes.Length; i++)
                if (this.ElementTypes[i] == vt)
                    return this.SliderCtrls[i];
            return null;
        }

        KryptonNumericUpDown GetNumericUpDownControl(ElementType vt) {
            for (int i = 0; i < this.ElementTypes.Length; i++)
                if (this.ElementTypes[i] == vt)
                    return this.NumericUpDownCtrls[i];
            return null;
        }

        /// <summary>
        /// In the neutral state the title uses the italic style and the boxes use Custom1. Any edit
        /// away from neutral switches them to GroupBoxCaption and Standalone.
        /// </summary>
        void UpdateValueCtrlState() {
            this.Neutralized = this.NeutralState ? TripleBoolean.True : TripleBoolean.False;
            bool colored = !this.NeutralState;

            this.titleLabel.LabelStyle = colored ? LabelStyle.GroupBoxCaption : LabelStyle.ItalicControl;
            foreach (var numCtrl in NumericUpDownCtrls)
                numCtrl.InputControlStyle = colored ? InputControlStyle.Standalone : InputControlStyle.Custom1;
        }

        static int UIColor(int v, bool neutral) {
            if (neutral)
                return 80 + v * 2 / 16;
            else
                return 10 + v * 11 / 16;
        }

        static Color UIColor(Color v, bool neutral) {
            return Color.FromArgb(v.A, InstantKeyframeOrientation3DControl.UIColor((int)v.R, neutral), InstantKeyframeOrientation3DControl.UIColor((int)v.G, neutral), InstantKeyframeOrientation3DControl.UIColor((int)v.B, neutral));
        }

        /// <summary>
        /// Writes O3D only if the editor holds an Orientation3D. The ModifyCount is recorded in
        /// both cases, so the next Update does not reread the change this control just made.
        /// </summary>
        void ApplyCurrentValue() {
            ValueEditor valueEditor = this.InstantEditorService as ValueEditor;
            if (valueEditor != null) {
                if (Orientation3D.Contains(valueEditor))
                    this.O3D.WriteTo(valueEditor);
                this.LastModifyCount = this.InstantEditorService.ModifyCount;
            }
        }

        /// <summary>
        /// Lässt den Orientation3D-Wert auf einen neutralen Zustand zurücksetzen.
        /// </summary>
        public void Reset() {
            // The steps run in order: load neutral, mark the service time-invariant, refresh the
            // controls, write to the editor, then restyle. The write runs after the flag is set.
            this.SetCurrentO3D(NeutralValue);
            if (this.InstantEditorService != null)
                this.InstantEditorService.TimeInvariant = true;

            this.UpdateValueCtrls();
            this.ApplyCurrentValue();
            this.UpdateValueCtrlState();
        }

        /// <summary>
        /// Freezes the height to the current preferred height and then turns AutoSize off. For
        /// example, a preferred size of 283x261 gives minimum and maximum sizes of (0, 261), where
        /// 0 leaves the width unconstrained.
        /// </summary>
        void ReplaceAutoSize() {
            if (this.AutoSize) {
                Size size = this.PreferredSize;
                this.MaximumSize = new Size(0, size.Height);
                this.MinimumSize = new Size(0, size.Height);
                this.AutoSize = false;
            }
        }

        #endregion private/internal



        /// <summary>
        /// Takes the panel background and label text colour from the current Krypton palette and
        /// applies them to the control and to the slider ticks.
        /// </summary>
        void UpdateDesign() {
            Color backHeader = ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
            Color textHeader = ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.LabelNormalPanel, PaletteState.Normal);

            this.BackColor = backHeader;

            foreach (var sctrl in this.SliderCtrls)
                sctrl.TickColor = textHeader;
        }

        /// <summary>
        /// The null check covers calls after PrvDispose has cleared the arrays.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e) {
            base.OnEnabledChanged(e);

            if (this.SliderCtrls != null)
                foreach (var sctrl in this.SliderCtrls)
                    sctrl.ButtonStyle = this.Enabled ? ValueSliderControl.ButtonType.None : ValueSliderControl.ButtonType.Disabled;
        }

        /// <summary>
        /// Subscribed in EndInit and removed in PrvDispose.
        /// </summary>
        void KryptonManager_GlobalPaletteChanged(object sender, EventArgs e) {
            this.UpdateDesign();
        }

        /// <summary>
        /// Ignored during initialization, during programmatic updates and at design time. The box's
        /// value is divided by the row's scale: with scale 100, typing 40 stores 0.4.
        /// </summary>
        void valueNumericUpDown_ValueChanged(object sender, EventArgs e) {
            if (this.Initialized && this.DisableNotifyCount == 0 && !this.DesignMode && !Medulla.IsInDesigner) {
                KryptonNumericUpDown ctrl = (KryptonNumericUpDown)sender;
                ElementType vt = (ElementType)ctrl.Tag;
                int index = this.GetElementIndex(vt);
                float value = (float)ctrl.Value / this.ElementScales[index];
                ValueSliderControl sctrl = this.GetSliderControl(vt);

                try {
                    // While the counter is raised, refreshing the row's slider does not call back
                    // into valueValueSlider_ValueChanged.
                    this.DisableNotifyCount++;
                    this.EditCurrentValue(vt, value);
                    this.ApplyCurrentValue();
                    this.UpdateValueCtrlState();
                    // The edited box is excluded so its text is not re-clamped while the user is
                    // typing. Other rows showing an overlapping component, such as ScaleX next to
                    // ScaleXY, are updated too.
                    this.UpdateValueCtrls(ctrl);
                }
                finally {
                    this.DisableNotifyCount--;
                }
            }
        }

        /// <summary>
        /// Mirror of the numeric handler for sliders. The slider's double value is divided by the
        /// row's scale before being merged into O3D.
        /// </summary>
        void valueValueSlider_ValueChanged(object sender, EventArgs e) {
            if (this.Initialized && this.DisableNotifyCount == 0 && !this.DesignMode && !Medulla.IsInDesigner) {
                ValueSliderControl ctrl = (ValueSliderControl)sender;
                ElementType vt = (ElementType)ctrl.Tag;
                int index = this.GetElementIndex(vt);
                float value = (float)ctrl.Value / this.ElementScales[index];
                KryptonNumericUpDown numCtrl = this.GetNumericUpDownControl(vt);

                try {
                    this.DisableNotifyCount++;
                    this.EditCurrentValue(vt, value);
                    this.ApplyCurrentValue();
                    this.UpdateValueCtrlState();
                    // Excludes the slider being dragged and refreshes every other control,
                    // including the same row's numeric box.
                    this.UpdateValueCtrls(ctrl);
                }
                finally {
                    this.DisableNotifyCount--;
                }
            }
        }

        /// <summary>
        /// The raised counter keeps the ValueChanged events fired while Reset refreshes the
        /// controls from writing again.
        /// </summary>
        void resetButton_Click(object sender, EventArgs e) {
            try {
                this.DisableNotifyCount++;
                this.Reset();
            }
            finally {
                this.DisableNotifyCount--;
            }
        }
    }
}
