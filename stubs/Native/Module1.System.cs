// Stand-in for the native engine's system helpers (ticks, trace level, error texts, task
// observer flush) and for the user32/comctl32 calls that Mono lacks (focus and window handles,
// double-click time, list-view extended style, image-list dragging), done with WinForms.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using NativeEngine;

internal unsafe partial class Module1
{
    internal static uint TraceLevel;

    internal static void SetTraceLevel(uint level)
    {
        TraceLevel = level;
    }

    /// <summary>Milliseconds since start-up, wrapping like the Windows tick count.</summary>
    internal static uint GetSystemTicks()
    {
        return unchecked((uint)Environment.TickCount);
    }

    /// <summary>Distance between two tick counts, right across a wrap-around.</summary>
    internal static uint AbsTickCountDiff(uint a, uint b)
    {
        uint d = unchecked(a - b);
        return d > 0x80000000u ? unchecked(0u - d) : d;
    }

    internal static void WaitMilliseconds(int ms)
    {
        Thread.Sleep(ms);
    }

    /// <summary>Nothing is queued for observers here; returns S_OK.</summary>
    internal static int GetTaskState()
    {
        return 0;
    }

    internal static Guid GuidFromNative(_GUID* g)
    {
        return *(Guid*)g;
    }

    /// <summary>The system's text for an HRESULT, as a native string.</summary>
    internal static std.dj* GetErrorMessage(int hr)
    {
        Exception e = Marshal.GetExceptionForHR(hr);
        return NativeObjects.Create<std.dj>(new NativeText(e != null ? e.Message : ""));
    }

    /// <summary>Reads a native string returned by value and frees it.</summary>
    internal static string ToManagedString(std.dj* s)
    {
        string text = WideStringFromHandle(s);
        NativeObjects.Free(s);
        return text;
    }

    private static HWND__* Hwnd(Control c)
    {
        return c != null && c.IsHandleCreated ? (HWND__*)c.Handle.ToPointer() : null;
    }

    internal static HWND__* GetActiveWindow()
    {
        return Hwnd(Form.ActiveForm);
    }

    internal static HWND__* GetForegroundWindow()
    {
        return Hwnd(Form.ActiveForm);
    }

    internal static HWND__* GetFocus()
    {
        Control c = Form.ActiveForm;
        while (c is ContainerControl cc && cc.ActiveControl != null)
            c = cc.ActiveControl;
        return c != null && c.Focused ? Hwnd(c) : null;
    }

    internal static HWND__* GetParent(HWND__* h)
    {
        Control c = Control.FromHandle(new IntPtr(h));
        return c == null ? null : Hwnd(c.Parent);
    }

    internal static IntPtr WindowFromPoint(Point screenPoint)
    {
        foreach (Form form in Application.OpenForms)
        {
            if (!form.Visible || !form.Bounds.Contains(screenPoint))
                continue;
            Control c = form;
            for (Control child; (child = c.GetChildAtPoint(c.PointToClient(screenPoint), GetChildAtPointSkip.Invisible)) != null;)
                c = child;
            return c.Handle;
        }
        return IntPtr.Zero;
    }

    internal static uint GetDoubleClickTime()
    {
        return (uint)SystemInformation.DoubleClickTime;
    }

