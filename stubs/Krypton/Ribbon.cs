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

        internal FlowLayoutPanel Panel(FlowDirection direction, bool wrap)
        {
            var panel = new FlowLayoutPanel { FlowDirection = direction, WrapContents = wrap, AutoSize = true, Margin = new Padding(1), Padding = Padding.Empty };
            return panel;
        }
    }

    /// <summary>Up to three items one above the other; a lone item is shown large.</summary>
    public class KryptonRibbonGroupTriple : KryptonRibbonGroupContainer
    {
        internal override Control CreateControl(GroupItemSize size)
        {
            FlowLayoutPanel panel = Panel(FlowDirection.TopDown, false);
            GroupItemSize itemSize = Items.Count == 1 && MaximumSize == GroupItemSize.Large ? GroupItemSize.Large
                : MaximumSize == GroupItemSize.Small ? GroupItemSize.Small : GroupItemSize.Medium;
            foreach (KryptonRibbonGroupItem item in Items)
                panel.Controls.Add(item.Build(itemSize));
            return panel;
        }
    }

    /// <summary>Items in two lines.</summary>
    public class KryptonRibbonGroupLines : KryptonRibbonGroupContainer
    {
        internal override Control CreateControl(GroupItemSize size)
        {
            FlowLayoutPanel panel = Panel(FlowDirection.TopDown, true);
            panel.AutoSize = false;
            panel.MaximumSize = new Size(0, 80);
            foreach (KryptonRibbonGroupItem item in Items)
                panel.Controls.Add(item.Build(MaximumSize == GroupItemSize.Small ? GroupItemSize.Small : GroupItemSize.Medium));
            panel.Size = panel.GetPreferredSize(new Size(0, 80));
            panel.AutoSize = true;
            return panel;
        }
    }

    /// <summary>Small image buttons side by side.</summary>
    public class KryptonRibbonGroupCluster : KryptonRibbonGroupContainer
    {
        internal override Control CreateControl(GroupItemSize size)
        {
            FlowLayoutPanel panel = Panel(FlowDirection.LeftToRight, false);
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

        internal ButtonBase Button(ButtonBase button, GroupItemSize size)
        {
            mSize = size;
            button.AutoSize = true;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.Margin = new Padding(1);
            return button;
        }

        internal override void Sync()
        {
            base.Sync();
            if (Shown is ButtonBase b)
            {
                b.Text = mSize == GroupItemSize.Small && (mImageSmall != null) && this is KryptonRibbonGroupClusterButton ? string.Empty : mTextLine1;
                b.Image = mSize == GroupItemSize.Large ? (mImageLarge ?? mImageSmall) : (mImageSmall ?? mImageLarge);
                b.TextImageRelation = mSize == GroupItemSize.Large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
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
            var button = (CheckBox)Button(new CheckBox { Appearance = Appearance.Button, AutoCheck = false }, size);
            button.Click += (s, e) => PerformClick();
            return button;
        }

        internal override void Sync()
        {
            base.Sync();
            if (Shown is CheckBox b)
                b.Checked = mChecked;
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
        public string TextLine1 { get; set; } = "Group";
        public bool AllowCollapsed { get; set; } = true;
        public bool DialogBoxLauncher { get; set; } = true;

        internal Control Build()
        {
            var group = new TableLayoutPanel { ColumnCount = 1, RowCount = 2, AutoSize = true, Margin = new Padding(2, 0, 2, 0), CellBorderStyle = TableLayoutPanelCellBorderStyle.None };
            group.RowStyles.Add(new RowStyle(SizeType.Absolute, 84));
            group.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            var items = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty, Dock = DockStyle.Fill };
            foreach (KryptonRibbonGroupContainer container in Items)
                items.Controls.Add(container.Build(container.MaximumSize));
            group.Controls.Add(items, 0, 0);
            var caption = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty, Anchor = AnchorStyles.None };
            caption.Controls.Add(new Label { Text = TextLine1, AutoSize = true, ForeColor = SystemColors.GrayText, Margin = Padding.Empty });
            group.Controls.Add(caption, 0, 1);
            return group;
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
            Height = 124;
            mGroups = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal) };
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
                var header = new RadioButton { Appearance = Appearance.Button, AutoSize = true, Text = t.Text, Checked = t == mSelectedTab, FlatStyle = FlatStyle.Flat };
                header.FlatAppearance.BorderSize = 0;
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
        }

        private IEnumerable<KryptonRibbonGroupItem> AllItems()
        {
            return RibbonTabs.SelectMany(t => t.Groups).SelectMany(g => g.Items).SelectMany(Flatten);
        }

        private static IEnumerable<KryptonRibbonGroupItem> Flatten(KryptonRibbonGroupItem item)
        {
            yield return item;
            if (item is KryptonRibbonGroupContainer container)
                foreach (KryptonRibbonGroupItem child in container.Items.SelectMany(Flatten))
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
                // is reported active).
                Control target = Control.FromChildHandle(m.HWnd);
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
            KryptonRibbonGroupButton button = AllItems().OfType<KryptonRibbonGroupButton>()
                .FirstOrDefault(b => b.ShortcutKeys == keyData && b.Visible && b.Enabled);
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
