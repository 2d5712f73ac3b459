using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// Provides image selection functionality.
    /// </summary>
    [ToolboxItem(false)]
    public class KryptonContextMenuGroupedImageSelect : KryptonContextMenuItemGroup
    {
        #region SelectorType enum

        /// <summary>
        /// Group Selector Types
        /// </summary>
        public enum SelectorType
        {
            /// <summary>
            /// No selector visible
            /// </summary>
            None,

            /// <summary>
            /// The combobox selector.
            /// </summary>
            ComboBox,

            /// <summary>
            /// The bread crumb selector.
            /// </summary>
            BreakCrumb     
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when a new image is selected within the control.
        /// </summary>
        public event EventHandler SelectedImageChanged;

        /// <summary>
        /// Occurs when user is tracking over an image.
        /// </summary>
        [Category("Action")]
        [Description("Occurs when user is tracking over an image.")]
        public event EventHandler<ImageSelectEventArgs> TrackingImage;

        /// <summary>
        /// Occurs when a new group is selected within the control.
        /// </summary>
        public event EventHandler SelectedGroupChanged;

        #endregion

        #region Instance Fields

        private KryptonContextMenuComboBox2 mComboBox;

        private KryptonContextMenuBreadCrumb mBreadCrumb;

        private KryptonContextMenuImageSelectSwitcher mImageSelect;

        private SelectorType mSelector = SelectorType.ComboBox;

        private int DisableGroupSelectorNotifyCount;

        // Track tracking from one image to another, with no notification of an 'out' state.
        private KryptonTrackingController _trackingController;

        #endregion

        #region Constructor

        /// <summary>
		/// Initialize a new instance of the ImageSelect class.
		/// </summary>
        public KryptonContextMenuGroupedImageSelect()
		{
            // Create the two controls we are wrapping
            mComboBox = new KryptonContextMenuComboBox2();
            mBreadCrumb = new KryptonContextMenuBreadCrumb();
            mImageSelect = new KryptonContextMenuImageSelectSwitcher();

            // default
            mComboBox.Label.Text = "Presets:";
            _trackingController = null;
            mComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            // Each combobox entry is a range group, and its Heading property is shown as the text.
            mComboBox.ComboBox.DisplayMember = "Heading";
            // Both choosers start hidden. GenerateView decides visibility from Selector and the
            // group count.
            mComboBox.Visible = false;
            mBreadCrumb.Visible = false;

            mBreadCrumb.BreadCrumb.StateCommon.BreadCrumb.Content.ShortText.Font 
                = KryptonManager.CurrentGlobalPalette.GetContentShortTextFont(PaletteContentStyle.ButtonBreadCrumb, PaletteState.Normal);
            // The root crumb uses the same font as the other crumbs, made italic and underlined,
            // so it stands apart from the group crumbs.
            mBreadCrumb.StateRootNormal.BreadCrumb.Content.ShortText.Font 
                = new System.Drawing.Font(mBreadCrumb.BreadCrumb.StateCommon.BreadCrumb.Content.ShortText.Font, System.Drawing.FontStyle.Italic | FontStyle.Underline);
            mBreadCrumb.DropDownRootNavigationAsSplitter = false;
            mBreadCrumb.LastCrumbWithMenu = false;
            mBreadCrumb.NeverSelectRoot = true;
            mBreadCrumb.LastCrumbIncByClick = true;


            // append widjets in the order
            Items.Add(mComboBox);
            Items.Add(mBreadCrumb);
            Items.Add(mImageSelect);

            // new event handling
            mImageSelect.SelectedGroupChanged += new EventHandler(mImageSelect_SelectedGroupChanged);
            mImageSelect.SelectedImageChanged += new EventHandler(mImageSelect_SelectedImageChanged);
            mImageSelect.GroupsChanged += new EventHandler(mImageSelect_GroupsChanged);
            mImageSelect.TrackingImage += new EventHandler<ImageSelectEventArgs>(mImageSelect_TrackingImage);        
            mComboBox.SelectedIndexChanged += new EventHandler(mComboBox_SelectedIndexChanged);
            mBreadCrumb.SelectedItemChanged += new EventHandler(mBreadCrumb_SelectedItemChanged);
		}
        /// <summary>
        /// Release unmanaged and optionally managed resources.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing) 
        {
            // The handlers are detached before the child items are disposed, so events raised
            // while they are torn down no longer reach this object.
            if (disposing) 
            {
                _trackingController = null;

                mImageSelect.SelectedGroupChanged -= mImageSelect_SelectedGroupChanged;
                mImageSelect.SelectedImageChanged -= mImageSelect_SelectedImageChanged;
                mImageSelect.GroupsChanged -= mImageSelect_GroupsChanged;
                mImageSelect.TrackingImage -= mImageSelect_TrackingImage;
                mComboBox.SelectedIndexChanged -= mComboBox_SelectedIndexChanged;
                mBreadCrumb.SelectedItemChanged -= mBreadCrumb_SelectedItemChanged;

                // The children are removed from Items before they are disposed, so the collection
                // never holds disposed items.
                Items.Clear();

                // Internal properties
                ImageList = null;
                KryptonImageList = null;
                KryptonAnimImageList = null;

                mComboBox?.Dispose();
                mBreadCrumb?.Dispose();
                mImageSelect?.Dispose();

                // Clearing the event fields drops every subscriber, so this item does not keep
                // handler owners alive.
                SelectedImageChanged = null;
                TrackingImage = null;
                SelectedGroupChanged = null;
                
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Public

        /// <summary>
		/// Gets association with the groups collection.
		/// </summary>
        [Category("Data")]
        [Description("Collection of range-group items.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonImageSelectRangeGroupCollection Groups
        {
            [DebuggerStepThrough]
            get => mImageSelect.Groups;
        }

        /// <summary>
        /// Gets or sets the associated image list source.
        /// </summary>
        [KryptonPersist]
        [Category("Behavior")]
        [Description("Collection of images for display and selection.")]
        [DefaultValue(null)]
        public ImageList ImageList
        {
            [DebuggerStepThrough]
            get => mImageSelect.ImageList;

            set => mImageSelect.ImageList = value;
        }

        /// <summary>
        /// Gets or sets the associated image list source.
        /// </summary>
        [Category("Behavior")]
        [Description("Collection of images for display and selection.")]
        [DefaultValue(null)]
        public IImageList KryptonImageList
        {
            [DebuggerStepThrough]
            get => mImageSelect.KryptonImageList;

            set => mImageSelect.KryptonImageList = value;
        }

        /// <summary>
        /// Gets or sets the associated image list source.
        /// </summary>
        [Category("Behavior")]
        [Description("Collection of images for display and selection.")]
        [DefaultValue(null)]
        public IImageList KryptonAnimImageList
        {
            [DebuggerStepThrough]
            get => mImageSelect.KryptonAnimImageList;

            set => mImageSelect.KryptonAnimImageList = value;
        }

        /// <summary>
        /// Gets or sets a value indicating if images show tooltips.
        /// </summary>
        [KryptonPersist]
        [Category("Behavior")]
        [Description("Set or Get to show a tool-tip")]
        [DefaultValue(false)]
        public bool ShowToolTip
        {
            [DebuggerStepThrough]
            get => mImageSelect.ShowToolTip;

            set => mImageSelect.ShowToolTip = value;
        }

        /// <summary>
        /// Gets or sets the index of the selected image.
        /// </summary>
        [KryptonPersist]
        [Category("Behavior")]
        [Description("The index of the selected image.")]
        [DefaultValue(-1)]
        public int SelectedImageIndex
        {
            [DebuggerStepThrough]
            get => mImageSelect.SelectedImageIndex;

            set => mImageSelect.SelectedImageIndex = value;
        }


        /// <summary>
		/// Gets or sets the selected group.
		/// </summary>
        public KryptonImageSelectRangeGroup SelectedGroup
        {
            [DebuggerStepThrough]
            get => mImageSelect.SelectedGroup;

            set => mImageSelect.SelectedGroup = value;
        }


        /// <summary>
        /// Gets or sets the index of the selected group.
        /// </summary>
        [Category("Behavior")]
        [Description("The index of the selected group.")]
        [DefaultValue(-1)]
        public int SelectedGroupIndex
        {
            [DebuggerStepThrough]
            get => mImageSelect.SelectedGroupIndex;

            set => mImageSelect.SelectedGroupIndex = value;
        }

        /// <summary>
        /// Gets or sets the number of items placed on each display line.
        /// </summary>
        [KryptonPersist]
        [Category("Behavior")]
        [Description("Number of items to place on each display line.")]
        [DefaultValue(5)]
        public int LineItems
        {
            [DebuggerStepThrough]
            get => mImageSelect.LineItems;

            set => mImageSelect.LineItems = value;
        }

        /// <summary>
        /// Indicates if ImageColumn dont closes the context menu on click.
        /// </summary>
        [KryptonPersist]
        [Category("Behavior")]
        [Description("Indicates if selecting an image via Shift don't closes the context menu.")]
        [DefaultValue(true)]
        public bool MultipleClick
        {
            [DebuggerStepThrough]
            get => mImageSelect.MultipleClick;

            set => mImageSelect.MultipleClick = value;
        }

        /// <summary>
        /// Gets or sets the horizontal tooltip position.
        /// </summary>
        [KryptonPersist]
        [Category("Behavior")]
        [Description("Horizontal Tooltip Position")]
        [DefaultValue(KryptonContextMenuPositionH.After)]
        public KryptonContextMenuPositionH HorizontalTooltipPosition
        {
            [DebuggerStepThrough]
            get => mImageSelect.HorizontalTooltipPosition;

            set => mImageSelect.HorizontalTooltipPosition = value;
        }

        /// <summary>
        /// Gets or sets the vertical tooltip position.
        /// </summary>
        [KryptonPersist]
        [Category("Behavior")]
        [Description("Vertival Tooltip Position")]
        [DefaultValue(KryptonContextMenuPositionV.Auto)]
        public KryptonContextMenuPositionV VerticalTooltipPosition
        {
            [DebuggerStepThrough]
            get => mImageSelect.VerticalTooltipPosition;

            set => mImageSelect.VerticalTooltipPosition = value;
        }

        /// <summary>
        /// Gets or sets the background color.
        /// </summary>
        [DefaultValue(typeof(System.Drawing.Color), "Empty")]
        public Color BackgroundColor
        {
            [DebuggerStepThrough]
            get => mImageSelect.BackgroundColor;

            set => mImageSelect.BackgroundColor = value;
        }

        /// <summary>Gets or sets the text displayed in the short text portion of the root element of the bread-crumb control.</summary>
        /// <value>Name of the text property to apply.</value>
        public string RootText
        {
            [DebuggerStepThrough]
            get => mBreadCrumb.RootItem.ShortText;

            set => mBreadCrumb.RootItem.ShortText = value;
        }

        /// <summary>
        /// Gets or sets the short text image displayed on the root element. 
        /// </summary>
        public Image RootImage
        {
            [DebuggerStepThrough]
            get => mBreadCrumb.RootItem.Image;

            set => mBreadCrumb.RootItem.Image = value;
        }

        /// <summary>
        /// Gets or sets the assocated tracking controller.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(null)]
        public KryptonTrackingController TrackingController
        {
            [DebuggerStepThrough]
            get => _trackingController;

            set
            {
                // PropertyChanged is raised only when a different controller is assigned, never on
                // a repeat of the same one.
                if (value != _trackingController)
                {
                    _trackingController = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("TrackingController"));
                }
            }
        }

        /// <summary>
        /// Gets or Sets the Selection widjet for the range-groups.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(typeof(SelectorType), "ComboBox")]
        public SelectorType Selector
        {
            [DebuggerStepThrough]
            get => mSelector;

            // This only stores the value. Visibility changes at the next GenerateView, not at
            // once.
            set => mSelector = value;
        }

        /// <summary>
        /// Gets and sets the labeltext for the combobox.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue("Presets:")]
        public string ComboboxLabel
        {
            [DebuggerStepThrough]
            get => mComboBox.Label.Text;

            set => mComboBox.Label.Text = value;
        }

        /// <summary>
        /// Gets the accessor to the breakcrumb instance, for manual manipulation.
        /// </summary>
        public KryptonBreadCrumb BreakCrumb
        {
            [DebuggerStepThrough]
            get => mBreadCrumb.BreadCrumb;
        }

        /// <summary>
        /// Gets the accessor to the combobox instance, for manual manipulation.
        /// </summary>
        public KryptonComboBox ComboBox
        {
            [DebuggerStepThrough]
            get => mComboBox.ComboBox;
        }

        /// <summary>
		/// Gets the actively selected image.
		/// </summary>
        public Image SelectedImage
        {
            [DebuggerStepThrough]
            get => mImageSelect.SelectedImage;
        }

        #endregion

        #region KryptonContextMenuItemBase overrides

        /// <summary>
        /// Called each time the menu is shown. It rebuilds the group chooser from the current
        /// Groups, so edits to Groups or Selector only appear at the next display.
        /// </summary>
        public override ViewBase GenerateView(IContextMenuProvider provider, object parent, ViewLayoutStack columns, bool standardStyle, bool imageColumn)
        {
            // rescan ranges and build items to display
            mImageSelect.ValidateViewItems();

            // The try/finally restores the counter even if a rebuild throws. Otherwise the
            // combobox and bread crumb handlers would stay silenced for good.
            try
            {
                // prevent any event passing on the 
                DisableGroupSelectorNotifyCount++;

                switch (Selector)
                {
                    case SelectorType.ComboBox:
                        // A chooser is shown only when there are two or more groups. With zero or
                        // one group there is nothing to pick, so it stays hidden.
                        mComboBox.Visible = Groups.Count > 1;
                        mBreadCrumb.Visible = false;
                        break;
                    case SelectorType.BreakCrumb:
                        mComboBox.Visible = false;
                        mBreadCrumb.Visible = Groups.Count > 1;
                        break;
                    case SelectorType.None:
                    default:
                        mComboBox.Visible = false;
                        mBreadCrumb.Visible = false;
                        break;
                }

                // Both choosers are always rebuilt, whichever one is visible, so switching
                // Selector later finds them filled.
                MakeGroupSelector();
                // This must run after MakeGroupSelector. MakeBreadCrumb resets the selection to
                // the root, and this call moves it to the crumb of the current group.
                UpdateSelectorSelection();
            }
            finally
            {
                DisableGroupSelectorNotifyCount--;
            }

            return base.GenerateView(provider, parent, columns, standardStyle, imageColumn);

        }

        #endregion


        #region Mapping

        private void mImageSelect_SelectedImageChanged(object sender, EventArgs e)
        {
            OnSelectedImageChanged(e);
        }

        private void mImageSelect_SelectedGroupChanged(object sender, EventArgs e)
        {
            OnSelectedGroupChanged(e);
        }

        private void mImageSelect_GroupsChanged(object sender, EventArgs e)
        {

        }

        private void mImageSelect_TrackingImage(object sender, ImageSelectEventArgs e)
        {
            OnTrackingImage(e);
        }

        private void mComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A zero count means the user changed the selection. Because MakeCombobox adds the
            // groups in Groups order, the combobox index is used directly as the group index.
            if (DisableGroupSelectorNotifyCount == 0)
            {
                // Change the selected image in this image selector to point into the
                // same range-group as the combobox selected index.
                SelectedGroupIndex = mComboBox.SelectedIndex;
            }
        }

        private void mBreadCrumb_SelectedItemChanged(object sender, EventArgs e)
        {
            // The selection can become null, and there is then no group to apply.
            if (DisableGroupSelectorNotifyCount == 0 && mBreadCrumb.SelectedItem != null)
            { 
                // The Tag holds the group that MakeBreadCrumb attached. An item without a tag
                // passes null on as the selected group.
                var grp = (KryptonImageSelectRangeGroup)mBreadCrumb.SelectedItem.Tag;
                SelectedGroup = grp;
            }
        }

        #endregion

        #region Fire events

        /// <summary>
        /// Any change of the selected image aborts tracking on the shared controller before
        /// listeners are told.
        /// </summary>
        protected virtual void OnSelectedImageChanged(EventArgs e)
        {
            // The tracking is terminated when a change in the selected index occurs
            if (TrackingController != null)
                TrackingController.AbortTracking();

            // Fire the value changed event for the image display
            SelectedImageChanged?.Invoke(this, e);
        }

        protected virtual void OnTrackingImage(ImageSelectEventArgs e)
        {
            // Are we tracking?
            if (TrackingController != null)
            { 
                // The index to display is negative, ie nothing
                // so display 'out' state
                if (e.ImageIndex < 0)
                    TrackingController.DirectEndTracking(this);
                else
                    TrackingController.DirectTracking(this);
            }

            TrackingImage?.Invoke(this, e);
        }

        /// <summary>
        /// The choosers are synced before listeners run, so a handler reading the combobox or bread
        /// crumb sees the new group.
        /// </summary>
        protected virtual void OnSelectedGroupChanged(EventArgs e)
        {
            UpdateSelectorSelection();

            SelectedGroupChanged?.Invoke(this, e);
        }

        #endregion

        #region Implementation

        private void UpdateSelectorSelection() 
        {
            // This assignment is not suppressed by the counter when reached from
            // OnSelectedGroupChanged. The combobox handler then sets the same group index again.
            mComboBox.SelectedItem = mImageSelect.SelectedGroup;

            // This returns null when the group has no crumb, for example when no group is
            // selected. The bread crumb then keeps its current selection.
            var crumb = FindBreakCrumbItem(mImageSelect.SelectedGroup);
            // if not found the ignore it
            if (null != crumb)
                mBreadCrumb.SelectedItem = crumb;
        }

        private void MakeGroupSelector()
        {
            MakeCombobox();

            MakeBreadCrumb();
        }

        private void MakeCombobox()
        {
            mComboBox.Items.Clear();
            foreach (KryptonImageSelectRangeGroup grp in Groups)
                mComboBox.Items.Add(grp);
        }

        private void MakeBreadCrumb()
        {
            // build bread crumb tree
            mBreadCrumb.DropDownRootNavigationAsSplitter = false;
            // This clears the crumbs from the previous display before the groups are added again,
            // so repeated displays do not duplicate them.
            mBreadCrumb.ResetRootItem();
            foreach (KryptonImageSelectRangeGroup grp in Groups)
                mBreadCrumb.AddSlashedText(grp.Heading).Tag = grp;

            // select root as default for now
            mBreadCrumb.SelectedItem = mBreadCrumb.RootItem;
        }

   
        private KryptonBreadCrumbItem FindBreakCrumbItem(KryptonImageSelectRangeGroup group)
        {
            return mBreadCrumb.RootItem.FindTag(group);
        }

        #endregion
    }
}