    private const uint LVM_SETEXTENDEDLISTVIEWSTYLE = 4150;
    private const uint LVM_GETEXTENDEDLISTVIEWSTYLE = 4151;
    private const long LVS_EX_DOUBLEBUFFER = 0x10000;
    private static readonly PropertyInfo DoubleBufferedProperty = typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);

    /// <summary>
    /// Only the list-view extended style messages are known: the double-buffer bit maps to the
    /// control's DoubleBuffered property. Anything else returns 0.
    /// </summary>
    internal static long SendMessage(HWND__* h, uint msg, ulong wParam, long lParam)
    {
        Control c = Control.FromHandle(new IntPtr(h));
        if (c == null)
            return 0;
        switch (msg)
        {
            case LVM_GETEXTENDEDLISTVIEWSTYLE:
                return (bool)DoubleBufferedProperty.GetValue(c) ? LVS_EX_DOUBLEBUFFER : 0;
            case LVM_SETEXTENDEDLISTVIEWSTYLE:
                long old = (bool)DoubleBufferedProperty.GetValue(c) ? LVS_EX_DOUBLEBUFFER : 0;
                DoubleBufferedProperty.SetValue(c, (lParam & LVS_EX_DOUBLEBUFFER) != 0);
                return old;
        }
        return 0;
    }

    // Image-list dragging: a borderless window showing the dragged image follows the moves while
    // it is shown and a lock window is entered.
    private static DragImageWindow Drag;

    internal static int ImageList_BeginDrag(_IMAGELIST* himl, int index, int dxHotspot, int dyHotspot)
    {
        if (himl == null || Drag != null)
            return 0;
        Image image = DragImageWindow.ImageFrom(new IntPtr(himl), index);
        if (image == null)
            return 0;
        Drag = new DragImageWindow(image, new Point(dxHotspot, dyHotspot));
        return 1;
    }

    internal static int ImageList_DragEnter(HWND__* hwndLock, int x, int y)
    {
        if (Drag == null)
            return 0;
        Drag.Lock = Control.FromHandle(new IntPtr(hwndLock));
        Drag.MoveTo(x, y);
        Drag.Shown = true;
        return 1;
    }

    internal static int ImageList_DragMove(int x, int y)
    {
        if (Drag == null)
            return 0;
        Drag.MoveTo(x, y);
        return 1;
    }

    internal static int ImageList_DragShowNolock(int show)
    {
        if (Drag == null)
            return 0;
        Drag.Shown = show != 0;
        return 1;
    }

    internal static int ImageList_DragLeave(HWND__* hwndLock)
    {
        if (Drag == null)
            return 0;
        Drag.Shown = false;
        Drag.Lock = null;
        return 1;
    }

    internal static void ImageList_EndDrag()
    {
        Drag?.Dispose();
        Drag = null;
    }
}

namespace NativeEngine
{
    internal sealed class DragImageWindow : IDisposable
    {
        private readonly Form window;
        private readonly Point hotspot;
        public Control Lock;

        /// <summary>The image at index of the ImageList whose handle is himl, or null.</summary>
        public static Image ImageFrom(IntPtr himl, int index)
        {
            foreach (Form form in Application.OpenForms)
                foreach (ImageList list in ImageLists(form))
                    if (list.HandleCreated && list.Handle == himl && index >= 0 && index < list.Images.Count)
                        return list.Images[index];
            return null;
        }

        private static IEnumerable<ImageList> ImageLists(Control root)
        {
            var seen = new List<ImageList>();
            var stack = new Stack<Control>();
            stack.Push(root);
            while (stack.Count > 0)
            {
                Control c = stack.Pop();
                foreach (ImageList list in new[] { (c as ListView)?.SmallImageList, (c as ListView)?.LargeImageList, (c as TreeView)?.ImageList, (c as ButtonBase)?.ImageList, (c as TabControl)?.ImageList })
                    if (list != null && !seen.Contains(list))
                        seen.Add(list);
                foreach (Control child in c.Controls)
                    stack.Push(child);
            }
            return seen;
        }

        public DragImageWindow(Image image, Point hotspot)
        {
            this.hotspot = hotspot;
            window = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.Manual,
                Size = image.Size,
                BackgroundImage = image,
                Opacity = 0.7,
            };
        }

        public bool Shown
        {
            get { return window.Visible; }
            set { window.Visible = value; }
        }

        /// <summary>x and y are relative to the lock window, or screen points without one.</summary>
        public void MoveTo(int x, int y)
        {
            Point p = Lock != null ? Lock.PointToScreen(new Point(x, y)) : new Point(x, y);
            window.Location = new Point(p.X - hotspot.X, p.Y - hotspot.Y);
        }

        public void Dispose()
        {
            window.Dispose();
        }
    }
}
