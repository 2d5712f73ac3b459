using System.Drawing;
using melveLia.MedullaClr;

namespace melveLia.MedullaClr.MediaClr
{
    public class OnscreenTextStyle
    {
        public int Layout;
        public float FontSize;

        /// <summary>Reads the style from the user's settings; what was never saved keeps its value.</summary>
        public void PersistentEnvarcLoad()
        {
            using (ValueSet root = Medulla.PersistentEnvarc(Envarc_Location.User))
            {
                if (root.Contains(MediaParam.ID_OnscreenTextLayout, MedullaValueType.SINT32))
                    Layout = root.GetSINT32(MediaParam.ID_OnscreenTextLayout);
                if (root.Contains(MediaParam.ID_OnscreenTextFontSize, MedullaValueType.FLOAT32))
                    FontSize = root.GetFLOAT32(MediaParam.ID_OnscreenTextFontSize);
            }
        }

        public void PersistentEnvarcSave()
        {
            using (ValueSet root = Medulla.PersistentEnvarc(Envarc_Location.User))
            {
                root.SetSINT32(MediaParam.ID_OnscreenTextLayout, Layout);
                root.SetFLOAT32(MediaParam.ID_OnscreenTextFontSize, FontSize);
            }
        }
    }

	/// <summary>
	/// Defines the current frame scaling factors for the renderer.
	/// </summary>
	public struct DisplayFrameParams
	{
		/// <summary>Total size of the frame in pixel width and height.</summary>
		public Size PixelSize;

		/// <summary>Virtual height and width of the current renderer frame.</summary>
		public SizeF VirtualSize;

		/// <summary>Pixel bounds of the current rendering target.</summary>
		public Rectangle Bounds;
		
		/// <summary>Pixel aspect corrected width of a pixel in a 1 unit virtual frame.</summary>
		public float FrameScale;

		/// <summary>Construct instance based on pixel width (height == width).</summary>
		/// <param name="pixSize">Total size of frame in pixel width and height.</param>
		/// <param name="frameScale">Pixel aspect corrected width of a pixel in a 1 unit virtual frame.</param>
		public DisplayFrameParams(Size pixSize, float frameScale)
		{
			PixelSize = pixSize;
			// Virtual size and bounds are left empty, so a consumer must use FrameScale with this
			// constructor.
			VirtualSize = (SizeF)Size.Empty;
			Bounds = Rectangle.Empty;
			this.FrameScale = frameScale;
		}
        /// <summary>Construct instance based on virtual frame.</summary>
        /// <param name="virtSize">Virtual size of frame.</param>
        /// <param name="bounds">Pixel bounds of frame.</param>
        public DisplayFrameParams(SizeF virtSize, Rectangle bounds)
		{
			// Pixel size is taken from the bounds size; FrameScale is left zero, so the scale must
			// be derived from the virtual size and bounds.
			PixelSize = bounds.Size;
			this.VirtualSize = virtSize;
			this.Bounds = bounds;
			this.FrameScale = 0F;
		}
        /// <summary>Construct instance based on virtual frame.</summary>
        /// <param name="pixSize">Total size of frame in pixel width and height.</param>
        /// <param name="virtSize">Virtual size of frame.</param>
        /// <param name="bounds">Pixel bounds of frame.</param>
        /// <param name="frameScale">Pixel aspect corrected width of a pixel in a 1 unit virtual frame.</param>
        public DisplayFrameParams(Size pixSize, SizeF virtSize, Rectangle bounds, float frameScale)
		{
			PixelSize = pixSize;
			VirtualSize = virtSize;
			Bounds = bounds;
			this.FrameScale = frameScale;
        }

        /// <summary>
        /// Default-constructed value with every field zero or empty. It is a mutable static field,
        /// so assigning it changes the value every user of Empty sees.
        /// </summary>
        public static DisplayFrameParams Empty = new DisplayFrameParams();
	}
}
