using melveLia.MedullaClr.MediaClr.FormControls;

namespace melveLia.MedullaClr.MediaClr.Krypton.PaletteShells
{
	/// <summary>
	/// Carries the palette's colours over to a frame view: the back colour around the frame and
	/// the text colour. A video scope takes the window colour, a normal frame view the back colour.
	/// </summary>
	public class FrameViewPaletteShell : PaletteShell
	{
		public enum StyleType
		{
			NormalFrameView,
			VideoScope,
		}

		private readonly FrameViewControl mFrameView;
		private readonly StyleType mStyle;

		public FrameViewPaletteShell(FrameViewControl frameView, StyleType style)
		{
			mFrameView = frameView;
			mStyle = style;
		}

		public override void Apply(KryptonCustomPalette palette)
		{
			if (mFrameView == null || mFrameView.IsDisposed)
				return;
			mFrameView.BackColor = mStyle == StyleType.VideoScope ? palette.WindowColor : palette.BackColor;
			mFrameView.ForeColor = palette.TextColor;
			mFrameView.Invalidate();
		}
	}
}
