// Stand-in for the Krypton Suite (ComponentFactory.Krypton.Toolkit): context menus and the small
// view layer that menu items draw with. Written from the project's callers on plain Windows Forms:
// a KryptonContextMenu opens as a ContextMenuStrip; plain items become ToolStrip items, and any
// other item shows the view its GenerateView returns, hosted in a VisualContextMenu control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum KryptonContextMenuPositionH { Left, Before, After }
    public enum KryptonContextMenuPositionV { Auto, Top, Below }

    public class ContextPositionMenuArgs : CancelEventArgs
    {
        public ContextPositionMenuArgs(KryptonContextMenu menu, KryptonContextMenuPositionH h, KryptonContextMenuPositionV v)
        {
            KryptonContextMenu = menu;
            PositionH = h;
            PositionV = v;
        }

        public KryptonContextMenu KryptonContextMenu { get; set; }
        public KryptonContextMenuPositionH PositionH { get; set; }
        public KryptonContextMenuPositionV PositionV { get; set; }
    }

    public class CloseReasonEventArgs : EventArgs
    {
        public CloseReasonEventArgs(ToolStripDropDownCloseReason reason)
        {
            CloseReason = reason;
        }

        public ToolStripDropDownCloseReason CloseReason { get; }
    }

    public class ImageSelectEventArgs : EventArgs
    {
        public ImageSelectEventArgs(ImageList imageList, int imageIndex)
        {
            ImageList = imageList;
            ImageIndex = imageIndex;
        }

        public ImageList ImageList { get; }
        public int ImageIndex { get; }
    }

    /// <summary>Common palette of a context menu; the heading state is what hosted items read.</summary>
    public class PaletteContextMenuRedirect : PaletteValues
    {
        internal PaletteContextMenuRedirect(Action changed) : base(changed)
        {
            Heading = new PaletteTripleRedirect(changed);
        }

        public PaletteTripleRedirect Heading { get; }
    }

    /// <summary>What an item's view needs from the menu that shows it.</summary>
    public interface IContextMenuProvider
    {
        PaletteContextMenuRedirect ProviderStateCommon { get; }
        ViewManager ProviderViewManager { get; }
        void OnClosing(CancelEventArgs e);
        void OnClose(CloseReasonEventArgs e);
    }

    /// <summary>Ties a view tree to the control it is drawn on.</summary>
    public class ViewManager
    {
        internal ViewManager(Control control)
        {
            Control = control;
        }

        public Control Control { get; }
    }

    public class KryptonContextMenuCollection : TypedCollection<KryptonContextMenuItemBase>
    {
    }

    [ToolboxItem(false)]
    public abstract class KryptonContextMenuItemBase : Component, INotifyPropertyChanged
    {
        private bool mVisible = true;

        public bool Visible
        {
            get { return mVisible; }
            set
            {
                if (mVisible != value)
                {
                    mVisible = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Visible"));
                }
            }
        }

        public object Tag { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }

        public abstract int ItemChildCount { get; }
        public abstract KryptonContextMenuItemBase this[int index] { get; }
        public abstract bool ProcessShortcut(Keys keyData);
        public abstract ViewBase GenerateView(IContextMenuProvider provider, object parent, ViewLayoutStack columns, bool standardStyle, bool imageColumn);

        /// <summary>The ToolStrip items that show this item in an open menu; by default its view.</summary>
        internal virtual IEnumerable<ToolStripItem> CreateStripItems(KryptonContextMenu menu)
        {
            if (!Visible)
                yield break;
            var canvas = new VisualContextMenu(menu);
            canvas.Host = new ToolStripControlHost(canvas) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty };
            // Mono's ToolStripControlHost disposes its control from the finalizer too, which at exit
            // reaches a display already closed; the host is disposed with its menu instead.
            GC.SuppressFinalize(canvas.Host);
            canvas.SetView(GenerateView(canvas, this, new ViewLayoutStack(false), true, true));
            yield return canvas.Host;
        }

        internal static IEnumerable<ToolStripItem> StripItems(IEnumerable<KryptonContextMenuItemBase> items, KryptonContextMenu menu)
        {
            return items.SelectMany(i => i.CreateStripItems(menu));
        }
    }

    /// <summary>A context menu shown as a ContextMenuStrip built from its items.</summary>
    [ToolboxItem(true)]
    public class KryptonContextMenu : Component
    {
        private ContextMenuStrip mStrip;
        private double mOpacity = 1;

        public KryptonContextMenu() { }

        public KryptonContextMenu(IContainer container)
        {
            container.Add(this);
        }

        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        internal PaletteContextMenuRedirect StateCommon { get; } = new PaletteContextMenuRedirect(null);

        public double Opacity
        {
            get { return mOpacity; }
            set
            {
                mOpacity = value;
                if (mStrip != null)
                    mStrip.Opacity = value;
            }
        }

        public event CancelEventHandler Opening;
        public event EventHandler Opened;
        public event ToolStripDropDownClosedEventHandler Closed;

        internal bool IsOpen { get { return mStrip != null && mStrip.Visible; } }

        /// <summary>Opens the menu at a screen position.</summary>
        public bool Show(object caller, Point screenPt)
        {
            return Show(caller, new Rectangle(screenPt, Size.Empty), KryptonContextMenuPositionH.Left, KryptonContextMenuPositionV.Top);
        }

        /// <summary>Opens the menu beside a screen rectangle, placed as the positions ask.</summary>
        public bool Show(object caller, Rectangle screenRect, KryptonContextMenuPositionH horz, KryptonContextMenuPositionV vert)
        {
            return Show(caller, screenRect, horz, vert, Enumerable.Empty<ToolStripItem>());
        }

        /// <summary>Opens the menu with further ToolStrip items after its own.</summary>
        internal bool Show(object caller, Rectangle screenRect, KryptonContextMenuPositionH horz, KryptonContextMenuPositionV vert, IEnumerable<ToolStripItem> extra)
        {
            // The caller argument is never read or stored, whereas Krypton keeps it as the menu's
            // Caller property for handlers to read while the menu is open.
            var cancel = new CancelEventArgs();
            Opening?.Invoke(this, cancel);
            if (cancel.Cancel)
                return false;
            Close();
            mStrip = new ContextMenuStrip { Opacity = mOpacity };
            foreach (ToolStripItem item in KryptonContextMenuItemBase.StripItems(Items, this).Concat(extra).ToList())
                mStrip.Items.Add(item);
            ContextMenuStrip strip = mStrip;
            strip.Closed += (s, e) =>
            {
                Closed?.Invoke(this, e);
                if (mStrip == strip)
                    mStrip = null;
                strip.BeginInvoke((MethodInvoker)strip.Dispose);
            };
            Size size = strip.GetPreferredSize(Size.Empty);
            int x = horz == KryptonContextMenuPositionH.After ? screenRect.Right
                : horz == KryptonContextMenuPositionH.Before ? screenRect.Left - size.Width : screenRect.Left;
            int y = vert == KryptonContextMenuPositionV.Below ? screenRect.Bottom : screenRect.Top;
            strip.Show(new Point(x, y));
            Opened?.Invoke(this, EventArgs.Empty);
            return true;
        }

        public void Close()
        {
            mStrip?.Close(ToolStripDropDownCloseReason.CloseCalled);
        }

        internal void Close(ToolStripDropDownCloseReason reason)
        {
            mStrip?.Close(reason);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }

    /// <summary>A group of items shown one after another.</summary>
    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        public bool StandardStyle { get; set; } = true;
        public bool ImageColumn { get; set; } = true;

        public override int ItemChildCount { get { return Items.Count; } }
        public override KryptonContextMenuItemBase this[int index] { get { return Items[index]; } }

        public override bool ProcessShortcut(Keys keyData)
        {
            return Items.Any(i => i.Visible && i.ProcessShortcut(keyData));
        }

        public override ViewBase GenerateView(IContextMenuProvider provider, object parent, ViewLayoutStack columns, bool standardStyle, bool imageColumn)
        {
            var stack = new ViewLayoutStack(false);
            foreach (KryptonContextMenuItemBase item in Items)
                if (item.Visible)
                    stack.Add(item.GenerateView(provider, this, columns, StandardStyle, ImageColumn));
            return stack;
        }

        internal override IEnumerable<ToolStripItem> CreateStripItems(KryptonContextMenu menu)
        {
            // StandardStyle and ImageColumn have no effect on this path, because the group's items
            // go straight into the strip. Krypton draws a group as one block, with or without an
            // image column as these ask; here they only reach GenerateView.
            return Visible ? StripItems(Items, menu) : Enumerable.Empty<ToolStripItem>();
        }
    }

    /// <summary>State of a menu item: text colours and fonts.</summary>
    public class PaletteContextMenuItemState : PaletteValues
    {
        internal PaletteContextMenuItemState(Action changed) : base(changed)
        {
            ItemTextStandard = new PaletteContent(changed);
        }

        public PaletteContent ItemTextStandard { get; }
    }

    /// <summary>A clickable menu entry, optionally checked, optionally with a sub-menu.</summary>
    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        private string mText = "MenuItem";

        public KryptonContextMenuItem() { }

        public KryptonContextMenuItem(string text)
        {
            mText = text;
        }

        public KryptonContextMenuItem(string text, EventHandler clickHandler)
        {
            mText = text;
            if (clickHandler != null)
                Click += clickHandler;
        }

        public string Text
        {
            get { return mText; }
            set { mText = value; OnPropertyChanged(new PropertyChangedEventArgs("Text")); }
        }

        public string ExtraText { get; set; } = string.Empty;
        public Image Image { get; set; }
        /// <summary>
        /// Enabled, Checked, Image and ExtraText change without raising PropertyChanged, whereas
        /// Krypton raises it for such properties. Either way, an open strip keeps the values
        /// CreateStripItems copied when Show ran.
        /// </summary>
        public bool Enabled { get; set; } = true;
        public Keys ShortcutKeys { get; set; }
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        public PaletteContextMenuItemState StateNormal { get; } = new PaletteContextMenuItemState(null);

        public bool Checked { get; set; }

        public event EventHandler Click;

        internal void PerformClick()
        {
            if (Enabled)
                Click?.Invoke(this, EventArgs.Empty);
        }

        public override int ItemChildCount { get { return Items.Count; } }
        public override KryptonContextMenuItemBase this[int index] { get { return Items[index]; } }

        public override bool ProcessShortcut(Keys keyData)
        {
            if (ShortcutKeys != Keys.None && ShortcutKeys == keyData && Enabled)
            {
                PerformClick();
                return true;
            }
            return Items.Any(i => i.Visible && i.ProcessShortcut(keyData));
        }

        public override ViewBase GenerateView(IContextMenuProvider provider, object parent, ViewLayoutStack columns, bool standardStyle, bool imageColumn)
        {
            // This view draws only the image or tick and Text. ExtraText, the shortcut and Items
            // are not shown, and no sub-menu opens from it, unlike a Krypton menu item, which
            // shows its children as a sub-menu.
            return new ViewDrawMenuItem(this, provider);
        }

        internal override IEnumerable<ToolStripItem> CreateStripItems(KryptonContextMenu menu)
        {
            if (!Visible)
                yield break;
            var item = new ToolStripMenuItem(string.IsNullOrEmpty(ExtraText) ? Text : Text + "\t" + ExtraText, Image)
            {
                Enabled = Enabled,
                Checked = Checked,
                // The shortcut is shown only: the ribbon's form runs it through ProcessShortcut. A
                // Mono menu item with ShortcutKeys checks every key, and casts the top-level control
                // of a text box in an open menu to Form, which ends the program.
                ShortcutKeyDisplayString = ShortcutKeys == Keys.None ? null : new KeysConverter().ConvertToString(ShortcutKeys)
            };
            Color fore = StateNormal.ItemTextStandard.ShortText.Color1;
            if (!fore.IsEmpty)
                item.ForeColor = fore;
            if (StateNormal.ItemTextStandard.ShortText.Font != null)
                item.Font = StateNormal.ItemTextStandard.ShortText.Font;
            foreach (ToolStripItem sub in StripItems(Items, menu).ToList())
                item.DropDownItems.Add(sub);
            if (item.DropDownItems.Count == 0)
                item.Click += (s, e) => PerformClick();
            yield return item;
        }
    }

    public class KryptonContextMenuSeparator : KryptonContextMenuItemBase
    {
        public override int ItemChildCount { get { return 0; } }
        public override KryptonContextMenuItemBase this[int index] { get { return null; } }
        public override bool ProcessShortcut(Keys keyData) { return false; }

        public override ViewBase GenerateView(IContextMenuProvider provider, object parent, ViewLayoutStack columns, bool standardStyle, bool imageColumn)
        {
            return new ViewDrawSeparator();
        }

        internal override IEnumerable<ToolStripItem> CreateStripItems(KryptonContextMenu menu)
        {
            if (Visible)
                yield return new ToolStripSeparator();
        }
    }

    /// <summary>A caption line inside a menu.</summary>
    public class KryptonContextMenuHeading : KryptonContextMenuItemBase
    {
        private string mText;
        private PaletteTripleRedirect mRedirect;

        public KryptonContextMenuHeading() : this("Heading") { }

        public KryptonContextMenuHeading(string text)
        {
            mText = text;
            StateNormal = new PaletteTripleRedirect(null);
        }

        public string Text { get { return mText; } set { mText = value; } }
        public PaletteTripleRedirect StateNormal { get; }

        /// <summary>Sets the palette that values not set in StateNormal come from.</summary>
        public void SetPaletteRedirect(PaletteTripleRedirect redirect)
        {
            mRedirect = redirect;
        }

        public override int ItemChildCount { get { return 0; } }
        public override KryptonContextMenuItemBase this[int index] { get { return null; } }
        public override bool ProcessShortcut(Keys keyData) { return false; }

        public override ViewBase GenerateView(IContextMenuProvider provider, object parent, ViewLayoutStack columns, bool standardStyle, bool imageColumn)
        {
            SetPaletteRedirect(provider.ProviderStateCommon.Heading);
            return new ViewDrawHeading(this, mRedirect);
        }

        internal override IEnumerable<ToolStripItem> CreateStripItems(KryptonContextMenu menu)
        {
            if (GetType() != typeof(KryptonContextMenuHeading))
                return base.CreateStripItems(menu);
            if (!Visible)
                return Enumerable.Empty<ToolStripItem>();
            var label = new ToolStripLabel(Text) { Font = new Font(Control.DefaultFont, FontStyle.Bold) };
            Color back = StateNormal.Back.Color1;
            label.BackColor = back.IsEmpty ? KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.HeaderSecondary, PaletteState.Normal) : back;
            return new ToolStripItem[] { label };
        }
    }

    // ---------------------------------------------------------------- views

    public class ViewLayoutContext
    {
        internal ViewLayoutContext(Rectangle displayRectangle)
        {
            DisplayRectangle = displayRectangle;
        }

        public Rectangle DisplayRectangle { get; set; }
    }

    public class RenderContext
    {
        internal RenderContext(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; }
    }

    /// <summary>An element of a view tree: measured, placed, drawn, told of the mouse.</summary>
    public abstract class ViewBase : IDisposable
    {
        public Rectangle ClientRectangle { get; set; }
        internal ViewBase Parent { get; set; }
        internal Control Owner;

        /// <summary>The control this view is drawn on.</summary>
        public Control OwningControl { get { return Owner ?? Parent?.OwningControl; } }

        public abstract Size GetPreferredSize(ViewLayoutContext context);

        public virtual void Layout(ViewLayoutContext context)
        {
            ClientRectangle = context.DisplayRectangle;
        }

        public virtual void Render(RenderContext context) { }

        internal virtual void MouseMove(Point pt) { }
        internal virtual void MouseLeave() { }
        internal virtual void MouseUp(Point pt) { }
        internal virtual IEnumerable<ViewBase> Children { get { return Enumerable.Empty<ViewBase>(); } }

        /// <summary>The deepest view under the point.</summary>
        internal ViewBase ViewFromPoint(Point pt)
        {
            if (!ClientRectangle.Contains(pt))
                return null;
            foreach (ViewBase child in Children)
            {
                ViewBase hit = child.ViewFromPoint(pt);
                if (hit != null)
                    return hit;
            }
            return this;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing) { }
    }

    /// <summary>A view holding child views, laid on top of each other by default.</summary>
    public class ViewComposite : ViewBase
    {
        private readonly List<ViewBase> mChildren = new List<ViewBase>();

        internal override IEnumerable<ViewBase> Children { get { return mChildren; } }
        internal List<ViewBase> ChildList { get { return mChildren; } }

        public void Add(ViewBase child)
        {
            child.Parent = this;
            mChildren.Add(child);
        }

        public void Clear()
        {
            foreach (ViewBase child in mChildren)
                child.Dispose();
            mChildren.Clear();
        }

        public override Size GetPreferredSize(ViewLayoutContext context)
        {
            Size size = Size.Empty;
            foreach (ViewBase child in mChildren)
            {
                Size s = child.GetPreferredSize(context);
                size = new Size(Math.Max(size.Width, s.Width), Math.Max(size.Height, s.Height));
            }
            return size;
        }

        public override void Layout(ViewLayoutContext context)
        {
            base.Layout(context);
            foreach (ViewBase child in mChildren)
                child.Layout(new ViewLayoutContext(ClientRectangle));
        }

        public override void Render(RenderContext context)
        {
            foreach (ViewBase child in mChildren)
                child.Render(context);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Clear();
            base.Dispose(disposing);
        }
    }

    /// <summary>Children placed one after another, across or down.</summary>
    public class ViewLayoutStack : ViewComposite
    {
        private readonly bool mHorizontal;

        public ViewLayoutStack(bool horizontal)
        {
            mHorizontal = horizontal;
        }

        public override Size GetPreferredSize(ViewLayoutContext context)
        {
            int along = 0, across = 0;
            foreach (ViewBase child in ChildList)
            {
                Size s = child.GetPreferredSize(context);
                along += mHorizontal ? s.Width : s.Height;
                across = Math.Max(across, mHorizontal ? s.Height : s.Width);
            }
            return mHorizontal ? new Size(along, across) : new Size(across, along);
        }

        public override void Layout(ViewLayoutContext context)
        {
            ClientRectangle = context.DisplayRectangle;
            Rectangle r = ClientRectangle;
            int pos = mHorizontal ? r.X : r.Y;
            foreach (ViewBase child in ChildList)
            {
                Size s = child.GetPreferredSize(context);
                Rectangle cr = mHorizontal ? new Rectangle(pos, r.Y, s.Width, r.Height) : new Rectangle(r.X, pos, r.Width, s.Height);
                child.Layout(new ViewLayoutContext(cr));
                pos += mHorizontal ? s.Width : s.Height;
            }
        }
    }

    /// <summary>Fills its rectangle with a palette back and draws the palette border round it.</summary>
    public class ViewDrawDocker : ViewComposite
    {
        private readonly IPaletteBack mBack;
        private readonly PaletteBorder mBorder;

        public ViewDrawDocker(IPaletteBack back, PaletteBorder border)
        {
            mBack = back;
            mBorder = border;
        }

        public override void Render(RenderContext context)
        {
            Color back = mBack.GetBackColor1(PaletteState.Normal);
            if (!back.IsEmpty && back != Color.Transparent)
                using (var brush = new SolidBrush(back))
                    context.Graphics.FillRectangle(brush, ClientRectangle);
            if (mBorder.Draw != InheritBool.False)
                using (var pen = new Pen(mBorder.GetBorderColor1(PaletteState.Normal)))
                    context.Graphics.DrawRectangle(pen, ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width - 1, ClientRectangle.Height - 1);
            base.Render(context);
        }
    }

    internal class ViewDrawSeparator : ViewBase
    {
        public override Size GetPreferredSize(ViewLayoutContext context)
        {
            return new Size(1, 5);
        }

        public override void Render(RenderContext context)
        {
            int y = ClientRectangle.Y + ClientRectangle.Height / 2;
            context.Graphics.DrawLine(SystemPens.ControlDark, ClientRectangle.Left + 2, y, ClientRectangle.Right - 2, y);
        }
    }

    internal class ViewDrawHeading : ViewBase
    {
        private readonly KryptonContextMenuHeading mHeading;
        private readonly PaletteTripleRedirect mRedirect;

        public ViewDrawHeading(KryptonContextMenuHeading heading, PaletteTripleRedirect redirect)
        {
            mHeading = heading;
            mRedirect = redirect;
        }

        private Font Font { get { return mHeading.StateNormal.Content.ShortText.Font ?? mRedirect?.Content.ShortText.Font ?? new Font(Control.DefaultFont, FontStyle.Bold); } }

        public override Size GetPreferredSize(ViewLayoutContext context)
        {
            if (string.IsNullOrEmpty(mHeading.Text))
                return Size.Empty;
            Size s = TextRenderer.MeasureText(mHeading.Text, Font);
            return new Size(s.Width + 8, s.Height + 4);
        }

        public override void Render(RenderContext context)
        {
            Color back = mHeading.StateNormal.Back.Color1;
            if (back.IsEmpty)
                back = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.HeaderSecondary, PaletteState.Normal);
            using (var brush = new SolidBrush(back))
                context.Graphics.FillRectangle(brush, ClientRectangle);
            TextRenderer.DrawText(context.Graphics, mHeading.Text, Font, ClientRectangle, SystemColors.ControlText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>A menu item drawn as a view: text and image, highlighted under the mouse, clicked on release.</summary>
    internal class ViewDrawMenuItem : ViewBase
    {
        private readonly KryptonContextMenuItem mItem;
        private readonly IContextMenuProvider mProvider;
        private bool mHot;

        public ViewDrawMenuItem(KryptonContextMenuItem item, IContextMenuProvider provider)
        {
            mItem = item;
            mProvider = provider;
        }

        public override Size GetPreferredSize(ViewLayoutContext context)
        {
            Size s = TextRenderer.MeasureText(mItem.Text ?? string.Empty, Control.DefaultFont);
            return new Size(s.Width + 32, Math.Max(s.Height, 16) + 6);
        }

        public override void Render(RenderContext context)
        {
            Rectangle r = ClientRectangle;
            if (mHot && mItem.Enabled)
                context.Graphics.FillRectangle(SystemBrushes.Highlight, r);
            if (mItem.Image != null)
                context.Graphics.DrawImage(mItem.Image, r.X + 4, r.Y + (r.Height - 16) / 2, 16, 16);
            else if (mItem.Checked)
                TextRenderer.DrawText(context.Graphics, "\u2713", Control.DefaultFont, new Rectangle(r.X + 4, r.Y, 16, r.Height), SystemColors.ControlText, TextFormatFlags.VerticalCenter);
            Color fore = !mItem.Enabled ? SystemColors.GrayText : mHot ? SystemColors.HighlightText : SystemColors.ControlText;
            TextRenderer.DrawText(context.Graphics, mItem.Text, Control.DefaultFont, new Rectangle(r.X + 26, r.Y, r.Width - 26, r.Height), fore, TextFormatFlags.VerticalCenter);
        }

        internal override void MouseMove(Point pt)
        {
            if (!mHot)
            {
                mHot = true;
                OwningControl?.Invalidate();
            }
        }

        internal override void MouseLeave()
        {
            mHot = false;
            OwningControl?.Invalidate();
        }

        internal override void MouseUp(Point pt)
        {
            if (!mItem.Enabled)
                return;
            mItem.PerformClick();
            var cancel = new CancelEventArgs();
            mProvider.OnClosing(cancel);
            if (!cancel.Cancel)
                mProvider.OnClose(new CloseReasonEventArgs(ToolStripDropDownCloseReason.ItemClicked));
        }
    }

    /// <summary>A control that draws a view tree and passes the mouse to it.</summary>
    public class VisualPopup : Control
    {
        private ViewBase mRoot;
        private ViewBase mHot;

        public VisualPopup()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }

        /// <summary>The menu entry this control is shown in, sized with it.</summary>
        internal ToolStripControlHost Host;

        internal void SetView(ViewBase root)
        {
            mRoot = root;
            root.Owner = this;
            ReLayout(false);
        }

        /// <summary>Measures the views again and resizes to fit them; keepBounds keeps the size.</summary>
        public void ReLayout(bool keepBounds)
        {
            if (mRoot == null)
                return;
            var context = new ViewLayoutContext(ClientRectangle);
            if (!keepBounds)
            {
                Size s = mRoot.GetPreferredSize(context);
                Size = new Size(Math.Max(s.Width, 20), Math.Max(s.Height, 1));
                if (Host != null)
                {
                    Host.Size = Size;
                    Host.Owner?.PerformLayout();
                }
                context.DisplayRectangle = ClientRectangle;
            }
            mRoot.Layout(context);
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            mRoot?.Layout(new ViewLayoutContext(ClientRectangle));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            mRoot?.Render(new RenderContext(e.Graphics));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            ViewBase hit = mRoot?.ViewFromPoint(e.Location);
            if (hit != mHot)
                mHot?.MouseLeave();
            mHot = hit;
            hit?.MouseMove(e.Location);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mHot?.MouseLeave();
            mHot = null;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            mRoot?.ViewFromPoint(e.Location)?.MouseUp(e.Location);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                mRoot?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>The part of an open context menu that shows an item's view.</summary>
    public class VisualContextMenu : VisualPopup, IContextMenuProvider
    {
        private readonly KryptonContextMenu mMenu;

        internal VisualContextMenu(KryptonContextMenu menu)
        {
            mMenu = menu;
            ProviderViewManager = new ViewManager(this);
        }

        public PaletteContextMenuRedirect ProviderStateCommon { get { return mMenu != null ? mMenu.StateCommon : new PaletteContextMenuRedirect(null); } }
        public ViewManager ProviderViewManager { get; }

        /// <summary>Opacity of the menu window showing this control.</summary>
        public double Opacity
        {
            get { return (Parent as ToolStripDropDown)?.Opacity ?? 1; }
            set
            {
                if (Parent is ToolStripDropDown d)
                    d.Opacity = value;
            }
        }

        /// <summary>The menus take no Closing handlers here, so nothing refuses the close.</summary>
        public void OnClosing(CancelEventArgs e)
        {
        }

        public void OnClose(CloseReasonEventArgs e)
        {
            if (mMenu != null && mMenu.IsOpen)
                mMenu.Close(e.CloseReason);
            else
                (Parent as ToolStripDropDown)?.Close(e.CloseReason);
        }
    }

    /// <summary>A tooltip window that draws its content and can be refreshed while animating.</summary>
    public class VisualPopupBetterToolTip : VisualPopup
    {
    }
}
