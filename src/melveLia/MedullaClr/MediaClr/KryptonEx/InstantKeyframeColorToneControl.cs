/*
 * Edits one color through up to six configurable rows, each pairing a label, a value slider and a
 * number box bound to one channel such as hue, saturation, red or cyan. The color is held twice,
 * as RGBA and HSVA, and every edit from a row, the drop-down color picker or the screen pipette
 * goes through SetCurrentRGBA or SetCurrentHSVA. ApplyCurrentColor then passes the color to
 * ApplyRGBA32f, while UpdateValueCtrls, UpdateViewControls and UpdateValueCtrlState bring the
 * other controls and the neutral flag into line. DisableNotifyCount stops those refreshes from
 * re-entering the change handlers. OnInitControl must run after construction, since the row setup
 * and the first real color are set there, and the pipette runs as a mouse-capture and timer loop
 * between StartColorPipetteProcess and EndColorPipetteProcess.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;

using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.KryptonEx.Properties;

using Controls = melveLia.UI.Controls;
using ProFormControls = melveLia.MedullaClr.MediaClr.FormControls;
using ProSystemClr = melveLia.pSystemClr;
using ProMediaSystemClr = melveLia.MedullaClr;
using ProKrypton = melveLia.MedullaClr.MediaClr.Krypton;

namespace melveLia.MedullaClr.MediaClr.KryptonEx
{
    /// <summary>
    /// The lifecycle hooks overridden below (OnInitControl, OnUpdate, OnReset and the style, state
    /// and enabled hooks) come from the base class, which decides when each of them is called.
    /// </summary>
    public class InstantKeyframeColorToneControl : InstantKeyframeBaseControl
    {
        /// <summary>
        /// Only brightness uses this, through Brightness_Behavior. With Maximal,
        /// AfterCurrentColorChanged pins V at 1 after every edit, so the brightness row cannot
        /// darken the color.
        /// </summary>
        public enum ElementBehavior
        {
            Standard, Maximal,
        }

        /// <summary>
        /// With Reset, StartColorPipetteProcess sends the neutral color out as soon as picking
        /// begins. With Standard, nothing is sent until a click picks a color.
        /// </summary>
        public enum ColorPipetteBeginBehavior
        {
            Standard, Reset,
        }

        /// <summary>
        /// UseDefaultIfNoSaturation makes a picked gray, white or black count as the neutral color.
        /// It takes effect through the three-argument EditColor.
        /// </summary>
        public enum ColorInterpretationBehavior
        {
            Standard, UseDefaultIfNoSaturation,
        }

        /// <summary>
        /// Chosen on each pipette timer tick from the Alt key. HComplement takes the color opposite
        /// on the hue circle from the one under the cursor.
        /// </summary>
        private enum ColorEditBehavior
        {
            Standard, HComplement,
        }

        /// <summary>
        /// Selects which channel a row edits, and Unknown hides the row. Hue is entered in degrees
        /// and every other type in percent. CombineColorValue and SetValueCtrl both apply that
        /// scaling, so a new type must be added to both.
        /// </summary>
        public enum ElementType
        {
            Unknown, Hue, Saturation, Brightness, Red, Green, Blue, Yellow, Cyan, Magenta, Luminance
        }

        /// <summary>
        /// Selects only the gradient painted behind a slider track. It is set per row apart from
        /// ElementType, so a row's track can show a different scale from the channel it edits. None
        /// keeps the slider's own fill.
        /// </summary>
        public enum SliderTrackStyleType
        {
            None, Hue, Saturation, Brightness, 
            Red_0_100, Green_0_100, Blue_0_100, Yellow_0_100, Cyan_0_100, Magenta_0_100,
            Cyan_Red, Magenta_Green, Yellow_Blue, Red_Cyan, Green_Magenta, Blue_Yellow
        }

        /// <summary>
        /// Indexed by row 0..5 and parallel to SliderTrackStyles and the three control arrays. All
        /// five arrays are created together in AutoCreateElementDatas, so a row index is valid in
        /// every one of them.
        /// </summary>
        ElementType[] ElementTypes;
        SliderTrackStyleType[] SliderTrackStyles;
        
        /// <summary>
        /// Holds the designer-created number boxes e0..e5 in row order, so index i reaches the box
        /// in table row i. The slider and label arrays below follow the same order.
        /// </summary>
        KryptonNumericUpDown[] NumericUpDownCtrls;
        Controls.ValueSliderControl[] SliderCtrls;
        KryptonLabel[] LabelCtrls;

        /// <summary>
        /// An extra tooltip used only while picking, and null otherwise. OpenColorToolTip creates
        /// it and CloseColorToolTip disposes it.
        /// </summary>
        ToolTip ColorToolTip;
        /// <summary>
        /// The desktop snapshot the pipette samples. It exists only from StartColorPipetteProcess
        /// to EndColorPipetteProcess, and PrvDispose also releases it.
        /// </summary>
        MedullaClr.DesktopBitmap PipetteBitmap;
        /// <summary>
        /// The bitmap currently shown on the color picker button. It is kept so the previous
        /// preview can be disposed when a new one replaces it.
        /// </summary>
        Bitmap ColorPickerPreview;
        /// <summary>
        /// True while the current RGBA lies within the neutral tolerance of NeutralRGBAValue.
        /// AfterCurrentColorChanged recomputes it. The track brushes, the picker preview and the
        /// Neutralized flag all read it.
        /// </summary>
        bool NeutralState;

        /// <summary>
        /// The initial yellow (1,1,0) only gives RGBA/HSVA a valid value until OnInitControl sets
        /// the neutral color.
        /// </summary>
        public InstantKeyframeColorToneControl()
        {
            RGBA.A = 1f;

            RGBA.R = 1f;
            RGBA.G = 1f;
            RGBA.B = 0f;
            // Derived from RGBA so the two forms agree from the start. The rest of the class
            // assumes that RGBA and HSVA always describe the same color.
            HSVA = RGBA.ToHSVA32f();

            // InitializeComponent must come before AutoCreateElementDatas, because the arrays
            // collect the e0..e5 controls it creates. Called earlier, the arrays would hold nulls.
            InitializeComponent();

            AutoCreateElementDatas();

            // The fixed 52×24 number box size is scaled for DPI at run time only, so the designer
            // keeps the layout values.
            if (!ProMediaSystemClr.Medulla.IsInDesigner)
            {
                Size NumericUpDownPreferredSize = new Size(52, 24);
                foreach (KryptonNumericUpDown numCtrl in NumericUpDownCtrls)
                {
                    numCtrl.Size = ProFormControls.HighDpiSupport.ToPixelDisplay(NumericUpDownPreferredSize);
                }
            }
        }

        /// <summary>
        /// The pipette bitmap is released before the arrays are cleared. The handlers that loop
        /// over the arrays check them for null for this reason.
        /// </summary>
        protected override void PrvDispose()
        {
            ClosePipetteBitmap();

            NumericUpDownCtrls = null;
            SliderCtrls = null;
            LabelCtrls = null;

            // The base disposal runs last, after this class has let go of its own bitmap and
            // arrays.
            base.PrvDispose();
        }

#region Elements Values Properties

        /// <summary>
        /// White is the default neutral. ResetNeutralColor and ShouldSerializeNeutralColor use the
        /// same value, so all three must change together.
        /// </summary>
        RGBA32f mNeutralRGBAValue = RGBA32f.White;
        /// <summary>
        /// Starts true to match the DefaultValue on HideNeutralColorButton, so the designer writes
        /// it only when it has been turned off.
        /// </summary>
        bool mHideNeutralColorButton = true;

        /// <summary>
        /// The guard makes repeated calls harmless. Index i in every array belongs to row i, and
        /// each array holds exactly six entries.
        /// </summary>
        void AutoCreateElementDatas()
        {
            if (ElementTypes == null)
            {
                ElementTypes = new ElementType[6];
                SliderTrackStyles = new SliderTrackStyleType[6];
                // The arrays are filled in row order. The designer table places the e0 controls in
                // row 0, e1 in row 1 and so on, so array index and table row stay the same.
                NumericUpDownCtrls = new KryptonNumericUpDown[] { e0NumericUpDown, e1NumericUpDown, e2NumericUpDown, e3NumericUpDown, e4NumericUpDown, e5NumericUpDown };
                SliderCtrls = new Controls.ValueSliderControl[] { e0ValueSlider, e1ValueSlider, e2ValueSlider, e3ValueSlider, e4ValueSlider, e5ValueSlider };
                LabelCtrls = new KryptonLabel[] { e0Label, e1Label, e2Label, e3Label, e4Label, e5Label };
            }
        }

        /// <summary>
        /// Forwards to the title label. The default "Text" matches the text InitializeComponent
        /// assigns, so an unchanged title is not written by the designer.
        /// </summary>
        [Category("Config")]
        [DefaultValue("Text")]
        public string LabelText
        {
            get
            {
                return titleLabel.Text;
            }
            set
            {
                titleLabel.Text = value;
            }
        }

        /// <summary>
        /// Forwards to the title label's image. Null means the title shows text only.
        /// </summary>
        [Category("Config")]
        [DefaultValue(typeof(Image), "null")]
        public Image LabelImage
        {
            get
            {
                return titleLabel.Values.Image;
            }
            set
            {
                titleLabel.Values.Image = value;
            }
        }

        /// <summary>
        /// Hidden from the property grid. Designers edit the neutral color through NeutralColor,
        /// which converts to and from this value.
        /// </summary>
        [Category("Config")]
        [Browsable(false)]
        public RGBA32f NeutralRGBAValue
        {
            get
            {
                return mNeutralRGBAValue;
            }
            // Setting it does not recompute NeutralState or refresh any control. The new neutral
            // takes effect at the next color change, OnReset or OnInitControl.
            set
            {
                mNeutralRGBAValue = value;
            }
        }

        /// <summary>
        /// A Color view of NeutralRGBAValue. Each read converts with ToColor, and each write stores
        /// a fresh RGBA32f.
        /// </summary>
        [Category("Config")]
        public Color NeutralColor
        {
            get
            {
                return NeutralRGBAValue.ToColor();
            }
            set
            {
                NeutralRGBAValue = RGBA32f.FromColor(value);
            }
        }

        /// <summary>
        /// Named to pair with ShouldSerializeNeutralColor, so the property grid's Reset command
        /// restores white.
        /// </summary>
        public void ResetNeutralColor()
        {
            mNeutralRGBAValue = RGBA32f.White;
        }

        /// <summary>
        /// NeutralColor is stored only when it differs from white, the value ResetNeutralColor
        /// restores.
        /// </summary>
        private bool ShouldSerializeNeutralColor()
        {
            return NeutralRGBAValue != RGBA32f.White;
        }

        /// <summary>
        /// Read only in UpdateViewControls, so a change shows at the next view update rather than
        /// at once.
        /// </summary>
        [Category("Config")]
        [DefaultValue(true)]
        public bool HideNeutralColorButton
        {
            get
            {
                return mHideNeutralColorButton;
            }
            set
            {
                mHideNeutralColorButton = value;
            }
        }

        /// <summary>
        /// Changing the element type reruns SetupValueCtrl, which shows or hides the row (Unknown
        /// hides it) and replaces any custom label text.
        /// </summary>
        [Category("Config Element 0")]
        [DefaultValue(ElementType.Unknown)]
        public ElementType Element0
        {
            get
            {
                return ElementTypes[0];
            }
            set
            {
                if (ElementTypes[0] != value)
                {
                    ElementTypes[0] = value;
                    SetupValueCtrl(0);
                }
            }
        }

        /// <summary>
        /// Slider bounds live on the slider itself and are cast to int on read, so fractional
        /// bounds set elsewhere read back truncated.
        /// </summary>
        [Category("Config Element 0")]
        [DefaultValue(0)]
        public int Element0_SliderMinimum
        {
            get
            {
                return (int)SliderCtrls[0].Minimum;
            }
            set
            {
                SliderCtrls[0].Minimum = value;
            }
        }

        /// <summary>
        /// The default maximum of 10 suits neither scale. A hue row needs 360 and a percent row
        /// 100, because SetSliderValue clamps every shown value into these bounds.
        /// </summary>
        [Category("Config Element 0")]
        [DefaultValue(10)]
        public int Element0_SliderMaximum
        {
            get
            {
                return (int)SliderCtrls[0].Maximum;
            }
            set
            {
                SliderCtrls[0].Maximum = value;
            }
        }

        /// <summary>
        /// Like the other per-row settings, this value lives on the slider. It therefore exists
        /// only after InitializeComponent and AutoCreateElementDatas have run.
        /// </summary>
        [Category("Config Element 0")]
        [DefaultValue(2)]
        public int Element0_SliderLargeChange
        {
            get
            {
                return (int)SliderCtrls[0].LargeChange;
            }
            set
            {
                SliderCtrls[0].LargeChange = value;
            }
        }

        /// <summary>
        /// Number box bounds are decimals on the box, and the int cast drops any fraction.
        /// SetNumericUpDownValue clamps every shown value into them.
        /// </summary>
        [Category("Config Element 0")]
        [DefaultValue(0)]
        public int Element0_NumericMinimum
        {
            get
            {
                return (int)NumericUpDownCtrls[0].Minimum;
            }
            set
            {
                NumericUpDownCtrls[0].Minimum = value;
            }
        }

        /// <summary>
        /// The default of 100 fits percent rows. A hue row must be raised to 360, or the box cannot
        /// show hues above 100°.
        /// </summary>
        [Category("Config Element 0")]
        [DefaultValue(100)]
        public int Element0_NumericMaximum
        {
            get
            {
                return (int)NumericUpDownCtrls[0].Maximum;
            }
            set
            {
                NumericUpDownCtrls[0].Maximum = value;
            }
        }

        /// <summary>
        /// This property has no DefaultValue. ResetElement0_Label and ShouldSerializeElement0_Label
        /// take that role by naming convention.
        /// </summary>
        [Category("Config Element 0")]
        public string Element0_Label
        {
            get
            {
                return LabelCtrls[0].Text;
            }
            set
            {
                LabelCtrls[0].Text = value;
            }
        }

        /// <summary>
        /// Restores the designer placeholder, not the localized name. The localized name comes back
        /// when the element type changes or when OnInitControl rebuilds the rows.
        /// </summary>
        public void ResetElement0_Label()
        {
            LabelCtrls[0].Text = "e0";
        }

        /// <summary>
        /// The label is not stored while it is the placeholder "e0" or the text GetLabelText gives
        /// for the current element. In both cases it is rebuilt on load.
        /// </summary>
        public bool ShouldSerializeElement0_Label()
        {
            return LabelCtrls[0].Text != "e0" && LabelCtrls[0].Text != GetLabelText(Element0);
        }

        /// <summary>
        /// The repaint is asked for only once initialized. Before that,
        /// ValueSlider_AskTrackInnerBrush supplies no brush anyway.
        /// </summary>
        [Category("Config Element 0")]
        [DefaultValue(SliderTrackStyleType.None)]
        public SliderTrackStyleType Element0_SliderStyle
        {
            get
            {
                return SliderTrackStyles[0];
            }
            set
            {
                if (SliderTrackStyles[0] != value)
                {
                    SliderTrackStyles[0] = value;
                    if (Initialized)
                    {
                        SliderCtrls[0].InvalidateTrack();
                    }
                }
            }
        }

        /// <summary>
        /// Rows 1 to 5 repeat row 0's properties, each with its own index. Every accessor reads or
        /// writes only its own slot, so the rows are independent.
        /// </summary>
        [Category("Config Element 1")]
        [DefaultValue(ElementType.Unknown)]
        public ElementType Element1
        {
            get
            {
                return ElementTypes[1];
            }
            set
            {
                if (ElementTypes[1] != value)
                {
                    ElementTypes[1] = value;
                    SetupValueCtrl(1);
                }
            }
        }

        [Category("Config Element 1")]
        [DefaultValue(0)]
        public int Element1_SliderMinimum
        {
            get
            {
                return (int)SliderCtrls[1].Minimum;
            }
            set
            {
                SliderCtrls[1].Minimum = value;
            }
        }

        [Category("Config Element 1")]
        [DefaultValue(10)]
        public int Element1_SliderMaximum
        {
            get
            {
                return (int)SliderCtrls[1].Maximum;
            }
            set
            {
                SliderCtrls[1].Maximum = value;
            }
        }

        [Category("Config Element 1")]
        [DefaultValue(2)]
        public int Element1_SliderLargeChange
        {
            get
            {
                return (int)SliderCtrls[1].LargeChange;
            }
            set
            {
                SliderCtrls[1].LargeChange = value;
            }
        }

        [Category("Config Element 1")]
        [DefaultValue(0)]
        public int Element1_NumericMinimum
        {
            get
            {
                return (int)NumericUpDownCtrls[1].Minimum;
            }
            set
            {
                NumericUpDownCtrls[1].Minimum = value;
            }
        }

        [Category("Config Element 1")]
        [DefaultValue(100)]
        public int Element1_NumericMaximum
        {
            get
            {
                return (int)NumericUpDownCtrls[1].Maximum;
            }
            set
            {
                NumericUpDownCtrls[1].Maximum = value;
            }
        }

        [Category("Config Element 1")]
        public string Element1_Label
        {
            get
            {
                return LabelCtrls[1].Text;
            }
            set
            {
                LabelCtrls[1].Text = value;
            }
        }

        public void ResetElement1_Label()
        {
            LabelCtrls[1].Text = "e1";
        }

        /// <summary>
        /// Same rule as row 0: the label is stored only when it is neither the placeholder e1 nor
        /// the localized name of Element1.
        /// </summary>
        public bool ShouldSerializeElement1_Label()
        {
            return LabelCtrls[1].Text != "e1" && LabelCtrls[1].Text != GetLabelText(Element1);
        }

        [Category("Config Element 1")]
        [DefaultValue(SliderTrackStyleType.None)]
        public SliderTrackStyleType Element1_SliderStyle
        {
            get
            {
                return SliderTrackStyles[1];
            }
            set
            {
                if (SliderTrackStyles[1] != value)
                {
                    SliderTrackStyles[1] = value;
                    if (Initialized)
                    {
                        SliderCtrls[1].InvalidateTrack();
                    }
                }
            }
        }

        /// <summary>
        /// Row 2 follows the same pattern. Setting an element type reruns SetupValueCtrl for that
        /// row only.
        /// </summary>
        [Category("Config Element 2")]
        [DefaultValue(ElementType.Unknown)]
        public ElementType Element2
        {
            get
            {
                return ElementTypes[2];
            }
            set
            {
                if (ElementTypes[2] != value)
                {
                    ElementTypes[2] = value;
                    SetupValueCtrl(2);
                }
            }
        }

        [Category("Config Element 2")]
        [DefaultValue(0)]
        public int Element2_SliderMinimum
        {
            get
            {
                return (int)SliderCtrls[2].Minimum;
            }
            set
            {
                SliderCtrls[2].Minimum = value;
            }
        }

        [Category("Config Element 2")]
        [DefaultValue(10)]
        public int Element2_SliderMaximum
        {
            get
            {
                return (int)SliderCtrls[2].Maximum;
            }
            set
            {
                SliderCtrls[2].Maximum = value;
            }
        }

        [Category("Config Element 2")]
        [DefaultValue(2)]
        public int Element2_SliderLargeChange
        {
            get
            {
                return (int)SliderCtrls[2].LargeChange;
            }
            set
            {
                SliderCtrls[2].LargeChange = value;
            }
        }

        [Category("Config Element 2")]
        [DefaultValue(0)]
        public int Element2_NumericMinimum
        {
            get
            {
                return (int)NumericUpDownCtrls[2].Minimum;
            }
            set
            {
                NumericUpDownCtrls[2].Minimum = value;
            }
        }

        [Category("Config Element 2")]
        [DefaultValue(100)]
        public int Element2_NumericMaximum
        {
            get
            {
                return (int)NumericUpDownCtrls[2].Maximum;
            }
            set
            {
                NumericUpDownCtrls[2].Maximum = value;
            }
        }

        [Category("Config Element 2")]
        public string Element2_Label
        {
            get
            {
                return LabelCtrls[2].Text;
            }
            set
            {
                LabelCtrls[2].Text = value;
            }
        }

        public void ResetElement2_Label()
        {
            LabelCtrls[2].Text = "e2";
        }

        public bool ShouldSerializeElement2_Label()
        {
            return LabelCtrls[2].Text != "e2" && LabelCtrls[2].Text != GetLabelText(Element2);
        }

        [Category("Config Element 2")]
        [DefaultValue(SliderTrackStyleType.None)]
        public SliderTrackStyleType Element2_SliderStyle
        {
            get
            {
                return SliderTrackStyles[2];
            }
            set
            {
                if (SliderTrackStyles[2] != value)
                {
                    SliderTrackStyles[2] = value;
                    if (Initialized)
                    {
                        SliderCtrls[2].InvalidateTrack();
                    }
                }
            }
        }

        /// <summary>
        /// Row 3 follows the same pattern as row 0.
        /// </summary>
        [Category("Config Element 3")]
        [DefaultValue(ElementType.Unknown)]
        public ElementType Element3
        {
            get
            {
                return ElementTypes[3];
            }
            set
            {
                if (ElementTypes[3] != value)
                {
                    ElementTypes[3] = value;
                    SetupValueCtrl(3);
                }
            }
        }

        [Category("Config Element 3")]
        [DefaultValue(0)]
        public int Element3_SliderMinimum
        {
            get
            {
                return (int)SliderCtrls[3].Minimum;
            }
            set
            {
                SliderCtrls[3].Minimum = value;
            }
        }

        [Category("Config Element 3")]
        [DefaultValue(10)]
        public int Element3_SliderMaximum
        {
            get
            {
                return (int)SliderCtrls[3].Maximum;
            }
            set
            {
                SliderCtrls[3].Maximum = value;
            }
        }

        [Category("Config Element 3")]
        [DefaultValue(2)]
        public int Element3_SliderLargeChange
        {
            get
            {
                return (int)SliderCtrls[3].LargeChange;
            }
            set
            {
                SliderCtrls[3].LargeChange = value;
            }
        }

        [Category("Config Element 3")]
        [DefaultValue(0)]
        public int Element3_NumericMinimum
        {
            get
            {
                return (int)NumericUpDownCtrls[3].Minimum;
            }
            set
            {
                NumericUpDownCtrls[3].Minimum = value;
            }
        }

        [Category("Config Element 3")]
        [DefaultValue(100)]
        public int Element3_NumericMaximum
        {
            get
            {
                return (int)NumericUpDownCtrls[3].Maximum;
            }
            set
            {
                NumericUpDownCtrls[3].Maximum = value;
            }
        }

        [Category("Config Element 3")]
        public string Element3_Label
        {
            get
            {
                return LabelCtrls[3].Text;
            }
            set
            {
                LabelCtrls[3].Text = value;
            }
        }

        public void ResetElement3_Label()
        {
            LabelCtrls[3].Text = "e3";
        }

        public bool ShouldSerializeElement3_Label()
        {
            return LabelCtrls[3].Text != "e3" && LabelCtrls[3].Text != GetLabelText(Element3);
        }

        [Category("Config Element 3")]
        [DefaultValue(SliderTrackStyleType.None)]
        public SliderTrackStyleType Element3_SliderStyle
        {
            get
            {
                return SliderTrackStyles[3];
            }
            set
            {
                if (SliderTrackStyles[3] != value)
                {
                    SliderTrackStyles[3] = value;
                    if (Initialized)
                    {
                        SliderCtrls[3].InvalidateTrack();
                    }
                }
            }
        }

        /// <summary>
        /// Row 4 follows the same pattern as row 0.
        /// </summary>
        [Category("Config Element 4")]
        [DefaultValue(ElementType.Unknown)]
        public ElementType Element4
        {
            get
            {
                return ElementTypes[4];
            }
            set
            {
                if (ElementTypes[4] != value)
                {
                    ElementTypes[4] = value;
                    SetupValueCtrl(4);
                }
            }
        }

        [Category("Config Element 4")]
        [DefaultValue(0)]
        public int Element4_SliderMinimum
        {
            get
            {
                return (int)SliderCtrls[4].Minimum;
            }
            set
            {
                SliderCtrls[4].Minimum = value;
            }
        }

        [Category("Config Element 4")]
        [DefaultValue(10)]
        public int Element4_SliderMaximum
        {
            get
            {
                return (int)SliderCtrls[4].Maximum;
            }
            set
            {
                SliderCtrls[4].Maximum = value;
            }
        }

        [Category("Config Element 4")]
        [DefaultValue(2)]
        public int Element4_SliderLargeChange
        {
            get
            {
                return (int)SliderCtrls[4].LargeChange;
            }
            set
            {
                SliderCtrls[4].LargeChange = value;
            }
        }

        [Category("Config Element 4")]
        [DefaultValue(0)]
        public int Element4_NumericMinimum
        {
            get
            {
                return (int)NumericUpDownCtrls[4].Minimum;
            }
            set
            {
                NumericUpDownCtrls[4].Minimum = value;
            }
        }

        [Category("Config Element 4")]
        [DefaultValue(100)]
        public int Element4_NumericMaximum
        {
            get
            {
                return (int)NumericUpDownCtrls[4].Maximum;
            }
            set
            {
                NumericUpDownCtrls[4].Maximum = value;
            }
        }

        [Category("Config Element 4")]
        public string Element4_Label
        {
            get
            {
                return LabelCtrls[4].Text;
            }
            set
            {
                LabelCtrls[4].Text = value;
            }
        }

        public void ResetElement4_Label()
        {
            LabelCtrls[4].Text = "e4";
        }

        public bool ShouldSerializeElement4_Label()
        {
            return LabelCtrls[4].Text != "e4" && LabelCtrls[4].Text != GetLabelText(Element4);
        }

        [Category("Config Element 4")]
        [DefaultValue(SliderTrackStyleType.None)]
        public SliderTrackStyleType Element4_SliderStyle
        {
            get
            {
                return SliderTrackStyles[4];
            }
            set
            {
                if (SliderTrackStyles[4] != value)
                {
                    SliderTrackStyles[4] = value;
                    if (Initialized)
                    {
                        SliderCtrls[4].InvalidateTrack();
                    }
                }
            }
        }

        /// <summary>
        /// Row 5 follows the same pattern. Its slider is also given a DimGray track fill in
        /// InitializeComponent, which shows whenever no brush is supplied.
        /// </summary>
        [Category("Config Element 5")]
        [DefaultValue(ElementType.Unknown)]
        public ElementType Element5
        {
            get
            {
                return ElementTypes[5];
            }
            set
            {
                if (ElementTypes[5] != value)
                {
                    ElementTypes[5] = value;
                    SetupValueCtrl(5);
                }
            }
        }

        [Category("Config Element 5")]
        [DefaultValue(0)]
        public int Element5_SliderMinimum
        {
            get
            {
                return (int)SliderCtrls[5].Minimum;
            }
            set
            {
                SliderCtrls[5].Minimum = value;
            }
        }

        [Category("Config Element 5")]
        [DefaultValue(10)]
        public int Element5_SliderMaximum
        {
            get
            {
                return (int)SliderCtrls[5].Maximum;
            }
            set
            {
                SliderCtrls[5].Maximum = value;
            }
        }

        [Category("Config Element 5")]
        [DefaultValue(2)]
        public int Element5_SliderLargeChange
        {
            get
            {
                return (int)SliderCtrls[5].LargeChange;
            }
            set
            {
                SliderCtrls[5].LargeChange = value;
            }
        }

        [Category("Config Element 5")]
        [DefaultValue(0)]
        public int Element5_NumericMinimum
        {
            get
            {
                return (int)NumericUpDownCtrls[5].Minimum;
            }
            set
            {
                NumericUpDownCtrls[5].Minimum = value;
            }
        }

        [Category("Config Element 5")]
        [DefaultValue(100)]
        public int Element5_NumericMaximum
        {
            get
            {
                return (int)NumericUpDownCtrls[5].Maximum;
            }
            set
            {
                NumericUpDownCtrls[5].Maximum = value;
            }
        }

        [Category("Config Element 5")]
        public string Element5_Label
        {
            get
            {
                return LabelCtrls[5].Text;
            }
            set
            {
                LabelCtrls[5].Text = value;
            }
        }

        public void ResetElement5_Label()
        {
            LabelCtrls[5].Text = "e5";
        }

        public bool ShouldSerializeElement5_Label()
        {
            return LabelCtrls[5].Text != "e5" && LabelCtrls[5].Text != GetLabelText(Element5);
        }

        [Category("Config Element 5")]
        [DefaultValue(SliderTrackStyleType.None)]
        public SliderTrackStyleType Element5_SliderStyle
        {
            get
            {
                return SliderTrackStyles[5];
            }
            set
            {
                if (SliderTrackStyles[5] != value)
                {
                    SliderTrackStyles[5] = value;
                    if (Initialized)
                    {
                        SliderCtrls[5].InvalidateTrack();
                    }
                }
            }
        }

        /// <summary>
        /// These behavior fields have no side effects when set. They are read where they apply:
        /// AfterCurrentColorChanged, StartColorPipetteProcess and the three-argument EditColor.
        /// </summary>
        ElementBehavior mBrightness_Behavior = ElementBehavior.Standard;
        ColorPipetteBeginBehavior mPipetteBeginBehavior = ColorPipetteBeginBehavior.Standard;
        ColorInterpretationBehavior mColorInterpretation_Behavior = ColorInterpretationBehavior.Standard;

        [Category("Config Behavior")]
        [DefaultValue(ElementBehavior.Standard)]
        public ElementBehavior Brightness_Behavior
        {
            get
            {
                return mBrightness_Behavior;
            }
            // Switching to Maximal leaves the current color as it is until the next change passes
            // through AfterCurrentColorChanged.
            set
            {
                mBrightness_Behavior = value;
            }
        }

        [Category("Config Behavior")]
        [DefaultValue(ColorPipetteBeginBehavior.Standard)]
        public ColorPipetteBeginBehavior PipetteBeginBehavior
        {
            get
            {
                return mPipetteBeginBehavior;
            }
            set
            {
                mPipetteBeginBehavior = value;
            }
        }

        [Category("Config Behavior")]
        [DefaultValue(ColorInterpretationBehavior.Standard)]
        public ColorInterpretationBehavior ColorInterpretation_Behavior
        {
            get
            {
                return mColorInterpretation_Behavior;
            }
            set
            {
                mColorInterpretation_Behavior = value;
            }
        }

        /// <summary>
        /// The pipette button starts hidden in InitializeComponent, which matches the false
        /// default.
        /// </summary>
        [Category("Config Visible")]
        [DefaultValue(false)]
        public bool ColorPipetteVisible
        {
            get
            {
                return pipetteButton.Visible;
            }
            set
            {
                pipetteButton.Visible = value;
            }
        }

        /// <summary>
        /// Hiding the picker also stops UpdateColorPickerImage and UpdateColorPickerToolTip from
        /// drawing, because both check Visible first.
        /// </summary>
        [Category("Config Visible")]
        [DefaultValue(true)]
        public bool ColorPickerVisible
        {
            get
            {
                return colorPickerButton.Visible;
            }
            set
            {
                colorPickerButton.Visible = value;
            }
        }

        #endregion
        #region Current Color

        /// <summary>
        /// RGBA is the value sent out by ApplyCurrentColor and compared in OnUpdate. HSVA is kept
        /// beside it so a hue set through an HSV edit survives when saturation or brightness reach
        /// zero, where RGB alone carries no hue.
        /// </summary>
        RGBA32f RGBA;
        HSVA32f HSVA;

        /// <summary>
        /// The last sampled screen color. Transparent means nothing has been sampled since picking
        /// began.
        /// </summary>
        Color PipetteColor;
        /// <summary>
        /// The offset from the mouse position to the pipette tip. UpdateColorPipetteCursor sets it,
        /// and both sampling and click testing add it.
        /// </summary>
        Point PickerHotSpot;
        ColorEditBehavior PipetteColorBehavior;

        /// <summary>
        /// Stored in the pipette check button's Checked state rather than in a field, so the button
        /// looks pressed exactly while picking.
        /// </summary>
        bool ColorPipetteActivated
        {
            get
            {
                return pipetteButton.Checked;
            }
            set
            {
                pipetteButton.Checked = value;
            }
        }

        void SetCurrentColor(Color v)
        {
            SetCurrentRGBA(RGBA32f.FromColor(v));
        }

        /// <summary>
        /// Sets both forms from RGB. Any hue held in HSVA is replaced by whatever ToHSVA32f
        /// computes for the new color.
        /// </summary>
        void SetCurrentRGBA(RGBA32f v)
        {
            RGBA = v;
            HSVA = v.ToHSVA32f();
            AfterCurrentColorChanged();
        }

        /// <summary>
        /// Keeps the given HSVA, including its hue when S or V is zero, and derives RGBA from it.
        /// </summary>
        void SetCurrentHSVA(HSVA32f v)
        {
            RGBA = RGBA32f.FromHSV(v);
            HSVA = v;
            AfterCurrentColorChanged();
        }

        /// <summary>
        /// Sends each element to the color model it belongs to. HSV types edit HSVA directly, so
        /// the edit does not lose hue through an RGB round trip. Unknown falls in this group and
        /// changes nothing, because the HSV CombineColorValue ignores it. RGB and CMY types edit
        /// RGBA.
        /// </summary>
        void EditCurrentColor(ElementType vt, float value)
        {
            switch (vt)
            {
                case ElementType.Unknown:
                case ElementType.Hue:
                case ElementType.Saturation:
                case ElementType.Brightness:
                case ElementType.Luminance:
                    {
                        //HSV
                        HSVA32f hsv = HSVA;

                        // A color with zero saturation has no visible hue, so turning the hue
                        // control alone would change nothing on screen. Saturation is raised to
                        // 25% first so the new hue shows right away. Other element types leave
                        // saturation as it is.
                        if (vt == ElementType.Hue && hsv.S == 0)
                        {
                            //Update Saturation if Hue is modified and previous Saturation was 0%
                            hsv.S = 0.25f;
                        }

                        // Example: the hue control at 120 on a gray with S 0 gives S 0.25 and H
                        // 0.333 with V unchanged, a muted green. On black, V stays 0 and the
                        // result stays black.
                        SetCurrentHSVA(CombineColorValue(hsv, vt, value));
                        break;
                    }

                // Yellow, Cyan and Magenta also land here. The RGBA CombineColorValue handles them
                // through the hue-turned copy.
                default:
                    {
                        //RGB
                        SetCurrentRGBA(CombineColorValue(RGBA, vt, value));
                        break;
                    }
            }
        }

        /// <summary>
        /// Runs after every change to the current color. With Maximal brightness, V is forced to 1
        /// and RGBA is rebuilt from the adjusted HSVA, so both stay in step. Otherwise RGBA is kept
        /// as given, which avoids a round trip through HSV.
        /// </summary>
        void AfterCurrentColorChanged()
        {
            // The copy lets the next step tell whether the Maximal rule changed anything.
            HSVA32f oldHSV = HSVA;

            if (Brightness_Behavior == ElementBehavior.Maximal)
            {
                // Example: with Maximal, an edit that produces V 0.4 is lifted to V 1 and RGBA is
                // rebuilt, so the brightness row reads 100 again at the next refresh.
                HSVA.V = 1;
            }

            // RGBA is rebuilt only when HSVA really changed, so an RGB value set directly is not
            // shifted by HSV rounding.
            if (oldHSV != HSVA)
            {
                RGBA = RGBA32f.FromHSV(HSVA);
            }

            // Neutral means within a squared RGB distance of 0.000001 of the neutral color, which
            // is a distance of about 0.001. For example, white against (0.9995, 1, 1) counts as
            // neutral. Alpha is not compared.
            NeutralState = RGBA32f.SquareDistanceRGB(RGBA, NeutralRGBAValue) < 0.000001f;
        }

        /// <summary>
        /// The CMY value here is the color with its hue turned by half a turn (H + 0.5), not 1
        /// minus each channel. Red (1,0,0) at hue 0 becomes hue 0.5, which is cyan (0,1,1). The R,
        /// G and B of the result are then read as cyan, magenta and yellow.
        /// </summary>
        static RGBA32f RGBtoCMY(RGBA32f v)
        {
            HSVA32f tmp = v.ToHSVA32f();
            // H is not wrapped here, so a hue of 0.7 reaches FromHSV as 1.2.
            tmp.H += 0.5f;
            return RGBA32f.FromHSV(tmp);
        }

        /// <summary>
        /// Reverses RGBtoCMY by turning the hue back by half a turn. Any CMY edit must go through
        /// this pair so the round trip returns to the same hue.
        /// </summary>
        static RGBA32f CMYtoRGB(RGBA32f v)
        {
            HSVA32f tmp = v.ToHSVA32f();
            // H is not wrapped here either, so a hue of 0.2 reaches FromHSV as -0.3.
            tmp.H -= 0.5f;
            return RGBA32f.FromHSV(tmp);
        }

        /// <summary>
        /// Applies one edited element to an RGBA color. Hue takes degrees (0..360) and is divided
        /// by 360. Every other element takes percent (0..100) and is divided by 100. For example,
        /// hue 180 gives H 0.5, and red 40 gives R 0.4. An unlisted type, such as Unknown, returns
        /// the color unchanged.
        /// </summary>
        static RGBA32f CombineColorValue(RGBA32f v, ElementType vt, float value)
        {
            // EditCurrentColor reaches this overload only for RGB and CMY types. It still handles
            // the HSV types, by a round trip through ToHSVA32f and FromHSV.
            switch (vt)
            {
                case ElementType.Hue:
                    {
                        HSVA32f tmp = v.ToHSVA32f();
                        tmp.H = value / 360;
                        v = RGBA32f.FromHSV(tmp);
                    }
                    break;
                case ElementType.Saturation:
                    {
                        HSVA32f tmp = v.ToHSVA32f();
                        tmp.S = value / 100;
                        v = RGBA32f.FromHSV(tmp);
                    }
                    break;
                case ElementType.Brightness:
                case ElementType.Luminance:
                    {
                        HSVA32f tmp = v.ToHSVA32f();
                        tmp.V = value / 100;
                        v = RGBA32f.FromHSV(tmp);
                    }
                    break;
                case ElementType.Red:
                    // Nothing here limits the value. For example, 150 gives R 1.5, so the range
                    // comes only from the controls that supply it.
                    v.R = value / 100;
                    break;
                case ElementType.Green:
                    v.G = value / 100;
                    break;
                case ElementType.Blue:
                    v.B = value / 100;
                    break;
                // Yellow, magenta and cyan are set on the hue-turned copy in its B, G and R
                // channels, then turned back. That keeps them in step with what SetValueCtrl
                // reads.
                case ElementType.Yellow:
                    {
                        RGBA32f tmp = RGBtoCMY(v);
                        tmp.B = value / 100;
                        v = CMYtoRGB(tmp);
                    }
                    break;
                case ElementType.Magenta:
                    {
                        RGBA32f tmp = RGBtoCMY(v);
                        tmp.G = value / 100;
                        v = CMYtoRGB(tmp);
                    }
                    break;
                case ElementType.Cyan:
                    {
                        RGBA32f tmp = RGBtoCMY(v);
                        tmp.R = value / 100;
                        v = CMYtoRGB(tmp);
                    }
                    break;
            }

            return v;
        }

        /// <summary>
        /// The HSV form covers only hue, saturation and brightness/luminance. Luminance is handled
        /// as V, the same as brightness. RGB and CMY types return the value unchanged, which is why
        /// EditCurrentColor sends those to the RGBA overload.
        /// </summary>
        static HSVA32f CombineColorValue(HSVA32f v, ElementType vt, float value)
        {
            switch (vt)
            {
                case ElementType.Hue:
                    v.H = value / 360;
                    break;
                case ElementType.Saturation:
                    v.S = value / 100;
                    break;
                case ElementType.Brightness:
                case ElementType.Luminance:
                    v.V = value / 100;
                    break;
            }

            return v;
        }

        /// <summary>
        /// Tooltip text with RGB as 0..255 and HSV as degrees and percent, each rounded. For
        /// example, R 0.5 shows as 128 and H 0.25 shows as 90°.
        /// </summary>
        static string ColorToolTipText(RGBA32f color)
        {
            HSVA32f hsv = color.ToHSVA32f();

            // The \r\n puts RGB and HSV on separate tooltip lines. The degree sign appears after
            // hue only, and saturation and brightness show without a percent sign.
            return string.Format("RGB: {0};  {1};  {2}\r\nHSV: {3}°;  {4};  {5}",
                (int)Math.Round(color.R * 255), (int)Math.Round(color.G * 255), (int)Math.Round(color.B * 255),
                (int)Math.Round(hsv.H * 360), (int)Math.Round(hsv.S * 100), (int)Math.Round(hsv.V * 100)
            );
        }

        static string ColorToolTipText(Color color)
        {
            return ColorToolTipText(RGBA32f.FromColor(color));
        }

        /// <summary>
        /// HComplement turns the hue by half a turn, so blue picks as yellow. Colors with no
        /// saturation keep the same RGB, because hue has no effect on them.
        /// </summary>
        static Color EditColor(Color color, ColorEditBehavior bv)
        {
            switch (bv)
            {
                case ColorEditBehavior.HComplement:
                    {
                        HSVA32f hsv = RGBA32f.FromColor(color).ToHSVA32f();
                        hsv.H += 0.5f;
                        color = RGBA32f.FromHSV(hsv).ToColor();
                    }
                    break;
            }

            return color;
        }

        /// <summary>
        /// The complement is applied first. Then, with UseDefaultIfNoSaturation, any result below
        /// 0.001 saturation (grays, white, black) is replaced by the neutral color.
        /// </summary>
        Color EditColor(Color color, ColorEditBehavior bv, ColorInterpretationBehavior ib)
        {
            color = EditColor(color, bv);
            switch (ib)
            {
                case ColorInterpretationBehavior.UseDefaultIfNoSaturation:
                    {
                        HSVA32f hsv = RGBA32f.FromColor(color).ToHSVA32f();
                        // With a threshold of 0.001, a picked color with S 0.0005 becomes the
                        // neutral color, while one with S 0.002 keeps its own color.
                        if (hsv.S < 0.001f)
                        {
                            color = NeutralColor;
                        }
                    }
                    break;
            }
            return color;
        }

        #endregion
        #region Elements Controls

        /// <summary>
        /// Called from OnInitControl. Each row's label is rewritten with GetLabelText, and rows of
        /// type Unknown are hidden.
        /// </summary>
        void BuildElementControls()
        {
            for (int idx = 0; idx < ElementTypes.Length; idx++)
            {
                SetupValueCtrl(idx);
            }
        }

        /// <summary>
        /// Each element row is set up from the three controls at the same index.
        /// </summary>
        void SetupValueCtrl(int idx)
        {
            SetupValueCtrl(ElementTypes[idx], LabelCtrls[idx], NumericUpDownCtrls[idx], SliderCtrls[idx]);
        }

        /// <summary>
        /// The element type is stored in both Tags because the ValueChanged handlers read it back
        /// from the sender to know which channel to edit.
        /// </summary>
        void SetupValueCtrl(ElementType vt, KryptonLabel label, KryptonNumericUpDown numCtrl, Controls.ValueSliderControl sliderCtrl)
        {
            // Unknown hides all three controls of the row. The designer also starts rows 1 to 5
            // hidden, so only rows given a type appear.
            sliderCtrl.Visible = vt != ElementType.Unknown;
            numCtrl.Visible = vt != ElementType.Unknown;

            sliderCtrl.Tag = vt;
            numCtrl.Tag = vt;

            label.Text = GetLabelText(vt);
            label.Visible = vt != ElementType.Unknown;
        }

        /// <summary>
        /// Converts to decimal, the type the number box uses, and leaves clamping to the other
        /// overload.
        /// </summary>
        void SetNumericUpDownValue(KryptonNumericUpDown ctrl, float value)
        {
            SetNumericUpDownValue(ctrl, (decimal)value);
        }

        /// <summary>
        /// Values are kept within Minimum..Maximum first. For example, a hue of 270° in a box with
        /// the default maximum of 100 shows 100.
        /// </summary>
        static void SetNumericUpDownValue(KryptonNumericUpDown ctrl, decimal value)
        {
            value = Math.Min(value, ctrl.Maximum);
            value = Math.Max(value, ctrl.Minimum);
            ctrl.Value = value;
        }

        /// <summary>
        /// Sliders are clamped the same way. Example: with the default slider range 0..10, a red of
        /// 0.4 (40) is shown at 10.
        /// </summary>
        static void SetSliderValue(Controls.ValueSliderControl ctrl, double value)
        {
            value = Math.Min(value, ctrl.Maximum);
            value = Math.Max(value, ctrl.Minimum);
            ctrl.Value = value;
        }

        /// <summary>
        /// Controls passed as null are skipped. UpdateValueCtrls uses this to leave out the control
        /// being edited.
        /// </summary>
        void SetValueCtrl(ElementType vt, KryptonNumericUpDown numCtrl, Controls.ValueSliderControl sliderCtrl)
        {
            switch (vt)
            {
                case ElementType.Hue:
                    if (sliderCtrl != null)
                    {
                        // Hue is scaled back to degrees, so H 0.5 shows as 180.
                        SetSliderValue(sliderCtrl, (HSVA.H * 360));
                    }

                    if (numCtrl != null)
                    {
                        SetNumericUpDownValue(numCtrl, (HSVA.H * 360));
                    }
                    break;
                case ElementType.Saturation:
                    if (sliderCtrl != null)
                    {
                        SetSliderValue(sliderCtrl, (HSVA.S * 100));
                        // The saturation track is redrawn with every update because its gradient
                        // follows the current hue and brightness.
                        sliderCtrl.InvalidateTrack();
                    }

                    if (numCtrl != null)
                    {
                        SetNumericUpDownValue(numCtrl, (HSVA.S * 100));
                    }
                    break;
                case ElementType.Brightness:
                case ElementType.Luminance:
                    if (sliderCtrl != null)
                    {
                        SetSliderValue(sliderCtrl, (HSVA.V * 100));
                    }

                    if (numCtrl != null)
                    {
                        SetNumericUpDownValue(numCtrl, (HSVA.V * 100));
                    }
                    break;
                case ElementType.Red:
                    if (sliderCtrl != null)
                    {
                        SetSliderValue(sliderCtrl, (RGBA.R * 100));
                    }

                    if (numCtrl != null)
                    {
                        SetNumericUpDownValue(numCtrl, (RGBA.R * 100));
                    }
                    break;
                case ElementType.Green:
                    if (sliderCtrl != null)
                    {
                        SetSliderValue(sliderCtrl, (RGBA.G * 100));
                    }

                    if (numCtrl != null)
                    {
                        SetNumericUpDownValue(numCtrl, (RGBA.G * 100));
                    }
                    break;
                case ElementType.Blue:
                    if (sliderCtrl != null)
                    {
                        SetSliderValue(sliderCtrl, (RGBA.B * 100));
                    }

                    if (numCtrl != null)
                    {
                        SetNumericUpDownValue(numCtrl, (RGBA.B * 100));
                    }
                    break;
                case ElementType.Yellow:
                    {
                        // The yellow, magenta and cyan rows read the B, G and R channels of the
                        // hue-turned copy, the same channels CombineColorValue writes. For red
                        // (1,0,0) the copy is (0,1,1), so cyan reads 0, magenta 100 and yellow
                        // 100.
                        RGBA32f cmy = RGBtoCMY(RGBA);

                        if (sliderCtrl != null)
                        {
                            SetSliderValue(sliderCtrl, (cmy.B * 100));
                        }

                        if (numCtrl != null)
                        {
                            SetNumericUpDownValue(numCtrl, (cmy.B * 100));
                        }
                    }
                    break;
                case ElementType.Magenta:
                    {
                        RGBA32f cmy = RGBtoCMY(RGBA);

                        if (sliderCtrl != null)
                        {
                            SetSliderValue(sliderCtrl, (cmy.G * 100));
                        }

                        if (numCtrl != null)
                        {
                            SetNumericUpDownValue(numCtrl, (cmy.G * 100));
                        }
                    }
                    break;
                case ElementType.Cyan:
                    {
                        RGBA32f cmy = RGBtoCMY(RGBA);

                        if (sliderCtrl != null)
                        {
                            SetSliderValue(sliderCtrl, (cmy.R * 100));
                        }

                        if (numCtrl != null)
                        {
                            SetNumericUpDownValue(numCtrl, (cmy.R * 100));
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Refreshes every row from RGBA and HSVA. excludeCtrl matches either the box or the slider
        /// of one row, so the other control of that same row is still refreshed.
        /// </summary>
        void UpdateValueCtrls(Control excludeCtrl)
        {
            for (int idx = 0; idx < ElementTypes.Length; idx++)
            {
                SetValueCtrl(
                    ElementTypes[idx],
                    (excludeCtrl == NumericUpDownCtrls[idx]) ? null : NumericUpDownCtrls[idx],
                    (excludeCtrl == SliderCtrls[idx]) ? null : SliderCtrls[idx]
                );
            }
        }

        /// <summary>
        /// Refreshes every control, including one that may be in use. It is used after color
        /// changes that do not come from a row.
        /// </summary>
        void UpdateValueCtrls()
        {
            UpdateValueCtrls(null);
        }

        /// <summary>
        /// Returns the localized resource title for each type. Unknown, and any type not listed,
        /// gives "?".
        /// </summary>
        string GetLabelText(ElementType vt)
        {
            switch (vt)
            {
                case ElementType.Hue:
                    return Localize.Title_Hue_B5BA65874D404266A8E97B628C560D6C;
                case ElementType.Saturation:
                    return Localize.Title_Saturation_43BA3BB12E8B4E33A75C9533DB2863FC;
                case ElementType.Brightness:
                    return Localize.Title_Brightness_05591A2A3DF84654980CA58A7394CA18;
                case ElementType.Luminance:
                    return Localize.Title_Luminance_93D46BEC2BFC4A9BA89C64FD70515422;
                case ElementType.Red:
                    return Localize.Title_Red_CC5B179FCDC84E60A01ABFE578094C24;
                case ElementType.Green:
                    return Localize.Title_Green_352463C211684F2F8AE11AEACF7702AA;
                case ElementType.Blue:
                    return Localize.Title_Blue_24F0C9F082B34BB78D9737448D0982E0;
                case ElementType.Yellow:
                    return Localize.Title_Yellow_9230BE0B85B145B4891B9D470E6A3BD5;
                case ElementType.Cyan:
                    return Localize.Title_Cyan_40B0D0F9DFE74500B386EAA5D8915358;
                case ElementType.Magenta:
                    return Localize.Title_Magenta_B334F5698CA34D839B5EDEBD71947926;
                default:
                    return "?";
            }
        }

        /// <summary>
        /// Returns None for a slider that is not one of the six rows, which leads to a null brush.
        /// </summary>
        SliderTrackStyleType GetSliderTrackStyle(Controls.ValueSliderControl ctrl)
        {
            // Looks the slider up by reference, because the brush event carries only the sender
            // and not its row.
            for (int idx = 0; idx < ElementTypes.Length; idx++)
            {
                if (SliderCtrls[idx] == ctrl)
                {
                    return SliderTrackStyles[idx];
                }
            }

            return SliderTrackStyleType.None;
        }

        #endregion
        #region Elements State

        /// <summary>
        /// Passes NeutralState on to the base Neutralized flag as a true or false TripleBoolean.
        /// </summary>
        void UpdateValueCtrlState()
        {
            Neutralized = NeutralState ? ProSystemClr.TripleBoolean.T : ProSystemClr.TripleBoolean.F;
        }
        #endregion
        #region Elements Appearance

        /// <summary>
        /// Tones a 0..255 channel for slider tracks using integer math. Neutral maps 0..255 to
        /// 80..111 (255*2/16 = 31), a narrow muted band. Otherwise it maps to 10..185 (255*11/16 =
        /// 175). The neutral state therefore always draws a dimmer track.
        /// </summary>
        private static int UIColor(int v, bool neutral)
        {
            // The multiplication runs before the integer division, so 128 gives 10 + 1408 / 16 =
            // 98 and no precision is lost to an early division.
            if (neutral) return 80 + v * 2 / 16;
            else return 10 + v * 11 / 16;
        }

        /// <summary>
        /// Alpha passes through unchanged. Only R, G and B are toned.
        /// </summary>
        private static Color UIColor(Color v, bool neutral)
        {
            return Color.FromArgb(v.A, UIColor(v.R, neutral), UIColor(v.G, neutral), UIColor(v.B, neutral));
        }

        /// <summary>
        /// Every fixed two-color track goes through here, so all of them are toned the same way as
        /// the hue and saturation tracks.
        /// </summary>
        static LinearGradientBrush NewLinearGradientBrush(Color c0, Color c1, Rectangle bounds, bool neutral)
        {
            return new LinearGradientBrush(bounds, UIColor(c0, neutral), UIColor(c1, neutral), LinearGradientMode.Horizontal);
        }

        /// <summary>
        /// Builds the gradient for one slider track. The caller takes ownership of the brush. The
        /// default style returns null, which leaves the slider's own track fill in place.
        /// </summary>
        private Brush CreateValueSliderTrackBrush(SliderTrackStyleType vt, Rectangle bounds, bool neutral)
        {
            switch (vt)
            {
                // The saturation track runs from S=0 to S=1 at the current hue and brightness, so
                // it has to be redrawn whenever those change.
                case SliderTrackStyleType.Saturation:
                    {
                        // Working on a copy of HSVA keeps the current hue even for a gray color,
                        // so the track still shows the hue last chosen.
                        HSVA32f hsv = HSVA;
                        hsv.S = 0;
                        RGBA32f cl = RGBA32f.FromHSV(hsv);
                        hsv.S = 1;
                        RGBA32f ch = RGBA32f.FromHSV(hsv);
                        return new LinearGradientBrush(bounds, UIColor(cl.ToColor(), neutral), UIColor(ch.ToColor(), neutral), LinearGradientMode.Horizontal);
                    }
                // The start and end colors are placeholders. InterpolationColors replaces them
                // with seven evenly spaced stops from red back to red, at 0, 1/6, 2/6 … 1,
                // matching hue 0..360.
                case SliderTrackStyleType.Hue:
                    {
                        LinearGradientBrush brush = new LinearGradientBrush(bounds, Color.Black, Color.Black, LinearGradientMode.Horizontal);
                        ColorBlend cb = new ColorBlend()
                        {
                            Colors = new Color[]{ 
                                UIColor(Color.Red, neutral), UIColor(Color.Yellow, neutral), UIColor(Color.Green, neutral), UIColor(Color.Cyan, neutral), UIColor(Color.Blue, neutral), UIColor(Color.Magenta, neutral), UIColor(Color.Red, neutral)
                            }
                        };
                        cb.Positions = new float[cb.Colors.Length];
                        for (int i = 0; i < cb.Colors.Length; i++)
                        {
                            // With seven colors the positions are 0/6, 1/6 … 6/6, so cyan, the
                            // fourth color, sits at 0.5, which matches hue 180.
                            cb.Positions[i] = (float)i / (float)(cb.Positions.Length - 1);
                        }
                        brush.InterpolationColors = cb;
                        return brush;
                    }
                case SliderTrackStyleType.Red_0_100:
                    // The 0_100 styles run from black to the full channel color, which matches a
                    // channel row going from 0 to 100.
                    return NewLinearGradientBrush(Color.Black, Color.Red, bounds, neutral);
                case SliderTrackStyleType.Green_0_100:
                    return NewLinearGradientBrush(Color.Black, Color.Green, bounds, neutral);
                case SliderTrackStyleType.Blue_0_100:
                    return NewLinearGradientBrush(Color.Black, Color.Blue, bounds, neutral);
                case SliderTrackStyleType.Yellow_0_100:
                    return NewLinearGradientBrush(Color.Black, Color.Yellow, bounds, neutral);
                case SliderTrackStyleType.Cyan_0_100:
                    return NewLinearGradientBrush(Color.Black, Color.Cyan, bounds, neutral);
                case SliderTrackStyleType.Magenta_0_100:
                    return NewLinearGradientBrush(Color.Black, Color.Magenta, bounds, neutral);
                case SliderTrackStyleType.Cyan_Red:
                    // The two-ended styles run left to right from the first named color to the
                    // second.
                    return NewLinearGradientBrush(Color.Cyan, Color.Red, bounds, neutral);
                case SliderTrackStyleType.Magenta_Green:
                    return NewLinearGradientBrush(Color.Magenta, Color.Green, bounds, neutral);
                case SliderTrackStyleType.Yellow_Blue:
                    return NewLinearGradientBrush(Color.Yellow, Color.Blue, bounds, neutral);
                case SliderTrackStyleType.Red_Cyan:
                    return NewLinearGradientBrush(Color.Red, Color.Cyan, bounds, neutral);
                case SliderTrackStyleType.Green_Magenta:
                    return NewLinearGradientBrush(Color.Green, Color.Magenta, bounds, neutral);
                case SliderTrackStyleType.Blue_Yellow:
                    return NewLinearGradientBrush(Color.Blue, Color.Yellow, bounds, neutral);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Redraws the preview and tooltip from the picker's SelectedColor, which
        /// UpdateViewControls sets just before this call.
        /// </summary>
        void UpdateColorPickerImage()
        {
            UpdateColorPickerImage(colorPickerButton.SelectedColor);
            UpdateColorPickerToolTip(colorPickerButton.SelectedColor);
        }

        /// <summary>
        /// Transparent stands for the hidden or neutral state and is drawn as a faint hatch in the
        /// control's back color instead of a solid fill. The preview is a fixed 32×16 bitmap. The
        /// brush is disposed once the fill is done. Nothing is drawn while the button is hidden.
        /// </summary>
        void UpdateColorPickerImage(Color color)
        {
            if (colorPickerButton.Visible)
            {
                Color imgColor = color;
                Brush brush;

                // Any color other than Transparent is drawn as a solid fill.
                if (imgColor == Color.Transparent)
                {
                    // Without a parent, imgColor stays Transparent, so both hatch colors are
                    // Transparent.
                    if (Parent != null)
                    {
                        imgColor = BackColor;
                    }

                    brush = new HatchBrush(HatchStyle.Percent05, Color.Transparent, imgColor);
                }
                else
                {
                    brush = new SolidBrush(imgColor);
                }

                // Format32bppRgb stores no alpha, so the preview bitmap is opaque.
                Bitmap preview = new Bitmap(
                    32,
                    16,
                    System.Drawing.Imaging.PixelFormat.Format32bppRgb
                );

                using (Graphics g = Graphics.FromImage(preview))
                {
                    g.FillRectangle(brush, 0, 0, preview.Width, preview.Height);
                }

                // The new image is assigned before the old one is disposed, so the button never
                // holds a disposed bitmap.
                colorPickerButton.Values.Image = preview;
                if (ColorPickerPreview != null)
                {
                    ColorPickerPreview.Dispose();
                }
                ColorPickerPreview = preview;

                if (brush != null)
                {
                    brush.Dispose();
                }
            }
        }

        void UpdateColorPickerToolTip(Color color)
        {
            if (colorPickerButton.Visible)
            {
                // Uses the general tooltip. The live pipette readout uses the separate
                // ColorToolTip.
                toolTip1.SetToolTip(colorPickerButton, ColorToolTipText(color));
            }
        }

        /// <summary>
        /// The host supplies the pipette button hint. Nothing in this class sets it.
        /// </summary>
        public void SetPipetteTooltipText(string txt)
        {
            toolTip1.SetToolTip(pipetteButton, txt);
        }

        /// <summary>
        /// The caller owns the returned cursor. HComplement uses a different image so the user can
        /// tell that Alt is in effect.
        /// </summary>
        private static Cursor GetPipetteCursor(ColorEditBehavior bv)
        {
            switch (bv)
            {
                default:
                    return new Cursor(Resources.pipette.Handle);
                case ColorEditBehavior.HComplement:
                    return new Cursor(Resources.pipette_minus.Handle);
            }
        }
        #endregion
        #region Elements Utility

        private void ClosePipetteBitmap()
        {
            if (PipetteBitmap != null)
            {
                // Also called from PrvDispose. The null check and reset let it run again safely
                // after picking has already closed the bitmap.
                PipetteBitmap.Dispose();
                PipetteBitmap = null;
            }
        }

        /// <summary>
        /// A first call captures a new desktop bitmap. Later calls refresh the existing one, so
        /// picking reads a recent snapshot of the screen rather than the live screen.
        /// </summary>
        private void OpenPipetteBitmap()
        {
            if (PipetteBitmap == null)
            {
                PipetteBitmap = new MedullaClr.DesktopBitmap();
            }
            else
            {
                PipetteBitmap.Update();
            }
        }

        private void CloseColorToolTip()
        {
            if (ColorToolTip != null)
            {
                ColorToolTip.Dispose();
                ColorToolTip = null;
            }
        }

        /// <summary>
        /// Only one extra tooltip exists during picking. It is shown manually by UpdateColorToolTip
        /// and removed in CloseColorToolTip.
        /// </summary>
        private void OpenColorToolTip()
        {
            if (ColorToolTip == null)
            {
                ColorToolTip = new ToolTip();
                // Registering the button with empty text ties the tooltip to it without showing
                // anything until Show is called.
                ColorToolTip.SetToolTip(colorPickerButton, "");
            }
        }

        private void UpdateColorToolTip()
        {
            if (ColorToolTip != null)
            {
                // Placed at the left edge of this control, just below the picker button.
                ColorToolTip.Show(ColorToolTipText(PipetteColor), this, 0, colorPickerButton.Bounds.Bottom);
            }
        }

        /// <summary>
        /// The cursor hot spot is added to the mouse position so the sample is taken under the tip
        /// of the pipette image. The preview is refreshed only when the sampled color changes, to
        /// avoid a repaint on every 25 ms tick.
        /// </summary>
        private void SetPipetteColorFromBitmap(Point screenPostion)
        {
            screenPostion.X += PickerHotSpot.X;
            screenPostion.Y += PickerHotSpot.Y;
            // Reads from the snapshot opened when picking began, not from the live screen. Windows
            // that change during picking are therefore sampled as they were.
            Color c = PipetteBitmap.ColorAt(screenPostion, 1);
            if (PipetteColor != c)
            {
                PipetteColor = c;
                UpdateColorPipettePreview();
            }
        }

        /// <summary>
        /// Looks up the window at the screen point rather than relying on mouse capture. While this
        /// control holds capture, every click arrives here, even one over the pipette button.
        /// </summary>
        private bool PipetteButtonUnderMouse(Point p)
        {
            Control ctrl = Control.FromChildHandle(Medulla.WindowFromPoint(p));
            if (ctrl != null)
            {
                // Contains also matches child windows of the pipette button, so a click on any
                // part of it counts.
                if (ctrl == pipetteButton || pipetteButton.Contains(ctrl))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        void UpdateColorPipettePreview()
        {
            // The preview shows the color as it would be applied, after the Alt complement and the
            // saturation rule, not the raw screen sample.
            UpdateColorPickerImage(EditColor(PipetteColor, PipetteColorBehavior, ColorInterpretation_Behavior));
            UpdateColorToolTip();
            // Refresh forces the picker button to repaint at once with the new preview.
            colorPickerButton.Refresh();
        }

        /// <summary>
        /// The hot spot offset (-8, 6) must match the one used in OnMouseDown and
        /// SetPipetteColorFromBitmap. Otherwise the point sampled and the point clicked would
        /// differ. A color that resolves to the neutral color shows the No cursor, to signal that
        /// picking it would just reset.
        /// </summary>
        void UpdateColorPipetteCursor()
        {
            PickerHotSpot = new Point(-8, 6);
            Color c = EditColor(PipetteColor, PipetteColorBehavior, ColorInterpretation_Behavior);
            Cursor csr = GetPipetteCursor(PipetteColorBehavior);
            if (c == NeutralColor)
            {
                csr = Cursors.No;
            }
            // Each call creates a new cursor from the resource handle and assigns it to this
            // control.
            Cursor = csr;
        }

        /// <summary>
        /// Order matters here. State is reset and capture taken before the timer starts, so the
        /// first tick sees a Transparent color and the Standard behavior. With the Reset behavior,
        /// the neutral color is sent out as a temporary value while RGBA keeps the previous color,
        /// so an abort can restore it.
        /// </summary>
        void StartColorPipetteProcess()
        {
            PipetteColor = Color.Transparent;
            PipetteColorBehavior = ColorEditBehavior.Standard;
            ColorPipetteActivated = true;
            Capture = true;
            pipetteTimer.Start();
            UpdateColorPipetteCursor();
            OpenPipetteBitmap();
            OpenColorToolTip();
            switch (PipetteBeginBehavior)
            {
                case ColorPipetteBeginBehavior.Reset:
                    // Sent through ApplyTmpColor, so RGBA, HSVA and the rows still hold the color
                    // from before picking.
                    ApplyTmpColor(NeutralRGBAValue);
                    break;
            }
        }

        /// <summary>
        /// Undoes the temporary neutral color sent by the Reset behavior by sending out RGBA again.
        /// This must happen while ColorPipetteActivated is still true, that is, before
        /// EndColorPipetteProcess clears it.
        /// </summary>
        void AbortColorPipetteProcess()
        {
            if (ColorPipetteActivated && PipetteBeginBehavior == ColorPipetteBeginBehavior.Reset)
            {
                ApplyCurrentColor();
            }
            EndColorPipetteProcess();
            // Redraws the picker from its SelectedColor, which replaces the pipette preview left
            // on the button.
            UpdateColorPickerImage();
        }

        /// <summary>
        /// Stops the timer first so no tick samples a bitmap that is being closed. Dropping capture
        /// here raises OnMouseCaptureChanged, but by then ColorPipetteActivated is false, so no
        /// second abort follows.
        /// </summary>
        void EndColorPipetteProcess()
        {
            pipetteTimer.Stop();
            ColorPipetteActivated = false;
            ClosePipetteBitmap();
            CloseColorToolTip();
            Capture = false;
            // Restores the default cursor. The pipette cursor was set on this control only.
            Cursor = Cursors.Default;
        }

        void ApplyCurrentColor()
        {
            // Sends the current RGBA through ApplyRGBA32f. HSVA is not sent.
            ApplyRGBA32f(RGBA);
        }

        /// <summary>
        /// Sends out a color without touching RGBA/HSVA, so the control's own state can be restored
        /// later.
        /// </summary>
        void ApplyTmpColor(RGBA32f color)
        {
            ApplyRGBA32f(color);
        }

        /// <summary>
        /// With HideNeutralColorButton on and the color neutral, the picker shows Transparent,
        /// which draws as the hatched preview.
        /// </summary>
        void UpdateViewControls()
        {
            if (HideNeutralColorButton && NeutralState)
            {
                colorPickerButton.SelectedColor = Color.Transparent;
            }
            else
            {
                // The picker shows RGBA after ToTone rather than the raw RGBA.
                colorPickerButton.SelectedColor = RGBA.ToTone().ToColor();
            }

            UpdateColorPickerImage();
        }

        /// <summary>
        /// Ends AutoSize by fixing the height to the current preferred height. A width of 0 in both
        /// limits leaves the width unconstrained, so the control can still stretch horizontally.
        /// </summary>
        void ReplaceAutoSize()
        {
            if (AutoSize)
            {
                Size PreferredSize = this.PreferredSize;
                Size FixedSize = new Size(0, PreferredSize.Height);
                MaximumSize = FixedSize;
                MinimumSize = FixedSize;
                // AutoSize is turned off only after the fixed limits are in place.
                AutoSize = false;
            }
        }

        /// <summary>
        /// Losing capture while picking (for example, through a focus switch) aborts, so the
        /// pipette cursor and timer never outlive the capture.
        /// </summary>
        protected override void OnMouseCaptureChanged(EventArgs e)
        {
            if (ColorPipetteActivated && !Capture)
            {
                AbortColorPipetteProcess();
            }
            base.OnMouseCaptureChanged(e);
        }

        /// <summary>
        /// Claims capture again on each move while picking, so mouse input over other windows keeps
        /// arriving here.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (ColorPipetteActivated)
            {
                Capture = true;
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// While picking, a click on the pipette button cancels. A click anywhere else ends picking
        /// and applies the sampled color. The event is not passed to the base class, so the click
        /// is used only for picking.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (ColorPipetteActivated)
            {
                // The click is tested at the pipette tip in screen coordinates, the same spot the
                // timer samples.
                Point pipetteHitPoint = PointToScreen(e.Location);
                pipetteHitPoint.X += PickerHotSpot.X;
                pipetteHitPoint.Y += PickerHotSpot.Y;

                if (PipetteButtonUnderMouse(pipetteHitPoint))
                {
                    AbortColorPipetteProcess();
                }
                else
                {
                    // Picking ends before the color is applied, so the timer is stopped and
                    // capture released while the later updates run.
                    EndColorPipetteProcess();
                    // Transparent means nothing has been sampled yet, for example when the click
                    // comes before the first timer tick. The current color is then left unchanged.
                    if (PipetteColor != Color.Transparent)
                    {
                        // The applied color passes through EditColor with the Alt state from the
                        // last tick, so it matches the preview the user last saw.
                        SetCurrentColor(EditColor(PipetteColor, PipetteColorBehavior, ColorInterpretation_Behavior));
                        ApplyCurrentColor();
                        UpdateValueCtrlState();
                        UpdateViewControls();
                        UpdateValueCtrls();
                    }
                }
                return;
            }

            base.OnMouseDown(e);
        }

        /// <summary>
        /// Must run after construction. AutoCreateElementDatas is repeated in case the designer
        /// bypassed the constructor. The element rows are then built before the neutral color is
        /// shown.
        /// </summary>
        public override void OnInitControl()
        {
            // Hands the designer-created keyframe gadget to the base class before the rows are set
            // up.
            SetInstantKeyframeGadget(instantKeyframeGadget);

            AutoCreateElementDatas();
            BuildElementControls();
            ReplaceAutoSize();

            // Starts at the neutral color. A different value read later is taken in through
            // OnUpdate.
            SetCurrentRGBA(NeutralRGBAValue);
            UpdateValueCtrls();
            UpdateValueCtrlState();
            UpdateViewControls();
        }

        /// <summary>
        /// Only a value that was read and differs from RGBA is applied. This avoids redundant
        /// refreshes and echo loops when the color this control sent out is read back.
        /// </summary>
        public override void OnUpdate()
        {
            if (TryReadRGBA32f(out RGBA32f NewRGBA) && RGBA != NewRGBA)
            {
                SetCurrentRGBA(NewRGBA);
                UpdateValueCtrls();
                UpdateViewControls();
                UpdateValueCtrlState();
            }
        }

        /// <summary>
        /// The controls are refreshed before the neutral color is applied, so any notification
        /// raised while applying already sees matching values.
        /// </summary>
        public override void OnReset()
        {
            SetCurrentRGBA(NeutralRGBAValue);
            UpdateValueCtrls();
            UpdateViewControls();
            ApplyCurrentColor();
            UpdateValueCtrlState();
        }

        /// <summary>
        /// Restyles the reset button, the title label and every slider and number box for the
        /// current Neutralized value.
        /// </summary>
        public override void OnNeutralizedChanged()
        {
            UpdateResetButtonNeutralizedStyle(resetButton);

            UpdateControlNeutralizedStyle(titleLabel);

            if (SliderCtrls != null)
            {
                foreach (Controls.ValueSliderControl sliderCtrl in SliderCtrls)
                {
                    UpdateControlNeutralizedStyle(sliderCtrl);
                }
            }

            if (NumericUpDownCtrls != null)
            {
                foreach (KryptonNumericUpDown numCtrl in NumericUpDownCtrls)
                {
                    UpdateControlNeutralizedStyle(numCtrl);
                }
            }
        }

        /// <summary>
        /// Reapplies the base style to each slider and number box. The title row keeps its designer
        /// styles.
        /// </summary>
        public override void OnStyleChanged()
        {
            if (SliderCtrls != null)
            {
                foreach (Controls.ValueSliderControl sliderCtrl in SliderCtrls)
                {
                    SetupControlStyle(sliderCtrl);
                }
            }

            if (NumericUpDownCtrls != null)
            {
                foreach (KryptonNumericUpDown numCtrl in NumericUpDownCtrls)
                {
                    SetupControlStyle(numCtrl);
                }
            }
        }

        /// <summary>
        /// The reset button is shown only when NeutralizeSupported is true.
        /// </summary>
        public override void OnNeutralizeSupportedChanged()
        {
            resetButton.Visible = NeutralizeSupported;
        }

        /// <summary>
        /// Refreshes enabled styling on the reset button and on every slider and number box.
        /// </summary>
        public override void OnControlEnabledChanged()
        {
            UpdateResetButtonEnabledStyle(resetButton);

            if (SliderCtrls != null)
            {
                foreach (Controls.ValueSliderControl sliderCtrl in SliderCtrls)
                {
                    UpdateControlEnabledStyle(sliderCtrl);
                }
            }

            if (NumericUpDownCtrls != null)
            {
                foreach (KryptonNumericUpDown numCtrl in NumericUpDownCtrls)
                {
                    UpdateControlEnabledStyle(numCtrl);
                }
            }
        }

        /// <summary>
        /// DisableNotifyCount blocks re-entry. UpdateValueCtrls sets other controls' values, and
        /// their ValueChanged events would otherwise edit the color again. The sender is left out
        /// of that refresh so a value being typed is not overwritten by a rounded one.
        /// </summary>
        private void ColorValueNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Both DesignMode and Medulla.IsInDesigner are checked, so edits made in a designer
            // never reach the color.
            if (Initialized && DisableNotifyCount == 0 && !DesignMode && !Medulla.IsInDesigner)
            {
                KryptonNumericUpDown numCtrl = (KryptonNumericUpDown)sender;
                // The Tag set by SetupValueCtrl names the channel, so one handler serves all six
                // boxes.
                ElementType vt = (ElementType)numCtrl.Tag;
                // Example: a hue box showing 90 gives a value of 90, which CombineColorValue turns
                // into H 0.25.
                float value = (float)numCtrl.Value;
                try
                {
                    ++DisableNotifyCount;
                    EditCurrentColor(vt, value);
                    ApplyCurrentColor();
                    UpdateValueCtrlState();
                    UpdateViewControls();
                    UpdateValueCtrls(numCtrl);
                }
                finally
                {
                    --DisableNotifyCount;
                }
            }
        }

        /// <summary>
        /// Same re-entry guard as the number boxes. The sending slider is not reset so dragging
        /// stays smooth.
        /// </summary>
        private void ColorValueValueSlider_ValueChanged(object sender, EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0 && !DesignMode && !Medulla.IsInDesigner)
            {
                Controls.ValueSliderControl sliderCtrl = (Controls.ValueSliderControl)sender;
                // The Tag names the channel, just as for the number boxes, so one handler serves
                // all six sliders.
                ElementType vt = (ElementType)sliderCtrl.Tag;
                // The slider value is cast to float. For example, 33.3 on a saturation row becomes
                // S 0.333.
                float value = (float)sliderCtrl.Value;
                try
                {
                    ++DisableNotifyCount;
                    EditCurrentColor(vt, value);
                    ApplyCurrentColor();
                    UpdateValueCtrlState();
                    UpdateViewControls();
                    UpdateValueCtrls(sliderCtrl);
                }
                finally
                {
                    --DisableNotifyCount;
                }
            }
        }

        private void ResetButton_Click(object sender, EventArgs e)
        {
            Reset();
        }

        /// <summary>
        /// The picker color replaces RGBA directly. Because UpdateViewControls below sets
        /// SelectedColor again, the guard counter has to stay raised until it returns.
        /// </summary>
        private void ColorPickerButton_SelectedColorChanged(object sender, ColorEventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0 && !DesignMode && !Medulla.IsInDesigner)
            {
                try
                {
                    ++DisableNotifyCount;
                    // Reads SelectedColor from the button itself rather than from the event
                    // arguments.
                    SetCurrentRGBA(RGBA32f.FromColor(colorPickerButton.SelectedColor));
                    ApplyCurrentColor();
                    UpdateValueCtrlState();
                    UpdateViewControls();
                    UpdateValueCtrls();
                }
                finally
                {
                    --DisableNotifyCount;
                }
            }
        }

        private void PipetteButton_Click(object sender, EventArgs e)
        {
            // In the designer the click does nothing, so picking cannot start there.
            if (!DesignMode)
            {
                StartColorPipetteProcess();
            }
        }

        /// <summary>
        /// Runs every 25 ms while picking. Holding Alt switches to the complement, and the cursor
        /// changes the moment the key state flips.
        /// </summary>
        private void PipetteTimer_Tick(object sender, EventArgs e)
        {
            ColorEditBehavior pe;

            // ModifierKeys gives the current modifier state at each tick, so Alt takes effect
            // without a key event reaching this control.
            if ((ModifierKeys & Keys.Alt) != 0)
            {
                pe = ColorEditBehavior.HComplement;
            }
            else
            {
                pe = ColorEditBehavior.Standard;
            }

            if (PipetteColorBehavior != pe)
            {
                PipetteColorBehavior = pe;
                UpdateColorPipetteCursor();
            }

            // The cursor is updated again after sampling because the No cursor depends on the
            // newly sampled color.
            SetPipetteColorFromBitmap(Control.MousePosition);
            UpdateColorPipetteCursor();
        }

        /// <summary>
        /// A null Tag means SetupValueCtrl has not run for this slider yet, so the default track is
        /// kept until the control is initialized.
        /// </summary>
        private void ValueSlider_AskTrackInnerBrush(object sender, Controls.ValueSliderControl.TrackInnerBrushEventArgs e)
        {
            Controls.ValueSliderControl sliderCtrl = (Controls.ValueSliderControl)sender;
            if (sliderCtrl.Tag != null && Initialized)
            {
                // A new brush is built on each request with the current NeutralState, so the track
                // dims as soon as the color turns neutral and the track is repainted.
                e.Brush = CreateValueSliderTrackBrush(GetSliderTrackStyle(sliderCtrl), e.Bounds, NeutralState);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// These are designer fields. The e0..e5 label, slider and box fields form the six rows
        /// that AutoCreateElementDatas gathers into arrays.
        /// </summary>
        IContainer components;
        TableLayoutPanel titleTableLayoutPanel;
        KryptonButton resetButton;
        KryptonLabel titleLabel;
        KryptonColorButton colorPickerButton;
        KryptonCheckButton pipetteButton;
        TableLayoutPanel valueTableLayoutPanel;
        ProKrypton.InstantKeyframeGadgetControl instantKeyframeGadget;
        /// <summary>
        /// Set to a 25 ms interval in InitializeComponent. It runs only between
        /// StartColorPipetteProcess and EndColorPipetteProcess.
        /// </summary>
        Timer pipetteTimer;
        KryptonLabel e0Label;
        KryptonLabel e1Label;
        KryptonLabel e2Label;
        KryptonLabel e3Label;
        KryptonLabel e4Label;
        KryptonLabel e5Label;
        KryptonNumericUpDown e0NumericUpDown;
        KryptonNumericUpDown e1NumericUpDown;
        KryptonNumericUpDown e2NumericUpDown;
        KryptonNumericUpDown e3NumericUpDown;
        KryptonNumericUpDown e4NumericUpDown;
        KryptonNumericUpDown e5NumericUpDown;
        Controls.ValueSliderControl e0ValueSlider;
        Controls.ValueSliderControl e1ValueSlider;
        Controls.ValueSliderControl e2ValueSlider;
        Controls.ValueSliderControl e3ValueSlider;
        Controls.ValueSliderControl e4ValueSlider;
        Controls.ValueSliderControl e5ValueSlider;
        /// <summary>
        /// The general tooltip, set to ShowAlways so hints appear even when the form is not active.
        /// </summary>
        ToolTip toolTip1;

        /// <summary>
        /// Disposes the designer container, which owns pipetteTimer and toolTip1 because both were
        /// created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two stacked tables. The title row holds the reset button, the title, the pipette,
        /// the color picker and the keyframe gadget in five columns. The value table below holds
        /// label, slider and number box for each of the six rows. Only row 0 starts visible. Each
        /// slider and box is wired to the shared ValueChanged handlers, and each slider to
        /// ValueSlider_AskTrackInnerBrush. The pipette timer gets its 25 ms interval, and the
        /// control scales by DPI.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.titleTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.resetButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.titleLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pipetteButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.colorPickerButton = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.instantKeyframeGadget = new ProKrypton.InstantKeyframeGadgetControl();
            this.valueTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.e0Label = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.e0ValueSlider = new Controls.ValueSliderControl();
            this.e0NumericUpDown = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.e1Label = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.e1ValueSlider = new Controls.ValueSliderControl();
            this.e1NumericUpDown = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.e2Label = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.e2ValueSlider = new Controls.ValueSliderControl();
            this.e2NumericUpDown = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.e3Label = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.e3ValueSlider = new Controls.ValueSliderControl();
            this.e3NumericUpDown = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.e4Label = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.e4ValueSlider = new Controls.ValueSliderControl();
            this.e4NumericUpDown = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.e5Label = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.e5ValueSlider = new Controls.ValueSliderControl();
            this.e5NumericUpDown = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.pipetteTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.titleTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.instantKeyframeGadget)).BeginInit();
            this.valueTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.e0ValueSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e1ValueSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e2ValueSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e3ValueSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e4ValueSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e5ValueSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // titleTableLayoutPanel
            // 
            this.titleTableLayoutPanel.AutoSize = true;
            this.titleTableLayoutPanel.ColumnCount = 5;
            this.titleTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.titleTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.titleTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.titleTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.titleTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.titleTableLayoutPanel.Controls.Add(this.resetButton, 0, 0);
            this.titleTableLayoutPanel.Controls.Add(this.titleLabel, 1, 0);
            this.titleTableLayoutPanel.Controls.Add(this.pipetteButton, 2, 0);
            this.titleTableLayoutPanel.Controls.Add(this.colorPickerButton, 3, 0);
            this.titleTableLayoutPanel.Controls.Add(this.instantKeyframeGadget, 4, 0);
            this.titleTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.titleTableLayoutPanel.Name = "titleTableLayoutPanel";
            this.titleTableLayoutPanel.Padding = new System.Windows.Forms.Padding(1);
            this.titleTableLayoutPanel.RowCount = 1;
            this.titleTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.titleTableLayoutPanel.Size = new System.Drawing.Size(283, 39);
            this.titleTableLayoutPanel.TabIndex = 1;
            // 
            // resetButton
            // 
            this.resetButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.resetButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.resetButton.CanFocus = false;
            this.resetButton.Location = new System.Drawing.Point(1, 6);
            this.resetButton.Margin = new System.Windows.Forms.Padding(0);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(22, 26);
            this.resetButton.TabIndex = 4;
            this.resetButton.Values.Image = Resources.Flat_Clear_s12;
            this.resetButton.Values.Text = "";
            this.resetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // titleLabel
            // 
            this.titleLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.titleLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.titleLabel.Location = new System.Drawing.Point(26, 9);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(36, 21);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.Values.Text = "Text";
            // 
            // pipetteButton
            // 
            this.pipetteButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pipetteButton.AutoSize = true;
            this.pipetteButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.pipetteButton.CanFocus = false;
            this.pipetteButton.Location = new System.Drawing.Point(131, 9);
            this.pipetteButton.Margin = new System.Windows.Forms.Padding(0);
            this.pipetteButton.Name = "pipetteButton";
            this.pipetteButton.Size = new System.Drawing.Size(20, 20);
            this.pipetteButton.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
            this.pipetteButton.TabIndex = 3;
            this.pipetteButton.Values.Image = Resources.pipette16;
            this.pipetteButton.Values.Text = "";
            this.pipetteButton.Visible = false;
            this.pipetteButton.Click += new System.EventHandler(this.PipetteButton_Click);
            // 
            // colorPickerButton
            // 
            this.colorPickerButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.colorPickerButton.AutoSize = true;
            this.colorPickerButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.colorPickerButton.Location = new System.Drawing.Point(151, 9);
            this.colorPickerButton.Margin = new System.Windows.Forms.Padding(0);
            this.colorPickerButton.Name = "colorPickerButton";
            this.colorPickerButton.SelectedColor = System.Drawing.Color.Gold;
            this.colorPickerButton.Size = new System.Drawing.Size(32, 20);
            this.colorPickerButton.Splitter = false;
            this.colorPickerButton.StateCommon.Content.Image.Effect = (ComponentFactory.Krypton.Toolkit.PaletteImageEffect)11;
            this.colorPickerButton.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
            this.colorPickerButton.StateDisabled.Content.Image.Effect = ComponentFactory.Krypton.Toolkit.PaletteImageEffect.Normal;
            this.colorPickerButton.TabIndex = 2;
            this.colorPickerButton.Values.Text = "";
            this.colorPickerButton.VisibleNoColor = false;
            this.colorPickerButton.VisibleRecent = false;
            this.colorPickerButton.SelectedColorChanged += new System.EventHandler<ComponentFactory.Krypton.Toolkit.ColorEventArgs>(this.ColorPickerButton_SelectedColorChanged);
            // 
            // instantKeyframeGadget
            // 
            this.instantKeyframeGadget.AutoSize = true;
            this.instantKeyframeGadget.Dock = System.Windows.Forms.DockStyle.Top;
            this.instantKeyframeGadget.Location = new System.Drawing.Point(183, 4);
            this.instantKeyframeGadget.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.instantKeyframeGadget.MinimumSize = new System.Drawing.Size(96, 31);
            this.instantKeyframeGadget.Name = "instantKeyframeGadget";
            this.instantKeyframeGadget.Size = new System.Drawing.Size(96, 31);
            this.instantKeyframeGadget.TabIndex = 0;
            // 
            // valueTableLayoutPanel
            // 
            this.valueTableLayoutPanel.AutoSize = true;
            this.valueTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.valueTableLayoutPanel.ColumnCount = 3;
            this.valueTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.valueTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.valueTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.valueTableLayoutPanel.Controls.Add(this.e0Label, 0, 0);
            this.valueTableLayoutPanel.Controls.Add(this.e0ValueSlider, 1, 0);
            this.valueTableLayoutPanel.Controls.Add(this.e0NumericUpDown, 2, 0);
            this.valueTableLayoutPanel.Controls.Add(this.e1Label, 0, 1);
            this.valueTableLayoutPanel.Controls.Add(this.e1ValueSlider, 1, 1);
            this.valueTableLayoutPanel.Controls.Add(this.e1NumericUpDown, 2, 1);
            this.valueTableLayoutPanel.Controls.Add(this.e2Label, 0, 2);
            this.valueTableLayoutPanel.Controls.Add(this.e2ValueSlider, 1, 2);
            this.valueTableLayoutPanel.Controls.Add(this.e2NumericUpDown, 2, 2);
            this.valueTableLayoutPanel.Controls.Add(this.e3Label, 0, 3);
            this.valueTableLayoutPanel.Controls.Add(this.e3ValueSlider, 1, 3);
            this.valueTableLayoutPanel.Controls.Add(this.e3NumericUpDown, 2, 3);
            this.valueTableLayoutPanel.Controls.Add(this.e4Label, 0, 4);
            this.valueTableLayoutPanel.Controls.Add(this.e4ValueSlider, 1, 4);
            this.valueTableLayoutPanel.Controls.Add(this.e4NumericUpDown, 2, 4);
            this.valueTableLayoutPanel.Controls.Add(this.e5Label, 0, 5);
            this.valueTableLayoutPanel.Controls.Add(this.e5ValueSlider, 1, 5);
            this.valueTableLayoutPanel.Controls.Add(this.e5NumericUpDown, 2, 5);
            this.valueTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valueTableLayoutPanel.Location = new System.Drawing.Point(0, 39);
            this.valueTableLayoutPanel.Name = "valueTableLayoutPanel";
            this.valueTableLayoutPanel.RowCount = 3;
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.valueTableLayoutPanel.Size = new System.Drawing.Size(283, 222);
            this.valueTableLayoutPanel.TabIndex = 4;
            // 
            // e0Label
            // 
            this.e0Label.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.e0Label.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.e0Label.Location = new System.Drawing.Point(3, 3);
            this.e0Label.Name = "e0Label";
            this.e0Label.Size = new System.Drawing.Size(35, 31);
            this.e0Label.TabIndex = 5;
            this.e0Label.Values.Text = "e0";
            // 
            // e0ValueSlider
            // 
            this.e0ValueSlider.ButtonSize = new System.Drawing.Size(12, 12);
            this.e0ValueSlider.Dock = System.Windows.Forms.DockStyle.Top;
            this.e0ValueSlider.LabelText = null;
            this.e0ValueSlider.LabelTextLocation = new System.Drawing.Point(4, 0);
            this.e0ValueSlider.LargeChange = 2D;
            this.e0ValueSlider.Location = new System.Drawing.Point(44, 3);
            this.e0ValueSlider.MinimumSize = new System.Drawing.Size(40, 24);
            this.e0ValueSlider.Name = "e0ValueSlider";
            this.e0ValueSlider.Size = new System.Drawing.Size(170, 24);
            this.e0ValueSlider.SmallChange = 1D;
            this.e0ValueSlider.SmoothScrolling = true;
            this.e0ValueSlider.TabIndex = 3;
            this.e0ValueSlider.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.e0ValueSlider.TickType = melveLia.UI.Controls.ValueSliderControl.TickMode.None;
            this.e0ValueSlider.TrackBorderColor = System.Drawing.Color.Transparent;
            this.e0ValueSlider.TrackDepth = 4;
            this.e0ValueSlider.TrackInnerImage = null;
            this.e0ValueSlider.TrackInnerStyle = melveLia.UI.Controls.ValueSliderControl.TrackInnerStyleType.Standard;
            this.e0ValueSlider.Value = 0D;
            this.e0ValueSlider.ValueChanged += new Controls.ValueSliderControl.ValueChangedDelegate(this.ColorValueValueSlider_ValueChanged);
            this.e0ValueSlider.AskTrackInnerBrush += new System.EventHandler<Controls.ValueSliderControl.TrackInnerBrushEventArgs>(this.ValueSlider_AskTrackInnerBrush);
            // 
            // e0NumericUpDown
            // 
            this.e0NumericUpDown.AlwaysActive = false;
            this.e0NumericUpDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.e0NumericUpDown.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.e0NumericUpDown.Location = new System.Drawing.Point(220, 3);
            this.e0NumericUpDown.Name = "e0NumericUpDown";
            this.e0NumericUpDown.Size = new System.Drawing.Size(60, 31);
            this.e0NumericUpDown.TabIndex = 2;
            this.e0NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.e0NumericUpDown.ValueChanged += new System.EventHandler(this.ColorValueNumericUpDown_ValueChanged);
            // 
            // e1Label
            // 
            this.e1Label.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.e1Label.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.e1Label.Location = new System.Drawing.Point(3, 40);
            this.e1Label.Name = "e1Label";
            this.e1Label.Size = new System.Drawing.Size(35, 31);
            this.e1Label.TabIndex = 6;
            this.e1Label.Values.Text = "e1";
            this.e1Label.Visible = false;
            // 
            // e1ValueSlider
            // 
            this.e1ValueSlider.ButtonSize = new System.Drawing.Size(12, 12);
            this.e1ValueSlider.Dock = System.Windows.Forms.DockStyle.Top;
            this.e1ValueSlider.LabelText = null;
            this.e1ValueSlider.LabelTextLocation = new System.Drawing.Point(4, 0);
            this.e1ValueSlider.LargeChange = 2D;
            this.e1ValueSlider.Location = new System.Drawing.Point(44, 40);
            this.e1ValueSlider.MinimumSize = new System.Drawing.Size(40, 24);
            this.e1ValueSlider.Name = "e1ValueSlider";
            this.e1ValueSlider.Size = new System.Drawing.Size(170, 24);
            this.e1ValueSlider.SmallChange = 1D;
            this.e1ValueSlider.SmoothScrolling = true;
            this.e1ValueSlider.TabIndex = 7;
            this.e1ValueSlider.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.e1ValueSlider.TickType = melveLia.UI.Controls.ValueSliderControl.TickMode.None;
            this.e1ValueSlider.TrackBorderColor = System.Drawing.Color.Transparent;
            this.e1ValueSlider.TrackDepth = 4;
            this.e1ValueSlider.TrackInnerImage = null;
            this.e1ValueSlider.TrackInnerStyle = melveLia.UI.Controls.ValueSliderControl.TrackInnerStyleType.Standard;
            this.e1ValueSlider.Value = 0D;
            this.e1ValueSlider.Visible = false;
            this.e1ValueSlider.ValueChanged += new Controls.ValueSliderControl.ValueChangedDelegate(this.ColorValueValueSlider_ValueChanged);
            this.e1ValueSlider.AskTrackInnerBrush += new System.EventHandler<Controls.ValueSliderControl.TrackInnerBrushEventArgs>(this.ValueSlider_AskTrackInnerBrush);
            // 
            // e1NumericUpDown
            // 
            this.e1NumericUpDown.AlwaysActive = false;
            this.e1NumericUpDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.e1NumericUpDown.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.e1NumericUpDown.Location = new System.Drawing.Point(220, 40);
            this.e1NumericUpDown.Name = "e1NumericUpDown";
            this.e1NumericUpDown.Size = new System.Drawing.Size(60, 31);
            this.e1NumericUpDown.TabIndex = 8;
            this.e1NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.e1NumericUpDown.Visible = false;
            this.e1NumericUpDown.ValueChanged += new System.EventHandler(this.ColorValueNumericUpDown_ValueChanged);
            // 
            // e2Label
            // 
            this.e2Label.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.e2Label.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.e2Label.Location = new System.Drawing.Point(3, 77);
            this.e2Label.Name = "e2Label";
            this.e2Label.Size = new System.Drawing.Size(35, 31);
            this.e2Label.TabIndex = 9;
            this.e2Label.Values.Text = "e2";
            this.e2Label.Visible = false;
            // 
            // e2ValueSlider
            // 
            this.e2ValueSlider.ButtonSize = new System.Drawing.Size(12, 12);
            this.e2ValueSlider.Dock = System.Windows.Forms.DockStyle.Top;
            this.e2ValueSlider.LabelText = null;
            this.e2ValueSlider.LabelTextLocation = new System.Drawing.Point(4, 0);
            this.e2ValueSlider.LargeChange = 2D;
            this.e2ValueSlider.Location = new System.Drawing.Point(44, 77);
            this.e2ValueSlider.MinimumSize = new System.Drawing.Size(40, 24);
            this.e2ValueSlider.Name = "e2ValueSlider";
            this.e2ValueSlider.Size = new System.Drawing.Size(170, 24);
            this.e2ValueSlider.SmallChange = 1D;
            this.e2ValueSlider.SmoothScrolling = true;
            this.e2ValueSlider.TabIndex = 10;
            this.e2ValueSlider.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.e2ValueSlider.TickType = melveLia.UI.Controls.ValueSliderControl.TickMode.None;
            this.e2ValueSlider.TrackBorderColor = System.Drawing.Color.Transparent;
            this.e2ValueSlider.TrackDepth = 4;
            this.e2ValueSlider.TrackInnerImage = null;
            this.e2ValueSlider.TrackInnerStyle = melveLia.UI.Controls.ValueSliderControl.TrackInnerStyleType.Standard;
            this.e2ValueSlider.Value = 0D;
            this.e2ValueSlider.Visible = false;
            this.e2ValueSlider.ValueChanged += new Controls.ValueSliderControl.ValueChangedDelegate(this.ColorValueValueSlider_ValueChanged);
            this.e2ValueSlider.AskTrackInnerBrush += new System.EventHandler<Controls.ValueSliderControl.TrackInnerBrushEventArgs>(this.ValueSlider_AskTrackInnerBrush);
            // 
            // e2NumericUpDown
            // 
            this.e2NumericUpDown.AlwaysActive = false;
            this.e2NumericUpDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.e2NumericUpDown.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.e2NumericUpDown.Location = new System.Drawing.Point(220, 77);
            this.e2NumericUpDown.Name = "e2NumericUpDown";
            this.e2NumericUpDown.Size = new System.Drawing.Size(60, 31);
            this.e2NumericUpDown.TabIndex = 11;
            this.e2NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.e2NumericUpDown.Visible = false;
            this.e2NumericUpDown.ValueChanged += new System.EventHandler(this.ColorValueNumericUpDown_ValueChanged);
            // 
            // e3Label
            // 
            this.e3Label.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.e3Label.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.e3Label.Location = new System.Drawing.Point(3, 114);
            this.e3Label.Name = "e3Label";
            this.e3Label.Size = new System.Drawing.Size(35, 31);
            this.e3Label.TabIndex = 6;
            this.e3Label.Values.Text = "e3";
            this.e3Label.Visible = false;
            // 
            // e3ValueSlider
            // 
            this.e3ValueSlider.ButtonSize = new System.Drawing.Size(12, 12);
            this.e3ValueSlider.Dock = System.Windows.Forms.DockStyle.Top;
            this.e3ValueSlider.LabelText = null;
            this.e3ValueSlider.LabelTextLocation = new System.Drawing.Point(4, 0);
            this.e3ValueSlider.LargeChange = 2D;
            this.e3ValueSlider.Location = new System.Drawing.Point(44, 114);
            this.e3ValueSlider.MinimumSize = new System.Drawing.Size(40, 24);
            this.e3ValueSlider.Name = "e3ValueSlider";
            this.e3ValueSlider.Size = new System.Drawing.Size(170, 24);
            this.e3ValueSlider.SmallChange = 1D;
            this.e3ValueSlider.SmoothScrolling = true;
            this.e3ValueSlider.TabIndex = 7;
            this.e3ValueSlider.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.e3ValueSlider.TickType = melveLia.UI.Controls.ValueSliderControl.TickMode.None;
            this.e3ValueSlider.TrackBorderColor = System.Drawing.Color.Transparent;
            this.e3ValueSlider.TrackDepth = 4;
            this.e3ValueSlider.TrackInnerImage = null;
            this.e3ValueSlider.TrackInnerStyle = melveLia.UI.Controls.ValueSliderControl.TrackInnerStyleType.Standard;
            this.e3ValueSlider.Value = 0D;
            this.e3ValueSlider.Visible = false;
            this.e3ValueSlider.ValueChanged += new Controls.ValueSliderControl.ValueChangedDelegate(this.ColorValueValueSlider_ValueChanged);
            this.e3ValueSlider.AskTrackInnerBrush += new System.EventHandler<Controls.ValueSliderControl.TrackInnerBrushEventArgs>(this.ValueSlider_AskTrackInnerBrush);
            // 
            // e3NumericUpDown
            // 
            this.e3NumericUpDown.AlwaysActive = false;
            this.e3NumericUpDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.e3NumericUpDown.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.e3NumericUpDown.Location = new System.Drawing.Point(220, 114);
            this.e3NumericUpDown.Name = "e3NumericUpDown";
            this.e3NumericUpDown.Size = new System.Drawing.Size(60, 31);
            this.e3NumericUpDown.TabIndex = 8;
            this.e3NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.e3NumericUpDown.Visible = false;
            this.e3NumericUpDown.ValueChanged += new System.EventHandler(this.ColorValueNumericUpDown_ValueChanged);
            // 
            // e4Label
            // 
            this.e4Label.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.e4Label.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.e4Label.Location = new System.Drawing.Point(3, 151);
            this.e4Label.Name = "e4Label";
            this.e4Label.Size = new System.Drawing.Size(35, 31);
            this.e4Label.TabIndex = 6;
            this.e4Label.Values.Text = "e4";
            this.e4Label.Visible = false;
            // 
            // e4ValueSlider
            // 
            this.e4ValueSlider.ButtonSize = new System.Drawing.Size(12, 12);
            this.e4ValueSlider.Dock = System.Windows.Forms.DockStyle.Top;
            this.e4ValueSlider.LabelText = null;
            this.e4ValueSlider.LabelTextLocation = new System.Drawing.Point(4, 0);
            this.e4ValueSlider.LargeChange = 2D;
            this.e4ValueSlider.Location = new System.Drawing.Point(44, 151);
            this.e4ValueSlider.MinimumSize = new System.Drawing.Size(40, 24);
            this.e4ValueSlider.Name = "e4ValueSlider";
            this.e4ValueSlider.Size = new System.Drawing.Size(170, 24);
            this.e4ValueSlider.SmallChange = 1D;
            this.e4ValueSlider.SmoothScrolling = true;
            this.e4ValueSlider.TabIndex = 7;
            this.e4ValueSlider.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.e4ValueSlider.TickType = melveLia.UI.Controls.ValueSliderControl.TickMode.None;
            this.e4ValueSlider.TrackBorderColor = System.Drawing.Color.Transparent;
            this.e4ValueSlider.TrackDepth = 4;
            this.e4ValueSlider.TrackInnerImage = null;
            this.e4ValueSlider.TrackInnerStyle = melveLia.UI.Controls.ValueSliderControl.TrackInnerStyleType.Standard;
            this.e4ValueSlider.Value = 0D;
            this.e4ValueSlider.Visible = false;
            this.e4ValueSlider.ValueChanged += new Controls.ValueSliderControl.ValueChangedDelegate(this.ColorValueValueSlider_ValueChanged);
            this.e4ValueSlider.AskTrackInnerBrush += new System.EventHandler<Controls.ValueSliderControl.TrackInnerBrushEventArgs>(this.ValueSlider_AskTrackInnerBrush);
            // 
            // e4NumericUpDown
            // 
            this.e4NumericUpDown.AlwaysActive = false;
            this.e4NumericUpDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.e4NumericUpDown.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.e4NumericUpDown.Location = new System.Drawing.Point(220, 151);
            this.e4NumericUpDown.Name = "e4NumericUpDown";
            this.e4NumericUpDown.Size = new System.Drawing.Size(60, 31);
            this.e4NumericUpDown.TabIndex = 8;
            this.e4NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.e4NumericUpDown.Visible = false;
            this.e4NumericUpDown.ValueChanged += new System.EventHandler(this.ColorValueNumericUpDown_ValueChanged);
            // 
            // e5Label
            // 
            this.e5Label.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.e5Label.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.e5Label.Location = new System.Drawing.Point(3, 188);
            this.e5Label.Name = "e5Label";
            this.e5Label.Size = new System.Drawing.Size(35, 31);
            this.e5Label.TabIndex = 6;
            this.e5Label.Values.Text = "e5";
            this.e5Label.Visible = false;
            // 
            // e5ValueSlider
            // 
            this.e5ValueSlider.ButtonSize = new System.Drawing.Size(12, 12);
            this.e5ValueSlider.Dock = System.Windows.Forms.DockStyle.Top;
            this.e5ValueSlider.LabelText = null;
            this.e5ValueSlider.LabelTextLocation = new System.Drawing.Point(4, 0);
            this.e5ValueSlider.LargeChange = 2D;
            this.e5ValueSlider.Location = new System.Drawing.Point(44, 188);
            this.e5ValueSlider.MinimumSize = new System.Drawing.Size(40, 24);
            this.e5ValueSlider.Name = "e5ValueSlider";
            this.e5ValueSlider.Size = new System.Drawing.Size(170, 24);
            this.e5ValueSlider.SmallChange = 1D;
            this.e5ValueSlider.SmoothScrolling = true;
            this.e5ValueSlider.TabIndex = 7;
            this.e5ValueSlider.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.e5ValueSlider.TickType = melveLia.UI.Controls.ValueSliderControl.TickMode.None;
            this.e5ValueSlider.TrackBorderColor = System.Drawing.Color.Transparent;
            this.e5ValueSlider.TrackDepth = 4;
            this.e5ValueSlider.TrackFillColor = System.Drawing.Color.DimGray;
            this.e5ValueSlider.TrackInnerImage = null;
            this.e5ValueSlider.TrackInnerStyle = melveLia.UI.Controls.ValueSliderControl.TrackInnerStyleType.Standard;
            this.e5ValueSlider.Value = 0D;
            this.e5ValueSlider.Visible = false;
            this.e5ValueSlider.ValueChanged += new Controls.ValueSliderControl.ValueChangedDelegate(this.ColorValueValueSlider_ValueChanged);
            this.e5ValueSlider.AskTrackInnerBrush += new System.EventHandler<Controls.ValueSliderControl.TrackInnerBrushEventArgs>(this.ValueSlider_AskTrackInnerBrush);
            // 
            // e5NumericUpDown
            // 
            this.e5NumericUpDown.AlwaysActive = false;
            this.e5NumericUpDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.e5NumericUpDown.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.e5NumericUpDown.Location = new System.Drawing.Point(220, 188);
            this.e5NumericUpDown.Name = "e5NumericUpDown";
            this.e5NumericUpDown.Size = new System.Drawing.Size(60, 31);
            this.e5NumericUpDown.TabIndex = 8;
            this.e5NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.e5NumericUpDown.Visible = false;
            this.e5NumericUpDown.ValueChanged += new System.EventHandler(this.ColorValueNumericUpDown_ValueChanged);
            // 
            // pipetteTimer
            // 
            this.pipetteTimer.Interval = 25;
            this.pipetteTimer.Tick += new System.EventHandler(this.PipetteTimer_Tick);
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // InstantKeyframeColorToneControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(101F, 101F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.valueTableLayoutPanel);
            this.Controls.Add(this.titleTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.Name = "InstantKeyframeColorToneControl";
            this.Size = new System.Drawing.Size(283, 261);
            this.titleTableLayoutPanel.ResumeLayout(false);
            this.titleTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.instantKeyframeGadget)).EndInit();
            this.valueTableLayoutPanel.ResumeLayout(false);
            this.valueTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.e0ValueSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e1ValueSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e2ValueSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e3ValueSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e4ValueSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e5ValueSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

}
