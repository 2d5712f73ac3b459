// Stand-in for the Krypton Suite (ComponentFactory.Krypton.Toolkit): the controls, each a plain
// Windows Forms control with the members the project's files use, written from those callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>Hands out the palette all controls read their colours from.</summary>
    public class KryptonManager : Component
    {
        private static readonly IPalette mPalette = new SystemPalette();

        public KryptonManager(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Always returns the same SystemPalette object in this stub. In Krypton it returns the
        /// palette chosen by the manager's global palette mode, which can change while the program
        /// runs.
        /// </summary>
        public static IPalette CurrentGlobalPalette { get { return mPalette; } }

        /// <summary>The stand-in's palette never changes, so this is never raised.</summary>
        public static event EventHandler GlobalPaletteChanged { add { } remove { } }
    }

    /// <summary>Text, extra text and image shown by a button.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ButtonValues : PaletteValues
    {
        private string mText = string.Empty, mExtraText = string.Empty;
        private Image mImage;

        internal ButtonValues(Action changed) : base(changed) { }

        public string Text { get { return mText; } set { Set(ref mText, value ?? string.Empty); } }
        public string ExtraText { get { return mExtraText; } set { Set(ref mExtraText, value); } }
        public Image Image { get { return mImage; } set { Set(ref mImage, value); } }

        internal string DisplayText
        {
            get { return string.IsNullOrEmpty(mExtraText) ? mText : mText + " " + mExtraText; }
        }
    }

    public class KryptonForm : Form
    {
        private PaletteBackStyle mGroupBackStyle = PaletteBackStyle.ControlClient;

        public IPalette Palette { get; set; }
        public PaletteBorderStyle GroupBorderStyle { get; set; }

        /// <summary>Style of the client area's background.</summary>
        public PaletteBackStyle GroupBackStyle
        {
            get { return mGroupBackStyle; }
            set
            {
                mGroupBackStyle = value;
                BackColor = (Palette ?? KryptonManager.CurrentGlobalPalette).GetBackColor1(value, PaletteState.Normal);
            }
        }
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        private PaletteBackStyle mPanelBackStyle = PaletteBackStyle.PanelClient;

        public KryptonPanel()
        {
            ApplyPalette();
        }

        public PaletteBackStyle PanelBackStyle
        {
            get { return mPanelBackStyle; }
            set { mPanelBackStyle = value; ApplyPalette(); }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        private void ApplyPalette()
        {
            BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(mPanelBackStyle, PaletteState.Normal);
        }
    }

    /// <summary>
    /// Unlike Krypton's own split container, this is a Windows Forms SplitContainer. Its Panel1 and
    /// Panel2 are KryptonPanels that fill the base panels, so a control added to Panel1 has that
    /// KryptonPanel as its Parent, with the base SplitterPanel one level above it.
    /// </summary>
    public class KryptonSplitContainer : SplitContainer, ISupportInitialize
    {
        public new KryptonPanel Panel1 { get; } = new KryptonPanel { Dock = DockStyle.Fill };
        public new KryptonPanel Panel2 { get; } = new KryptonPanel { Dock = DockStyle.Fill };

        public KryptonSplitContainer()
        {
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
        }

        /// <summary>Mono lays a fixed Panel2 out at the whole height it had while Panel1 was
        /// collapsed, leaving Panel1 at its minimum; the splitter keeps its place instead.</summary>
        public new bool Panel1Collapsed
        {
            get { return base.Panel1Collapsed; }
            set { int distance = SplitterDistance; base.Panel1Collapsed = value; SplitterDistance = distance; }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A one-pixel line in the border colour.</summary>
    public class KryptonBorderEdge : Control
    {
        private Orientation mOrientation = Orientation.Horizontal;
        private PaletteBorderStyle mBorderStyle = PaletteBorderStyle.HeaderSecondary;

        public KryptonBorderEdge()
        {
            Size = new Size(50, 1);
        }

        public Orientation Orientation
        {
            get { return mOrientation; }
            set { mOrientation = value; Invalidate(); }
        }

        public PaletteBorderStyle BorderStyle
        {
            get { return mBorderStyle; }
            set { mBorderStyle = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color color = KryptonManager.CurrentGlobalPalette.GetBorderColor1(mBorderStyle, Enabled ? PaletteState.Normal : PaletteState.Disabled);
            using (var pen = new Pen(color))
            {
                if (mOrientation == Orientation.Horizontal)
                    e.Graphics.DrawLine(pen, 0, 0, Width, 0);
                else
                    e.Graphics.DrawLine(pen, 0, 0, 0, Height);
            }
        }
    }

    /// <summary>Heading, description and image of a header.</summary>
    public class HeaderValues : PaletteValues
    {
        private string mHeading = "Heading", mDescription = "Description";
        private Image mImage;

        internal HeaderValues(Action changed) : base(changed) { }

        public string Heading { get { return mHeading; } set { Set(ref mHeading, value); } }
        public string Description { get { return mDescription; } set { Set(ref mDescription, value); } }
        public Image Image { get { return mImage; } set { Set(ref mImage, value); } }
    }

    public class KryptonHeader : Label
    {
        private HeaderStyle mHeaderStyle;

        public KryptonHeader()
        {
            Values = new HeaderValues(ApplyValues);
            StateCommon = new PaletteTripleRedirect(ApplyValues);
            ApplyValues();
        }

        public HeaderStyle HeaderStyle
        {
            get { return mHeaderStyle; }
            set { mHeaderStyle = value; ApplyValues(); }
        }

        public HeaderValues Values { get; }
        public PaletteTripleRedirect StateCommon { get; }

        private void ApplyValues()
        {
            base.Text = string.IsNullOrEmpty(Values.Description) ? Values.Heading : Values.Heading + "  " + Values.Description;
            Image = Values.Image;
            ImageAlign = ContentAlignment.MiddleLeft;
            TextAlign = StateCommon.Content.ShortText.Alignment(ContentAlignment.MiddleLeft);
            BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(mHeaderStyle == HeaderStyle.Primary ? PaletteBackStyle.HeaderPrimary : PaletteBackStyle.HeaderSecondary, PaletteState.Normal);
            PaletteApply.Triple(this, StateCommon, null);
        }
    }

    public class KryptonLabel : Label
    {
        private LabelStyle mLabelStyle;

        public KryptonLabel()
        {
            Values = new ButtonValues(ApplyPalette);
            StateCommon = new PaletteContent(ApplyPalette);
            AutoSize = true;
        }

        public ButtonValues Values { get; }
        public PaletteContent StateCommon { get; }

        public LabelStyle LabelStyle
        {
            get { return mLabelStyle; }
            set { mLabelStyle = value; ApplyPalette(); }
        }

        public override string Text
        {
            get { return Values.Text; }
            set { Values.Text = value; }
        }

        private void ApplyPalette()
        {
            base.Text = Values.DisplayText;
            Image = Values.Image;
            FontStyle style = mLabelStyle == LabelStyle.BoldControl || mLabelStyle == LabelStyle.TitleControl || mLabelStyle == LabelStyle.GroupBoxCaption ? FontStyle.Bold
                : mLabelStyle == LabelStyle.ItalicControl || mLabelStyle == LabelStyle.ItalicPanel ? FontStyle.Italic : FontStyle.Regular;
            if (Font.Style != style)
                Font = new Font(Font, style);
            PaletteApply.Text(this, StateCommon, null);
            TextAlign = StateCommon.ShortText.Alignment(TextAlign);
            if (StateCommon.Padding.All != -1)
                Padding = StateCommon.Padding;
        }
    }

    public class KryptonWrapLabel : Label
    {
        /// <summary>
        /// This is only stored here and changes nothing shown, as is LabelStyle on the check box
        /// and radio button. In Krypton the label style sets the font and text colour from the
        /// palette.
        /// </summary>
        public LabelStyle LabelStyle { get; set; }
    }

    /// <summary>A label drawn as a link that raises LinkClicked when clicked.</summary>
    public class KryptonLinkLabel : KryptonLabel
    {
        public KryptonLinkLabel()
        {
            Cursor = Cursors.Hand;
            ForeColor = SystemColors.HotTrack;
            Font = new Font(Font, FontStyle.Underline);
        }

        public event EventHandler LinkClicked;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            LinkClicked?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Shared state objects of the Krypton buttons.</summary>
    internal class ButtonPalette
    {
        public ButtonPalette(Action changed)
        {
            StateCommon = new PaletteTripleRedirect(changed);
            StateNormal = new PaletteTripleRedirect(changed);
            StateDisabled = new PaletteTripleRedirect(changed);
            StateTracking = new PaletteTripleRedirect(changed);
            StateCheckedNormal = new PaletteTripleRedirect(changed);
            OverrideDefault = new PaletteTripleRedirect(changed);
            OverrideFocus = new PaletteTripleRedirect(changed);
        }

        public PaletteTripleRedirect StateCommon, StateNormal, StateDisabled, StateTracking, StateCheckedNormal, OverrideDefault, OverrideFocus;

        /// <summary>Applies image and palette; the caller sets the text, as its Text stands for Values.Text.</summary>
        public void Apply(ButtonBase b, ButtonValues values, bool isChecked, bool tracking = false)
        {
            b.Image = values.Image;
            PaletteTripleRedirect state = !b.Enabled ? StateDisabled : isChecked ? StateCheckedNormal : tracking ? StateTracking : StateNormal;
            PaletteApply.Triple(b, StateCommon, state);
            b.TextAlign = StateCommon.Content.ShortText.Alignment(b.TextAlign);
        }
    }

    public class KryptonButton : Button
    {
        private readonly ButtonPalette mPalette;

        public KryptonButton()
        {
            mPalette = new ButtonPalette(ApplyPalette);
            Values = new ButtonValues(ApplyPalette);
        }

        /// <summary>Whether the button takes the focus when clicked or tabbed to.</summary>
        public new bool CanFocus
        {
            get { return GetStyle(ControlStyles.Selectable) && base.CanFocus; }
            set { SetStyle(ControlStyles.Selectable, value); }
        }

        public ButtonValues Values { get; }
        /// <summary>
        /// This is only stored and changes nothing drawn here; the same holds for ButtonStyle on
        /// the check, drop and colour buttons. In Krypton the button style picks the palette
        /// entries the button is painted with.
        /// </summary>
        public ButtonStyle ButtonStyle { get; set; }
        public PaletteTripleRedirect StateCommon { get { return mPalette.StateCommon; } }

        public override string Text
        {
            get { return Values.Text; }
            set { Values.Text = value; }
        }

        private void ApplyPalette()
        {
            base.Text = Values.DisplayText;
            mPalette.Apply(this, Values, false);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            ApplyPalette();
            base.OnEnabledChanged(e);
        }
    }

    public class KryptonCheckButton : CheckBox
    {
        private readonly ButtonPalette mPalette;

        public KryptonCheckButton()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            mPalette = new ButtonPalette(ApplyPalette);
            Values = new ButtonValues(ApplyPalette);
        }

        /// <summary>Whether the button takes the focus when clicked or tabbed to.</summary>
        public new bool CanFocus
        {
            get { return GetStyle(ControlStyles.Selectable) && base.CanFocus; }
            set { SetStyle(ControlStyles.Selectable, value); }
        }

        public ButtonValues Values { get; }
        public ButtonStyle ButtonStyle { get; set; }
        public PaletteTripleRedirect StateCommon { get { return mPalette.StateCommon; } }
        public PaletteTripleRedirect StateCheckedNormal { get { return mPalette.StateCheckedNormal; } }

        /// <summary>Whether a click on the checked button unchecks it.</summary>
        public bool AllowUncheck { get; set; } = true;

        protected override void OnClick(EventArgs e)
        {
            if (Checked && !AllowUncheck)
            {
                AutoCheck = false;
                base.OnClick(e);
                AutoCheck = true;
            }
            else
                base.OnClick(e);
        }

        public override string Text
        {
            get { return Values.Text; }
            set { Values.Text = value; }
        }

        private void ApplyPalette()
        {
            base.Text = Values.DisplayText;
            mPalette.Apply(this, Values, Checked);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            ApplyPalette();
            base.OnCheckedChanged(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            ApplyPalette();
            base.OnEnabledChanged(e);
        }
    }

    /// <summary>A button that opens its KryptonContextMenu below itself when clicked.</summary>
    public class KryptonDropButton : Button
    {
        private readonly ButtonPalette mPalette;

        public KryptonDropButton()
        {
            mPalette = new ButtonPalette(ApplyPalette);
            Values = new ButtonValues(ApplyPalette);
        }

        public ButtonValues Values { get; }
        public ButtonStyle ButtonStyle { get; set; }
        public KryptonContextMenu KryptonContextMenu { get; set; }
        public VisualOrientation DropDownOrientation { get; set; } = VisualOrientation.Bottom;
        public bool Splitter { get; set; } = true;
        public PaletteTripleRedirect StateCommon { get { return mPalette.StateCommon; } }
        public PaletteTripleRedirect StateNormal { get { return mPalette.StateNormal; } }
        public PaletteTripleRedirect StateTracking { get { return mPalette.StateTracking; } }
        /// <summary>
        /// OverrideDefault and OverrideFocus are created, but ButtonPalette.Apply never reads them,
        /// so they change nothing here. Krypton applies them while the button is the form's default
        /// button or has the focus.
        /// </summary>
        public PaletteTripleRedirect OverrideDefault { get { return mPalette.OverrideDefault; } }
        public PaletteTripleRedirect OverrideFocus { get { return mPalette.OverrideFocus; } }

        /// <summary>The palette the button takes its colours from.</summary>
        protected IPalette Redirector { get { return KryptonManager.CurrentGlobalPalette; } }

        /// <summary>Paints the text with the extra text (a menu button's current choice).</summary>
        public override string Text
        {
            get { return Values.DisplayText; }
            set { Values.Text = value; }
        }

        public event EventHandler<ContextPositionMenuArgs> DropDown;

        protected virtual void OnDropDown(ContextPositionMenuArgs e)
        {
            DropDown?.Invoke(this, e);
        }

        protected virtual void OnPaletteChanged(EventArgs e)
        {
            ApplyPalette();
        }

        private const int ArrowWidth = 12;
        private bool mTracking;

        /// <summary>Opens the menu; with Splitter only a click on the arrow part at the right does.</summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (KryptonContextMenu == null || (Splitter && PointToClient(MousePosition).X < Width - ArrowWidth))
                return;
            // Only Right is told apart: Top, Left and Bottom all open the menu below the button
            // here. Krypton opens it above the button for Top and to its left for Left.
            var args = new ContextPositionMenuArgs(KryptonContextMenu,
                DropDownOrientation == VisualOrientation.Right ? KryptonContextMenuPositionH.After : KryptonContextMenuPositionH.Left,
                DropDownOrientation == VisualOrientation.Right ? KryptonContextMenuPositionV.Top : KryptonContextMenuPositionV.Below);
            OnDropDown(args);
            if (!args.Cancel && args.KryptonContextMenu != null)
                args.KryptonContextMenu.Show(this, RectangleToScreen(ClientRectangle), args.PositionH, args.PositionV);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            ApplyPalette();
            base.OnEnabledChanged(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            mTracking = true;
            ApplyPalette();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            mTracking = false;
            ApplyPalette();
            base.OnMouseLeave(e);
        }

        /// <summary>Draws the drop-down arrow at the right.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = Width - ArrowWidth + 2, y = Height / 2 - 2;
            using (var brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                e.Graphics.FillPolygon(brush, new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
        }

        private void ApplyPalette()
        {
            base.Text = Values.DisplayText;
            mPalette.Apply(this, Values, false, mTracking);
        }
    }

    public class ColorEventArgs : EventArgs
    {
        public ColorEventArgs(Color color)
        {
            Color = color;
        }

        public Color Color { get; }
    }

    /// <summary>A button showing a colour swatch that lets the user pick a colour.</summary>
    public class KryptonColorButton : Button
    {
        private readonly ButtonPalette mPalette;
        private Color mSelectedColor = Color.Red;

        public KryptonColorButton()
        {
            mPalette = new ButtonPalette(ApplyPalette);
            Values = new ButtonValues(ApplyPalette);
        }

        public ButtonValues Values { get; }
        public ButtonStyle ButtonStyle { get; set; }
        public bool Splitter { get; set; } = true;
        public bool VisibleNoColor { get; set; } = true;
        public bool VisibleRecent { get; set; } = true;
        public PaletteTripleRedirect StateCommon { get { return mPalette.StateCommon; } }
        public PaletteTripleRedirect StateDisabled { get { return mPalette.StateDisabled; } }

        public Color SelectedColor
        {
            get { return mSelectedColor; }
            set
            {
                if (mSelectedColor != value)
                {
                    mSelectedColor = value;
                    Invalidate();
                    SelectedColorChanged?.Invoke(this, new ColorEventArgs(value));
                }
            }
        }

        public event EventHandler<ColorEventArgs> SelectedColorChanged;

        /// <summary>
        /// Every click on any part of the button opens the system colour dialog. So Splitter,
        /// VisibleNoColor and VisibleRecent change nothing, and no empty colour can be picked.
        /// Krypton instead drops down a colour menu that can show recent colours and a no-colour
        /// entry.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (var dlg = new ColorDialog { Color = mSelectedColor })
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                    SelectedColor = dlg.Color;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var brush = new SolidBrush(mSelectedColor.IsEmpty ? BackColor : mSelectedColor))
                e.Graphics.FillRectangle(brush, 4, Height - 7, Width - 8, 3);
        }

        private void ApplyPalette()
        {
            base.Text = Values.DisplayText;
            mPalette.Apply(this, Values, false);
        }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox()
        {
            Values = new ButtonValues(ApplyPalette);
            AutoSize = true;
        }

        public ButtonValues Values { get; }
        public LabelStyle LabelStyle { get; set; }

        /// <summary>Side of the text the check mark is on.</summary>
        public VisualOrientation CheckPosition
        {
            get
            {
                return CheckAlign == ContentAlignment.MiddleRight ? VisualOrientation.Right
                    : CheckAlign == ContentAlignment.TopCenter ? VisualOrientation.Top
                    : CheckAlign == ContentAlignment.BottomCenter ? VisualOrientation.Bottom : VisualOrientation.Left;
            }
            set
            {
                CheckAlign = value == VisualOrientation.Right ? ContentAlignment.MiddleRight
                    : value == VisualOrientation.Top ? ContentAlignment.TopCenter
                    : value == VisualOrientation.Bottom ? ContentAlignment.BottomCenter : ContentAlignment.MiddleLeft;
            }
        }

        public override string Text
        {
            get { return Values.Text; }
            set { Values.Text = value; }
        }

        private void ApplyPalette()
        {
            base.Text = Values.DisplayText;
            Image = Values.Image;
        }
    }

    public class KryptonRadioButton : RadioButton
    {
        public KryptonRadioButton()
        {
            Values = new ButtonValues(ApplyPalette);
            AutoSize = true;
        }

        public ButtonValues Values { get; }
        public LabelStyle LabelStyle { get; set; }

        public override string Text
        {
            get { return Values.Text; }
            set { Values.Text = value; }
        }

        private void ApplyPalette()
        {
            base.Text = Values.DisplayText;
            Image = Values.Image;
        }
    }

    /// <summary>Back, border and content of an input control.</summary>
    public class PaletteInputControlTripleStates : PaletteTripleRedirect
    {
        internal PaletteInputControlTripleStates(Action changed) : base(changed) { }
    }

    public class KryptonTextBox : TextBox
    {
        /// <summary>
        /// This is only stored. In Krypton, false makes the box look inactive unless it has the
        /// focus or the mouse is over it; here the box always looks the same.
        /// </summary>
        public bool AlwaysActive { get; set; } = true;
    }

    public class KryptonNumericUpDown : NumericUpDown
    {
        public KryptonNumericUpDown()
        {
            StateNormal = new PaletteInputControlTripleStates(ApplyPalette);
            StateDisabled = new PaletteInputControlTripleStates(ApplyPalette);
        }

        /// <summary>
        /// This is only stored; in Krypton the input control style picks the palette entries the
        /// box is painted with.
        /// </summary>
        public InputControlStyle InputControlStyle { get; set; }
        public bool AlwaysActive { get; set; } = true;
        public PaletteInputControlTripleStates StateNormal { get; }
        public PaletteInputControlTripleStates StateDisabled { get; }

        private void ApplyPalette()
        {
            PaletteApply.Triple(this, null, Enabled ? StateNormal : StateDisabled);
        }
    }
}
