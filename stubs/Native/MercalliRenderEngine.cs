// Stand-in for the native stabilizer's render engine (the object behind IMercalliEngineV4): the
// video render operator of a stabilizing export. Each frame of the source is shifted by the
// correction its unit computed for it (see DeshakerEngine), found by the frame's time.
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using melveLia.MedullaClr.MediaClr;

namespace NativeEngine
{
    internal sealed class MercalliRenderEngine : IMediaRenderFrameOperatorClr
    {
        private readonly DeshakerEngine mUnit;

        public MercalliRenderEngine(DeshakerEngine unit)
        {
            mUnit = unit;
        }

        /// <summary>The first input rendered stabilized, as a new bitmap of the same size.</summary>
        public Bitmap RenderFrame(TimeCode tc, Bitmap[] inputs)
        {
            Bitmap source = inputs[0];
            var rect = new Rectangle(Point.Empty, source.Size);
            int rowBytes = source.Width * 4;
            byte[] pixels = new byte[rowBytes * source.Height];
            BitmapData data = source.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < source.Height; y++)
                Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * rowBytes, rowBytes);
            source.UnlockBits(data);

            byte[] rendered = mUnit.Render(mUnit.FrameIndexAt(tc.Time), pixels, source.Width, source.Height);

            var result = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb);
            data = result.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < source.Height; y++)
                Marshal.Copy(rendered, y * rowBytes, data.Scan0 + y * data.Stride, rowBytes);
            result.UnlockBits(data);
            return result;
        }
    }
}
