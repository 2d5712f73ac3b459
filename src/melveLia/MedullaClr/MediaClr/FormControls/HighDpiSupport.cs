/*
 * Scales lengths, sizes, points, paddings and images designed for 96 DPI to the display's DPI. The
 * DPI is cached in a static field. It is read from the active form, or the first open form, when
 * any form is open, and otherwise from a screen Graphics. Every ToPixelDisplay overload scales
 * through that cached value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
    public static class HighDpiSupport
    {
        /// <summary>
        /// Zero means not read yet, and the DPI getter uses that as the trigger for its first
        /// lookup.
        /// </summary>
        private static Int32 mDPI;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1014:MarkAssembliesWithClsCompliant")]
        public static Int32 GetWindowsScaling()
        {
            // This function gets windows scaling value using win API calls
            //this is an environment API that supports both scale option and resolution for pc
            using (System.Drawing.Graphics windowsSurface = System.Drawing.Graphics.FromHwnd(System.IntPtr.Zero))
            {
                // Falls back to 96, the base that the conversions divide by, so scaling becomes
                // one-to-one.
                if (windowsSurface == null)
                {
                    mDPI = 96;
                }
                else
                {
                    mDPI = (Int32)windowsSurface.DpiX;
                }
            }
            return mDPI;
        }

        public static Int32 DPI
        {
            get
            {
                // Once set, the value is not refreshed here, so a later DPI change goes unseen
                // unless GetWindowsScaling is called again.
                if (mDPI == 0)
                {
                    if (System.Windows.Forms.Application.OpenForms.Count > 0)
                    {
                        // The form's DPI read through its Graphics: Mono's Control has no DeviceDpi.
                        using (Graphics g = (Form.ActiveForm ?? Application.OpenForms[0]).CreateGraphics())
                            mDPI = (Int32)g.DpiX;
                    }
                    else
                        GetWindowsScaling();
                }
                return mDPI;
            }
        }

        public static Int32 ToPixelDisplay(Int32 v)
        {
            // Adding 48, half of 96, rounds to nearest: at 144 DPI, 3 gives (432 + 48) / 96 = 5
            // for an exact 4.5.
            return (v * DPI + 48) / 96;
        }

        public static System.Drawing.Size ToPixelDisplay(Size sz)
        {
            // DPI is read once so that both dimensions use the same value.
            Int32 dpi = DPI;
            return new Size((sz.Width * dpi + 48) / 96, (sz.Height * dpi + 48) / 96);
        }

        public static System.Drawing.Point ToPixelDisplay(Point sz)
        {
            Int32 dpi = DPI;
            return new Point((sz.X * dpi + 48) / 96, (sz.Y * dpi + 48) / 96);
        }

        public static Padding ToPixelDisplay(Padding p)
        {
            Int32 dpi = DPI;
            return new Padding((p.Left * dpi + 48) / 96, (p.Top * dpi + 48) / 96, (p.Right * dpi + 48) / 96, (p.Bottom * dpi + 48) / 96);
        }

        public static Image ToPixelDisplay(Padding padding, Size baseSize, Image baseImage, params Image[] altImages)
        {

            Size sz = ToPixelDisplay(baseSize);
            // This is the tolerance in pixels. For a baseSize of 16x16 at 144 DPI, sz is 24x24 and
            // buffer is 4, so any image of at least 20x20 counts as large enough. A smaller base
            // image is replaced by the first alternative of that size.
            Int32 buffer = sz.Height / 8 + 1;
            if ((baseImage.Width + buffer < sz.Width || baseImage.Height + buffer < sz.Height) && altImages != null)
            {
                for (Int32 i = 0; i < altImages.Length; i++)
                {
                    if (altImages[i] != null && altImages[i].Width + buffer >= sz.Width && altImages[i].Height + buffer >= sz.Height)
                    {
                        baseImage = altImages[i];
                        break;
                    }
                }
            }
            // Only on this path does the caller get back one of its own images; every other path
            // returns a new Bitmap.
            if (padding == Padding.Empty && sz.Width == baseImage.Width && sz.Height == baseImage.Height)
            {
                return baseImage;
            }

            Padding adjPadding = ToPixelDisplay(padding);
            // Graphics.FromImage cannot draw into indexed pixel formats, so those are replaced by
            // 32-bit ARGB.
            System.Drawing.Bitmap ret = new System.Drawing.Bitmap(sz.Width + adjPadding.Horizontal, sz.Height + adjPadding.Vertical,
                (baseImage.PixelFormat & System.Drawing.Imaging.PixelFormat.Indexed) != 0 ? System.Drawing.Imaging.PixelFormat.Format32bppArgb : baseImage.PixelFormat);
            using (Graphics g = Graphics.FromImage(ret))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.DrawImage(baseImage, adjPadding.Left, adjPadding.Top, sz.Width, sz.Height);
            }
            return ret;
        }
        public static Image ToPixelDisplay(Image baseImage, params Image[] altImages)
        {
            // The image's own size is taken as its 96 DPI design size.
            return ToPixelDisplay(Padding.Empty, baseImage.Size, baseImage, altImages);
        }
    }
}
