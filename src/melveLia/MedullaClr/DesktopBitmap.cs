/*
 * Samples screen colors through a held desktop window handle and device context, and gives that
 * context back when done. Cleanup is the single release path used by Dispose, DisposeManaged and
 * ReleaseNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Drawing;
using melveLia.MedullaClr;

namespace melveLia.MedullaClr
{
    public partial class DesktopBitmap : IDisposable
    {
        private unsafe HWND__* mDesktopHwnd;

        private unsafe HDC__* mDesktopHDC;

        [DllImport("user32.dll")]
        private static extern unsafe int ReleaseDC(HWND__* hWnd, HDC__* hDC);

        private void DisposeManaged()
        {
            Cleanup();
        }

        private void ReleaseNative()
        {
            Cleanup();
        }

        public unsafe DesktopBitmap()
        {
            mDesktopHwnd = null;
            mDesktopHDC = null;
        }

        public Color ColorAt(Point position, int rectSize)
        {
            // Treats rectSize as the side of a square. For example, 5 becomes a 5 by 5 Size that
            // is passed to the Size overload.
            Size size = new Size(rectSize, rectSize);
            Color color = ColorAt(position, size);
            GC.KeepAlive(this);
            return color;
        }

        private unsafe void Cleanup()
        {
            var hDC = mDesktopHDC;
            // ReleaseDC is called only when a context is held. Both handles are then cleared, so
            // calling Cleanup again does nothing.
            if (hDC != null)
            {
                ReleaseDC(mDesktopHwnd, hDC);
            }
            mDesktopHwnd = null;
            mDesktopHDC = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Cleanup();
                return;
            }
            Cleanup();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
