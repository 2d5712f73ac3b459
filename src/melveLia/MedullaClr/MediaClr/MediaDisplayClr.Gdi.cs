using System;
using System.Drawing;
using System.Windows.Forms;
using melveLia.Medulla;

namespace melveLia.MedullaClr.MediaClr
{
    /// <summary>
    /// The display of MediaDisplayClr on the window it was opened for. Its graphics objects draw
    /// into a back buffer of the window's client size (cleared to the window's background),
    /// which Present puts on the window.
    /// </summary>
    public partial class MediaDisplayClr
    {
        /// <summary>True when a display can be opened; the GDI+ display always can.</summary>
        public static bool TestAvailable()
        {
            return true;
        }

        public void Open(IntPtr hwnd)
        {
            Hwnd = hwnd;
        }

        /// <summary>A graphics object drawing for the opened window; null before Open.</summary>
        public MediaDXGraphicsClr CreateGraphics()
        {
            Control target = Hwnd == 0 ? null : Control.FromHandle(Hwnd);
            return target == null ? null : new MediaDXGraphicsClr(target, this);
        }

        /// <summary>The metric of a spherical picture with the capture metric and eye distance on this display.</summary>
        public MediaSphericalDisplayMetricClr CreateSphericalDisplayMetric(SphericalVideoCaptureMetric svcm, float ipd)
        {
            return new MediaSphericalDisplayMetricClr(this, svcm, ipd);
        }

        /// <summary>Turns the view of a spherical picture (angles in radians).</summary>
        public void SetSphericalViewRotation(float xAxis, float yAxis)
        {
            RotationXAxis = xAxis;
            RotationYAxis = yAxis;
        }
    }

    public partial class MediaSphericalDisplayMetricClr
    {
        internal MediaSphericalDisplayMetricClr(MediaDisplayClr display, SphericalVideoCaptureMetric svcm, float ipd)
        {
            SVCM = svcm;
            IPD = ipd;
            Zoom = display.Zoom;
            ZeroParallaxDepth = display.ZeroParallaxDepth;
            RotationXAxis = display.RotationXAxis;
            RotationYAxis = display.RotationYAxis;
            RotationZAxis = display.RotationZAxis;
        }
    }

    public partial class MediaDXGraphicsClr
    {
        private Control mTarget;
        private Bitmap mBuffer;
        private Graphics mGraphics;

        internal MediaDXGraphicsClr(Control target, MediaDisplayClr display)
        {
            mTarget = target;
            mDisplayType = display.DisplayType;
            mDisplayOrientation = display.DisplayOrientation;
            mZeroParallaxDepth = display.ZeroParallaxDepth;
            mZoom = display.Zoom;
            mRotationXAxis = display.RotationXAxis;
            mRotationYAxis = display.RotationYAxis;
            mRotationZAxis = display.RotationZAxis;
            Size size = target.ClientSize;
            mBuffer = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
            // The back buffer starts in the window's background, as a cleared surface does, so
            // Present leaves nothing of what was on the window before.
            using (Graphics g = Graphics.FromImage(mBuffer))
                g.Clear(Color.FromArgb(255, target.BackColor));
        }

        /// <summary>Drawing on the back buffer; the same object until Close.</summary>
        public Graphics CreateGraphics()
        {
            if (mGraphics == null && mBuffer != null)
                mGraphics = Graphics.FromImage(mBuffer);
            return mGraphics;
        }

        /// <summary>Draws the frame turned by the display orientation and scaled into bounds.</summary>
        public void DrawBitmap(IMediaFrame frame, MedullaMedia.DeinterlaceModeType fields, Rectangle bounds)
        {
            using (Bitmap bitmap = MedullaMedia.CreateBitmap(frame, fields))
                if (bitmap != null && CreateGraphics() != null)
                {
                    bitmap.RotateFlip(TurnOf(mDisplayOrientation));
                    mGraphics.DrawImage(bitmap, bounds);
                }
        }

        /// <summary>
        /// The turn that shows a frame in a display orientation, whose degrees count
        /// counter-clockwise: R270 turns the frame 90 degrees clockwise.
        /// </summary>
        private static RotateFlipType TurnOf(Guid orientation)
        {
            return orientation == MediaParam.DisplayOrientation_R90 ? RotateFlipType.Rotate270FlipNone
                : orientation == MediaParam.DisplayOrientation_R180 ? RotateFlipType.Rotate180FlipNone
                : orientation == MediaParam.DisplayOrientation_R270 ? RotateFlipType.Rotate90FlipNone
                : RotateFlipType.RotateNoneFlipNone;
        }

        public void DrawBitmap(ComObject frame, MedullaMedia.DeinterlaceModeType fields, Rectangle bounds)
        {
            DrawBitmap(frame == null ? null : frame.Target as IMediaFrame, fields, bounds);
        }

        /// <summary>
        /// Draws the meridians and parallels of the sphere every 30 degrees over the
        /// equirectangular picture in bounds.
        /// </summary>
        public void DrawSphereGrid(int style, Rectangle bounds)
        {
            Graphics g = CreateGraphics();
            if (g == null || bounds.Width <= 0 || bounds.Height <= 0)
                return;
            using (Pen pen = new Pen(Color.FromArgb(128, Color.White)))
            {
                for (int i = 1; i < 12; i++)
                {
                    int x = bounds.Left + bounds.Width * i / 12;
                    g.DrawLine(pen, x, bounds.Top, x, bounds.Bottom);
                }
                for (int i = 1; i < 6; i++)
                {
                    int y = bounds.Top + bounds.Height * i / 6;
                    g.DrawLine(pen, bounds.Left, y, bounds.Right, y);
                }
            }
        }

        /// <summary>Puts the back buffer on the window.</summary>
        public void Present()
        {
            if (mBuffer == null || mTarget == null || mTarget.IsDisposed)
                return;
            using (Graphics g = mTarget.CreateGraphics())
                g.DrawImageUnscaled(mBuffer, 0, 0);
        }

        private void CloseBuffer()
        {
            mGraphics?.Dispose();
            mGraphics = null;
            mBuffer?.Dispose();
            mBuffer = null;
            mTarget = null;
        }
    }
}
