/*
 * Image chooser for a context menu that shows one range group at a time. Each group gets its own
 * grid item: the group's ranges one after another, each under its heading, LineItems images to a
 * line. The switcher shows the grid of SelectedGroup. Pointing at an image raises TrackingImage
 * with its index (-1 when the pointer leaves the images); clicking one makes it the selected image
 * and closes the menu, unless MultipleClick is on and Shift or Control is held. Images come from
 * KryptonImageList when set, otherwise from ImageList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// Builds on the item switcher by setting the inherited SelectedItem to the grid item of the
    /// selected group. Grid items are created and disposed lazily in ValidateViewItems, not when
    /// Groups changes.
    /// </summary>
    [ToolboxItem(false)]
    public class KryptonContextMenuImageSelectSwitcher : KryptonContextMenuItemSwitcher
    {
        #region Fields

        /// <summary>
        /// Its Changed event only marks mGroupsChanged. The grid items are brought up to date on
        /// the next ValidateViewItems.
        /// </summary>
        private readonly KryptonImageSelectRangeGroupCollection mGroups = new KryptonImageSelectRangeGroupCollection();
        /// <summary>
        /// Holds one grid item per group, keyed by the group instance.
        /// </summary>
        private readonly Dictionary<KryptonImageSelectRangeGroup, GroupGridItem> mGridItems = new Dictionary<KryptonImageSelectRangeGroup, GroupGridItem>();
        private KryptonImageSelectRangeGroup mSelectedGroup;
        /// <summary>
        /// -1 means no image is selected.
        /// </summary>
        private int mSelectedImageIndex = -1;
        /// <summary>
        /// Starts true, so the first ValidateViewItems builds a grid item for every group.
        /// </summary>
        private bool mGroupsChanged = true;

        #endregion

        #region Events

        public event EventHandler SelectedGroupChanged;
        public event EventHandler SelectedImageChanged;
        public event EventHandler GroupsChanged;
        public event EventHandler<ImageSelectEventArgs> TrackingImage;

        #endregion

        public KryptonContextMenuImageSelectSwitcher()
        {
            mGroups.Changed += Groups_Changed;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mGroups.Changed -= Groups_Changed;
                // The switcher stops pointing at a grid item before those items are disposed
                // below.
                SelectedItem = null;
                foreach (GroupGridItem item in mGridItems.Values)
                    item.Dispose();
                mGridItems.Clear();
                SelectedGroupChanged = null;
                SelectedImageChanged = null;
                GroupsChanged = null;
                TrackingImage = null;
            }
            base.Dispose(disposing);
        }

        #region Public

        public KryptonImageSelectRangeGroupCollection Groups
        {
            [DebuggerStepThrough]
            get { return mGroups; }
        }

        [DefaultValue(null)]
        public ImageList ImageList { get; set; }

        [DefaultValue(null)]
        public IImageList KryptonImageList { get; set; }

        /// <summary>Animated images offered to the tooltip; the grid shows the still ones.</summary>
        [DefaultValue(null)]
        public IImageList KryptonAnimImageList { get; set; }

        [DefaultValue(false)]
        public bool ShowToolTip { get; set; }

        [DefaultValue(5)]
        public int LineItems { get; set; } = 5;

        [DefaultValue(true)]
        public bool MultipleClick { get; set; } = true;

        [DefaultValue(KryptonContextMenuPositionH.After)]
        public KryptonContextMenuPositionH HorizontalTooltipPosition { get; set; } = KryptonContextMenuPositionH.After;

        [DefaultValue(KryptonContextMenuPositionV.Auto)]
        public KryptonContextMenuPositionV VerticalTooltipPosition { get; set; } = KryptonContextMenuPositionV.Auto;

        public Color BackgroundColor { get; set; } = Color.Empty;

        [DefaultValue(-1)]
        public int SelectedImageIndex
        {
            [DebuggerStepThrough]
            get { return mSelectedImageIndex; }
            set
            {
                // Setting the same index again raises no event and causes no repaint.
                if (mSelectedImageIndex != value)
                {
                    mSelectedImageIndex = value;
                    // Only the grid on show is repainted. Other groups get a new view from
                    // GenerateView when shown, and that view reads the index as it draws.
                    if (SelectedItem is GroupGridItem grid)
                        grid.Refresh();
                    SelectedImageChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public KryptonImageSelectRangeGroup SelectedGroup
        {
            [DebuggerStepThrough]
            get { return mSelectedGroup; }
            set
            {
                // A group that is not in Groups counts as null, so the selection is either a
                // member of the collection or nothing.
                if (value != null && !mGroups.Contains(value))
                    value = null;
                if (mSelectedGroup != value)
                {
                    mSelectedGroup = value;
                    // Runs before the dictionary lookup below so that a grid item exists for the
                    // new group.
                    ValidateViewItems();
                    SelectedItem = value == null ? null : mGridItems[value];
                    SelectedGroupChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        [DefaultValue(-1)]
        public int SelectedGroupIndex
        {
            get { return mSelectedGroup == null ? -1 : mGroups.IndexOf(mSelectedGroup); }
            // Any index outside 0..Count-1, -1 included, clears the selection.
            set { SelectedGroup = value >= 0 && value < mGroups.Count ? mGroups[value] : null; }
        }

        public Image SelectedImage
        {
            // Returns null when the index is -1 or past the last image of the active list.
            get { return GetImage(mSelectedImageIndex); }
        }

        /// <summary>
        /// Brings the grid items in line with Groups after a change, and picks a group to show when
        /// none is selected: the one holding the selected image, else the first.
        /// </summary>
        public void ValidateViewItems()
        {
            // Grid items are rebuilt only after Groups has raised Changed.
            if (mGroupsChanged)
            {
                mGroupsChanged = false;
                // Iterates over a copy of the keys, because removing entries while enumerating the
                // dictionary itself would throw InvalidOperationException.
                foreach (KryptonImageSelectRangeGroup group in new List<KryptonImageSelectRangeGroup>(mGridItems.Keys))
                    if (!mGroups.Contains(group))
                    {
                        mGridItems[group].Dispose();
                        mGridItems.Remove(group);
                    }
                // Groups that already had a grid item keep it. Only new groups get one.
                foreach (KryptonImageSelectRangeGroup group in mGroups)
                    if (!mGridItems.ContainsKey(group))
                        mGridItems.Add(group, new GroupGridItem(this, group));
            }
            // Example: selected image 12 with the second group holding range 10..19 selects the
            // second group. For image -1, or an index outside every range, the first group is
            // selected.
            if (mSelectedGroup == null && mGroups.Count > 0)
                SelectedGroup = GroupOfImage(mSelectedImageIndex) ?? mGroups[0];
        }

        #endregion

        #region Implementation

        private void Groups_Changed(object sender, EventArgs e)
        {
            // Only marks the change. The rebuild waits for ValidateViewItems.
            mGroupsChanged = true;
            // A selected group that has been removed is cleared, so the switcher stops showing its
            // grid.
            if (mSelectedGroup != null && !mGroups.Contains(mSelectedGroup))
                SelectedGroup = null;
            GroupsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns the first group, in collection order, with any range containing the index. Both
        /// ends of a range are inclusive.
        /// </summary>
        private KryptonImageSelectRangeGroup GroupOfImage(int index)
        {
            if (index >= 0)
                foreach (KryptonImageSelectRangeGroup group in mGroups)
                    foreach (KryptonImageSelectRange range in group.Ranges)
                        if (index >= range.ImageIndexStart && index <= range.ImageIndexEnd)
                            return group;
            return null;
        }

        /// <summary>
        /// KryptonImageList wins when both lists are set. With neither, the count is 0.
        /// </summary>
        private int ImageCount
        {
            get
            {
                if (KryptonImageList != null)
                    return KryptonImageList.Images.Count;
                return ImageList != null ? ImageList.Images.Count : 0;
            }
        }

        private Size ImageSize
        {
            get
            {
                if (KryptonImageList != null)
                    return KryptonImageList.ImageSize;
                // The 16 by 16 fallback still gives cells a size when no list is set.
                return ImageList != null ? ImageList.ImageSize : new Size(16, 16);
            }
        }

        private Image GetImage(int index)
        {
            // Checks against the same list that ImageCount picked, so ImageList is only indexed
            // below when it holds images.
            if (index < 0 || index >= ImageCount)
                return null;
            return KryptonImageList != null ? KryptonImageList.Images[index] : ImageList.Images[index];
        }

        private void OnTrackingImage(int index)
        {
            // The index is -1 when the pointer has left the images.
            TrackingImage?.Invoke(this, new ImageSelectEventArgs(ImageList, index));
        }

        /// <summary>The menu item showing the image grid of one group.</summary>
        private class GroupGridItem : KryptonContextMenuItemBase
        {
            /// <summary>
            /// Has no child items. The owner and group are all it needs to build a grid view.
            /// </summary>
            private readonly KryptonContextMenuImageSelectSwitcher mOwner;
            private readonly KryptonImageSelectRangeGroup mGroup;
            private ViewDrawImageGrid mView;

            public GroupGridItem(KryptonContextMenuImageSelectSwitcher owner, KryptonImageSelectRangeGroup group)
            {
                mOwner = owner;
                mGroup = group;
            }

            public void Refresh()
            {
                // Does nothing before a view has been generated, or while that view has no owning
                // control.
                mView?.OwningControl?.Invalidate();
            }

            public override int ItemChildCount { get { return 0; } }
            public override KryptonContextMenuItemBase this[int index] { get { return null; } }
            public override bool ProcessShortcut(Keys keyData) { return false; }

            public override ViewBase GenerateView(IContextMenuProvider provider, object parent, ViewLayoutStack columns, bool standardStyle, bool imageColumn)
            {
                // Each call replaces mView, so Refresh invalidates only the most recently
                // generated view.
                mView = new ViewDrawImageGrid(mOwner, mGroup, provider);
                return mView;
            }
        }

        /// <summary>Draws a group's ranges as headed rows of image cells and handles picking one.</summary>
        private class ViewDrawImageGrid : ViewBase
        {
            /// <summary>
            /// Pixels around each image inside its cell, also added below each heading.
            /// </summary>
            private const int GAP = 2;
            private readonly KryptonContextMenuImageSelectSwitcher mOwner;
            private readonly KryptonImageSelectRangeGroup mGroup;
            private readonly IContextMenuProvider mProvider;
            /// <summary>
            /// Pairs each cell rectangle with its image index. Arrange fills it, and Render,
            /// IndexAt and the tooltip placement read it.
            /// </summary>
            private readonly List<KeyValuePair<Rectangle, int>> mCells = new List<KeyValuePair<Rectangle, int>>();
            private readonly List<KeyValuePair<Rectangle, string>> mHeadings = new List<KeyValuePair<Rectangle, string>>();
            /// <summary>
            /// The image index under the pointer, or -1 when there is none.
            /// </summary>
            private int mTracking = -1;
            private ToolTip mToolTip;

            public ViewDrawImageGrid(KryptonContextMenuImageSelectSwitcher owner, KryptonImageSelectRangeGroup group, IContextMenuProvider provider)
            {
                mOwner = owner;
                mGroup = group;
                mProvider = provider;
            }

            private Size CellSize
            {
                // Example: 16 by 16 images give 20 by 20 cells.
                get { return mOwner.ImageSize + new Size(GAP * 2, GAP * 2); }
            }

            /// <summary>Places the headings and cells from the top-left point; returns the size used.</summary>
            private Size Arrange(Point origin)
            {
                // Both lists are rebuilt from scratch on every call, so the last Arrange decides
                // what is drawn and hit-tested.
                mCells.Clear();
                mHeadings.Clear();
                // Ensures at least one image per line.
                int lineItems = Math.Max(1, mOwner.LineItems);
                Size cell = CellSize;
                // The width is always lineItems cells, however few images a range has.
                int width = cell.Width * lineItems, y = origin.Y;
                foreach (KryptonImageSelectRange range in mGroup.Ranges)
                {
                    if (!string.IsNullOrEmpty(range.Heading))
                    {
                        // Measured with the default control font, the same font Render draws it
                        // with.
                        int h = TextRenderer.MeasureText(range.Heading, Control.DefaultFont).Height + GAP;
                        mHeadings.Add(new KeyValuePair<Rectangle, string>(new Rectangle(origin.X, y, width, h), range.Heading));
                        y += h;
                    }
                    // End is clamped to the last image and start to 0. A range left at its -1..-1
                    // defaults, or one past the end of the list, yields no cells.
                    int end = Math.Min(range.ImageIndexEnd, mOwner.ImageCount - 1);
                    int column = 0;
                    for (int i = Math.Max(0, range.ImageIndexStart); i <= end; i++)
                    {
                        mCells.Add(new KeyValuePair<Rectangle, int>(new Rectangle(origin.X + column * cell.Width, y, cell.Width, cell.Height), i));
                        // Example: with 5 per line, range 0..11 makes 12 cells in lines of 5, 5
                        // and 2.
                        if (++column == lineItems)
                        {
                            column = 0;
                            y += cell.Height;
                        }
                    }
                    // A partly filled last line still takes a full cell height, so the next range
                    // starts on a new line. In the 0..11 example the range is 3 cells high.
                    if (column != 0)
                        y += cell.Height;
                }
                // Returns the height used below the origin, headings included.
                return new Size(width, y - origin.Y);
            }

            public override Size GetPreferredSize(ViewLayoutContext context)
            {
                // Arranges at the origin only to measure. Layout arranges again at the real
                // location, which replaces these rectangles.
                return Arrange(Point.Empty);
            }

            public override void Layout(ViewLayoutContext context)
            {
                base.Layout(context);
                // The cells end up in owning-control coordinates, which Render and IndexAt use.
                Arrange(ClientRectangle.Location);
            }

            public override void Render(RenderContext context)
            {
                Graphics g = context.Graphics;
                // With the default Color.Empty the background is left to the menu.
                if (!mOwner.BackgroundColor.IsEmpty)
                    using (Brush back = new SolidBrush(mOwner.BackgroundColor))
                        g.FillRectangle(back, ClientRectangle);
                foreach (KeyValuePair<Rectangle, string> heading in mHeadings)
                    TextRenderer.DrawText(g, heading.Value, Control.DefaultFont, heading.Key, SystemColors.ControlText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                foreach (KeyValuePair<Rectangle, int> cell in mCells)
                {
                    Rectangle r = cell.Key;
                    // The selected highlight is drawn in preference to the tracking highlight.
                    if (cell.Value == mOwner.SelectedImageIndex)
                        g.FillRectangle(SystemBrushes.Highlight, r);
                    else if (cell.Value == mTracking)
                        g.FillRectangle(SystemBrushes.ControlLight, r);
                    Image image = mOwner.GetImage(cell.Value);
                    if (image != null)
                        g.DrawImage(image, new Rectangle(r.X + GAP, r.Y + GAP, r.Width - GAP * 2, r.Height - GAP * 2));
                }
            }

            /// <summary>
            /// Returns -1 for points outside every cell, such as on a heading.
            /// </summary>
            private int IndexAt(Point pt)
            {
                foreach (KeyValuePair<Rectangle, int> cell in mCells)
                    if (cell.Key.Contains(pt))
                        return cell.Value;
                return -1;
            }

            /// <summary>
            /// The tooltip text is the heading of the first range containing the index.
            /// </summary>
            private string HeadingOf(int index)
            {
                foreach (KryptonImageSelectRange range in mGroup.Ranges)
                    if (index >= range.ImageIndexStart && index <= range.ImageIndexEnd)
                        return range.Heading;
                return null;
            }

            private void Track(int index, Point pt)
            {
                // Moving within one cell does not raise the event again or re-show the tooltip.
                if (index == mTracking)
                    return;
                mTracking = index;
                OwningControl?.Invalidate();
                // The event is raised before the ShowToolTip check, so it fires even when tooltips
                // are off.
                mOwner.OnTrackingImage(index);
                Control owner = OwningControl;
                if (owner == null || !mOwner.ShowToolTip)
                    return;
                if (mToolTip == null)
                    mToolTip = new ToolTip();
                // Hides any earlier tooltip first, so leaving the images, or moving to an image
                // without a heading, leaves none shown.
                mToolTip.Hide(owner);
                string text = index < 0 ? null : HeadingOf(index);
                if (!string.IsNullOrEmpty(text))
                {
                    // The index came from IndexAt over the current mCells, so the cell is found.
                    Rectangle cell = mCells.Find(c => c.Value == index).Key;
                    // Before places the tooltip 100 pixels left of the cell, otherwise at its
                    // right edge. Below places it at the cell bottom, and every other setting,
                    // Auto included, at its top.
                    int x = mOwner.HorizontalTooltipPosition == KryptonContextMenuPositionH.Before ? cell.Left - 100 : cell.Right;
                    int y = mOwner.VerticalTooltipPosition == KryptonContextMenuPositionV.Below ? cell.Bottom : cell.Top;
                    // The tooltip hides after 3000 ms.
                    mToolTip.Show(text, owner, x, y, 3000);
                }
            }

            internal override void MouseMove(Point pt)
            {
                Track(IndexAt(pt), pt);
            }

            internal override void MouseLeave()
            {
                Track(-1, Point.Empty);
            }

            internal override void MouseUp(Point pt)
            {
                int index = IndexAt(pt);
                // A click outside the cells neither changes the selection nor closes the menu.
                if (index < 0)
                    return;
                mOwner.SelectedImageIndex = index;
                // The selection is made before this check, so a click that keeps the menu open
                // still selects the image.
                if (!(mOwner.MultipleClick && Mechanism.MultipleMenuItemClickPossible()))
                {
                    // OnClosing lets handlers cancel. The menu closes only when nobody did, with
                    // ItemClicked as the reason.
                    CancelEventArgs cancel = new CancelEventArgs();
                    mProvider.OnClosing(cancel);
                    if (!cancel.Cancel)
                        mProvider.OnClose(new CloseReasonEventArgs(ToolStripDropDownCloseReason.ItemClicked));
                }
            }

            protected override void Dispose(bool disposing)
            {
                // The tooltip is created lazily in Track, so it is null when tooltips never
                // showed.
                if (disposing && mToolTip != null)
                {
                    mToolTip.Dispose();
                    mToolTip = null;
                }
                base.Dispose(disposing);
            }
        }

        #endregion
    }
}
