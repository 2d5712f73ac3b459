using System;
using System.Drawing;

namespace melveLia.MedullaClr
{
    /// <summary>
    /// The screen half of DesktopBitmap: the colour under a screen point, read with
    /// Graphics.CopyFromScreen instead of a desktop DC.
    /// </summary>
    public partial class DesktopBitmap
    {
        /// <summary>
        /// Refreshes the snapshot: drops the desktop handles held, so the next read takes the
        /// screen anew (ColorAt copies from the screen on each call).
        /// </summary>
        public void Update()
        {
            Cleanup();
        }

        /// <summary>Average colour of the size.Width by size.Height area centred on position.</summary>
        public Color ColorAt(Point position, Size size)
        {
            int w = Math.Max(1, size.Width);
            int h = Math.Max(1, size.Height);
            using (var bitmap = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.CopyFromScreen(position.X - w / 2, position.Y - h / 2, 0, 0, new Size(w, h));
                long r = 0, gr = 0, b = 0;
                for (int y = 0; y < h; y++)
                    for (int x = 0; x < w; x++)
                    {
                        Color c = bitmap.GetPixel(x, y);
                        r += c.R;
                        gr += c.G;
                        b += c.B;
                    }
                int n = w * h;
                return Color.FromArgb((int)(r / n), (int)(gr / n), (int)(b / n));
            }
        }
    }
}
