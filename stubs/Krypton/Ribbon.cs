// Stand-in for the Krypton Suite (ComponentFactory.Krypton.Ribbon): a ribbon with an application
// button and its menu, tabs, groups and group items. Written from the project's callers on plain
// Windows Forms: each item builds a WinForms control that shows its text/image and raises its
// Click / CheckedChanged events, and property changes made later are passed on to that control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
    public enum GroupButtonType { Push, Check, Split }
    public enum GroupItemSize { Small, Medium, Large }

    public class ButtonSpecAppMenu : ButtonSpec
    {
    }

    /// <summary>An entry of the application menu's recent documents list.</summary>
    [ToolboxItem(false)]
    public class KryptonRibbonRecentDoc : Component
    {
        public string Text { get; set; } = "Recent Document";

        public event EventHandler Click;

        internal void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>The application button: its text and the menu it opens.</summary>
    public class RibbonAppButton
    {
        private readonly KryptonRibbon mRibbon;
        private string mText = "File";

        internal RibbonAppButton(KryptonRibbon ribbon)
        {
            mRibbon = ribbon;
        }

        public string AppButtonText
        {
            get { return mText; }
            set { mText = value; mRibbon.SyncAppButton(); }
        }

        public KryptonContextMenuCollection AppButtonMenuItems { get; } = new KryptonContextMenuCollection();
        public TypedCollection<ButtonSpecAppMenu> AppButtonSpecs { get; } = new TypedCollection<ButtonSpecAppMenu>();
        public TypedCollection<KryptonRibbonRecentDoc> AppButtonRecentDocs { get; } = new TypedCollection<KryptonRibbonRecentDoc>();
    }

    /// <summary>Base of everything placed inside a ribbon group; keeps the control it is shown by.</summary>
    [ToolboxItem(false)]
    public abstract class KryptonRibbonGroupItem : Component
    {
        private bool mVisible = true;
        private bool mEnabled = true;

        public bool Visible
        {
            get { return mVisible; }
            set { mVisible = value; Sync(); }
        }

        public bool Enabled
        {
            get { return mEnabled; }
            set { mEnabled = value; Sync(); }
        }

        /// <summary>The control currently showing this item, if the ribbon has built it.</summary>
        internal Control Shown { get; private set; }

        internal Control Build(GroupItemSize size)
        {
            Shown = CreateControl(size);
            Sync();
            return Shown;
        }

        internal abstract Control CreateControl(GroupItemSize size);

        /// <summary>Passes the item's state on to its control.</summary>
        internal virtual void Sync()
        {
            if (Shown != null)
            {
                Shown.Visible = mVisible;
                Shown.Enabled = mEnabled;
            }
        }
    }

    /// <summary>Base of the group containers (triples, lines, clusters, separators).</summary>
    public abstract class KryptonRibbonGroupContainer : KryptonRibbonGroupItem
    {
        public TypedCollection<KryptonRibbonGroupItem> Items { get; } = new TypedCollection<KryptonRibbonGroupItem>();
        public GroupItemSize MaximumSize { get; set; } = GroupItemSize.Large;
        public GroupItemSize MinimumSize { get; set; } = GroupItemSize.Small;

        internal FlowLayoutPanel Panel(FlowDirection direction)
        {
            return new FlowLayoutPanel { FlowDirection = direction, WrapContents = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Margin = new Padding(1), Padding = Padding.Empty };
        }
    }

    /// <summary>Up to three items: large ones side by side, medium or small ones one above the other.</summary>
    public class KryptonRibbonGroupTriple : KryptonRibbonGroupContainer
    {
        internal override Control CreateControl(GroupItemSize size)
        {
            FlowLayoutPanel panel = Panel(MaximumSize == GroupItemSize.Large ? FlowDirection.LeftToRight : FlowDirection.TopDown);
            foreach (KryptonRibbonGroupItem item in Items)
                panel.Controls.Add(item.Build(MaximumSize));
            return panel;
        }
    }

    /// <summary>Items in rows, filled one row after the other: two rows when large, three when medium or small.</summary>
    public class KryptonRibbonGroupLines : KryptonRibbonGroupContainer
    {
        internal override Control CreateControl(GroupItemSize size)
        {
            int perLine = (Items.Count + (MaximumSize == GroupItemSize.Large ? 1 : 2)) / (MaximumSize == GroupItemSize.Large ? 2 : 3);
            FlowLayoutPanel panel = Panel(FlowDirection.TopDown), line = null;
            for (int i = 0; i < Items.Count; i++)
            {
                if (i % perLine == 0)
                {
                    panel.Controls.Add(line = Panel(FlowDirection.LeftToRight));
                    line.Margin = Padding.Empty;
                }
                line.Controls.Add(Items[i].Build(MaximumSize == GroupItemSize.Small ? GroupItemSize.Small : GroupItemSize.Medium));
            }
            return panel;
        }
    }

    /// <summary>Small image buttons side by side.</summary>
    public class KryptonRibbonGroupCluster : KryptonRibbonGroupContainer
    {
        internal override Control CreateControl(GroupItemSize size)
        {
            FlowLayoutPanel panel = Panel(FlowDirection.LeftToRight);
            foreach (KryptonRibbonGroupItem item in Items)
                panel.Controls.Add(item.Build(GroupItemSize.Small));
            return panel;
        }
    }

    public class KryptonRibbonGroupSeparator : KryptonRibbonGroupContainer
    {
        internal override Control CreateControl(GroupItemSize size)
        {
            return new Label { BorderStyle = BorderStyle.Fixed3D, AutoSize = false, Size = new Size(2, 70), Margin = new Padding(3, 2, 3, 2) };
        }
    }

    /// <summary>Shows a control of the program's inside a group.</summary>
    public class KryptonRibbonGroupCustomControl : KryptonRibbonGroupItem
    {
        public Control CustomControl { get; set; }

        internal override Control CreateControl(GroupItemSize size)
        {
            return CustomControl ?? new Panel { Size = Size.Empty };
        }
    }

    /// <summary>Text, images and tooltip shared by the ribbon's buttons.</summary>
    public abstract class KryptonRibbonGroupButtonBase : KryptonRibbonGroupItem
    {
        private string mTextLine1 = string.Empty;
        private Image mImageSmall, mImageLarge;
        private readonly ToolTip mToolTip = new ToolTip();
        private GroupItemSize mSize;

        public string TextLine1 { get { return mTextLine1; } set { mTextLine1 = value; Sync(); } }
        public Image ImageSmall { get { return mImageSmall; } set { mImageSmall = value; Sync(); } }
        public Image ImageLarge { get { return mImageLarge; } set { mImageLarge = value; Sync(); } }
        public string KeyTip { get; set; }
        public Keys ShortcutKeys { get; set; }
        public string ToolTipBody { get; set; } = string.Empty;

        /// <summary>Shown after the text of a button that opens a drop-down menu.</summary>
        internal virtual string DropDownMark { get { return string.Empty; } }

        internal ButtonBase Button(ButtonBase button, GroupItemSize size)
        {
            mSize = size;
            button.AutoSize = true;
            button.FlatStyle = FlatStyle.Flat;
            button.Margin = Padding.Empty;
            return button;
        }

        internal override void Sync()
        {
            base.Sync();
            if (Shown is ButtonBase b)
            {
                b.Text = mSize == GroupItemSize.Small && (mImageSmall != null) && this is KryptonRibbonGroupClusterButton ? string.Empty : mTextLine1 + DropDownMark;
                b.Image = mSize == GroupItemSize.Large ? (mImageLarge ?? mImageSmall) : (mImageSmall ?? mImageLarge);
                b.TextImageRelation = mSize == GroupItemSize.Large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
                // A button with only an image keeps a frame, so it can be found where the image is blank.
                b.FlatAppearance.BorderSize = b.Text.Length == 0 ? 1 : 0;
                // A ribbon button is as big as its text and image with a small border.
                if (!b.AutoSize)
                {
                    Size text = b.Text.Length == 0 ? Size.Empty : TextRenderer.MeasureText(b.Text, b.Font), image = b.Image?.Size ?? Size.Empty;
                    b.Size = mSize == GroupItemSize.Large ? new Size(Math.Max(text.Width, image.Width) + 10, text.Height + image.Height + 6)
                        : new Size(text.Width + image.Width + 10, Math.Max(text.Height, image.Height) + 6);
                }
                mToolTip.SetToolTip(b, ToolTipBody);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                mToolTip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A push, check, split or drop-down button of a group.</summary>
    public class KryptonRibbonGroupButton : KryptonRibbonGroupButtonBase
    {
        private bool mChecked;

        public GroupButtonType ButtonType { get; set; }

        /// <summary>The drop-down menu of a split button: the button's right end, marked by the arrow
        /// that ends its right-aligned text, opens it below the button.</summary>
        public KryptonContextMenu KryptonContextMenu { get; set; }

        private bool HasDropDown { get { return ButtonType == GroupButtonType.Split && KryptonContextMenu != null; } }

        internal override string DropDownMark { get { return HasDropDown ? " \u25BE" : string.Empty; } }

        public bool Checked
        {
            get { return mChecked; }
            set
            {
                if (mChecked != value)
                {
                    mChecked = value;
                    Sync();
                    CheckedChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public event EventHandler Click;
        public event EventHandler CheckedChanged;

        /// <summary>What a click on the button does: toggle a check button, then raise Click.</summary>
        internal void PerformClick()
        {
            if (!Enabled)
                return;
            if (ButtonType == GroupButtonType.Check)
                Checked = !Checked;
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal override Control CreateControl(GroupItemSize size)
        {
            var button = (CheckBox)Button(new CheckBox { Appearance = Appearance.Button, AutoCheck = false, TextAlign = HasDropDown ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft }, size);
            button.AutoSize = false;
            button.Click += (s, e) =>
            {
                Point p = button.PointToClient(Control.MousePosition);
                if (HasDropDown && Enabled && p.X >= button.Width - 16)
                    KryptonContextMenu.Show(this, button.RectangleToScreen(button.ClientRectangle), KryptonContextMenuPositionH.Left, KryptonContextMenuPositionV.Below);
                else
                    PerformClick();
            };
            return button;
        }

        internal override void Sync()
        {
            base.Sync();
            if (Shown is CheckBox b)
            {
                b.Checked = mChecked;
                b.BackColor = mChecked ? SystemColors.Highlight : Color.Empty;
            }
        }
    }

    public class KryptonRibbonGroupClusterButton : KryptonRibbonGroupButton
    {
    }

    /// <summary>A check box of a group.</summary>
    public class KryptonRibbonGroupCheckBox : KryptonRibbonGroupButtonBase
    {
        private bool mChecked;

        public bool Checked
        {
            get { return mChecked; }
            set
            {
                if (mChecked != value)
                {
                    mChecked = value;
                    Sync();
                    CheckedChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public event EventHandler Click;
        public event EventHandler CheckedChanged;

        internal void PerformClick()
        {
            if (!Enabled)
                return;
            Checked = !Checked;
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal override Control CreateControl(GroupItemSize size)
        {
            var box = (CheckBox)Button(new CheckBox { AutoCheck = false }, GroupItemSize.Medium);
            box.FlatStyle = FlatStyle.Standard;
            box.Click += (s, e) => PerformClick();
            return box;
        }

        internal override void Sync()
        {
            base.Sync();
            if (Shown is CheckBox b)
                b.Checked = mChecked;
        }
    }

    /// <summary>A titled group of containers on a tab.</summary>
    [ToolboxItem(false)]
    public class KryptonRibbonGroup : Component
    {
        public TypedCollection<KryptonRibbonGroupContainer> Items { get; } = new TypedCollection<KryptonRibbonGroupContainer>();
        private string mTextLine1 = "Group";
        private Label mCaption;

        /// <summary>The group's title; a change is shown at once.</summary>
        public string TextLine1
        {
            get { return mTextLine1; }
            set
            {
                mTextLine1 = value;
                if (mCaption != null && !mCaption.IsDisposed)
                {
                    mCaption.Text = value;
                    mCaption.Parent?.Parent?.PerformLayout();
                }
            }
        }
        public bool AllowCollapsed { get; set; } = true;
        public bool DialogBoxLauncher { get; set; } = true;

        internal Control Build()
        {
            var items = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = Padding.Empty };
            foreach (KryptonRibbonGroupContainer container in Items)
                items.Controls.Add(container.Build(container.MaximumSize));
            mCaption = new Label { Text = TextLine1, AutoSize = true };
            return new GroupPanel(items, mCaption);
        }

        /// <summary>A group on the ribbon: its items at the top, its title centred below them,
        /// as wide as the wider of the two.</summary>
        private class GroupPanel : Panel
        {
            /// <summary>Room for three lines of buttons or a custom control of the ribbon's height.</summary>
            private const int ItemsHeight = 84;
            private readonly Control mItems, mCaption;

            public GroupPanel(Control items, Control caption)
            {
                mItems = items;
                mCaption = caption;
                AutoSize = true;
                AutoSizeMode = AutoSizeMode.GrowAndShrink;
                Margin = new Padding(2, 0, 2, 0);
                ResizeRedraw = true;
                Controls.Add(items);
                Controls.Add(caption);
            }

            public override Size GetPreferredSize(Size proposedSize)
            {
                Size items = mItems.GetPreferredSize(Size.Empty);
                Size caption = mCaption.PreferredSize;
                return new Size(Math.Max(items.Width, caption.Width) + 3, Math.Max(ItemsHeight, items.Height) + caption.Height);
            }

            protected override void OnLayout(LayoutEventArgs levent)
            {
                base.OnLayout(levent);
                mCaption.Location = new Point((Width - mCaption.Width) / 2, Height - mCaption.Height);
            }

            /// <summary>A line at the right edge parts this group from the next.</summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                e.Graphics.DrawLine(SystemPens.ControlDark, Width - 1, 2, Width - 1, Height - 2);
            }
        }
    }

    [ToolboxItem(false)]
    public class KryptonRibbonTab : Component
    {
        public TypedCollection<KryptonRibbonGroup> Groups { get; } = new TypedCollection<KryptonRibbonGroup>();
        public string Text { get; set; } = "Tab";
    }

    /// <summary>The ribbon: application button and tab headers above the selected tab's groups.</summary>
    public class KryptonRibbon : Control, ISupportInitialize
    {
        private readonly FlowLayoutPanel mHeader;
        private readonly FlowLayoutPanel mGroups;
        private readonly Button mAppButton;
        private KryptonRibbonTab mSelectedTab;
        private KryptonContextMenu mAppMenu;
        private int mInit;
        private bool mNeedLayout;

        public KryptonRibbon()
        {
            RibbonAppButton = new RibbonAppButton(this);
            Dock = DockStyle.Top;
            // The groups take the ribbon's colours, which the program's palette sets.
            mGroups = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
            mHeader = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = false };
            mAppButton = new Button { AutoSize = true, FlatStyle = FlatStyle.Flat, BackColor = SystemColors.Highlight, ForeColor = SystemColors.HighlightText };
            mAppButton.Click += (s, e) => ShowAppMenu();
            Controls.Add(mGroups);
            Controls.Add(mHeader);
            RibbonTabs.Changed += (s, e) => Rebuild();
            SyncAppButton();
        }

        public RibbonAppButton RibbonAppButton { get; }
        public TypedCollection<KryptonRibbonTab> RibbonTabs { get; } = new TypedCollection<KryptonRibbonTab>();
        public bool AllowFormIntegrate { get; set; }
        public bool InDesignHelperMode { get; set; }
        public string SelectedContext { get; set; }

        public KryptonRibbonTab SelectedTab
        {
            get { return mSelectedTab; }
            set
            {
                if (mSelectedTab != value)
                {
                    mSelectedTab = value;
                    Rebuild();
                }
            }
        }

        public event CancelEventHandler AppButtonMenuOpening;

        /// <summary>Lays the groups out again if something changed while layout was suspended.</summary>
        public void CheckPerformLayout()
        {
            if (mNeedLayout)
                Rebuild();
            PerformLayout();
        }

        internal void SyncAppButton()
        {
            mAppButton.Text = RibbonAppButton.AppButtonText;
        }

        /// <summary>Opens the application menu: its items, the recent documents, then the button specs.</summary>
        private void ShowAppMenu()
        {
            var cancel = new CancelEventArgs();
            AppButtonMenuOpening?.Invoke(this, cancel);
            if (cancel.Cancel)
                return;
            mAppMenu?.Dispose();
            mAppMenu = new KryptonContextMenu();
            mAppMenu.Items.AddRange(RibbonAppButton.AppButtonMenuItems.ToArray());
            var extra = new List<ToolStripItem>();
            if (RibbonAppButton.AppButtonRecentDocs.Count > 0)
                extra.Add(new ToolStripSeparator());
            foreach (KryptonRibbonRecentDoc doc in RibbonAppButton.AppButtonRecentDocs)
            {
                KryptonRibbonRecentDoc d = doc;
                extra.Add(new ToolStripMenuItem(d.Text, null, (s, e) => d.PerformClick()));
            }
            if (RibbonAppButton.AppButtonSpecs.Count > 0)
                extra.Add(new ToolStripSeparator());
            foreach (ButtonSpecAppMenu spec in RibbonAppButton.AppButtonSpecs)
            {
                ButtonSpecAppMenu b = spec;
                extra.Add(new ToolStripMenuItem(b.Text, b.Image, (s, e) => b.PerformClick()));
            }
            mAppMenu.Show(this, mAppButton.RectangleToScreen(mAppButton.ClientRectangle), KryptonContextMenuPositionH.Left, KryptonContextMenuPositionV.Below, extra);
        }

        /// <summary>Builds the tab headers and the selected tab's groups again.</summary>
        internal void Rebuild()
        {
            if (mInit > 0)
            {
                mNeedLayout = true;
                return;
            }
            mNeedLayout = false;
            if (mSelectedTab == null || !RibbonTabs.Contains(mSelectedTab))
                mSelectedTab = RibbonTabs.FirstOrDefault();
            SuspendLayout();
            foreach (Control c in mHeader.Controls.Cast<Control>().Where(c => c != mAppButton).ToList())
                c.Dispose();
            mHeader.Controls.Clear();
            mHeader.Controls.Add(mAppButton);
            foreach (KryptonRibbonTab tab in RibbonTabs)
            {
                KryptonRibbonTab t = tab;
                var header = new CheckBox { Appearance = Appearance.Button, AutoCheck = false, AutoSize = true, Text = t.Text, Checked = t == mSelectedTab, FlatStyle = FlatStyle.Flat };
                header.FlatAppearance.BorderSize = 0;
                header.BackColor = t == mSelectedTab ? SystemColors.Highlight : Color.Empty;
                header.Click += (s, e) => SelectedTab = t;
                mHeader.Controls.Add(header);
            }
            // The program's own controls live on after a rebuild; only the ribbon's panels go.
            foreach (Control custom in AllItems().OfType<KryptonRibbonGroupCustomControl>().Select(i => i.CustomControl))
                custom?.Parent?.Controls.Remove(custom);
            foreach (Control c in mGroups.Controls.Cast<Control>().ToList())
                c.Dispose();
            if (mSelectedTab != null)
                foreach (KryptonRibbonGroup group in mSelectedTab.Groups)
                    mGroups.Controls.Add(group.Build());
            ResumeLayout();
            FitHeight();
        }

        /// <summary>As high as the header and the highest group need, with room for a scroll bar
        /// when the groups are wider than the ribbon.</summary>
        private void FitHeight()
        {
            Size[] groups = mGroups.Controls.Cast<Control>().Select(c => c.GetPreferredSize(Size.Empty) + c.Margin.Size).ToArray();
            Height = mHeader.GetPreferredSize(Size.Empty).Height + groups.Select(g => g.Height).DefaultIfEmpty(0).Max()
                + (groups.Sum(g => g.Width) > Width ? SystemInformation.HorizontalScrollBarHeight : 0);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FitHeight();
        }

        /// <summary>All items of all tabs; with shownOnly, none that is hidden or inside a hidden container.</summary>
        private IEnumerable<KryptonRibbonGroupItem> AllItems(bool shownOnly = false)
        {
            return RibbonTabs.SelectMany(t => t.Groups).SelectMany(g => g.Items).SelectMany(i => Flatten(i, shownOnly));
        }

        private static IEnumerable<KryptonRibbonGroupItem> Flatten(KryptonRibbonGroupItem item, bool shownOnly)
        {
            if (shownOnly && !item.Visible)
                yield break;
            yield return item;
            if (item is KryptonRibbonGroupContainer container)
                foreach (KryptonRibbonGroupItem child in container.Items.SelectMany(c => Flatten(c, shownOnly)))
                    yield return child;
        }

        /// <summary>
        /// Watches key presses sent to the ribbon's form: a key matching the ShortcutKeys of
        /// an application menu item or of a ribbon button clicks it.
        /// </summary>
        private class ShortcutFilter : IMessageFilter
        {
            private const int WM_KEYDOWN = 0x100, WM_SYSKEYDOWN = 0x104;
            private readonly KryptonRibbon mRibbon;

            public ShortcutFilter(KryptonRibbon ribbon)
            {
                mRibbon = ribbon;
            }

            public bool PreFilterMessage(ref Message m)
            {
                // The key goes to a control of the ribbon's form (without a window manager no form
                // is reported active, and after a dialog closes the keys come with no window).
                Control target = m.HWnd == IntPtr.Zero ? mRibbon : Control.FromChildHandle(m.HWnd);
                if ((m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN) || target == null || target.FindForm() != mRibbon.FindForm())
                    return false;
                Keys keyData = (Keys)(int)m.WParam | ModifierKeys;
                return mRibbon.ProcessShortcut(keyData);
            }
        }

        private ShortcutFilter mShortcutFilter;

        internal bool ProcessShortcut(Keys keyData)
        {
            if (RibbonAppButton.AppButtonMenuItems.Any(i => i.Visible && i.ProcessShortcut(keyData)))
                return true;
            KryptonRibbonGroupButton button = AllItems(true).OfType<KryptonRibbonGroupButton>()
                .FirstOrDefault(b => b.ShortcutKeys == keyData && b.Enabled);
            button?.PerformClick();
            return button != null;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            mShortcutFilter = new ShortcutFilter(this);
            Application.AddMessageFilter(mShortcutFilter);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            Application.RemoveMessageFilter(mShortcutFilter);
            base.OnHandleDestroyed(e);
        }

        void ISupportInitialize.BeginInit()
        {
            mInit++;
        }

        void ISupportInitialize.EndInit()
        {
            if (--mInit == 0)
                Rebuild();
        }
    }
}
