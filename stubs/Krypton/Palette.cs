// Stand-in for the Krypton Suite (ComponentFactory.Krypton.Toolkit): style enums and palette
// value objects. Written from the project's callers on plain Windows Forms; each palette object
// holds its values and tells its owner to apply what WinForms can show (colours, fonts, images).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// Each enum here holds only some of the members that Krypton declares, so the numeric values
    /// need not match the library's. For example, Krypton's PaletteState also has checked tracking
    /// and checked pressed states.
    /// </summary>
    public enum PaletteState { Normal, Disabled, Tracking, Pressed, CheckedNormal }
    public enum InheritBool { Inherit, True, False }
    public enum VisualOrientation { Top, Bottom, Left, Right }
    public enum RelativePositionAlign { Near, Center, Far }
    public enum PaletteRelativeAlign { Inherit, Near, Center, Far }
    public enum PaletteRelativeEdgeAlign { Inherit, Near, Far }
    public enum PaletteImageEffect { Inherit, Normal, Disabled }
    [Flags]
    public enum PaletteDrawBorders { None = 0, Top = 1, Bottom = 2, Left = 4, Right = 8, All = 15 }
    public enum ButtonStyle { Standalone, LowProfile, BreadCrumb, ListItem, ButtonSpec, InputControl, Custom2 }
    public enum LabelStyle { NormalControl, BoldControl, ItalicControl, TitleControl, NormalPanel, ItalicPanel, ControlClient, GroupBoxCaption }
    public enum HeaderStyle { Primary, Secondary }
    public enum InputControlStyle { Standalone, Ribbon, Custom1 }
    public enum TabStyle { HighProfile, DockAutoHidden }
    public enum TabBorderStyle { RoundedOutsizeMedium, DockEqual }
    public enum PaletteButtonStyle { Inherit, Standalone }
    public enum PaletteButtonSpecStyle { Generic, ArrowUp, ArrowDown }
    public enum PaletteBackStyle
    {
        ButtonStandalone, ButtonLowProfile, ContextMenuItemHighlight, ControlClient, ControlAlternate,
        FormAlternate, GridHeaderColumnList, HeaderPrimary, HeaderSecondary, HeaderAlternate,
        PanelClient, PanelStandalone, RibbonContextTab
    }
    public enum PaletteRibbonBackStyle { RibbonGroupArea, RibbonContextTab }
    public enum PaletteBorderStyle { InputControlStandalone, ButtonInputControl, ButtonLowProfile, HeaderSecondary }
    public enum PaletteContentStyle
    {
        ButtonStandalone, ButtonLowProfile, ButtonBreadCrumb, ButtonForm, GridHeaderColumnList,
        GridHeaderColumnCustom1, LabelNormalPanel
    }

    /// <summary>Colours and fonts the program reads for a given style and state.</summary>
    public interface IPalette
    {
        /// <summary>
        /// Krypton's IPalette declares far more getters than these six.
        /// </summary>
        Color GetBackColor1(PaletteBackStyle style, PaletteState state);
        Color GetBorderColor1(PaletteBorderStyle style, PaletteState state);
        Color GetContentShortTextColor1(PaletteContentStyle style, PaletteState state);
        Color GetContentLongTextColor1(PaletteContentStyle style, PaletteState state);
        Font GetContentShortTextFont(PaletteContentStyle style, PaletteState state);
        Color GetRibbonBackColor3(PaletteRibbonBackStyle style, PaletteState state);
    }

    /// <summary>The system-colour palette that KryptonManager hands out.</summary>
    internal class SystemPalette : IPalette
    {
        public Color GetBackColor1(PaletteBackStyle style, PaletteState state)
        {
            if (state == PaletteState.Disabled)
                return SystemColors.Control;
            switch (style)
            {
                case PaletteBackStyle.ControlClient:
                case PaletteBackStyle.PanelClient:
                    return SystemColors.Window;
                case PaletteBackStyle.ContextMenuItemHighlight:
                    return SystemColors.Highlight;
                case PaletteBackStyle.HeaderPrimary:
                case PaletteBackStyle.HeaderSecondary:
                case PaletteBackStyle.GridHeaderColumnList:
                    return state == PaletteState.CheckedNormal || state == PaletteState.Pressed ? SystemColors.ControlDark : SystemColors.ControlLight;
                default:
                    return state == PaletteState.CheckedNormal || state == PaletteState.Pressed ? SystemColors.ControlLight : SystemColors.Control;
            }
        }

        public Color GetBorderColor1(PaletteBorderStyle style, PaletteState state)
        {
            return state == PaletteState.Disabled ? SystemColors.ControlLight : SystemColors.ControlDark;
        }

        public Color GetContentShortTextColor1(PaletteContentStyle style, PaletteState state)
        {
            return state == PaletteState.Disabled ? SystemColors.GrayText : SystemColors.ControlText;
        }

        public Color GetContentLongTextColor1(PaletteContentStyle style, PaletteState state)
        {
            return state == PaletteState.Disabled ? SystemColors.GrayText : SystemColors.ControlDarkDark;
        }

        public Font GetContentShortTextFont(PaletteContentStyle style, PaletteState state)
        {
            return SystemFonts.MessageBoxFont ?? Control.DefaultFont;
        }

        public Color GetRibbonBackColor3(PaletteRibbonBackStyle style, PaletteState state)
        {
            return style == PaletteRibbonBackStyle.RibbonContextTab ? SystemColors.GradientInactiveCaption : SystemColors.ControlLight;
        }
    }

    /// <summary>Base of the palette value objects: a change is passed up to the owner.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class PaletteValues
    {
        private readonly Action mChanged;

        protected PaletteValues(Action changed)
        {
            mChanged = changed;
        }

        protected void Set<T>(ref T field, T value)
        {
            // Every set calls the owner back, even when the value has not changed. Krypton's
            // palette setters compare first and ask for a repaint only on a real change.
            field = value;
            mChanged?.Invoke();
        }
    }

    public interface IPaletteBack
    {
        Color GetBackColor1(PaletteState state);
    }

    public class PaletteBack : PaletteValues, IPaletteBack
    {
        private readonly IPaletteBack mInherit;
        private Color mColor1 = Color.Empty, mColor2 = Color.Empty;
        private InheritBool mDraw;

        internal PaletteBack(Action changed) : base(changed) { }

        /// <summary>A back that takes unset values from inherit.</summary>
        public PaletteBack(IPaletteBack inherit, EventHandler needPaint)
            : base(needPaint == null ? null : (Action)(() => needPaint(null, EventArgs.Empty)))
        {
            mInherit = inherit;
        }

        public Color Color1 { get { return mColor1; } set { Set(ref mColor1, value); } }
        public Color Color2 { get { return mColor2; } set { Set(ref mColor2, value); } }
        public InheritBool Draw { get { return mDraw; } set { Set(ref mDraw, value); } }

        public Color GetBackColor1(PaletteState state)
        {
            if (mDraw == InheritBool.False)
                return Color.Transparent;
            if (!mColor1.IsEmpty)
                return mColor1;
            return mInherit != null ? mInherit.GetBackColor1(state) : Color.Empty;
        }
    }

    public class PaletteBorder : PaletteValues
    {
        private readonly PaletteBorder mInherit;
        private Color mColor1 = Color.Empty;
        private InheritBool mDraw;
        private PaletteDrawBorders mDrawBorders = PaletteDrawBorders.All;

        internal PaletteBorder(Action changed) : base(changed) { }

        /// <summary>A border that takes unset values from inherit.</summary>
        public PaletteBorder(PaletteBorder inherit, EventHandler needPaint) : base(null)
        {
            // Unlike Krypton, this constructor ignores needPaint, so changes to the border are
            // reported to no one. The inherit border's values are copied once: Color1, Draw and
            // DrawBorders return those copies rather than Krypton's unset values, and later
            // changes to inherit are not seen. GetBorderColor1 still falls back to inherit while
            // Color1 is empty.
            mInherit = inherit;
            if (inherit != null)
            {
                mColor1 = inherit.mColor1;
                mDraw = inherit.mDraw;
                mDrawBorders = inherit.mDrawBorders;
            }
        }

        public Color Color1 { get { return mColor1; } set { Set(ref mColor1, value); } }
        public InheritBool Draw { get { return mDraw; } set { Set(ref mDraw, value); } }
        public PaletteDrawBorders DrawBorders { get { return mDrawBorders; } set { Set(ref mDrawBorders, value); } }

        internal Color GetBorderColor1(PaletteState state)
        {
            if (!mColor1.IsEmpty)
                return mColor1;
            if (mInherit != null)
                return mInherit.GetBorderColor1(state);
            return KryptonManager.CurrentGlobalPalette.GetBorderColor1(PaletteBorderStyle.InputControlStandalone, state);
        }
    }

    public class PaletteContentText : PaletteValues
    {
        private Font mFont;
        private Color mColor1 = Color.Empty;
        private PaletteRelativeAlign mTextH, mTextV, mMultiLineH;

        internal PaletteContentText(Action changed) : base(changed) { }

        public Font Font { get { return mFont; } set { Set(ref mFont, value); } }
        public Color Color1 { get { return mColor1; } set { Set(ref mColor1, value); } }
        public PaletteRelativeAlign TextH { get { return mTextH; } set { Set(ref mTextH, value); } }
        public PaletteRelativeAlign TextV { get { return mTextV; } set { Set(ref mTextV, value); } }
        public PaletteRelativeAlign MultiLineH { get { return mMultiLineH; } set { Set(ref mMultiLineH, value); } }

        /// <summary>The WinForms alignment for TextH/TextV; unset parts fall back to the given ones.</summary>
        internal ContentAlignment Alignment(ContentAlignment fallback)
        {
            int col = mTextH == PaletteRelativeAlign.Near ? 0 : mTextH == PaletteRelativeAlign.Center ? 1 : mTextH == PaletteRelativeAlign.Far ? 2 : -1;
            int row = mTextV == PaletteRelativeAlign.Near ? 0 : mTextV == PaletteRelativeAlign.Center ? 1 : mTextV == PaletteRelativeAlign.Far ? 2 : -1;
            int f = (int)fallback, fRow = f >= 0x100 ? 2 : f >= 0x10 ? 1 : 0;
            int fCol = (f >> (4 * fRow)) == 4 ? 2 : (f >> (4 * fRow)) == 2 ? 1 : 0;
            if (col < 0) col = fCol;
            if (row < 0) row = fRow;
            return (ContentAlignment)((1 << col) << (4 * row));
        }
    }

    public class PaletteContentImage : PaletteValues
    {
        private PaletteRelativeAlign mImageV;
        private PaletteImageEffect mEffect;

        internal PaletteContentImage(Action changed) : base(changed) { }

        public PaletteRelativeAlign ImageV { get { return mImageV; } set { Set(ref mImageV, value); } }
        public PaletteImageEffect Effect { get { return mEffect; } set { Set(ref mEffect, value); } }
    }

    public class PaletteContent : PaletteValues
    {
        private Padding mPadding = new Padding(-1);

        internal PaletteContent(Action changed) : base(changed)
        {
            ShortText = new PaletteContentText(changed);
            LongText = new PaletteContentText(changed);
            Image = new PaletteContentImage(changed);
        }

        public Padding Padding { get { return mPadding; } set { Set(ref mPadding, value); } }
        public PaletteContentText ShortText { get; }
        public PaletteContentText LongText { get; }
        public PaletteContentImage Image { get; }
    }

    /// <summary>Back, border and content of one state.</summary>
    public class PaletteTripleRedirect : PaletteValues
    {
        internal PaletteTripleRedirect(Action changed) : base(changed)
        {
            Back = new PaletteBack(changed);
            Border = new PaletteBorder(changed);
            Content = new PaletteContent(changed);
        }

        public PaletteBack Back { get; }
        public PaletteBorder Border { get; }
        public PaletteContent Content { get; }
    }

    /// <summary>Applies palette values to a WinForms control.</summary>
    internal static class PaletteApply
    {
        public static void Triple(Control c, PaletteTripleRedirect common, PaletteTripleRedirect state)
        {
            Color back = state != null ? state.Back.GetBackColor1(PaletteState.Normal) : Color.Empty;
            if (back.IsEmpty && common != null)
                back = common.Back.GetBackColor1(PaletteState.Normal);
            // Only buttons and labels can show through to their parent.
            if (!back.IsEmpty && (back.A == 255 || c is ButtonBase || c is Label))
                c.BackColor = back;
            Text(c, common?.Content, state?.Content);
            Padding pad = common != null ? common.Content.Padding : new Padding(-1);
            if (pad.All != -1)
                c.Padding = pad;
        }

        public static void Text(Control c, PaletteContent common, PaletteContent state)
        {
            Font font = state?.ShortText.Font ?? state?.LongText.Font ?? common?.ShortText.Font ?? common?.LongText.Font;
            if (font != null)
                c.Font = font;
            Color fore = First(state?.ShortText.Color1, state?.LongText.Color1, common?.ShortText.Color1, common?.LongText.Color1);
            if (!fore.IsEmpty)
                c.ForeColor = fore;
        }

        private static Color First(params Color?[] colors)
        {
            foreach (Color? color in colors)
                if (color.HasValue && !color.Value.IsEmpty)
                    return color.Value;
            return Color.Empty;
        }
    }
}
