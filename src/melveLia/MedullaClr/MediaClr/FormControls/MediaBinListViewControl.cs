/*
 * Shows the clips of a media bin in an inner ListView, either as owner-drawn thumbnails that the
 * mouse can scrub or as detail rows whose cell texts come from a chain of column services, and
 * keeps row selection, checkboxes and caret in step with the bound bin and an optional friend
 * view. Event handlers only set flags or queue clip IDs and bin indices, and MedullaSingleton_Idle
 * does the work later under the CS lock while the list is visible. DisableNotifyCount is raised
 * around every change the control makes itself, so the echo events are dropped instead of queued
 * again. Item rebuilds and row refreshes stop when their time budget runs out and carry on in the
 * next idle pass. BeginInit/EndInit must bracket setup, and Dispose unhooks the idle and property
 * subscriptions that EndInit made.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pSystemClr.ContainerClr;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
    /// <summary>
    /// Control zur Darstellung einer MediaBin
    /// </summary>
    public partial class MediaBinListViewControl : System.Windows.Forms.UserControl, System.ComponentModel.ISupportInitialize
    {
        /// <summary>
        /// Lock object held by the idle pass for its whole run and by the command handler while it
        /// queues a clip ID, so the queue is never added to while the idle pass walks and clears
        /// it.
        /// </summary>
        private object CS = new object();
        /// <summary>
        /// Set first thing in PrvDispose so that the property setters it calls skip
        /// UpdateClipsLinking and the queued item refreshes during teardown.
        /// </summary>
        private bool PrvDisposing = false;
        /// <summary>
        /// Reading Control.Handle creates the window handle if it does not exist yet, so this
        /// helper can run before the list has been shown.
        /// </summary>
        private static void EnableDoubleBuffer(Control control)
        {
            Medulla.EnableDoubleBuffer(control.Handle);
        }
        /// <summary>
        /// Dispose(true) calls this. It detaches every link so that the bins, services, friend view
        /// and the two singletons keep no reference to a disposed control and no longer call into
        /// it. PrvDisposing is set before the setters run, so assigning null here only unsubscribes
        /// and never re-links or queues work.
        /// </summary>
        private void PrvDispose()
        {
            PrvDisposing = true;

            // With Sorter null, SortColumnIndex and SortColumnOrder fall back to 0 and
            // SortOrder.None, and their setters do nothing.
            Sorter = null;

            mPrvColumnService = null;
            PubColumnService.Clear();
            ColumnService.Clear();

            // Detaches the comparer from the ListView, so no sort can call into the cleared column
            // chain.
            listView.ListViewItemSorter = null;

            // The FriendListView setter removes this control's handler from the friend's
            // SelectionChanged before dropping the reference.
            FriendListView = null;

            // MediaBinService first, while PrvDisposing already blocks UpdateClipsLinking; the
            // MediaClipBin assignment below then unsubscribes the four bin events.
            MediaBinService = null;
            MediaPlayback = null;
            MediaClipBin = null;

            // The ExportBinService setter also clears ExportClipRequest when that points to the
            // same service, and unsubscribes its three change events.
            ExportBinService = null;
            ExportClipRequest = null;

            // The setter removes the Command handler from the old command component.
            MediaModifiedCommand = null;
            MediaProperty = null;

            // Setting this class's own event fields to null drops all outside subscribers.
            // ContextMenu here is the event declared below, which hides the inherited ContextMenu
            // property.
            SelectionChanged = null;
            DrawImage = null;
            ContextMenu = null;
            Paste = null;
            OpenMedia = null;
            WaitingChanged = null;
            ClipTimeCodeMapping = null;

            // A new delegate for the same target and method compares equal to the one added in
            // EndInit, so these removals do unhook the static and singleton events.
            MedullaSingletonComponentClr.Idle -= new EventHandler(MedullaSingleton_Idle);
            melveLia.MedullaClr.MediaClr.Service.MediaSingletonComponent.Singleton.PropertyChanged -= new EventHandler(MediaSingleton_PropertyChanged);
        }

        /// <summary>
        /// True by default, so a control that is never bracketed by BeginInit/EndInit still reacts
        /// to property changes. BeginInit sets it false until EndInit.
        /// </summary>
        private bool Initialized = true;
        /// <summary>
        /// The first visible idle pass builds the column headers and loads the saved layout.
        /// listView_Validated saves the layout only after that has happened, so the built-in
        /// default widths can't overwrite a saved layout.
        /// </summary>
        private bool NeedSetup = true;

        /// <summary>
        /// True only while DoDragDrop runs for a drag started in this list. DragDrop_ValueSetData
        /// uses it to tell a reorder within this list from an import from another source.
        /// </summary>
        private bool DragStarted = false;
        /// <summary>
        /// Built-in column descriptors, created in EndInit and placed first in ColumnService.
        /// </summary>
        private MediaBinListViewControl.PrvColumnService mPrvColumnService;
        private melveLia.MedullaClr.MediaClr.Service.MediaBinComponent mMediaBinService;
        private melveLia.MedullaClr.MediaClr.Service.MediaPlaybackComponent mMediaPlayback;
        private melveLia.MedullaClr.MediaClr.Service.MediaBinComponent mMediaClipBin;
        private melveLia.MedullaClr.MediaClr.Service.MediaExportBinServiceComponent mExportBinService;
        private BinClipLinking mClipsLinkedTo;
        /// <summary>
        /// Another instance whose selection this control mirrors into its own rows.
        /// </summary>
        private MediaBinListViewControl mFriendListView;
        private melveLia.MedullaClr.MedullaCommandComponentClr mMediaModifiedCommand;
        private melveLia.MedullaClr.MediaClr.Service.MediaPropertyComponent mMediaProperty;
        private melveLia.MedullaClr.MediaClr.Service.IMediaExportClipRequest mExportClipRequest;
        private bool mWaiting;
        private MediaBinListViewStyle mStyle;
        private MediaBinListViewSelecting mSelecting;
        private bool mReadOnly;
        private bool mSupportIconViewSorting;
        /// <summary>
        /// True when View was set to SmallIcon. The inner ListView then stays in LargeIcon mode and
        /// layoutTimer_Tick uses 64x64 thumbnails.
        /// </summary>
        private bool mSmallImages;
        /// <summary>
        /// Item currently being scrubbed by the mouse, or null. Its bounds are invalidated whenever
        /// hovering moves to another item or ends.
        /// </summary>
        private ListViewItem HoveringItem;
        /// <summary>
        /// Horizontal position of the mouse across the hovered item, normalized to 0..1 and mapped
        /// to a time code by SetupHoverTime.
        /// </summary>
        private double HoveringClipTime;
        /// <summary>
        /// Point where the hover delay was last armed; HoverMouseMove compares new mouse positions
        /// against it.
        /// </summary>
        private Point LastMoverPoint;
        private ItemSorter Sorter = new ItemSorter();
        /// <summary>
        /// Combined column chain: the built-in columns first, then PubColumnService. It supplies
        /// texts to UpdateLVI and comparisons to Sorter, and a column index is a position in its
        /// Columns array.
        /// </summary>
        private ListViewColumnServiceCollection ColumnService = new ListViewColumnServiceCollection();
        /// <summary>
        /// Extra columns that the host adds through ListViewColumnService; EndInit appends them
        /// after the built-in ones.
        /// </summary>
        private ListViewColumnServiceCollection PubColumnService = new ListViewColumnServiceCollection();
        /// <summary>
        /// Name of the registry value that holds the column layout. Guid.Empty turns both loading
        /// and saving off.
        /// </summary>
        private Guid SaveConfigID = Guid.Empty;
        /// <summary>
        /// Time code under the mouse for the hovered clip, or TimeCode.Disabled after
        /// ResetHoverTime. OnContextMenu passes it on when the menu is for a single clip.
        /// </summary>
        public TimeCode HoveringClipTC { get; set; } = TimeCode.Disabled;
        private Color mGrayTextColor = Color.Gray;
        private Color mExportTextColor = Color.DarkRed;
        private bool mEnableHovering = true;
        private bool mRespectSelectedClips = true;
        private Color mImageFrameSelectedBorderColor = Color.Gold;
        private Color mImageFrameNormalBorderColor = Color.Black;
        private Color mImageFrameHoverBorderColor = Color.Cyan;

        /// <summary>
        /// Called by the designer host before properties are assigned. Until EndInit, setters store
        /// values without re-linking or queuing updates.
        /// </summary>
        public void BeginInit()
        {
            Initialized = false;
        }
        /// <summary>
        /// The order matters: the column chain and the sorter's Service must exist before any sort
        /// or header text runs, and the view mode, checkboxes and bin link are then applied once
        /// with all properties known. None of this runs in design mode, so the designer never
        /// touches the singletons or the registry.
        /// </summary>
        public void EndInit()
        {
            Initialized = true;
            if (!DesignMode)
            {
                mPrvColumnService = new PrvColumnService();
                ColumnService.Add(mPrvColumnService);
                ColumnService.Add(PubColumnService);
                Sorter.Service = ColumnService;
                // -1 means no insertion mark, and ClearInsertionMark and DrawImageItem rely on
                // that.
                listView.InsertionMark.Index = -1;
                UpdateViewMode();
                UpdateSelecting();
                UpdateClipsLinking();

                // Requested even though assigning the bin already queues a rebuild, because the
                // MediaClipBin setter does nothing when UpdateClipsLinking picks the bin that is
                // already set.
                NeedAsyncUpdateListViewItems();

                // These subscriptions drive all deferred work and last until PrvDispose removes
                // them.
                melveLia.MedullaClr.MediaClr.Service.MediaSingletonComponent.Singleton.PropertyChanged += new EventHandler(MediaSingleton_PropertyChanged);
                MedullaSingletonComponentClr.Idle += new EventHandler(MedullaSingleton_Idle);
            }
        }

        // Events
        #region "Events"
        public event EventHandler<ItemEventArgs> ContextMenu;
        public event EventHandler SelectionChanged;
        public event EventHandler<DrawImageEventArgs> DrawImage;
        public event EventHandler<PasteEventArgs> Paste;
        public event EventHandler<OpenMediaArgs> OpenMedia;
        [Description("Property 'Waiting' modified")]
        public event EventHandler WaitingChanged;
        /// <summary>
        /// When a handler is attached, it maps the normalized hover position to a time code in
        /// place of the linear mapping in GetImageDisplayTC.
        /// </summary>
        public event EventHandler<ClipTimeCodeMappingEventArgs> ClipTimeCodeMapping;
        #endregion
        // Event methods
        public void OnSelectionChanged(EventArgs e)
        {
            // Public so that a host can raise SelectionChanged itself. The control raises it
            // through OnInteliSelectionChanged after deferred selection work.
            if (SelectionChanged != null)
            {
                SelectionChanged(this, e);
            }
        }
        /// <summary>
        /// Raised from the idle pass, from the friend-view sync and from MarkAll/MarkCheckedItems,
        /// so subscribers hear about a batch of row changes once and not per row.
        /// </summary>
        private void OnInteliSelectionChanged()
        {
            if (SelectionChanged != null)
            {
                OnSelectionChanged(EventArgs.Empty);
            }
        }
        public void OnDrawImage(DrawImageEventArgs e)
        {
            // Exceptions from a thumbnail handler are logged and swallowed so that one failing
            // callback cannot break the owner-draw paint. The event args keep whatever the handler
            // set before it threw.
            try
            {
                if (DrawImage != null)
                {
                    DrawImage(this, e);
                }
            }
            catch (Exception ex)
            {
                Medulla.DebugException(ex);
            }
        }
        public void OnContextMenu(ItemEventArgs e)
        {
            if (ContextMenu != null)
            {
                ContextMenu(this, e);
            }
        }
        /// <summary>
        /// Builds the menu args from a screen position and the target clips. HoverTC is set only
        /// when exactly one clip is targeted, so a menu for that clip can act on the scrubbed
        /// frame; with zero or several clips it keeps the default value.
        /// </summary>
        private void OnContextMenu(Point position, MediaClip[] clips)
        {
            ItemEventArgs e = new ItemEventArgs(clips);
            e.Position = position;
            if (e.Clips.Length == 1)
            {
                e.HoverTC = HoveringClipTC;

            }
            OnContextMenu(e);
        }
        public void OnPaste(PasteEventArgs e)
        {
            if (Paste != null)
            {
                Paste(this, e);
            }
        }
        public void OnOpenMedia(OpenMediaArgs e)
        {
            if (OpenMedia != null)
            {
                OpenMedia(this, e);
            }
        }
        public void OnWaitingChanged(EventArgs e)
        {
            if (WaitingChanged != null) { WaitingChanged(this, e); }
        }
        // Properties Auto
        #region "Properties Auto"
        [Category("Linking")]
        [DefaultValue(typeof(melveLia.MedullaClr.MediaClr.Service.MediaBinComponent), "null")]
        public melveLia.MedullaClr.MediaClr.Service.MediaBinComponent MediaBinService
        {
            // Changing the bin service re-runs UpdateClipsLinking, because it is the fallback
            // source for every BinClipLinking mode. Before EndInit, EndInit does the linking
            // itself.
            get { return mMediaBinService; }
            set
            {
                if (mMediaBinService != value)
                {
                    mMediaBinService = value;
                    if (Initialized && !PrvDisposing && !DesignMode)
                    {
                        UpdateClipsLinking();
                    }
                }
            }
        }
        [Category("Linking")]
        [DefaultValue(typeof(melveLia.MedullaClr.MediaClr.Service.MediaPlaybackComponent), "null")]
        public melveLia.MedullaClr.MediaClr.Service.MediaPlaybackComponent MediaPlayback
        {
            // Used only by KeyUp, where Space toggles playback on it.
            get { return mMediaPlayback; }
            set
            {
                mMediaPlayback = value;
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public melveLia.MedullaClr.MediaClr.Service.MediaBinComponent MediaClipBin
        {
            // The bin that is actually displayed. UpdateClipsLinking sets it from MediaBinService
            // or from the export service's source or target bin. The setter moves the four change
            // handlers from the old bin to the new one and queues a full rebuild of the items.
            get { return mMediaClipBin; }
            set
            {
                if (mMediaClipBin != value)
                {
                    if (mMediaClipBin != null)
                    {
                        mMediaClipBin.BinClipsChanged -= new System.EventHandler(mMediaClipBin_BinClipsChanged);
                        mMediaClipBin.SelectedClipsChanged -= new System.EventHandler(mMediaClipBin_SelectedClipsChanged);
                        mMediaClipBin.CaretClipChanged -= new System.EventHandler(mMediaClipBin_CaretClipChanged);
                        mMediaClipBin.ClipPropertyChanged -= new System.EventHandler<melveLia.MedullaClr.MediaClr.Service.MediaClipEventArgs>(mMediaClipBin_ClipPropertyChanged);
                    }
                    mMediaClipBin = value;
                    if (mMediaClipBin != null)
                    {
                        mMediaClipBin.BinClipsChanged += new System.EventHandler(mMediaClipBin_BinClipsChanged);
                        mMediaClipBin.SelectedClipsChanged += new System.EventHandler(mMediaClipBin_SelectedClipsChanged);
                        mMediaClipBin.CaretClipChanged += new System.EventHandler(mMediaClipBin_CaretClipChanged);
                        mMediaClipBin.ClipPropertyChanged += new System.EventHandler<melveLia.MedullaClr.MediaClr.Service.MediaClipEventArgs>(mMediaClipBin_ClipPropertyChanged);
                    }
                    if (Initialized && !PrvDisposing && !DesignMode)
                    {
                        NeedAsyncUpdateListViewItems();
                    }
                }
            }
        }
        /// <summary>
        /// Queues the clip's bin index so that AsynUpdateItems refreshes that row's texts and
        /// style. A clip that is not in the bin gives -1, which AsynUpdateItems drops as out of
        /// range.
        /// </summary>
        private void mMediaClipBin_ClipPropertyChanged(object sender, MediaClipEventArgs e)
        {
            if (Initialized && (DisableNotifyCount == 0))
            {
                AddDelayUpdateClipBinIndex(BinClips.IndexOf(e.Clip));

            }
        }
        /// <summary>
        /// Like the handlers below, this only sets a flag for the idle pass. While
        /// DisableNotifyCount is above zero the event is the echo of a change this control made
        /// itself, so it is ignored.
        /// </summary>
        private void mMediaClipBin_CaretClipChanged(object sender, EventArgs e)
        {
            if (Initialized && (DisableNotifyCount == 0))
            {
                NeedAsyncUpdateCaret();
            }
        }
        private void mMediaClipBin_SelectedClipsChanged(object sender, EventArgs e)
        {
            if (Initialized && (DisableNotifyCount == 0))
            {
                NeedAsyncUpdateListViewSelection();
            }
        }
        /// <summary>
        /// An empty bin is handled at once, so stale rows and cached thumbnails disappear without
        /// waiting for idle (UpdateListViewItems clears both when there are no clips). A non-empty
        /// bin goes through the time-sliced rebuild in the idle pass.
        /// </summary>
        private void mMediaClipBin_BinClipsChanged(object sender, EventArgs e)
        {
            if (Initialized && (DisableNotifyCount == 0))
            {
                if (mMediaClipBin.BinClips.Count == 0)
                {
                    UpdateListViewItems();
                    UpdateListViewCaret();
                }
                else
                {
                    NeedAsyncUpdateListViewItems();
                    NeedAsyncUpdateCaret();
                }
            }
        }
        [Category("Linking")]
        [DefaultValue(typeof(melveLia.MedullaClr.MediaClr.Service.MediaExportBinServiceComponent), "null")]
        public melveLia.MedullaClr.MediaClr.Service.MediaExportBinServiceComponent ExportBinService
        {
            // The export service also becomes ExportClipRequest, but only when no request was set.
            // When the service is replaced, the request is cleared only if it pointed to the old
            // service, so a request the host set explicitly is kept.
            get { return mExportBinService; }
            set
            {
                if (mExportBinService != value)
                {
                    if (mExportBinService != null)
                    {
                        if (ExportClipRequest == mExportBinService)
                        {
                            ExportClipRequest = null;
                        }
                        mExportBinService.SourceClipsChanged -= new System.EventHandler(mExportBinService_SourceClipsChanged);
                        mExportBinService.TargetClipsChanged -= new System.EventHandler(mExportBinService_TargetClipsChanged);
                        mExportBinService.TranscodeRequiredChanged -= new System.EventHandler(mExportBinService_TranscodeRequiredChanged);
                    }
                    mExportBinService = value;
                    if (mExportBinService != null)
                    {
                        if (ExportClipRequest == null)
                        {
                            ExportClipRequest = mExportBinService;
                        }
                        mExportBinService.SourceClipsChanged += new System.EventHandler(mExportBinService_SourceClipsChanged);
                        mExportBinService.TargetClipsChanged += new System.EventHandler(mExportBinService_TargetClipsChanged);
                        mExportBinService.TranscodeRequiredChanged += new System.EventHandler(mExportBinService_TranscodeRequiredChanged);
                    }
                    if (Initialized && !PrvDisposing && !DesignMode)
                    {
                        UpdateClipsLinking();
                    }
                }
            }
        }

        /// <summary>
        /// Only the two transcode styles colour their rows by TranscodeRequired, so other styles
        /// ignore the change. The flag is handled in the idle pass by UpdateTranscodeRequired.
        /// </summary>
        private void mExportBinService_TranscodeRequiredChanged(object sender, EventArgs e)
        {
            if (
                    (Style == MediaBinListViewStyle.TranscodeSource) ||
                    (Style == MediaBinListViewStyle.TranscodeTarget)
                )
            {
                if (DisableNotifyCount == 0) NeedUpdateTranscodeRequired = true;
            }
        }
        /// <summary>
        /// The export service's source or target bin may have changed, and UpdateClipsLinking
        /// re-picks which one is shown.
        /// </summary>
        private void mExportBinService_TargetClipsChanged(object sender, EventArgs e)
        {
            if (Initialized && !PrvDisposing && !DesignMode)
            {
                UpdateClipsLinking();
            }
        }
        private void mExportBinService_SourceClipsChanged(object sender, EventArgs e)
        {
            if (Initialized && !PrvDisposing && !DesignMode)
            {
                UpdateClipsLinking();
            }
        }
        [Category("Linking")]
        [DefaultValue(typeof(BinClipLinking), "AutoSourceClips")]
        public BinClipLinking ClipsLinkedTo
        {
            // Selects which bin is displayed. See UpdateClipsLinking for how each value falls back
            // to MediaBinService.
            get { return mClipsLinkedTo; }
            set
            {
                if (mClipsLinkedTo != value)
                {
                    mClipsLinkedTo = value;
                    if (Initialized && !PrvDisposing && !DesignMode)
                    {
                        UpdateClipsLinking();
                    }
                }
            }
        }
        [Category("Linking")]
        [DefaultValue(typeof(melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewControl), "null")]
        public melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewControl FriendListView
        {
            // The handler is moved from the old friend to the new one. Assigning the same instance
            // again does nothing, so it is never subscribed twice.
            get { return mFriendListView; }
            set
            {
                if (mFriendListView != value)
                {
                    if (mFriendListView != null)
                    {
                        mFriendListView.SelectionChanged -= new System.EventHandler(mFriendListView_SelectionChanged);
                    }
                    mFriendListView = value;
                    if (mFriendListView != null)
                    {
                        mFriendListView.SelectionChanged += new System.EventHandler(mFriendListView_SelectionChanged);
                    }
                }
            }
        }
        /// <summary>
        /// Sets the flag and runs the sync at once through
        /// NeedAsyncUpdateSelectionFromFriendListView, so unlike the other handlers this one
        /// doesn't wait for the idle pass.
        /// </summary>
        private void mFriendListView_SelectionChanged(object sender, EventArgs e)
        {
            if (Initialized && (DisableNotifyCount == 0))
            {
                NeedAsyncUpdateSelectionFromFriendListView();
            }
        }
        [Category("Linking")]
        [DefaultValue(typeof(melveLia.MedullaClr.MedullaCommandComponentClr), "")]
        public melveLia.MedullaClr.MedullaCommandComponentClr MediaModifiedCommand
        {
            // Command component whose Command events report modified clips by ID.
            get { return mMediaModifiedCommand; }
            set
            {
                if (mMediaModifiedCommand != value)
                {
                    if (mMediaModifiedCommand != null)
                    {
                        mMediaModifiedCommand.Command -= new EventHandler<melveLia.MedullaClr.MedullaCommandComponentClr.CommandEventArgs>(mMediaModifiedCommand_Command);
                    }
                    mMediaModifiedCommand = value;
                    if (mMediaModifiedCommand != null)
                    {
                        mMediaModifiedCommand.Command += new EventHandler<melveLia.MedullaClr.MedullaCommandComponentClr.CommandEventArgs>(mMediaModifiedCommand_Command);
                    }
                }
            }
        }
        /// <summary>
        /// Only commands whose value set contains the ID key are used. The clip ID is queued for a
        /// row refresh. The value set is disposed by the using block, and the lock keeps the add
        /// from running while the idle pass walks the same set.
        /// </summary>
        private void mMediaModifiedCommand_Command(object sender, melveLia.MedullaClr.MedullaCommandComponentClr.CommandEventArgs e)
        {
            if (Initialized && (DisableNotifyCount == 0) && (e.Args != null))
            {
                using (ValueSetObject s = new ValueSetObject(e.Args))
                {
                    if (s.ContainsGuid(Medulla.ValueKey_ID))
                    {
                        Guid clipID = s.GetGuid(Medulla.ValueKey_ID);
                        System.Threading.Monitor.Enter(CS);
                        NeedAsynUpdateClip(clipID);
                        System.Threading.Monitor.Exit(CS);
                    }
                }
            }
        }
        [Category("Linking")]
        [DefaultValue(typeof(melveLia.MedullaClr.MediaClr.Service.MediaPropertyComponent), "")]
        public melveLia.MedullaClr.MediaClr.Service.MediaPropertyComponent MediaProperty
        {
            // Receives the hover time code when a thumbnail image is clicked; see
            // SetClipCursorFromHovering.
            get { return mMediaProperty; }
            set
            {
                mMediaProperty = value;
            }
        }
        public System.Windows.Forms.ListView ListView
        {
            // Exposes the inner ListView. AsynUpdateSelectionFromFriendListView reads the friend's
            // private listView field directly instead.
            get { return listView; }
        }
        [Category("Request")]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public melveLia.MedullaClr.MediaClr.Service.IMediaExportClipRequest ExportClipRequest
        {
            // Asked per clip whether transcoding is required, which decides the text colour in the
            // transcode styles.
            get { return mExportClipRequest; }
            set
            {
                if (mExportClipRequest != value)
                {
                    mExportClipRequest = value;
                }
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Waiting
        {
            // True while RenderCacheImage renders a thumbnail synchronously. WaitingChanged is
            // raised on each change, so it fires twice per rendered thumbnail.
            get { return mWaiting; }
            private set
            {
                if (mWaiting != value)
                {
                    mWaiting = value;
                    OnWaitingChanged(EventArgs.Empty);
                }
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Collections.Generic.ICollection<IListViewColumnService> ListViewColumnService
        {
            // Hosts add their own column services here. They appear after the built-in columns
            // once EndInit has chained this collection.
            get { return PubColumnService; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid SettingsSaveID
        {
            // Registry value name for the column layout; see LoadListViewColumnOrderText.
            get { return SaveConfigID; }
            set { SaveConfigID = value; }
        }
        public MediaClip HoverMediaClip
        {
            get { return (MediaClip)HoveringItem?.Tag; }
        }
        #endregion
        // Properties Style
        #region "Properties Style"
        [Category("PStyle")]
        [DefaultValue(typeof(MediaBinListViewStyle), "Standard")]
        public MediaBinListViewStyle Style
        {
            // Changing the style only repaints; existing row colours change when rows are
            // refreshed again.
            get { return mStyle; }
            set
            {
                if (mStyle != value)
                {
                    mStyle = value;
                    if (Initialized && !PrvDisposing)
                    {
                        Invalidate();
                    }
                }
            }
        }
        [Category("PStyle")]
        [DefaultValue(typeof(MediaBinListViewSelecting), "None")]
        public MediaBinListViewSelecting Selecting
        {
            get { return mSelecting; }
            set
            {
                if (mSelecting != value)
                {
                    mSelecting = value;
                    UpdateSelecting();
                }
            }
        }
        [Category("PStyle")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return mReadOnly; }
            set { mReadOnly = value; }
        }
        [Category("PStyle")]
        [Description("Z.B. für einen nicht mehr gültigen Target-Clip")]
        [DefaultValue(typeof(Color), "Gray")]
        public Color GrayTextColor
        {
            get { return mGrayTextColor; }
            set{mGrayTextColor = value;}
        }
        [Category("PStyle")]
        [Description("Z.B. für einen Source-Clip, der noch zu berechnen ist")]
        [DefaultValue(typeof(Color), "DarkRed")]
        public Color ExportTextColor
        {
            get { return mExportTextColor; }
            set { mExportTextColor = value; }
        }
        /// <summary>
        /// ** RW via ListView
        /// </summary>
        [Category("PStyle")]
        [DefaultValue(typeof(bool), "false")]
        public bool AllowRename
        {
            // Forwards to the inner ListView's LabelEdit, which Rename and the label-edit handlers
            // rely on.
            get { return listView.LabelEdit;}
            set { listView.LabelEdit = value; }
        }
        /// <summary>
        /// ** RW via ListView
        /// </summary>
        [Category("PStyle")]
        [DefaultValue(typeof(bool), "false")]
        public bool AllowDrop
        {
            // Declared here without override, so it forwards to the inner ListView and hides the
            // UserControl's own AllowDrop. ItemDrag also reads it to decide whether a drag may
            // start.
            get { return listView.AllowDrop; }
            set {listView.AllowDrop = value;}
        }
        [Category("PStyle")]
        [DefaultValue(true)]
        public bool EnableHovering
        {
            get { return mEnableHovering; }
            set { mEnableHovering = value; }
        }
        [Category("PStyle")]
        [DefaultValue(true)]
        public bool RespectSelectedClips
        {
            get { return mRespectSelectedClips; }
            set { mRespectSelectedClips = value; }
        }
        #endregion
        // Properties Style Color
        #region "Properties Style Color"
        [Category("Style")]
        [DefaultValue(typeof(Color), "Black")]
        public Color ForeColor
        {
            // Like BackColor below, forwards to the inner ListView. ApplyStyleExportRequiredLVI
            // uses it as the normal row text colour.
            get { return listView.ForeColor; }
            set{listView.ForeColor = value;}
        }
        [Category("Style")]
        [DefaultValue(typeof(Color), "White")]
        public Color BackColor
        {
            get { return listView.BackColor; }
            set { listView.BackColor = value; }
        }
        [Category("Style")]
        [DefaultValue(typeof(Color), "Gold")]
        public Color ImageFrameSelectedBorderColor
        {
            get { return mImageFrameSelectedBorderColor; }
            set{mImageFrameSelectedBorderColor = value;}
        }
        [Category("Style")]
        [DefaultValue(typeof(Color), "Black")]
        public Color ImageFrameNormalBorderColor
        {
            get { return mImageFrameNormalBorderColor; }
            set { mImageFrameNormalBorderColor = value; }
        }
        [Category("Style")]
        [DefaultValue(typeof(Color), "Cyan")]
        public Color ImageFrameHoverBorderColor
        {
            get { return mImageFrameHoverBorderColor; }
            set { mImageFrameHoverBorderColor = value; }
        }
        #endregion
        // Properties Style View
        #region "Properties Style View"
        [Category("Style")]
        [DefaultValue(false)]
        public bool SupportIconViewSorting
        {
            // When true, the sorter stays attached in the icon views too; see the View setter.
            get { return mSupportIconViewSorting; }
            set { mSupportIconViewSorting = value; }
        }
        /// <summary>
        /// Reports SmallIcon while small icons are being emulated, even though the inner ListView
        /// is in LargeIcon mode.
        /// </summary>
        [Category("Style")]
        public View View
        {
            get
            {
                if (mSmallImages)
                {
                    return View.SmallIcon;
                }
                return listView.View;
            }
            set
            {
                // The second part of the test also re-runs the setter for Details when no sorter
                // is attached, which puts the sorter back. Example: value SmallIcon gives
                // mSmallImages true and an inner view of LargeIcon, and the sorter stays attached
                // only if SupportIconViewSorting is true. The layout timer then resizes the
                // thumbnails. Switching to Details queues every clip, because UpdateLVI fills
                // sub-item texts only in that view.
                if (
                        (View != value) || ((value == View.Details) && (listView.ListViewItemSorter == null))
                   )
                {
                    mSmallImages = (value == View.SmallIcon);
                    listView.View = (mSmallImages) ? View.LargeIcon : value;
                    listView.ListViewItemSorter = ((listView.View == View.Details) || SupportIconViewSorting) ? Sorter : null;
                    if (!DesignMode && Initialized)
                    {
                        UpdateViewMode();
                        UpdateColumnText();
                        layoutTimer.Start();
                        PaintItemCount = 0;
                        if (value == View.Details)
                        {
                            NeedAsynUpdateAllClips();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Index into ColumnService.Columns that Sorter compares on. UpdateColumnText prefixes that
        /// column's header with the sort arrow.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int SortColumnIndex
        {
            get
            {
                if (Sorter != null)
                {
                    return Sorter.Column;
                }
                return 0;
            }
            set
            {
                if (Sorter != null)
                {
                    Sorter.Column = value;
                }
            }
        }
        /// <summary>
        /// Anything other than Ascending makes ItemSorter negate its result.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public SortOrder SortColumnOrder
        {
            get
            {
                if (Sorter != null)
                {
                    return Sorter.Order;
                }
                return SortOrder.None;
            }
            set
            {
                if (Sorter != null)
                {
                    Sorter.Order = value;
                }
            }
        }
        #endregion
        // Properties State
        #region "Properties State"
        [Browsable(false)]
        public melveLia.MedullaClr.MediaClr.Service.IMediaClipCollection BinClips
        {
            // Null when no bin is bound, so callers check for null first.
            get
            {
                if (MediaClipBin != null)
                {
                    return MediaClipBin.BinClips;
                }
                return null;
            }
        }
        [Browsable(false)]
        public melveLia.MedullaClr.MediaClr.Service.IMediaClipCollection SelectedClips
        {
            get
            {
                if (MediaClipBin != null)
                {
                    return MediaClipBin.SelectedClips;
                }
                return null;
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public melveLia.MedullaClr.MediaClr.Service.MediaClip CaretClip
        {
            get
            {
                if (MediaClipBin != null)
                {
                    return MediaClipBin.CaretClip;
                }
                return null;
            }
            set
            {
                if (MediaClipBin != null)
                {
                    MediaClipBin.CaretClip = value;
                }
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ItemSelected
        {
            get
            {
                return (listView.SelectedIndices.Count > 0);
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public melveLia.MedullaClr.MediaClr.Service.MediaClip[] MarkedClips
        {
            get { return GetLVSelectedClipArray(); }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid[] MarkedClipIDs
        {
            get { return GetLVSelectedGIDArray(); }
        }
        #endregion

        /// <summary>
        /// Initialized stays true here; the designer host calls BeginInit/EndInit around property
        /// assignment.
        /// </summary>
        public MediaBinListViewControl()
            : base()
        {
            InitializeComponent();
        }

        // ListViewItem Properties
        #region "ListViewItem Properties"
        private string GetText_Title(MediaClip clip)
        {
            // Row title is the output file name without folder or extension. Example: a clip
            // written to a file named Take 2.mov shows as Take 2.
            return System.IO.Path.GetFileNameWithoutExtension(clip.OutputFileName);
        }
        private ListViewItem MakeLVI(int idx, MediaClip clip)
        {
            // One blank sub-item is added per extra column, so UpdateLVI can later index
            // SubItems[c] for every column. Texts stay empty until a queued row refresh fills
            // them.
            ListViewItem lvi = new ListViewItem(GetText_Title(clip));
            lvi.Tag = clip;
            lvi.Checked = clip.Selected;
            ListViewColumnDsc[] columns = ColumnService.Columns;
            for (int c = 1; c < columns.Length; c++)
            {
                lvi.SubItems.Add("");
            }
            return lvi;
        }
        private void UpdateLVI(int idx, ListViewItem LVI, MediaClip clip)
        {
            bool showDetails = (listView.View == System.Windows.Forms.View.Details);

            // Title and check state are refreshed in every view. Re-tagging goes through
            // SetLVItemTag so that the GID map follows the item. Column 0 is the title, so the
            // sub-item loop starts at 1, and it only runs in Details where sub-items are shown.
            LVI.Text = GetText_Title(clip);
            LVI.Checked = clip.Selected;
            if (LVI.Tag != clip)
            {
                SetLVItemTag(LVI, clip);
            }
            if (showDetails)
            {
                ListViewColumnDsc[] columns = ColumnService.Columns;
                for (int c = 1; c < columns.Length; c++)
                {
                    LVI.SubItems[c].Text = ColumnService.ItemText(columns[c].ID, 0, clip);
                }
            }
        }
        private void ApplyStyleExportRequiredLVI(ListViewItem lvi, MediaClip clip)
        {
            // Only the two transcode styles change colours. UseItemStyleForSubItems makes the
            // colour cover the whole row. A source clip that still needs transcoding is drawn in
            // ExportTextColor, and a target clip whose transcode is required is drawn in
            // GrayTextColor. All others use the normal ForeColor.
            if (ExportClipRequest != null)
            {
                switch (Style)
                {
                    case MediaBinListViewStyle.TranscodeSource:
                        {
                            lvi.UseItemStyleForSubItems = true;
                            if (ExportClipRequest.TranscodeRequired(clip, null))
                            {
                                lvi.ForeColor = ExportTextColor;
                            }
                            else
                            {
                                lvi.ForeColor = this.ForeColor;
                            }
                        }
                        break;
                    case MediaBinListViewStyle.TranscodeTarget:
                        {
                            lvi.UseItemStyleForSubItems = true;
                            if (ExportClipRequest.TranscodeRequired(clip, null))
                            {
                                lvi.ForeColor = GrayTextColor;
                            }
                            else
                            {
                                lvi.ForeColor = this.ForeColor;
                            }
                        }
                        break;
                }
            }
        }
        private void ApplyStyleLVI(ListViewItem lvi, MediaClip clip)
        {
            // Time-mapped clips are shown in italics. A new Font is created on each call.
            if (clip.Status == MediaClip.StatusType.TimeMapped)
            {
                lvi.Font = new Font(this.Font, System.Drawing.FontStyle.Italic);
            }
            else
            {
                lvi.Font = this.Font;
            }

            ApplyStyleExportRequiredLVI(lvi, clip);
        }
        #endregion
        // ListView Base Stuff
        #region "ListView Base Stuff"
        private void UpdateColumnText()
        {
            // Headers are rebuilt only when their count differs from the column chain, so widths
            // and order the user set survive later calls. The sorted column's header gets "^ " for
            // descending and "v " otherwise. Example: Sorter.Column 3 in ascending order shows
            // that header as "v " followed by its text.
            if (listView.View == System.Windows.Forms.View.Details)
            {
                ListViewColumnDsc[] columns = ColumnService.Columns;
                if (listView.Columns.Count != columns.Length)
                {
                    listView.Columns.Clear();
                    for (int c = 0; c < columns.Length; c++)
                    {
                        ColumnHeader ch = new ColumnHeader();
                        ch.Width = columns[c].DefaultWidth;
                        ch.DisplayIndex = c;
                        listView.Columns.Add(ch);
                    }
                }
                for (int c = 0; c < columns.Length; c++)
                {
                    string txt = columns[c].Text;
                    if (c == Sorter.Column)
                    {
                        if (Sorter.Order == SortOrder.Descending)
                        {
                            txt = "^ " + txt;

                        }
                        else
                        {
                            txt = "v " + txt;
                        }
                    }
                    listView.Columns[c].Text = txt;
                }
            }
        }
        private string GetListViewColumnOrderText()
        {
            // Writes one line per column as "ID,display index,width", from the last column to the
            // first. Only columns that have both a header and a descriptor are written.
            System.Text.StringBuilder sbs = new System.Text.StringBuilder();
            ListViewColumnDsc[] columns = ColumnService.Columns;

            int idx = Math.Min(listView.Columns.Count, columns.Length);
            while (--idx >= 0)
            {
                sbs.AppendLine(string.Format("{0},{1},{2}", columns[idx].ID.ToString(), listView.Columns[idx].DisplayIndex, listView.Columns[idx].Width));
            }

            return sbs.ToString();
        }
        private void ApplyListViewColumnOrderText(string txt)
        {
            ListViewColumnDsc[] columns = ColumnService.Columns;

            // Splitting on both CR and LF leaves empty strings between the two characters of each
            // line break, and the length test skips them. Columns are matched by ID, not by
            // position, so the line order doesn't matter and columns added or removed later don't
            // shift the saved widths. Example: a line "<column id>,2,150" moves that column to
            // display position 2 with width 150. A line that doesn't parse is logged and skipped.
            string[] lines = txt.Split(new char[] { '\n', '\r' });
            foreach (string line in lines)
            {

                try
                {
                    if (line.Length > 2)
                    {
                        string[] fields = line.Split(new char[] { ',' });
                        if (fields.Length >= 3)
                        {
                            Guid id = new Guid(fields[0]);
                            int dpIdx = int.Parse(fields[1]);
                            int w = int.Parse(fields[2]);

                            int idx = Math.Min(listView.Columns.Count, columns.Length);
                            while (--idx >= 0)
                            {
                                if (columns[idx].ID == id)
                                {
                                    listView.Columns[idx].DisplayIndex = dpIdx;
                                    listView.Columns[idx].Width = w;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Medulla.DebugException(ex);
                }
            }
        }
        private void LoadListViewColumnOrderText()
        {
            // The layout is read from the application's per-user registry key, using the GUID text
            // as the value name. Empty or non-string values are ignored.
            if (SaveConfigID != System.Guid.Empty)
            {
                try
                {
                    object dspObj = Application.UserAppDataRegistry.GetValue(SaveConfigID.ToString());
                    string txt = (dspObj as string);
                    if (!string.IsNullOrEmpty(txt))
                    {
                        ApplyListViewColumnOrderText(txt);
                    }
                }
                catch (Exception ex)
                {
                    Medulla.DebugException(ex);
                }
            }
        }
        private void SaveListViewColumnOrderText()
        {
            // Writes the text produced by GetListViewColumnOrderText under the same value name
            // that LoadListViewColumnOrderText reads. Registry errors are logged, not thrown.
            if (SaveConfigID != System.Guid.Empty)
            {
                try
                {
                    string txt = GetListViewColumnOrderText();
                    Application.UserAppDataRegistry.SetValue(SaveConfigID.ToString(), txt);
                }
                catch (Exception ex)
                {
                    Medulla.DebugException(ex);
                }
            }
        }
        private Guid GetLVItemGID(ListViewItem itm)
        {
            // Returns Guid.Empty for a null item or one with no clip tag.
            if (itm != null)
            {
                MediaClip clip = (MediaClip)itm.Tag;
                if (clip != null)
                {
                    return clip.GID;
                }
            }
            return Guid.Empty;
        }
        private ListViewItem FindLVItem(MediaClip clip)
        {
            // Looks the item up in ClipLVItems by GID without scanning the list. Returns null in
            // virtual mode, where that map is not filled.
            Guid guid = clip.GID;
            if (ClipLVItems.ContainsKey(guid))
            {
                return ClipLVItems[guid];
            }
            return null;
        }
        private void ClearLVItems()
        {
            // ClipLVItems and the ListView's items are always cleared together, so the map holds
            // no stale items.
            ClipLVItems.Clear();
            listView.Items.Clear();
        }
        private void RemoveLVItem(ListViewItem itm)
        {
            // Removes the map entry before removing the item. An untagged item maps to Guid.Empty,
            // which is normally absent.
            Guid guid = GetLVItemGID(itm);
            if (ClipLVItems.ContainsKey(guid))
            {
                ClipLVItems.Remove(guid);
            }
            listView.Items.Remove(itm);
        }
        private void AddLVItem(ListViewItem itm)
        {
            // Dictionary.Add throws if the GID is already mapped. The Details rebuild calls this
            // only for clips it found missing in the map.
            MediaClip clip = (MediaClip)itm.Tag;
            ClipLVItems.Add(clip.GID, itm);
            listView.Items.Add(itm);
        }
        private void InsertLVItem(int idx, ListViewItem itm)
        {
            MediaClip clip = (MediaClip)itm.Tag;
            ClipLVItems.Add(clip.GID, itm);
            listView.Items.Insert(idx, itm);
        }
        private void SetLVItemTag(ListViewItem itm, MediaClip clip)
        {
            // Keeps the map one-to-one while an item changes clips. The item's old GID entry is
            // removed only if it still points to this item. Any other item mapped to the new clip
            // loses its entry and is re-tagged when the rebuild reaches it. A null clip leaves the
            // item unmapped.
            if (itm.Tag != clip)
            {
                Guid guid = GetLVItemGID(itm);
                if (ClipLVItems.ContainsKey(guid))
                {
                    if (ClipLVItems[guid] == itm)
                    {
                        ClipLVItems.Remove(guid);
                    }
                }
                if ((clip != null) && ClipLVItems.ContainsKey(clip.GID))
                {
                    ClipLVItems.Remove(clip.GID);
                }
                itm.Tag = clip;
                if (clip != null)
                {
                    ClipLVItems.Add(clip.GID, itm);
                }
            }
        }

        public IEnumerable<MediaClip> GetLVSelectedClips()
        {
            // Returns clips in SelectedIndices order, which is ascending row order, not bin order.
            List<MediaClip> L = new List<MediaClip>();

            foreach (int idx in listView.SelectedIndices)
            {
                MediaClip clip = (MediaClip)listView.Items[idx].Tag;
                L.Add(clip);
            }
            return L;
        }
        public MediaClip[] GetLVSelectedClipArray()
        {
            // The array is sized from SelectedIndices first and filled in the same order.
            MediaClip[] ra = new MediaClip[listView.SelectedIndices.Count];

            int idx = 0;
            foreach (int i in listView.SelectedIndices)
            {
                MediaClip clip = (MediaClip)listView.Items[i].Tag;
                ra[idx++] = clip;
            }
            return ra;
        }
        public Guid[] GetLVSelectedGIDArray()
        {
            // Returns the GIDs of the selected rows' clips, in ascending row order.
            Guid[] ra = new Guid[listView.SelectedIndices.Count];

            int idx = 0;
            foreach (int i in listView.SelectedIndices)
            {
                MediaClip clip = (MediaClip)listView.Items[i].Tag;
                ra[idx++] = clip.GID;
            }
            return ra;
        }
        private IEnumerable<MediaClip> GetLVCheckedClips()
        {
            // Used in Checkbox mode, where the check marks carry the bin selection.
            List<MediaClip> L = new List<MediaClip>();

            foreach (int idx in listView.CheckedIndices)
            {
                MediaClip clip = (MediaClip)listView.Items[idx].Tag;
                L.Add(clip);
            }
            return L;
        }
        #endregion
        // Redraw and layout and content
        #region "Redraw and layout and content"
        private static uint GetTickCount1000()
        {
            // Time source for the item-rebuild budget (1000) and the row-refresh budget (500), and
            // for the 1000 window in DrawImageItem.
            return Medulla.GetTickCount1000();
        }
        private static uint AbsTickCount1000Diff(uint a, uint b)
        {
            return Medulla.AbsTickCount1000Diff(a, b);
        }
        private static string GetImagePath(MediaClip clip)
        {
            // The path is also stored with each cached thumbnail, so a clip whose file changes
            // misses the cache.
            return clip.GetFullFileName();
        }
        private bool GetReallyVisible()
        {
            // Returns the parent's Visible flag when the parent's type name equals the fixed
            // string; any other parent, or none, counts as visible. DrawItem skips thumbnail
            // painting when this returns false.
            bool vis = true;
            if (this.Parent != null)
            {
                if (this.Parent.GetType().Name == "KryptonPage")
                {
                    vis = this.Parent.Visible;
                }
            }
            return vis;
        }
        private void UpdateViewMode()
        {
            // The icon views are owner-drawn, so DrawImageItem paints thumbnails, labels and the
            // insertion mark. Details uses the ListView's default drawing. EndInit and the View
            // setter call it.
            switch (listView.View)
            {
                case View.LargeIcon:
                case View.SmallIcon:
                    {
                        listView.Alignment = ListViewAlignment.Left;
                        listView.OwnerDraw = true;
                    }
                    break;
                default:
                    {
                        listView.Alignment = ListViewAlignment.Top;
                        listView.OwnerDraw = false;
                    }
                    break;
            }
        }
        private void UpdateClipsLinking()
        {
            // Example: AutoTargetClips with an export service shows the service's target bin, and
            // without one it falls back to MediaBinService. OnlyBinServiceClips always uses
            // MediaBinService. Each assignment goes through the MediaClipBin setter, which rewires
            // the bin events.
            switch (ClipsLinkedTo)
            {
                case BinClipLinking.AutoSourceClips:
                    {
                        if (ExportBinService != null)
                        {
                            MediaClipBin = ExportBinService.SourceMediaBin;
                        }
                        else
                        {
                            MediaClipBin = MediaBinService;
                        }
                    }
                    break;
                case BinClipLinking.AutoTargetClips:
                    {
                        if (ExportBinService != null)
                        {
                            MediaClipBin = ExportBinService.TargetMediaBin;
                        }
                        else
                        {
                            MediaClipBin = MediaBinService;
                        }
                    }
                    break;
                case BinClipLinking.OnlyBinServiceClips:
                    {
                        MediaClipBin = MediaBinService;
                    }
                    break;
            }
        }
        private void UpdateSelecting()
        {
            // Checkboxes are shown only in Checkbox mode.
            listView.CheckBoxes = (Selecting == MediaBinListViewSelecting.Checkbox);
        }
        private void ToggleCheck(MediaClip clip)
        {
            // Flips the clip's bin selection directly and queues its row, so the check mark
            // follows on the next idle pass.
            clip.Selected = !clip.Selected;
            NeedAsynUpdateClip(clip);
        }
        private void ToggleCheck(int itemIndex)
        {
            // The argument is a bin index, not a row index.
            ToggleCheck(BinClips[itemIndex]);
        }
        public bool UpdateListViewItems()
        {
            // Returns false when the time budget runs out before all work is done.
            // NeedUpdateListViewItems then stays set, and the next idle pass continues from the
            // current state.
            bool Completed = true;
            if (listView.VirtualMode)
            {
                // In virtual mode rows are built on demand in RetrieveVirtualItem, so only the
                // count and a repaint are needed.
                if (BinClips == null)
                {
                    listView.VirtualListSize = 0;
                }
                else
                {
                    listView.VirtualListSize = BinClips.Count;
                }
                listView.Invalidate();
            }
            else
            {
                if ((BinClips == null) || (BinClips.Count == 0))
                {
                    // No clips: every row and cached thumbnail is dropped in one step.
                    ClearLVItems();
                    ClearImageCache();
                }
                else
                {
                    uint StartTickCount = GetTickCount1000();

                    // Sortierung abschalten
                    bool modified = InterruptedUpdateListViewItems;
                    // A resumed pass starts with modified true, so the final sort still runs. The
                    // sorter is detached while rows are inserted so that the ListView does not
                    // sort after each insert, and it is put back before the finally block.
                    System.Collections.IComparer SortComparer = listView.ListViewItemSorter;
                    InterruptedUpdateListViewItems = false;
                    listView.ListViewItemSorter = null;

                    EnableDoubleBuffer(listView);

                    try
                    {
                        Medulla.WindowsControlUpdate.Suspend(listView);

                        // Überflüssige Items entfernen, die in der Quelle nicht mehr vorhanden sind
                        if (!modified)
                        {
                            // Removal runs only at the start of a fresh pass; a resumed pass
                            // already did it. Rows whose clip GID is no longer in the bin are
                            // collected first and removed afterwards, because the item collection
                            // can't change while it is being enumerated.
                            var LVI_RemList = new List<ListViewItem>();
                            foreach (ListViewItem lvi in listView.Items)
                            {
                                MediaClip contains_Clip = (MediaClip)lvi.Tag;
                                if (!BinClips.ContainsGID(contains_Clip.GID))
                                {
                                    LVI_RemList.Add(lvi);
                                }
                            }
                            if (LVI_RemList.Count > 0)
                            {
                                modified = true;
                                foreach (ListViewItem lvi in LVI_RemList)
                                {
                                    MediaClip rem_Clip = (MediaClip)lvi.Tag;
                                    // The thumbnail is dropped as well, so the cache doesn't keep
                                    // images of removed clips.
                                    RemoveCacheImageOf(rem_Clip);
                                    RemoveLVItem(lvi);
                                }
                            }
                        }

                        // Einzufügende Items einfügen oder zu veränderne updaten
                        if (listView.View == View.Details)
                        {
                            // .. zufügen falls fehlt
                            int idx = 0;
                            // Details: missing clips are appended and the order is restored by the
                            // final Sort. idx counts bin positions, and the queued index lets
                            // AsynUpdateItems fill the new row's texts. The clock is checked only
                            // after an actual insert, so a pass with nothing to add never stops
                            // early.
                            foreach (MediaClip Clip in BinClips)
                            {
                                if (!ClipLVItems.ContainsKey(Clip.GID))
                                {
                                    AddLVItem(MakeLVI(idx, Clip));
                                    modified = true;
                                    AddDelayUpdateClipBinIndex(idx);

                                    if (AbsTickCount1000Diff(StartTickCount, GetTickCount1000()) > 1000)
                                    {
                                        // check time to break
                                        InterruptedUpdateListViewItems = true;
                                        Completed = false;
                                        break;
                                    }
                                }
                                idx++;
                            }
                        }
                        else
                        {
                            // Icon views: row i must show bin clip i. Example: bin [A,B,C] and
                            // rows [A,C]. Row 0 matches. Row 1 is re-tagged from C to B, which
                            // removes C's map entry. Index 2 is past the end, so a new row for C
                            // is inserted. Each changed row drops its cached thumbnail and queues
                            // a refresh.
                            int idx = 0;
                            foreach (MediaClip Clip in BinClips)
                            {
                                bool slowOperation = false;
                                if (idx >= listView.Items.Count)
                                {
                                    InsertLVItem(idx, MakeLVI(idx, Clip));
                                    modified = true;
                                    AddDelayUpdateClipBinIndex(idx);
                                    RemoveCacheImageOf(Clip);
                                    slowOperation = true;
                                }
                                else if (listView.Items[idx].Tag != Clip || (listView.Items[idx].Checked != Clip.Selected)) // Prüfung auf Selected ist verantwortlich für die Syncrinisation von SelectionChanged zum Clip.
                                {
                                    SetLVItemTag(listView.Items[idx], Clip);
                                    modified = true;
                                    AddDelayUpdateClipBinIndex(idx);
                                    RemoveCacheImageOf(Clip);
                                    slowOperation = true;
                                }
                                // Only inserts and re-tags count as slow, so a long run of rows
                                // that already match never stops on time.
                                if (slowOperation && (AbsTickCount1000Diff(StartTickCount, GetTickCount1000()) > 1000))
                                {
                                    // check time to break
                                    InterruptedUpdateListViewItems = true;
                                    Completed = false;
                                    break;
                                }
                                idx++;
                            }
                        }

                        listView.ListViewItemSorter = SortComparer;
                        // Only a completed Details pass that changed something sorts. An
                        // interrupted pass leaves the order until it finishes.
                        if (Completed)
                        {
                            if ((modified) && (listView.View == View.Details))
                            {
                                listView.Sort();
                            }
                        }
                    }
                    finally
                    {
                        Medulla.WindowsControlUpdate.Resume(listView, false);
                    }
                    // With no rows left, queued row refreshes have nothing to act on.
                    if (listView.Items.Count == 0)
                    {
                        DelayUpdateClipBinIndex.Clear();
                    }
                }
            }
            return Completed;
        }
        private void SelectItem(int itemIndex, bool select, bool multi)
        {
            // Indices outside the item range are ignored. With multi false, other rows are
            // deselected first. Deselecting leaves the other rows unchanged.
            if ((itemIndex >= 0) && (itemIndex < listView.Items.Count))
            {
                if (select)
                {
                    if (!listView.SelectedIndices.Contains(itemIndex))
                    {
                        if (!multi)
                        {
                            listView.SelectedIndices.Clear();
                        }
                        listView.SelectedIndices.Add(itemIndex);
                    }
                }
                else
                {
                    if (listView.SelectedIndices.Contains(itemIndex))
                    {
                        listView.SelectedIndices.Remove(itemIndex);
                    }
                }
            }
        }
        private void SelectItemRangeTo(int itemIndex)
        {
            // Extends the selection from the focused row toward itemIndex without clearing rows
            // outside the range. Example: focus on row 2 and a click on row 5 select rows 3, 4 and
            // 5; focus on 5 and a click on 2 select 4, 3 and 2. Without a focused row, only the
            // clicked row is selected.
            if ((itemIndex >= 0) && (itemIndex < listView.Items.Count))
            {
                if (listView.FocusedItem == null)
                {
                    SelectItem(itemIndex, true, false);
                }
                else
                {
                    int fIdx = listView.Items.IndexOf(listView.FocusedItem);
                    if (fIdx < itemIndex)
                    {
                        for (int idx = fIdx + 1; idx <= itemIndex; idx++)
                        {
                            SelectItem(idx, true, true);
                        }
                    }
                    else
                    {
                        for (int idx = fIdx - 1; idx >= itemIndex; idx--)
                        {
                            SelectItem(idx, true, true);
                        }
                    }
                }
            }
        }
        public void UpdateListViewSelection()
        {
            // Pushes the bin's selection into the ListView, with notifications muted so the
            // resulting SelectedIndexChanged events aren't pushed back to the bin. In Standard
            // mode, each selected clip's row is selected (the Details view sorts its rows, so row
            // idx need not show bin clip idx; in virtual mode, where the row map is empty, it
            // does), and only rows that exist are selected. In Checkbox mode, the rows of the old
            // checked clips and of the new selected clips are queued so that both redraw.
            if ((BinClips != null) && (SelectedClips != null))
            {
                DisableNotifyCount++;
                switch (Selecting)
                {
                    case MediaBinListViewSelecting.Standard:
                        {
                            listView.VirtualListSize = BinClips.Count;
                            listView.BeginUpdate();
                            // BeginUpdate/EndUpdate keep the clear-and-refill from painting in
                            // between.
                            listView.SelectedIndices.Clear();
                            for (int idx = BinClips.Count; --idx >= 0; )
                                if (BinClips[idx].Selected)
                                {
                                    ListViewItem itm = FindLVItem(BinClips[idx]);
                                    int row = (itm != null) ? itm.Index : (listView.VirtualMode ? idx : -1);
                                    if ((row >= 0) && (row < listView.Items.Count))
                                    {
                                        listView.SelectedIndices.Add(row);
                                    }
                                }
                            listView.EndUpdate();
                        }
                        break;
                    case MediaBinListViewSelecting.Checkbox:
                        {
                            foreach (MediaClip Clip in GetLVCheckedClips())
                            {
                                NeedAsynUpdateClip(Clip);
                            }
                            foreach (MediaClip Clip in SelectedClips)
                            {
                                NeedAsynUpdateClip(Clip);
                            }
                        }
                        break;
                    default:
                        {
                            listView.Invalidate();
                        }
                        break;
                }
                DisableNotifyCount--;
            }
        }
        private void UpdateListViewCaret()
        {
            // Moves focus and visibility to the bin's caret clip. A null caret clears the row
            // selection. In virtual mode the row map is empty, so the bin index is used instead.
            // The selection is replaced by the caret row only if that row is not already selected,
            // so a multi-selection that contains the caret survives.
            DisableNotifyCount++;
            if ((BinClips != null) && (SelectedClips != null))
            {
                listView.VirtualListSize = BinClips.Count;
                if (CaretClip == null)
                {
                    listView.SelectedIndices.Clear();
                }
                else
                {
                    ListViewItem itm = FindLVItem(CaretClip);
                    int idx = (itm == null) ? -1 : itm.Index;
                    if (listView.VirtualMode)
                    {
                        if (idx < 0)
                        {
                            idx = BinClips.IndexOf(CaretClip);
                        }
                    }
                    if (idx >= 0)
                    {
                        if (itm != null)
                        {
                            listView.FocusedItem = itm;
                        }
                        listView.EnsureVisible(idx);
                        if (!listView.SelectedIndices.Contains(idx))
                        {
                            listView.SelectedIndices.Clear();
                            listView.SelectedIndices.Add(idx);
                        }
                    }
                }
            }
            DisableNotifyCount--;
        }
        private void UpdateClipItem(MediaClip clip)
        {
            // Turns a clip into a queued bin-index refresh. Virtual mode needs nothing, because
            // its rows are rebuilt each time they are retrieved.
            if (BinClips != null)
            {
                int idx = BinClips.IndexOf(clip);
                if (!listView.VirtualMode)
                {
                    AddDelayUpdateClipBinIndex(idx);
                }
            }
        }
        private void UpdateTranscodeRequired()
        {
            // Virtual rows pick up the colour when they are retrieved again, so a redraw is
            // enough. Real rows are recoloured in place.
            if (listView.VirtualMode)
            {
                RedrawItems();
            }
            else
            {
                foreach (ListViewItem lvi in listView.Items)
                {
                    ApplyStyleExportRequiredLVI(lvi, (MediaClip)lvi.Tag);
                }
            }
        }
        private void ListViewSelectionToMediaBin()
        {
            // Pushes the ListView selection into the bin. Checkbox mode uses checked rows and
            // Standard mode uses selected rows, and Exchange replaces the bin's selection. When
            // there is no caret, the first selected clip becomes the caret. If the caret ends up
            // different from before, its row is repainted and focused.
            MediaClip currCaretClip = CaretClip;
            DisableNotifyCount++;
            if ((BinClips != null) && (SelectedClips != null))
            {
                switch (Selecting)
                {
                    case MediaBinListViewSelecting.Checkbox:
                        {
                            SelectedClips.Exchange(GetLVCheckedClips());
                        }
                        break;
                    case MediaBinListViewSelecting.Standard:
                        {
                            SelectedClips.Exchange(GetLVSelectedClips());

                            if ((SelectedClips.Count > 0) && (CaretClip == null) && (!SelectedClips.Contains(CaretClip)))
                            {
                                CaretClip = SelectedClips[0];
                            }
                        }
                        break;
                }
            }
            DisableNotifyCount--;
            if (currCaretClip != CaretClip)
            {
                ListViewItem lvi = FindLVItem(CaretClip);
                if (lvi != null)
                {
                    listView.Invalidate(lvi.Bounds);
                    listView.FocusedItem = lvi;
                }
            }
        }
        private void RedrawItems()
        {
            // Redraws every row. An empty list is skipped, because the range would be invalid.
            if (listView.VirtualMode)
            {
                if (listView.VirtualListSize > 0)
                {
                    listView.RedrawItems(0, listView.VirtualListSize - 1, true);
                }
            }
            else
            {
                if (listView.Items.Count > 0)
                {
                    listView.RedrawItems(0, listView.Items.Count - 1, true);
                }
            }
        }
        private void PerformSelect(IEnumerable<MediaClip> processClips, bool selectState)
        {
            // Builds the new bin selection from a copy of the current one. Each processed clip is
            // added or removed, and its row is queued only when its state actually changes. A
            // single Exchange then applies the result. A clip listed twice is skipped the second
            // time, because it is already present or absent.
            try
            {
                DisableNotifyCount++;

                List<MediaClip> L = new List<MediaClip>();
                L.AddRange(SelectedClips);

                foreach (MediaClip clip in processClips)
                {
                    int idx = L.IndexOf(clip);
                    if (selectState)
                    {
                        if (idx < 0)
                        {
                            L.Add(clip);
                            NeedAsynUpdateClip(clip);
                        }
                    }
                    else
                    {
                        if (idx >= 0)
                        {
                            L.RemoveAt(idx);
                            NeedAsynUpdateClip(clip);
                        }
                    }
                }
                SelectedClips.Exchange(L);
            }
            finally
            {
                DisableNotifyCount--;
            }
        }
        private ListViewHitTestInfo HitTest(Point location)
        {
            // In the icon views, a miss is probed again three font heights to the right and then
            // to the left, so clicks in the gap beside a thumbnail still find it. Example:
            // Font.Height 15 probes 45 pixels each way. Such near hits are reported as
            // RightOfClientArea, which MouseDown uses to select the item itself.
            ListViewHitTestInfo hit = listView.HitTest(location);
            if (hit == null || hit.Item == null)
            {
                if (View != View.Details)
                {
                    Point testLocation = location;
                    testLocation.X += Font.Height * 3;

                    hit = listView.HitTest(testLocation);
                    if (hit == null || hit.Item == null)
                    {
                        testLocation = location;
                        testLocation.X -= Font.Height * 3;

                        hit = listView.HitTest(testLocation);
                    }

                    if (hit != null && hit.Item != null)
                    {
                        hit = new ListViewHitTestInfo(hit.Item, null, ListViewHitTestLocations.RightOfClientArea);
                    }
                }
            }
            return hit;
        }
        private void ClearInsertionMark()
        {
            // Only the old item is redrawn, because in the icon views DrawImageItem paints the
            // mark itself.
            if (listView.InsertionMark.Index >= 0)
            {
                int oldIndex = listView.InsertionMark.Index;
                listView.InsertionMark.Index = -1;
                listView.RedrawItems(oldIndex, oldIndex, true);
            }
        }
        private static void ImageDisplayInOutTC(MediaClip clip, out TimeCode inTC, out TimeCode outTC)
        {
            // In point: the cut-in if valid, else frame 0 at the video frame rate, else a fixed
            // NTSC frame 0. Out point: one step before the cut-out, or else before the video
            // duration, which is the last frame inside the range. Example: 100 frames at 25 fps
            // with no cut points gives in at frame 0 and out at frame 99.
            if (!TimeCode.IsDisabledOrInvalid(clip.CutInTimeCode))
            {
                inTC = clip.CutInTimeCode;
            }
            else if (clip.HasVideoStream)
            {
                inTC = TimeCode.From(0, clip.VideoStreamInf.FrameRate.Inverse);
            }
            else
            {
                inTC = TimeCode.Ntsc2997Frame0;
            }
            if (!TimeCode.IsDisabledOrInvalid(clip.CutOutTimeCode))
            {
                outTC = clip.CutOutTimeCode;
                outTC.Value -= outTC.Step;
            }
            else if (clip.HasVideoStream)
            {
                outTC = clip.VideoStreamInf.Duration;
                outTC.Value -= outTC.Step;
            }
            else
            {
                outTC = TimeCode.Ntsc2997Frame0;
            }
        }
        private static TimeCode GetImageDisplayDurationTC(MediaClip clip)
        {
            // A clip with one frame, or with no video, gives a duration of 0. DrawImageItem treats
            // a duration of one step or less as a single frame.
            TimeCode Max;
            TimeCode Min;
            ImageDisplayInOutTC(clip, out Min, out Max);
            return Max - Min;
        }
        private static TimeCode GetImageDisplayTC(MediaClip clip)
        {
            // Still frame for a clip that isn't being hovered: the cut-in if valid, else a fixed
            // NTSC frame 0.
            if (!TimeCode.IsDisabledOrInvalid(clip.CutInTimeCode))
            {
                return (clip.CutInTimeCode);
            }
            return TimeCode.Ntsc2997Frame0;
        }
        private TimeCode GetImageDisplayTC(MediaClip clip, double clipNormTime)
        {
            // Clips without video always show the still frame. With a ClipTimeCodeMapping handler,
            // the handler's ResultTC is used. Otherwise the mapping is linear between the in and
            // out points. Example: in at 10 s, out at 20 s and factor 0.25 give 12.5 s, converted
            // with FromRoundSeconds at the clip's frame rate.
            if (!clip.HasVideoStream)
            {
                return GetImageDisplayTC(clip);
            }
            else
            {
                if (ClipTimeCodeMapping != null)
                {
                    ClipTimeCodeMappingEventArgs cta = new ClipTimeCodeMappingEventArgs();
                    cta.Clip = clip;
                    cta.TimeFactor = clipNormTime;
                    ClipTimeCodeMapping(this, cta);
                    return cta.ResultTC;
                }
                else
                {
                    TimeCode Max;
                    TimeCode Min;
                    ImageDisplayInOutTC(clip, out Min, out Max);
                    return TimeCode.FromRoundSeconds((Max.Time - Min.Time) * clipNormTime + Min.Time, clip.VideoStreamInf.FrameRate.Inverse);
                }
            }
        }
        private void BeginHoveringClip(ListViewItem itm, double clipTime)
        {
            // Only clips with a video stream and a valid duration can be scrubbed. The position is
            // clamped to 0..1.
            MediaClip clip = (MediaClip)itm.Tag;
            if (!clip.HasVideoStream || TimeCode.IsDisabledOrInvalid(clip.VideoStreamInf.Duration))
            {
                return;
            }
            clipTime = Math.Min(1, clipTime);
            clipTime = Math.Max(0, clipTime);

            if (HoveringItem != itm)
            {
                // On a new item, the form is activated and the list focused so that keys such as
                // Space reach this list. The old and new items are repainted so their hover frames
                // change.
                Form form = FindForm();
                if (form != null)
                {
                    form.Activate();
                }
                listView.Focus();
                EnableDoubleBuffer(listView);
                if (HoveringItem != null)
                {
                    listView.Invalidate(HoveringItem.Bounds);
                }
                HoveringItem = itm;
                if (HoveringItem != null)
                {
                    listView.Invalidate(HoveringItem.Bounds);
                }
            }
            if (itm != null)
            {
                // Only a changed position does work. Update() paints the new frame before the
                // tooltip is placed. The tooltip title holds the time code, plus the capture date
                // and time when file info exists, and its text holds the cut range.
                if (HoveringClipTime != clipTime)
                {
                    SetupHoverTime(clip, clipTime);
                    listView.Invalidate(HoveringItem.Bounds);
                    listView.Update();

                    // When the cut-in value is 0 and the cut-out value is 1, both texts are
                    // blanked; the capture time is still appended if file info exists.
                    bool onlyDisplayMark = (clip.CutInTimeCode.Value == 0 && clip.CutOutTimeCode.Value == 1);

                    Point tMouseLocation = PointToClient(Control.MousePosition);
                    tMouseLocation.Y = HoveringItem.Bounds.Y;

                    string TCText = TimeCodeSmpteText(HoveringClipTC);
                    string rangeText = TimeRangeText(clip.CutInTimeCode, clip.CutOutTimeCode, true);
                    if (onlyDisplayMark)
                    {
                        TCText = "";
                        rangeText = "";
                    }
                    if (clip.MediaFileInf != null)
                    {
                        MedullaDateTime t = clip.MediaFileInf.CaptureDateTime;

                        // Applies AddSeconds with the hovered offset before the capture time is
                        // formatted in local time with its GMT offset.
                        t.AddSeconds(HoveringClipTC.Time);
                        var cryDT = t.ToLocaleDateTime();
                        string cryDtTZ = t.GmtOffsetText();

                        TCText = TCText + "   [ " + cryDT.ToShortDateString() + " " + cryDT.ToLongTimeString() + " " + cryDtTZ + " ]";
                    }

                    ShowAboveDetailsView(TCText, rangeText, tMouseLocation);
                }
            }
        }
        /// <summary>
        /// Static, so all instances share the delay. EndHover sets it: 1 second after a click or a
        /// blocked end, 0.2 seconds after the mouse leaves an item.
        /// </summary>
        private static float HoveringDelay = 1.0f;
        /// <summary>
        /// DateTime ticks after which hovering may begin. long.MaxValue blocks hovering until a
        /// large enough mouse move arms it again.
        /// </summary>
        private static long LastOverTicks = long.MaxValue;
        public void EndHover(bool blockReHover)
        {
            // blockReHover true is used after clicks and drags, so the thumbnail doesn't start
            // scrubbing again under the still cursor.
            if (blockReHover)
            {
                LastOverTicks = long.MaxValue;
                HoveringDelay = 1.0f;
            }
            else
            {
                HoveringDelay = 0.2f;
            }

            if (HoveringItem != null)
            {
                listView.Invalidate(HoveringItem.Bounds);
                HoveringItem = null;
                ResetHoverTime();
            }
            CloseDetailsView();
        }
        private void HoverMouseMove(Point loc)
        {
            // While hovering, every move updates the scrub position. Otherwise hovering is armed
            // only after a move of more than six font heights, summed over both axes, from the
            // last armed point. Example: FontHeight 13 needs more than 78 pixels. The points are
            // screen positions, compared only with each other.
            if (HoveringItem != null)
            {
                LastMoverPoint = loc;
                UpdateHover();
            }
            else if (Math.Abs(LastMoverPoint.X - loc.X) + Math.Abs(LastMoverPoint.Y - loc.Y) > (FontHeight * 6))
            {
                LastMoverPoint = loc;
                var dt = DateTime.Now;
                dt = dt.AddSeconds(HoveringDelay);
                LastOverTicks = dt.Ticks;
            }
        }
        private void UpdateHover()
        {
            // No hovering while either mouse button is held, so a drag or rubber-band selection
            // isn't disturbed.
            if (
                    ((Control.MouseButtons & MouseButtons.Right) == 0) &&
                    ((Control.MouseButtons & MouseButtons.Left) == 0)
               )
            {
                Point tMouseLocation = PointToClient(Control.MousePosition);
                ListViewHitTestInfo hit = HitTest(tMouseLocation);
                // A miss, or a near hit whose bounds don't contain the mouse, ends hovering with
                // the short re-arm delay.
                if (
                        (hit.Item == null) || (hit.Item.Bounds.Contains(tMouseLocation) == false)
                   )
                {
                    EndHover(false);
                }
                else
                {
                    if (EnableHovering)
                    {
                        // Scrubbing only happens in the icon views. The ratio leaves a 6-pixel
                        // margin at each side. Example: an item 172 pixels wide with the mouse 86
                        // pixels in gives (86-6)/(172-12) = 0.5.
                        if (listView.View != View.Details)
                        {
                            tMouseLocation.X -= hit.Item.Bounds.X;

                            float ratio = (tMouseLocation.X - 6) / (float)(hit.Item.Bounds.Width - 12);
                            ratio = Math.Min(1f, ratio);
                            ratio = Math.Max(0f, ratio);
                            BeginHoveringClip(hit.Item, ratio);
                        }
                    }
                }
            }
        }
        private void HoverIdle()
        {
            // Called each idle pass, so hovering starts once the delay has passed even if the
            // mouse has stopped and sends no more move events.
            if (LastOverTicks < DateTime.Now.Ticks)
            {
                UpdateHover();
            }
        }
        private void SetClipCursorFromHovering()
        {
            // Needs both a hovered item and MediaProperty; otherwise nothing happens. The hovered
            // clip becomes the bin's caret and its time code is pushed to MediaProperty.
            if ((HoveringItem != null) && (MediaProperty != null))
            {
                MediaClip clip = ((MediaClip)HoveringItem.Tag);
                SetupHoverTime(clip, HoveringClipTime);
                if (MediaClipBin != null)
                {
                    MediaClipBin.CaretClip = clip;
                }
                MediaProperty.MediaTimeCode = HoveringClipTC;
            }
        }
        private void ResetHoverTime()
        {
            HoveringClipTime = 0;
            // Disabled marks that no clip time is under the mouse.
            HoveringClipTC = TimeCode.Disabled;
        }
        private void SetupHoverTime(MediaClip clip, double factor)
        {
            // The factor is stored so that paint and click handlers can recompute the time code
            // later.
            HoveringClipTime = factor;
            HoveringClipTC = GetImageDisplayTC(clip, factor);
        }
        #endregion

        // AsyncUpdates
        #region "AsyncUpdates"
        private void NeedAsyncUpdateBinSelection()
        {
            // Each NeedAsync method only records work, and MedullaSingleton_Idle does it. Repeated
            // requests between two passes collapse into one.
            NeedUpdateBinSelection = true;
        }
        private bool NeedUpdateBinSelection = false;
        private void NeedAsyncUpdateCaret()
        {
            // Handled by AsyncUpdateBinSelection, which calls UpdateListViewCaret.
            NeedUpdateCaret = true;
        }
        private bool NeedUpdateCaret = false;
        private void NeedAsyncInteliSelection()
        {
            // Makes the next idle pass raise SelectionChanged once.
            NeedOnInteliSelectionChanged = true;
        }
        private bool NeedOnInteliSelectionChanged = false;
        private void NeedAsyncUpdateListViewSelection()
        {
            // Handled by AsyncUpdateListViewSelection, which pushes the bin selection into the
            // rows.
            NeedUpdateListViewSelection = true;
        }
        private bool NeedUpdateListViewSelection = false;
        private void NeedAsyncUpdateSelectionFromFriendListView()
        {
            // Unlike the other requests, this one is also run at once.
            NeedUpdateSelectionFromFriendListView = true;
            AsynUpdateSelectionFromFriendListView();
        }
        private bool NeedUpdateSelectionFromFriendListView = false;
        private void NeedAsyncUpdateListViewItems()
        {
            // Resetting the interrupted flag makes the next rebuild a fresh pass that also removes
            // stale rows.
            NeedUpdateListViewItems = true;
            InterruptedUpdateListViewItems = false;
        }
        private bool NeedUpdateListViewItems = false;
        /// <summary>
        /// True while a time-sliced rebuild is half done. AsynUpdateItems waits meanwhile, because
        /// row positions may still change.
        /// </summary>
        private bool InterruptedUpdateListViewItems = false;
        /// <summary>
        /// Clip GIDs whose rows need a refresh. The HashSet removes duplicates, and AsynUpdateClips
        /// turns them into bin indices.
        /// </summary>
        private System.Collections.Generic.HashSet<Guid> AsynUpdateClipIDs = new HashSet<Guid>();
        private void NeedAsynUpdateClip(MediaClip clip)
        {
            if (clip != null)
            {
                AsynUpdateClipIDs.Add(clip.GID);
            }
        }
        private void NeedAsynUpdateClip(Guid clip)
        {
            // Any GID is accepted; AsynUpdateClips skips IDs that are not in the bin.
            AsynUpdateClipIDs.Add(clip);
        }
        private void NeedAsynUpdateAllClips()
        {
            // Used when switching to Details, where every row's sub-item texts need filling.
            if (BinClips != null)
            {
                foreach (MediaClip clip in BinClips)
                {
                    AsynUpdateClipIDs.Add(clip.GID);
                }
            }
        }
        /// <summary>
        /// Clip to become the caret on the next idle pass. The last clip selected before that pass
        /// wins.
        /// </summary>
        private Guid AsynNextCaretID = Guid.Empty;
        private void NeedAsynCaretClip(MediaClip clip)
        {
            if (clip != null)
            {
                AsynNextCaretID = clip.GID;
            }
        }
        private bool NeedUpdateTranscodeRequired = false;
        /// <summary>
        /// Bin indices whose rows need texts and style refreshed. AsynUpdateItems works through
        /// them within its time budget.
        /// </summary>
        private System.Collections.Generic.HashSet<int> DelayUpdateClipBinIndex = new HashSet<int>();
        private void AddDelayUpdateClipBinIndex(int clipBinIndex)
        {
            DelayUpdateClipBinIndex.Add(clipBinIndex);
        }
        /// <summary>
        /// Union of icon rectangles whose thumbnail was skipped in a paint. The next idle pass
        /// invalidates it, and since LastIdelTick is then recent, those thumbnails render.
        /// </summary>
        private Rectangle RedrawImageBounds = Rectangle.Empty;
        /// <summary>
        /// Muting counter. While it is above zero, event handlers ignore the events, because they
        /// are echoes of this control's own changes, and the idle pass is skipped. Each increment
        /// is matched by a decrement.
        /// </summary>
        private int DisableNotifyCount = 0;
        /// <summary>
        /// Raised by layoutTimer_Tick so items aren't painted while the thumbnail size changes.
        /// </summary>
        private int DisablePaintItemCount = 0;
        /// <summary>
        /// Raised while layoutTimer_Tick resizes things, so the resulting SizeChanged doesn't start
        /// the timer again.
        /// </summary>
        private int DisableLayoutCount = 0;
        /// <summary>
        /// Count of item paints since the layout timer was last started. The tick repaints only if
        /// something was painted with the old size.
        /// </summary>
        private int PaintItemCount = 0;
        /// <summary>
        /// Time of the last idle pass. DrawImageItem renders a missing thumbnail synchronously only
        /// within 1000 of it, or for focused and hovered items.
        /// </summary>
        private uint LastIdelTick = 0;
        private void AsyncUpdateBinSelection()
        {
            // Rows must be complete before selection and caret are applied. If the rebuild was
            // interrupted, the method returns early (the finally block still lowers the counter),
            // and the remaining steps wait for a later pass.
            if (BinClips != null)
            {
                try
                {
                    DisableNotifyCount++;
                    if (NeedUpdateListViewItems)
                    {
                        if (UpdateListViewItems())
                        {
                            NeedUpdateListViewItems = false;
                        }
                        if (NeedUpdateListViewItems)
                        {
                            return;
                        }
                    }
                    if (NeedUpdateBinSelection)
                    {
                        NeedUpdateBinSelection = false;
                        ListViewSelectionToMediaBin();
                    }
                    if (NeedUpdateCaret)
                    {
                        NeedUpdateCaret = false;
                        UpdateListViewCaret();
                    }
                    if (NeedOnInteliSelectionChanged)
                    {
                        NeedOnInteliSelectionChanged = false;
                        OnInteliSelectionChanged();
                    }
                }
                catch (Exception ex)
                {
                    Medulla.DebugException(ex);
                }
                finally
                {
                    DisableNotifyCount--;
                }
            }
        }
        private void AsynUpdateClips()
        {
            // Turns the queued GIDs into bin-index refreshes for AsynUpdateItems, then clears the
            // set in one step.
            if (AsynUpdateClipIDs.Count > 0)
            {
                try
                {
                    DisableNotifyCount++;
                    foreach (Guid id in AsynUpdateClipIDs)
                    {
                        MediaClip clip = BinClips.FindByGID(id);
                        if (clip != null)
                        {
                            UpdateClipItem(clip);
                        }
                    }
                    AsynUpdateClipIDs.Clear();
                }
                finally
                {
                    DisableNotifyCount--;
                }
            }
        }
        private void AsynUpdateCaret()
        {
            // The pending ID is consumed even when the clip is no longer in the bin.
            try
            {
                DisableNotifyCount++;
                if (AsynNextCaretID != Guid.Empty)
                {
                    MediaClip clip = BinClips.FindByGID(AsynNextCaretID);
                    AsynNextCaretID = Guid.Empty;
                    if (clip != null)
                    {
                        CaretClip = clip;
                    }
                }
            }
            finally
            {
                DisableNotifyCount--;
            }
        }
        private void AsynUpdateItems()
        {
            // Refreshes queued rows by bin index. Nothing happens while a rebuild is interrupted.
            // Indices outside the range of both rows and clips are dropped. The list is suspended
            // only once, when the first matching row is found.
            if (DelayUpdateClipBinIndex.Count > 0)
            {
                if (listView.Items.Count == 0)
                {
                    DelayUpdateClipBinIndex.Clear();
                }
                else
                {
                    if (InterruptedUpdateListViewItems)
                    {
                        /* nichts */
                    }
                    else
                    {
                        int maxIdx = Math.Min(listView.Items.Count, BinClips.Count);

                        bool wasModified = false;
                        Dictionary<MediaClip, ListViewItem> binToLvi = new Dictionary<MediaClip, ListViewItem>();
                        IEnumerator<int> e = DelayUpdateClipBinIndex.GetEnumerator();
                        List<int> cleanupList = new List<int>();
                        bool useSearchFallback = true;

                        uint updateStaticThresholdTickCount = GetTickCount1000();
                        try
                        {
                            while (e.MoveNext())
                            {
                                int idx = e.Current;

                                cleanupList.Add(idx);
                                if (idx >= 0 && idx < maxIdx)
                                {
                                    ListViewItem lvi = null;
                                    MediaClip clip = BinClips[idx];
                                    if (binToLvi.ContainsKey(clip))
                                    {
                                        lvi = binToLvi[clip];
                                    }
                                    else
                                    if (useSearchFallback)
                                    {
                                        lvi = FindLVItem(clip);
                                    }

                                    if (lvi != null)
                                    {
                                        if (!wasModified)
                                        {
                                            wasModified = true;

                                            Medulla.WindowsControlUpdate.Suspend(listView);
                                        }

                                        UpdateLVI(idx, lvi, clip);
                                        ApplyStyleLVI(lvi, clip);

                                        // After 500 the loop stops. Each index is added to
                                        // cleanupList before its row is updated, so the row that
                                        // hit the limit counts as done. Example: 300 queued and
                                        // the budget runs out after 120 rows, so 120 indices are
                                        // removed and 180 wait for the next pass.
                                        if (AbsTickCount1000Diff(updateStaticThresholdTickCount, GetTickCount1000()) > 500)
                                        {
                                            /* check break */
                                            break;
                                        }
                                    }
                                }
                            }
                            foreach (int idx in cleanupList)
                            {
                                DelayUpdateClipBinIndex.Remove(idx);
                            }
                        }
                        finally
                        {
                            if (wasModified)
                            {
                                Medulla.WindowsControlUpdate.Resume(listView, false);
                            }
                        }
                    }
                }
            }
        }
        private void AsynUpdateSelectionFromFriendListView()
        {
            // Mirrors the friend's selection by clip GID. Own rows whose clip is not selected in
            // the friend are deselected first, walking backwards because removing shifts
            // SelectedIndices. Rows for the friend's clips that exist here are then selected.
            // Focus moves to the first selected row if the focused row is not selected, and it is
            // scrolled into view. SelectionChanged is raised once at the end.
            if (NeedUpdateSelectionFromFriendListView)
            {
                NeedUpdateSelectionFromFriendListView = false;

                Dictionary<Guid, int> clips = new Dictionary<Guid, int>();
                foreach (int idx in FriendListView.listView.SelectedIndices)
                {
                    MediaClip clip = (MediaClip)FriendListView.listView.Items[idx].Tag;
                    clips.Add(clip.GID, idx);
                }
                try
                {
                    DisableNotifyCount++;
                    for (int idx = listView.SelectedIndices.Count; --idx >= 0; )
                    {
                        int lvidx = listView.SelectedIndices[idx];
                        MediaClip clip = (MediaClip)listView.Items[lvidx].Tag;
                        if (!clips.ContainsKey(clip.GID))
                        {
                            listView.SelectedIndices.Remove(lvidx);
                        }
                    }
                    foreach (Guid id in clips.Keys)
                    {
                        if (clips.ContainsKey(id))
                        {
                            if (ClipLVItems.ContainsKey(id))
                            {
                                ListViewItem lvi = ClipLVItems[id];
                                int liidx = listView.Items.IndexOf(lvi);
                                listView.SelectedIndices.Add(liidx);
                            }
                        }
                    }

                    if (listView.SelectedIndices.Count > 0)
                    {
                        if ((listView.FocusedItem == null) || (!listView.FocusedItem.Selected))
                        {
                            int idx = listView.SelectedIndices[0];
                            listView.FocusedItem = listView.Items[idx];
                        }
                    }
                    if (listView.FocusedItem != null)
                    {
                        listView.FocusedItem.EnsureVisible();
                    }
                    OnInteliSelectionChanged();
                }
                finally
                {
                    DisableNotifyCount--;
                }
            }
        }
        private void AsyncRedrawImages()
        {
            // Rectangle.Empty means nothing was skipped since the last pass.
            if (RedrawImageBounds != Rectangle.Empty)
            {
                listView.Invalidate(RedrawImageBounds);
                RedrawImageBounds = Rectangle.Empty;
            }
        }
        private void AsyncUpdateListViewSelection()
        {
            // The flag is cleared first, so a request made during the update waits for the next
            // pass.
            if (NeedUpdateListViewSelection)
            {
                NeedUpdateListViewSelection = false;
                UpdateListViewSelection();
            }
        }

        /// <summary>
        /// Region collected by AsyncInvalidateRect, and invalidated and disposed in the next idle
        /// pass.
        /// </summary>
        private Region AsyncInvalideRegion;
        private void AsyncInvalidateRect(Rectangle r)
        {
            if (AsyncInvalideRegion == null)
            {
                AsyncInvalideRegion = new Region();
            }
            AsyncInvalideRegion.Union(r);
        }
        private void SyncInvalidateRegion()
        {
            // The region is disposed after use and rebuilt on the next request.
            if (AsyncInvalideRegion != null)
            {
                listView.Invalidate(AsyncInvalideRegion);
                AsyncInvalideRegion.Dispose();
                AsyncInvalideRegion = null;
            }
        }
        #endregion
        // Methods
        #region "Methods"

        public void PerformDelete()
        {
            // The clips are captured before removal, because the selection is cleared afterwards.
            // The highest selected row index picks the next caret. Example: with rows 2 and 5 of
            // 10 selected, row 6 (in the layout before removal) becomes the caret after the
            // rebuild. The index is clamped to the last row. In Standard mode the new caret's clip
            // is marked selected.
            IEnumerable<MediaClip> clips = GetLVSelectedClips();

            if (listView.SelectedIndices.Count > 0)
            {
                Medulla.VerboseWriteLine("Delete selected Clips");
                try
                {
                    DisableNotifyCount++;
                    listView.BeginUpdate();
                    int idx = 0;
                    foreach (int i in listView.SelectedIndices)
                    {
                        idx = Math.Max(idx, i);
                    }

                    // With a bin service, removal goes through the service; otherwise the clips
                    // are removed from the collection directly.
                    if (MediaBinService == null)
                    {
                        BinClips.RemoveRange(clips);
                    }
                    else
                    {
                        MediaBinService.RemoveMediaRange(clips);
                    }

                    listView.SelectedIndices.Clear();

                    // An empty bin skips the rebuild and clears the caret.
                    if (BinClips.Count == 0)
                    {
                        ClearLVItems();
                        CaretClip = null;
                    }
                    else
                    {
                        idx = Math.Min(idx + 1, listView.Items.Count - 1);
                        while ((idx >= 0) && !BinClips.ContainsGID(((MediaClip)listView.Items[idx].Tag).GID))
                        {
                            idx--;
                        }
                        MediaClip nextCaretClip = (idx >= 0) ? (MediaClip)listView.Items[idx].Tag : null;

                        UpdateListViewItems();
                        CaretClip = nextCaretClip;
                        if ((Selecting == MediaBinListViewSelecting.Standard) && (CaretClip != null))
                        {
                            CaretClip.Selected = true;
                        }
                    }
                    NeedAsyncUpdateCaret();
                }
                finally
                {
                    listView.EndUpdate();
                    DisableNotifyCount--;
                }
            }
        }

        public bool TryOpenMedia(string fileName, MediaClip clip, out ISuperMedia media, out bool needCloseMedia)
        {
            // Without an OpenMedia handler, the file is opened with the clip's crypt settings and
            // the caller must close it. With a handler, the handler supplies the media and says
            // whether the caller closes it. Returns whether media was obtained.
            if (OpenMedia == null)
            {
                /* use default reader */
                needCloseMedia = true;
                media = SuperMedia.FromPath(fileName, clip.CryptType, clip.CryptKey);
            }
            else
            {
                OpenMediaArgs e = new OpenMediaArgs();
                e.Clip = clip;
                OnOpenMedia(e);
                media = e.Media;
                needCloseMedia = e.NeedCloseMedia;
            }
            return (media != null);
        }
        public Size GetDrawImageSize(ISuperMedia media, MediaClip clip, Size preferredSize)
        {
            // Fits the video frame into preferredSize, keeping its aspect ratio and applying the
            // pixel aspect to the width. It also stores the media's stream infos in the clip.
            // Example: 720x576 with pixel aspect 16/15 becomes 768x576, and fitting into 160x90
            // gives 120x90. Interlaced video doubles both heights: 768x1152 into 160x180 gives
            // 120x180.
            if (media == null || media.VideoStreamInf == null)
            {
                return Size.Empty;
            }
            VideoStreamInfo vInfo = media.VideoStreamInf;
            Size s = preferredSize;
            Size size = vInfo.Size;
            if (!Rational.IsDisabledOrInvalid(vInfo.PixelAspectRatio))
            {
                size.Width = (int)(size.Width * vInfo.PixelAspectRatio.Rate);
            }
            if (clip != null)
            {
                clip.SetMediaInfos(media.MediaFileInf, media.VideoStreamInf, media.AudioStreamInf);
            }
            if (vInfo.Interlaced)
            {
                s.Height *= 2;
                size.Height *= 2;
            }
            if (size.Height > s.Height)
            {
                size.Width = size.Width * s.Height / size.Height;
                size.Height = s.Height;
            }
            if (size.Width > s.Width)
            {
                size.Height = size.Height * s.Width / size.Width;
                size.Width = s.Width;
            }
            return size;
        }
        /// <summary>
        /// Last rendered thumbnail per clip GID, with the path and time code it was made from.
        /// RenderCacheImage uses an entry only when both still match.
        /// </summary>
        private Dictionary<Guid, ImageCacheItem> ImageCache = new System.Collections.Generic.Dictionary<Guid, ImageCacheItem>();
        class ImageCacheItem
        {
            public System.Drawing.Image Image;
            public string Path;
            public TimeCode TC;
            public ImageCacheItem(Image image, string fn, TimeCode tc)
            {
                Image = image;
                Path = fn;
                TC = tc;
            }
        }
        /// <summary>
        /// GID-to-row map for non-virtual mode, kept one-to-one by the Add, Insert, Remove and
        /// SetLVItemTag helpers.
        /// </summary>
        private Dictionary<Guid, ListViewItem> ClipLVItems = new Dictionary<Guid, ListViewItem>();
        /// <summary>
        /// Paths that failed to open or render. DefaultDrawImage returns at once for a listed path,
        /// so a failing file isn't opened again on every paint. No member of this class removes
        /// entries.
        /// </summary>
        private Dictionary<String, DateTime> OfflineCache = new Dictionary<String, DateTime>();
        public void DefaultDrawImage(MediaBinListViewControl.DrawImageEventArgs e)
        {
            // Draws the clip's file at the time code in the args.
            string fileName = GetImagePath(e.Clip);
            DefaultDrawImage(fileName, e.TC, e);
        }
        public void DefaultDrawImage(string fileName, TimeCode tc, MediaBinListViewControl.DrawImageEventArgs e)
        {
            ISuperMedia media = null;
            bool needCloseMedia = false;
            try
            {
                MediaClip clip = e.Clip;
                // Offline is set true up front, so an early return, a failed open or an exception
                // leaves the item marked offline. It is cleared only after the frame is drawn.
                e.Offline = true;
                if (OfflineCache.ContainsKey(fileName))
                {
                    return;
                }
                else
                {
                    if (TryOpenMedia(fileName, clip, out media, out needCloseMedia))
                    {
                        Size requestSize = GetDrawImageSize(media, clip, e.Bounds.Size);
                        if (requestSize != Size.Empty)
                        {
                            ISuperVidFrame videoFrame = media.GetVideoFrame(requestSize, tc, MediaParam.MediaFormat_BGR_UNIT8);
                            if (videoFrame != null)
                            {
                                try
                                {
                                    using (Bitmap image = videoFrame.CreateBitmap(MedullaMedia.DeinterlaceModeType.Weave))
                                    {
                                        if (image != null)
                                        {
                                            // Centers the frame in Bounds. Example: bounds 160x90 and an
                                            // image 120x90 give an X offset of 20.
                                            e.ImageBounds.X = e.Bounds.X + (e.Bounds.Width - image.Width) / 2;
                                            e.ImageBounds.Y = e.Bounds.Y + (e.Bounds.Height - image.Height) / 2;
                                            e.ImageBounds.Width = image.Width;
                                            e.ImageBounds.Height = image.Height;

                                            e.Graphics.DrawImage(image, e.ImageBounds.X, e.ImageBounds.Y);

                                            e.Offline = false;
                                        }
                                    }
                                }
                                finally
                                {
                                    videoFrame.Close();
                                }
                            }
                        }
                    }
                }
                if (e.Offline)
                {
                    OfflineCache[fileName] = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                Medulla.DebugException(ex);
            }
            finally
            {
                // The media is closed only when TryOpenMedia said the caller owns it.
                if (media != null && needCloseMedia)
                {
                    media.Close();
                }
            }
        }
        public void Rename()
        {
            // Starts editing the focused row's label; listView_AfterLabelEdit performs the rename.
            if (listView.LabelEdit)
            {
                if (listView.FocusedItem != null)
                {
                    Medulla.VerboseWriteLine("Begin rename Clip");
                    listView.FocusedItem.BeginEdit();
                }
            }
        }

        public void BeginUpdate()
        {
            // Mutes notifications. EndUpdate lowers the counter and then rebuilds rows and
            // selection synchronously from the bin.
            DisableNotifyCount++;
        }
        public void EndUpdate()
        {
            DisableNotifyCount--;
            UpdateListViewItems();
            UpdateListViewSelection();
        }
        public void MarkAll()
        {
            // Selects every row while notifications are muted, and raises SelectionChanged only if
            // at least one row changed.
            if (listView.Items.Count > 0)
            {
                bool updated = false;
                Medulla.VerboseWriteLine("MarkAll");
                BeginUpdate();
                for (int idx = listView.Items.Count; --idx >= 0; )
                {
                    if (!listView.SelectedIndices.Contains(idx))
                    {
                        listView.SelectedIndices.Add(idx);
                        updated = true;
                    }
                }
                if (listView.FocusedItem == null)
                {
                    listView.FocusedItem = listView.Items[0];
                }
                if (updated)
                {
                    OnInteliSelectionChanged();
                }
                EndUpdate();
            }
        }
        public void MarkCheckedItems(bool checkedOn)
        {
            // Selects exactly the rows whose clip is, or with checkedOn false is not, in the bin's
            // selection, and deselects the rest. Example: checkedOn false selects every unchecked
            // clip. SelectionChanged is raised only if a row changed.
            if (listView.Items.Count > 0)
            {
                bool updated = false;

                BeginUpdate();
                for (int idx = listView.Items.Count; --idx >= 0; )
                {
                    MediaClip clip = (MediaClip)listView.Items[idx].Tag;
                    if (SelectedClips.ContainsGID(clip.GID) == checkedOn)
                    {
                        if (!listView.SelectedIndices.Contains(idx))
                        {
                            listView.SelectedIndices.Add(idx);
                            updated = true;
                        }
                    }
                    else
                    {
                        if (listView.SelectedIndices.Contains(idx))
                        {
                            listView.SelectedIndices.Remove(idx);
                            updated = true;
                        }
                    }
                }
                if (listView.FocusedItem == null)
                {
                    listView.FocusedItem = listView.Items[0];
                }
                if (updated)
                {
                    OnInteliSelectionChanged();
                }
                EndUpdate();
            }
        }
        public void Invalidate()
        {
            // Declared without override, so calls on this type repaint the inner ListView.
            listView.Invalidate();
        }
        public void SetColumnSorting(int columnIndex, SortOrder order)
        {
            // A negative index falls back to column 6, which in the built-in list is the full
            // source path. The sort and header update run only when the column or order actually
            // changes and the control is initialized. Virtual mode is not sorted.
            if (columnIndex < 0)
            {
                columnIndex = 6;
            }
            if (SortColumnIndex != columnIndex || SortColumnOrder != order)
            {
                SortColumnIndex = columnIndex;
                SortColumnOrder = order;
                if (Initialized && (Sorter != null))
                {
                    UpdateColumnText();
                    if (!listView.VirtualMode)
                    {
                        listView.Sort();
                    }
                    if (listView.FocusedItem != null)
                    {
                        listView.FocusedItem.EnsureVisible();
                    }
                }
            }
        }
        /// <summary>
        /// Dark panel shown in place of the list while the control is disabled.
        /// </summary>
        private Panel DisabledPanel;
        protected override void OnEnabledChanged(EventArgs e)
        {
            // When disabled, the list is swapped out for the panel instead of being greyed.
            // Enabling puts the list back and disposes the panel.
            base.OnEnabledChanged(e);
            if (Enabled)
            {
                if (!Controls.Contains(listView))
                {
                    Controls.Add(listView);
                    Controls.Remove(DisabledPanel);
                    DisabledPanel.Dispose();
                    DisabledPanel = null;
                }
            }
            else
            {
                if (DisabledPanel == null)
                {
                    DisabledPanel = new Panel();
                    DisabledPanel.BackColor = Color.FromArgb(16, 16, 16);
                    DisabledPanel.Dock = DockStyle.Fill;
                }
                if (Controls.Contains(listView))
                {
                    Controls.Add(DisabledPanel);
                    Controls.Remove(listView);
                }
            }
        }

        public void ClearImageCache()
        {
            // The cached images are disposed and the entries dropped. The next paint renders each
            // thumbnail again.
            foreach (ImageCacheItem ci in ImageCache.Values)
            {
                if (ci.Image != null)
                {
                    ci.Image.Dispose();
                }
            }
            ImageCache.Clear();
        }

        public bool RemoveCacheImageOf(MediaClip clip)
        {
            bool removed = false;
            if (clip != null)
            {
                removed = RemoveCacheImageOf(clip.GID);
            }
            return removed;
        }
        /// <summary>
        /// Returns whether an entry existed.
        /// </summary>
        public bool RemoveCacheImageOf(Guid clipID)
        {
            bool removed = false;
            if (ImageCache.ContainsKey(clipID))
            {
                ImageCacheItem ci = ImageCache[clipID];
                if (ci.Image != null)
                {
                    ci.Image.Dispose();
                }
                ImageCache.Remove(clipID);
                removed = true;
            }
            return removed;
        }
        private void AddCacheImage(MediaClip clip, System.Drawing.Image image, TimeCode tc)
        {
            // The previous image is disposed unless it is the same object being stored again,
            // which happens when a cache hit is re-added after drawing.
            if (ImageCache.ContainsKey(clip.GID))
            {
                ImageCacheItem ci = ImageCache[clip.GID];
                if ((ci.Image != null) && (ci.Image != image))
                {
                    ci.Image.Dispose();
                }
            }
            ImageCache[clip.GID] = new ImageCacheItem(image, GetImagePath(clip), tc);
        }

        private bool RenderCacheImage(DrawImageEventArgs e, Bitmap bgImage, bool renderEnabled)
        {
            // Returns whether a thumbnail image was available. The cache is used only when path
            // and time code match, and a cached image is discarded when it is less than half the
            // frame in both dimensions. Example: 60x34 cached for a 160x90 frame is rendered
            // again.
            Image image = null;
            string path = MediaBinListViewControl.GetImagePath(e.Clip);
            if (ImageCache.ContainsKey(e.Clip.GID))
            {
                var cacItm = ImageCache[e.Clip.GID];
                if (cacItm.Path == path && cacItm.TC == e.TC)
                {
                    image = cacItm.Image;
                }
                if (image != null)
                {
                    if ((image.Width * 2 < e.ImageBounds.Width) && (image.Height * 2 < e.ImageBounds.Height))
                    {
                        /* erzwung neu render für größerem Displayrahmen */
                        image = null;
                    }
                }
            }
            // On a miss, an allowed render draws into e.Graphics, which is the background bitmap.
            // Offline clips get the marker drawn, and any other result is copied out of the
            // background bitmap into a new 24-bit bitmap that becomes the cached image. A render
            // that is not allowed queues the area for a later idle pass.
            if (image == null)
            {
                if (renderEnabled)
                {
                    try
                    {
                        Waiting = true;
                        if (DrawImage != null)
                        {
                            OnDrawImage(e);
                        }
                        else
                        {
                            DefaultDrawImage(path, e.TC, e);
                        }

                        if (e.Offline)
                        {
                            string text = Localize.Txt_Status_MediaOffline_D54C135DC7BB4159B49217B63F103F86;
                            Font = listView.Font;
                            Rectangle offlineMarkerBounds = new Rectangle(e.ImageBounds.X, e.ImageBounds.Y, 24, 24);
                            SizeF size = e.Graphics.MeasureString(text, Font);
                            Rectangle offlineTextBounds = new Rectangle(
                                                                            e.ImageBounds.X,
                                                                            e.ImageBounds.Y,
                                                                            (int)size.Width + (e.Item.Font.Height / 2),
                                                                            (int)size.Height
                                                                        );
                            // The 24x24 marker sits above the text with this gap, and both are
                            // centered in the image area.
                            const int pad = 4;
                            int height = offlineTextBounds.Height + offlineMarkerBounds.Height + pad;
                            int y = e.ImageBounds.Y + (e.ImageBounds.Height - height) / 2;

                            offlineMarkerBounds.Y = y;
                            offlineMarkerBounds.X = e.ImageBounds.X + (e.ImageBounds.Width - offlineMarkerBounds.Width) / 2;

                            offlineTextBounds.Y = y + (offlineMarkerBounds.Height) + pad;
                            offlineTextBounds.X = e.ImageBounds.X + (e.ImageBounds.Width - offlineTextBounds.Width) / 2;

                            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                            e.Graphics.DrawString(text, Font, Brushes.OrangeRed, offlineTextBounds);
                            e.Graphics.DrawImage(melveLia.MedullaClr.MediaClr.FormControls.Properties.Resources.forbidden32, offlineMarkerBounds);
                        }
                        else
                        {
                            Bitmap b = new Bitmap(e.ImageBounds.Width, e.ImageBounds.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                            using (Graphics g = Graphics.FromImage(b))
                            {
                                g.DrawImage(
                                                bgImage,
                                                new System.Drawing.Rectangle(0, 0, b.Width, b.Height),
                                                e.ImageBounds,
                                                GraphicsUnit.Pixel
                                           );
                            }
                            image = b;
                        }
                    }
                    finally
                    {
                        Waiting = false;
                    }
                }
                else
                {
                    AsyncInvalidateRect(e.Bounds);
                    /* weiterer async invalidierung ! */
                }
            }
            else
            {
                // A cache hit is scaled down to fit ImageBounds and centered in Bounds. Example:
                // 160x90 into 120x120 gives 120x67.
                Size imageSize = image.Size;
                if (imageSize.Width > e.ImageBounds.Width)
                {
                    imageSize.Height = imageSize.Height * e.ImageBounds.Width / imageSize.Width;
                    imageSize.Width = e.ImageBounds.Width;
                }
                if (imageSize.Height > e.ImageBounds.Height)
                {
                    imageSize.Width = imageSize.Width * e.ImageBounds.Height / imageSize.Height;
                    imageSize.Height = e.ImageBounds.Height;
                }
                e.ImageBounds.X = e.Bounds.X + (e.Bounds.Width - imageSize.Width) / 2;
                e.ImageBounds.Y = e.Bounds.Y + (e.Bounds.Height - imageSize.Height) / 2;
                e.ImageBounds.Width = imageSize.Width;
                e.ImageBounds.Height = imageSize.Height;
                e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                e.Graphics.DrawImage(image, e.ImageBounds);
            }
            if (image != null)
            {
                AddCacheImage(e.Clip, image, e.TC);
            }
            return (image != null);
        }
        private void DrawDetailsItem(DrawListViewItemEventArgs e)
        {
            // Details rows use the ListView's default drawing.
            e.DrawDefault = true;
            if (Selecting == MediaBinListViewSelecting.Standard)
            {
                if (BinClips != null)
                {
                    if (e.ItemIndex >= 0)
                    {
                        int ownIdx = e.ItemIndex;
                        int cnt = BinClips.Count;
                    }
                }
            }
        }
        private void DrawImageItem(DrawListViewItemEventArgs e)
        {
            // Paints one thumbnail item in an off-screen bitmap the size of the icon rect, inset
            // by 2 pixels. The bitmap is filled with the back colour, the image is rendered or
            // taken from the cache, unselected clips get a hatch overlay, and the border marks
            // hover, selection or the normal state. A missed thumbnail is remembered for the next
            // idle pass. The label, the hover playhead and the insertion mark are then drawn on
            // screen.
            Rectangle textBounds = listView.GetItemRect(e.ItemIndex, ItemBoundsPortion.Label);
            Rectangle imageBounds = listView.GetItemRect(e.ItemIndex, ItemBoundsPortion.Icon);
            Rectangle outerBounds = listView.GetItemRect(e.ItemIndex, ItemBoundsPortion.ItemOnly); /* eigentlich ist ItemOnly das gleich wie "Entire" speziell mit Icon-View ist es so */
            Rectangle entireBounds = listView.GetItemRect(e.ItemIndex, ItemBoundsPortion.Entire);
            Rectangle bounds = e.Bounds;
            uint updateRefTime = GetTickCount1000();

            e.DrawDefault = false;
            Graphics g = e.Graphics;
            DrawImageEventArgs dia = new DrawImageEventArgs();

            Size imageSize = largeImageList.ImageSize;
            MediaClip clip = (MediaClip)e.Item.Tag;

            bool isHovered = (((MediaClip)HoveringItem?.Tag) == clip);
            bool selected = e.Item.Selected;
            bool caret = clip == CaretClip;
            // Missing thumbnails render at once only for focused or hovered items, or within 1000
            // of the last idle pass. Otherwise painting stays fast and the item is queued.
            bool realtimeRender = e.Item.Focused || isHovered || (AbsTickCount1000Diff(LastIdelTick, updateRefTime) < 1000);
            bool imageRendered = false;

            // In non-virtual mode, a single selected row is drawn as the caret too, with the thick
            // solid frame.
            if (!listView.VirtualMode && !caret)
            {
                caret = listView.SelectedItems.Count == 1;
            }

            Rectangle imageFrame = imageBounds;
            imageFrame.Inflate(-2, -2);

            dia.Bounds = imageFrame;
            dia.Graphics = g;
            dia.Item = e.Item;
            dia.Clip = clip;

            if (isHovered)
            {
                SetupHoverTime(clip, HoveringClipTime);
            }

            using (Bitmap bgImage = new Bitmap(imageFrame.Width, imageFrame.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb))
            {
                using (Graphics gBg = Graphics.FromImage(bgImage))
                {
                    /* Background prepare */
                    Rectangle dstRect = imageFrame;
                    dstRect.X = 0;
                    dstRect.Y = 0;
                    dia.Graphics = gBg;
                    dia.Bounds = dstRect;
                    dia.ImageBounds = dstRect;
                    // Hovered items show the scrubbed frame; others show their still frame.
                    dia.TC = (isHovered) ? HoveringClipTC : GetImageDisplayTC(clip);

                    using (Brush imageFrameBackground = new SolidBrush(BackColor))
                    {
                        gBg.FillRectangle(imageFrameBackground, dstRect);
                    }

                    imageRendered = RenderCacheImage(dia, bgImage, realtimeRender);
                    if (imageRendered)
                    {
                        // With RespectSelectedClips, clips not selected in the bin are shaded with
                        // a diagonal hatch.
                        if (RespectSelectedClips && (!dia.Clip.Selected))
                        {
                            using (Brush IgnoredBackground = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal, Color.Transparent, Color.FromArgb(120, Color.Black)))
                            {
                                gBg.FillRectangle(IgnoredBackground, dia.ImageBounds);
                            }
                        }
                        if (isHovered)
                        {
                            // The hover fill goes onto the screen over the whole item before the
                            // bitmap is drawn on top of it, so it shows around the thumbnail.
                            using (Brush selectionBrush = new SolidBrush(Color.FromArgb(150, ImageFrameHoverBorderColor)))
                            {
                                g.FillRectangle(selectionBrush, entireBounds);
                            }
                        }
                        else if (selected)
                        {
                            // Caret: solid 4-pixel frame. Other selected items: dashed 2-pixel
                            // frame.
                            using (Pen penSelection = new Pen(ImageFrameSelectedBorderColor, (caret) ? 4f : 2f))
                            {
                                if (!caret)
                                {
                                    penSelection.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                }
                                dstRect.Inflate(-2, -2);
                                dia.ImageBounds.Intersect(dstRect);
                                gBg.DrawRectangle(penSelection, dia.ImageBounds);
                            }
                        }
                        else
                        {
                            using (Pen penBorder = new Pen(ImageFrameNormalBorderColor))
                            {
                                dstRect.Width -= 1;
                                dstRect.Height -= 1;

                                dia.ImageBounds.Intersect(dstRect);
                                gBg.DrawRectangle(penBorder, dia.ImageBounds);
                            }
                        }
                    }
                }

                // Nothing is drawn for a miss. The area is collected into RedrawImageBounds and
                // invalidated by the next idle pass.
                if (imageRendered)
                {
                    g.DrawImageUnscaled(bgImage, imageFrame.Location);
                }
                else
                {
                    if (RedrawImageBounds == Rectangle.Empty)
                    {
                        RedrawImageBounds = imageBounds;
                    }
                    else
                    {
                        RedrawImageBounds = Rectangle.Union(RedrawImageBounds, imageBounds);
                    }
                }
            }

            // The label is a single line, centered and cut with an ellipsis, across the whole item
            // width.
            TextFormatFlags formats = TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
            int pad = 0;
            textBounds.X = outerBounds.X + pad;
            textBounds.Width = outerBounds.Width + pad;

            TextRenderer.DrawText(
                                    g,
                                    e.Item.Text,
                                    e.Item.Font,
                                    textBounds,
                                    selected ? SystemColors.HighlightText : this.ForeColor,
                                    listView.BackColor,
                                    formats);

            if (isHovered)
            {
                Rectangle HoverBounds = entireBounds;
                TimeCode durationTC = GetImageDisplayDurationTC(clip);
                bool onlyOneFrame = ((durationTC.Value <= durationTC.Step));
                float lineWidth = onlyOneFrame ? 1f : 2f;
                // X position of the playhead. Example: item width 170 and hover time 0.5 give X +
                // 84 + 1.
                int mid = HoverBounds.X + (int)(HoveringClipTime * (HoverBounds.Width - 2)) + 1;
                if (onlyOneFrame)
                {
                    // mark middle
                    mid = HoverBounds.X + (HoverBounds.Width / 2);
                    // For a single-frame clip the playhead sits in the middle of the item.
                    HoverBounds.Height /= 2;
                }
                else
                {
                    // Paints the back colour over the area from the playhead rightwards, starting
                    // 2 pixels above the label.
                    Rectangle deleteOld = new System.Drawing.Rectangle(mid, textBounds.Top - 2, entireBounds.Width, entireBounds.Height);
                    using (Brush itemTextClearBrush = new SolidBrush(BackColor))
                    {
                        g.FillRectangle(itemTextClearBrush, deleteOld);
                    }
                    // A wider line in the back colour is drawn first, so the hover-coloured line
                    // stands out against the thumbnail.
                    using (Pen textClearPen = new Pen(BackColor, lineWidth + 2))
                    {
                        using (Pen hoverPen = new Pen(ImageFrameHoverBorderColor, lineWidth))
                        {
                            g.DrawLine(textClearPen, mid, HoverBounds.Top + 1, mid, HoverBounds.Bottom - 1);
                            g.DrawLine(hoverPen, mid, HoverBounds.Top + 1, mid, HoverBounds.Bottom - 1);
                        }
                    }
                }
            }
            // The native insertion mark is not drawn in owner-draw mode, so a red 4-pixel line is
            // drawn on the side of the item it belongs to.
            if (e.ItemIndex == listView.InsertionMark.Index)
            {
                using (Pen penInsertionMark = new Pen(Color.Red, 4))
                {
                    Rectangle insertionBounds = listView.GetItemRect(e.ItemIndex, ItemBoundsPortion.Entire);
                    if (listView.Alignment == ListViewAlignment.Left)
                    {
                        if (listView.InsertionMark.AppearsAfterItem)
                        {
                            e.Graphics.DrawLine(penInsertionMark, insertionBounds.Right - penInsertionMark.Width / 2, insertionBounds.Top, insertionBounds.Right - penInsertionMark.Width / 2, insertionBounds.Bottom);
                        }
                        else
                        {
                            e.Graphics.DrawLine(penInsertionMark, insertionBounds.Left + penInsertionMark.Width / 2, insertionBounds.Top, insertionBounds.Left + penInsertionMark.Width / 2, insertionBounds.Bottom);
                        }
                    }
                    else if (listView.Alignment == ListViewAlignment.Top)
                    {
                        if (listView.InsertionMark.AppearsAfterItem)
                        {
                            e.Graphics.DrawLine(penInsertionMark, insertionBounds.Left, insertionBounds.Bottom - penInsertionMark.Width / 2, insertionBounds.Right, insertionBounds.Bottom - penInsertionMark.Width / 2);
                        }
                        else
                        {
                            e.Graphics.DrawLine(penInsertionMark, insertionBounds.Left, insertionBounds.Top + penInsertionMark.Width / 2 , insertionBounds.Right, insertionBounds.Top + penInsertionMark.Width / 2);
                        }
                    }

                }
            }
        }
        private void GetDropTargetInfo(DragEventArgs e, out int targetIndex, out bool appearsAfterItem)
        {
            // get the point where the mouse was dropped & convert
            // to listView client co-ordinates
            Point dropPoint = new Point(e.X, e.Y);
            // Converts the screen point of the drag event to list coordinates.
            dropPoint = listView.PointToClient(dropPoint);

            // Determine which item the items were dropped on because we
            // have to insert the dragged items before the drop item.
            targetIndex = listView.InsertionMark.NearestIndex(dropPoint);

            // Whether the drop goes after the target depends on which half of the item holds the
            // point: X when items flow left to right, Y otherwise. Example: an item with Left 100
            // and width 160, and a drop at X 200, gives after, since 200 > 180.
            appearsAfterItem = false;
            if (targetIndex >= 0)
            {
                Rectangle itemBounds = listView.GetItemRect(targetIndex);
                if (listView.Alignment == ListViewAlignment.Left)
                {
                    if (dropPoint.X > (itemBounds.Left + itemBounds.Width / 2))
                    {
                        appearsAfterItem = true;
                    }
                    else
                    {
                        appearsAfterItem = false;
                    }
                }
                else
                {
                    if (dropPoint.Y > (itemBounds.Top + itemBounds.Height / 2))
                    {
                        appearsAfterItem = true;
                    }
                    else
                    {
                        appearsAfterItem = false;
                    }
                }
            }
        }
        private void DragOver_FileDropList(DragEventArgs e, DataObject data)
        {
            // The Copy effect is offered when at least one file passes the quick load check.
            // Otherwise no insertion mark is shown. listView_DragOver reset the effect to None
            // before this.
            var dp = (string[])data.GetData(DataFormats.FileDrop);
            int targetIndex;
            bool appearsAfterItem;

            GetDropTargetInfo(e, out targetIndex, out appearsAfterItem);

            foreach (string path in dp)
            {
                if (MediaServiceComponent.QuickCanLoadCheck(path))
                {
                    e.Effect = DragDropEffects.Copy;
                    break;
                }
            }
            if (e.Effect == DragDropEffects.None)
            {
                targetIndex = -1;
            }

            // The drag image is hidden while the list repaints synchronously, then shown again.
            if ((listView.InsertionMark.Index != targetIndex) || (listView.InsertionMark.AppearsAfterItem != appearsAfterItem))
            {
                Medulla.DragImageList.DragShowNolock(false);
                listView.InsertionMark.Index = targetIndex;
                listView.InsertionMark.AppearsAfterItem = appearsAfterItem;
                listView.Refresh();
                Medulla.DragImageList.DragShowNolock(true);
            }
        }
        private void DragOver_ValueSetData(DragEventArgs e, DragValueSetData data)
        {
            // A clip drag is accepted over any item, or anywhere when the list is empty.
            int targetIndex;
            bool appearsAfterItem;

            GetDropTargetInfo(e, out targetIndex, out appearsAfterItem);

            if ((targetIndex >= 0) || (listView.Items.Count == 0))
            {
                e.Effect = DragDropEffects.All;
            }

            if ((listView.InsertionMark.Index != targetIndex) || (listView.InsertionMark.AppearsAfterItem != appearsAfterItem))
            {
                Medulla.DragImageList.DragShowNolock(false);
                listView.InsertionMark.Index = targetIndex;
                listView.InsertionMark.AppearsAfterItem = appearsAfterItem;
                listView.Refresh();
                Medulla.DragImageList.DragShowNolock(true);
            }
        }
        private void DragDrop_FileDropList(DragEventArgs e, DataObject data)
        {
            // The insert position is the mark's index, plus one when the drop goes after the item.
            // It becomes -1 when that is past the last row, or when the list is empty. Example: 5
            // rows with the mark after row 4 give 5, which becomes -1. The target row becomes the
            // only selection, and only files that pass the load check are imported.
            Medulla.DragImageList.DragLeave(listView);
            if ((listView.InsertionMark.Index >= 0) || (listView.Items.Count == 0))
            {
                // Hack nicht schön - aber man sieht hoffentlich die Zeigeposition
                List<string> listFileNames = new List<string>();
                var dp = (string[])data.GetData(DataFormats.FileDrop);

                int idx = listView.InsertionMark.Index;
                if (listView.InsertionMark.AppearsAfterItem)
                {
                    idx++;
                }
                if (idx >= listView.Items.Count)
                {
                    idx = -1;
                }
                ClearInsertionMark();
                if ((listView.SelectedIndices.Count != 1) || (listView.SelectedIndices[0] != idx))
                {
                    listView.SelectedIndices.Clear();
                    if (idx >= 0)
                    {
                        listView.SelectedIndices.Add(idx);
                    }
                }
                if (listView.SelectedIndices.Count == 0)
                {
                    idx = -1;
                }

                // Import new files
                foreach (string path in dp)
                {
                    if (MediaServiceComponent.QuickCanLoadCheck(path))
                    {
                        listFileNames.Add(path);
                    }
                }
                MediaBinService.InsertMediaRange(idx, listFileNames);
            }
            ClearInsertionMark();
        }
        private void DragDrop_ValueSetData(DragEventArgs e, DragValueSetData data)
        {
            // Drops are acted on only over an item or into an empty list.
            Medulla.DragImageList.DragLeave(listView);
            if ((listView.InsertionMark.Index >= 0) || (listView.Items.Count == 0))
            {
                // The first dragged key is looked up in this control's own bin.
                MediaClip clip = MediaClipBin.BinClips.FindByGID(data.Keys[0]);

                ListViewItem tListViewItem = (listView.InsertionMark.Index >= 0) ? listView.Items[listView.InsertionMark.Index] : null;
                MediaClip tMediaClip = (tListViewItem == null) ? null : (MediaClip)tListViewItem.Tag;

                // An internal drag moves only the first dragged clip before or after the target
                // clip, then queues a rebuild.
                if (DragStarted)
                {
                    // Clips verschieben
                    // Doppelte muss nicht geprüft werden, da von der anderen Quelle kommt
                    if (tMediaClip != null)
                    {
                        if (listView.InsertionMark.AppearsAfterItem)
                        {
                            MediaClipBin.MoveAfter(clip, tMediaClip);
                        }
                        else
                        {
                            MediaClipBin.MoveBefore(clip, tMediaClip);
                        }

                    }
                    NeedAsyncUpdateListViewItems();
                }
                else
                {
                    // Clips importieren
                    PasteEventArgs cbEvent = new PasteEventArgs();
                    // An import inserts at the mark's index, plus one when the drop goes after the
                    // item, and -1 means past the end. A Paste handler receives clipboard data
                    // made from the drag. Without a handler, clips from another list of this type
                    // are cloned and inserted in order from that index (-1 becomes the clip count, the end),
                    // and the pasted clips become the selection.
                    int idx = listView.InsertionMark.Index;
                    if (listView.InsertionMark.AppearsAfterItem)
                    {
                        idx++;
                    }
                    if (idx >= listView.Items.Count)
                    {
                        idx = -1;
                    }
                    ClearInsertionMark();
                    if ((listView.SelectedIndices.Count != 1) || (listView.SelectedIndices[0] != idx))
                    {
                        listView.SelectedIndices.Clear();
                        if (idx >= 0)
                        {
                            listView.SelectedIndices.Add(idx);
                        }
                    }
                    if (Paste != null)
                    {
                        cbEvent.CB = data.CreateClipboardData();
                        if (cbEvent.CB != null)
                        {
                            OnPaste(cbEvent);
                        }
                    }
                    else
                    {
                        if (data.Owner is MediaBinListViewControl && (data.Owner != this))
                        {
                            var vo = (MediaBinListViewControl)data.Owner;
                            List<MediaClip> pastClips = new List<MediaClip>();
                            if (vo.MediaClipBin != null)
                            {
                                if (idx < 0)
                                {
                                    idx = MediaClipBin.BinClips.Count;
                                }
                                foreach (Guid gid in data.Keys)
                                {
                                    clip = vo.MediaClipBin.BinClips.FindByGID(gid);
                                    if (clip != null)
                                    {
                                        MediaClip newClip = clip.Clone();
                                        MediaClipBin.BinClips.Insert(idx, newClip);
                                        pastClips.Add(newClip);
                                        idx++;
                                    }
                                }
                                MediaClipBin.SelectedClips.ClearAddRange(pastClips);
                            }
                        }
                    }
                }
            }
            ClearInsertionMark();
        }

        private void Drag_MakeImage_Details(ListViewItem[] dragItem)
        {
            // Drag image for Details: a translucent highlight bar, up to 256x256, with the first
            // row's text.
            Size maxSize = new Size(
                                    Math.Min(256, dragItem[0].Bounds.Size.Width),
                                    Math.Min(256, dragItem[0].Bounds.Size.Height)
                                   );

            imageListDrag.Images.Clear();
            imageListDrag.ImageSize = maxSize;

            Bitmap image = new Bitmap(maxSize.Width, maxSize.Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                using (Brush bg = new SolidBrush(Color.FromArgb(160, SystemColors.Highlight)))
                {
                    g.FillRectangle(bg, 0, 0, image.Width, image.Height);
                }
                using (Brush textColorBrush = new SolidBrush(listView.ForeColor))
                {
                    g.DrawString(dragItem[0].Text, listView.Font, textColorBrush, 0, 1);
                }
            }
            imageListDrag.Images.Add(image);
        }
        private void Drag_MakeImage_Icon(ListViewItem[] dragItem)
        {
            // Drag image for icons: the first item's size fitted into 180x180 with its cached
            // thumbnail stretched over it. Example: 200x150 becomes 180x135.
            Size maxSize = new Size(180, 180);
            Size imageSize = dragItem[0].Bounds.Size;

            if (imageSize.Width > maxSize.Width)
            {
                imageSize.Height = imageSize.Height * maxSize.Width / imageSize.Width;
                imageSize.Width = maxSize.Width;
            }
            if (imageSize.Height > maxSize.Height)
            {
                imageSize.Width = imageSize.Width * maxSize.Height / imageSize.Height;
                imageSize.Height = maxSize.Height;
            }

            imageListDrag.Images.Clear();
            imageListDrag.ImageSize = imageSize;

            Bitmap image = new Bitmap(imageSize.Width, imageSize.Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                using (Brush bg = new SolidBrush(Color.FromArgb(160, SystemColors.Highlight)))
                {
                    g.FillRectangle(bg, 0, 0, image.Width, image.Height);
                }

                MediaClip clip = (MediaClip)dragItem[0].Tag;
                if (ImageCache.ContainsKey(clip.GID))
                {
                    Image clipImage = ImageCache[clip.GID].Image;
                    if (clipImage != null)
                    {
                        g.DrawImage(clipImage, 0, 0, imageSize.Width, imageSize.Height);
                    }
                }
            }
            imageListDrag.Images.Add(image);
        }

        private void Drag_MakeImage(ListViewItem[] dragItem)
        {
            // Details builds a row image; LargeIcon and the emulated SmallIcon build an icon image.
            switch (View)
            {
                case View.Details:
                    Drag_MakeImage_Details(dragItem);
                    break;
                case View.SmallIcon:
                case View.LargeIcon:
                    Drag_MakeImage_Icon(dragItem);
                    break;
            }
        }

        /// <summary>
        /// Last tooltip title, text and position, so that unchanged content is not shown again.
        /// </summary>
        private System.Drawing.Point DetailsViewLocation = new System.Drawing.Point();
        private string DetailsViewText = null;
        private string DetailsViewTitle = null;
        private void CloseDetailsView()
        {
            // Clearing the text forces the next ShowDetailsView to show again.
            if (DetailsViewText != null)
            {
                DetailsViewText = null;
            }
            detailsToolTip.Hide(this);
        }
        private void ShowDetailsView(string title, string text, Point location)
        {
            // The tooltip is shown again only when its content or position changes, which avoids
            // flicker during scrubbing.
            if (DetailsViewText != text || DetailsViewTitle != title || DetailsViewLocation != location)
            {
                if (string.IsNullOrEmpty(text)) /* Hack um Tooltip zu editieren ohne closen und showen !! was eigentlich auch gehen sollte !!! */
                {
                    detailsToolTip.ToolTipTitle = "";
                    detailsToolTip.Show(title, this, location);
                }
                else
                {
                    detailsToolTip.ToolTipTitle = title;
                    detailsToolTip.Show(text, this, location);
                }
                DetailsViewText = text;
                DetailsViewTitle = title;
                DetailsViewLocation = location;
            }
        }
        private void ShowAboveDetailsView(string title, string text, Point mouseLocation)
        {
            // Places the tooltip above the mouse and centered on it. When it would end within 5
            // pixels of the top, Y is set to minus its height and three font heights. Example:
            // mouse Y 40, height 32 and font height 13 give -7, which becomes -71.
            int height;
            int width;
            using (Graphics g = CreateGraphics())
            {
                SizeF sl = g.MeasureString(title, Font);
                SizeF sr = g.MeasureString(text, Font);

                width = (int)Math.Max(sl.Width, sr.Width);
                height = (int)(sl.Height + sr.Height);
            }

            mouseLocation.Y -= (height + Font.Height + 2);
            mouseLocation.X -= width / 2;
            if (mouseLocation.Y < 5)
            {
                mouseLocation.Y = -height - (Font.Height * 3);
            }

            ShowDetailsView(title, text, mouseLocation);
        }
        private static string TimeCodeSmpteText(TimeCode tc)
        {
            // Formats with the application-wide time code format, which
            // MediaSingleton_PropertyChanged reacts to.
            return MedullaMedia.SmpteTimeCodeTextFrom(tc, MediaSingletonComponent.Singleton.TimeCodeFormat);
        }
        private static string TimeRangeText(TimeCode inTC, TimeCode outTC, bool needOutCorrection)
        {
            // The duration is out minus in, taken before any correction. With needOutCorrection,
            // the shown out point moves back one step. Example: in at frame 0 and out at 250 at 25
            // fps give 10 s, with frame 249 shown. If either point is invalid, the duration is 0.
            double dur = 0;
            if (!TimeCode.IsDisabledOrInvalid(inTC) && !TimeCode.IsDisabledOrInvalid(outTC))
            {
                if (needOutCorrection)
                {
                    dur = outTC.Time - inTC.Time;
                    outTC.Value -= outTC.Step;
                }
                else
                {
                    dur = outTC.Time - inTC.Time;
                }
            }
            return string.Format("{0}  --  {1}  ({2})", TimeCodeSmpteText(inTC), TimeCodeSmpteText(outTC), MediaPropertyComponent.TimeText(dur));
        }
        private void MedullaSingleton_Idle(object sender, EventArgs e)
        {
            // The main pump for all deferred work. It is skipped while notifications are muted or
            // the list is not visible, so hidden views do no work and catch up when shown. lockOn
            // makes sure the lock is released only if it was taken.
            if (DisableNotifyCount == 0)
            {
                bool lockOn = false;
                try
                {
                    if (Medulla.IsControlReallyVisible(listView))
                    {
                        System.Threading.Monitor.Enter(CS);
                        lockOn = true;

                        // One-time setup on the first visible pass: headers first, then the saved
                        // widths and order applied to them.
                        if (NeedSetup)
                        {
                            NeedSetup = false;
                            UpdateColumnText();
                            LoadListViewColumnOrderText();
                        }
                        // The order matters. Clip IDs become row indices first, friend selection
                        // and caret come next, then the rebuild with the selection push, then the
                        // row refreshes and the bin-to-rows selection, and the redraws come last.
                        AsynUpdateClips();
                        AsynUpdateSelectionFromFriendListView();
                        AsynUpdateCaret();
                        AsyncUpdateBinSelection();
                        AsynUpdateItems();
                        AsyncUpdateListViewSelection();
                        AsyncRedrawImages();
                        HoverIdle();
                        SyncInvalidateRegion();

                        if (NeedUpdateTranscodeRequired)
                        {
                            NeedUpdateTranscodeRequired = false;
                            UpdateTranscodeRequired();
                        }
                        // Recorded after the updates, so paints in the next 1000 may render
                        // thumbnails synchronously.
                        LastIdelTick = GetTickCount1000();
                    }
                }
                catch (Exception ex)
                {
                    Medulla.DebugException(ex);
                }
                finally
                {
                    if (lockOn)
                    {
                        System.Threading.Monitor.Exit(CS);
                    }
                }
            }
        }
        private void MediaSingleton_PropertyChanged(object sender, EventArgs e)
        {
            listView.Invalidate(); /* that is need for change in Timecode Display-Format ('Frame') */
        }

        /// <summary>
        /// Compares rows through the column service, using the ID of the column at Column. Anything
        /// that is not a row compares equal, and any order other than Ascending negates the result.
        /// Column must be a valid index into Service.Columns.
        /// </summary>
        public class ItemSorter : System.Collections.IComparer
        {
            public int Column = 0;
            public IListViewColumnService Service;
            public SortOrder Order = SortOrder.Ascending;

            public int Compare(object x, object y)
            {
                int r = 0;
                if (!(x is ListViewItem))
                {
                    return 0;
                }
                if (!(y is ListViewItem))
                {
                    return 0;
                }
                ListViewItem tx = (ListViewItem)x;
                ListViewItem ty = (ListViewItem)y;

                MediaClip cx = (MediaClip)tx.Tag;
                MediaClip cy = (MediaClip)ty.Tag;
                r = Service.CompareItem(Service.Columns[Column].ID, 0, cx, 0, cy);
                if (Order != SortOrder.Ascending)
                {
                    r = -r;
                }
                return r;
            }
        }

        #endregion
        // ListView event handler
        #region "ListView event handler"
        private void listView_Validated(object sender, EventArgs e)
        {
            // Saves the layout when the list is validated. Nothing is saved before NeedSetup has
            // loaded it.
            if (!NeedSetup && !DesignMode)
            {
                SaveListViewColumnOrderText();
            }
        }
        private void listView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // A new row is built for each request. Out-of-range requests get a blank row, because
            // the ListView needs an item.
            if ((BinClips != null) && (e.ItemIndex >= 0) && (e.ItemIndex < BinClips.Count))
            {
                MediaClip clip = BinClips[e.ItemIndex];
                ListViewItem lvi = MakeLVI(e.ItemIndex, clip);
                ApplyStyleLVI(lvi, clip);
                e.Item = lvi;
            }
            else
            {
                e.Item = new ListViewItem("");
            }
        }
        private void listView_KeyDown(object sender, KeyEventArgs e)
        {
            // Space is swallowed on key down and acted on in KeyUp. The Apps key opens the context
            // menu at the focused row's lower-left corner for the selected clips. Other keys go on
            // to this control's KeyDown.
            if (e.Handled)
            {
                return;
            }
            Medulla.VerboseEvent("Key: " + e.Modifiers.ToString() + "+" + e.KeyCode.ToString());
            switch (e.KeyCode)
            {
                case Keys.Space:
                    {
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;
                case Keys.Apps:
                    {
                        if (listView.FocusedItem != null)
                        {
                            OnContextMenu(listView.PointToScreen(new Point(listView.FocusedItem.Bounds.X, listView.FocusedItem.Bounds.Bottom)), GetLVSelectedClipArray());
                        }
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;
            }
            if (!e.Handled)
            {
                OnKeyDown(e);
            }
        }
        private void listView_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete removes the selected clips unless ReadOnly. Space without Ctrl toggles
            // playback. Ctrl+A selects all unless ReadOnly.
            if (e.Handled)
            {
                return;
            }
            Medulla.VerboseEvent("Key: " + e.Modifiers.ToString() + "+" + e.KeyCode.ToString());
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    {
                        if (!ReadOnly)
                        {
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            Medulla.VerboseEvent("Delete");
                            PerformDelete();
                        }
                    }
                    break;
                case Keys.Space:
                    {
                        if (!e.Control)
                        {
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            if (MediaPlayback != null)
                            {
                                Medulla.VerboseEvent("Toggle Playback");
                                MediaPlayback.TogglePlayback();
                            }
                        }
                    }
                    break;
                case Keys.A:
                    {
                        if (!ReadOnly && e.Control)
                        {
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            Medulla.VerboseEvent("Mark-All");
                            MarkAll();
                        }
                    }
                    break;
            }
        }
        private void listView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marking these as input keys lets them reach KeyDown/KeyUp instead of being taken by
            // dialog key handling. The media track keys are claimed only when a bin service is
            // bound.
            switch (e.KeyCode)
            {
                case Keys.Return:
                case Keys.Space:
                case Keys.Delete:
                case Keys.A:
                case Keys.Apps:
                    e.IsInputKey = true;
                    break;
                case Keys.MediaNextTrack:
                case Keys.MediaPreviousTrack:
                    if (MediaBinService != null)
                    {
                        e.IsInputKey = true;
                    }
                    break;
            }
        }
        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In Checkbox mode the check marks carry the bin selection, so row selection is not
            // pushed to the bin.
            if (Initialized && (DisableNotifyCount == 0) && (BinClips != null))
            {
                if (Selecting != MediaBinListViewSelecting.Checkbox)
                {
                    NeedAsyncUpdateBinSelection();
                }
                NeedAsyncInteliSelection();
            }
        }
        private void listView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // A newly selected row becomes the caret on the next idle pass, and its row is
            // refreshed.
            if (Initialized && (DisableNotifyCount == 0) && (BinClips != null))
            {
                MediaClip clip = (MediaClip)e.Item.Tag;
                if (e.IsSelected)
                {
                    NeedAsyncInteliSelection();
                    NeedAsynUpdateClip(clip);
                    NeedAsynCaretClip(clip);
                }
            }
        }
        private void listView_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            // Virtual mode reports range changes here instead of per-row events.
            if (Initialized && (DisableNotifyCount == 0) && (BinClips != null) && (Selecting != MediaBinListViewSelecting.Checkbox))
            {
                NeedAsyncUpdateBinSelection();
            }
        }
        private void listView_DragEnter(object sender, DragEventArgs e)
        {
            // The drag image helper tracks enter, move and leave in list coordinates.
            Medulla.DragImageList.DragEnter(listView, e.X, e.Y);
        }
        private void listView_DragLeave(object sender, EventArgs e)
        {
            Medulla.DragImageList.DragLeave(listView);
            ClearInsertionMark();
        }
        private void listView_DragOver(object sender, DragEventArgs e)
        {
            // The effect starts as None and is accepted only with a bin service bound: file lists,
            // or value sets whose first type is a clip.
            Medulla.DragImageList.DragMove(this, listView, e.X, e.Y);
            DataObject data = e.Data as DataObject;
            if ((data != null) && (MediaBinService != null))
            {
                e.Effect = DragDropEffects.None;
                if (data.ContainsFileDropList())
                {
                    DragOver_FileDropList(e, data);
                }
                else
                {
                    DragValueSetData valueSetData = DragValueSetData.From(e.Data);
                    if ((valueSetData != null) && (valueSetData.Types.Length != 0) && (valueSetData.Types[0] == MediaParam.MediaObjectValue_Clip))
                    {
                        DragOver_ValueSetData(e, valueSetData);
                    }
                }
            }
        }
        private void listView_DragDrop(object sender, DragEventArgs e)
        {
            // Dispatches the drop by data type. File lists need only the bin service; value sets
            // must start with a clip type.
            DataObject data = e.Data as DataObject;
            if ((data != null) && (MediaBinService != null))
            {
                if (data.ContainsFileDropList())
                {
                    Medulla.VerboseEvent("DragDrop FileDropList");
                    DragDrop_FileDropList(e, data);
                }
                else
                {
                    DragValueSetData valueSetData = DragValueSetData.From(e.Data);
                    if (valueSetData != null)
                    {
                        Medulla.VerboseEvent("DragDrop DragValueSetData");
                        if ((valueSetData.Types.Length != 0) && (valueSetData.Types[0] == MediaParam.MediaObjectValue_Clip))
                        {
                            DragDrop_ValueSetData(e, valueSetData);
                        }
                    }
                    else
                    {
                        Medulla.VerboseEvent("DragDrop unknown data");
                    }
                }
            }
        }
        private void listView_MouseDown(object sender, MouseEventArgs e)
        {
            // Right button: the menu targets the selection when the image or label of a selected
            // item was hit, only the hit clip when it is not selected, and no clips anywhere else.
            // Left near-hits in the gap beside an icon apply the selection by hand: Shift extends,
            // Ctrl toggles, and a plain click adds the item and focuses it.
            ListViewHitTestInfo hit = HitTest(e.Location);
            Medulla.VerboseEvent("MouseDown: " + e.Button.ToString());
            if ((e.Button & MouseButtons.Right) != 0)
            {
                MediaClip hitClip = (MediaClip)hit?.Item?.Tag;
                List<MediaClip> clips = new List<MediaClip>(GetLVSelectedClipArray());
                if ((hitClip == null) || ((hit.Location != ListViewHitTestLocations.Image) && (hit.Location != ListViewHitTestLocations.Label)))
                {
                    clips.Clear();
                }
                else if (clips.Find(c => c.GID == hitClip.GID) == null)
                {
                    clips.Clear();
                    clips.Add(hitClip);
                }
                OnContextMenu(listView.PointToScreen(e.Location), clips.ToArray());
            }
            else if ((hit != null) && (hit.Location == ListViewHitTestLocations.RightOfClientArea))
            {
                int idx = listView.Items.IndexOf(hit.Item);
                if ((Control.ModifierKeys & Keys.Shift) != 0)
                {
                    SelectItemRangeTo(idx);
                }
                else if ((Control.ModifierKeys & Keys.Control) != 0)
                {
                    if (listView.SelectedIndices.Contains(idx))
                    {
                        SelectItem(idx, false, false);
                    }
                    else
                    {
                        SelectItem(idx, true, true);
                    }
                }
                else
                {
                    SelectItem(idx, true, true);
                    listView.FocusedItem = hit.Item;
                }
            }
        }
        private void listView_MouseClick(object sender, MouseEventArgs e)
        {
            // A click on nothing ends hovering and blocks it from starting again.
            ListViewHitTestInfo hit = HitTest(e.Location);
            if (hit.Item == null)
            {
                EndHover(true);
                return;
            }
            Medulla.VerboseEvent("MouseClick: " + e.Button.ToString());
            MediaClip clip = (MediaClip)hit.Item.Tag;
            bool setClipCursor = false;
            try
            {
                DisableNotifyCount++;
                if ((e.Button & MouseButtons.Right) == 0)
                {
                    // Checkbox click: with fewer than two rows selected, only the clicked clip
                    // toggles. Otherwise all selected clips and the clicked one get the opposite
                    // of the clicked clip's state. Example: 3 selected rows and an unchecked
                    // clicked clip make all of them checked.
                    if (hit.Location == ListViewHitTestLocations.StateImage)
                    {
                        if (listView.SelectedIndices.Count < 2)
                        {
                            ToggleCheck(clip);
                        }
                        else
                        {
                            MediaClip[] clickedClips = new MediaClip[] { clip };
                            IEnumerable<MediaClip> selectedClips = GetLVSelectedClips();
                            bool selectState = !clip.Selected;
                            PerformSelect(selectedClips, selectState);
                            PerformSelect(clickedClips, selectState);
                        }
                    }
                    else if (hit.Location == ListViewHitTestLocations.Image)
                    {
                        setClipCursor = true;
                    }
                }
                else if (hit.Location == ListViewHitTestLocations.Image)
                {
                    setClipCursor = true;
                }
                // A click on the image of the hovered clip sets the caret and the media time from
                // the scrub position.
                if (setClipCursor)
                {
                    if (((MediaClip)HoveringItem?.Tag) == clip)
                    {
                        SetClipCursorFromHovering();
                    }
                }
                EndHover(true);
            }
            finally
            {
                DisableNotifyCount--;
            }
        }
        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Icon views are painted only while visible and with no layout pending. PaintItemCount
            // counts the attempts, so layoutTimer_Tick knows a repaint is needed.
            if (!DesignMode && (DisablePaintItemCount == 0))
            {
                try
                {
                    switch (listView.View)
                    {
                        case View.LargeIcon:
                        case View.SmallIcon:
                            {
                                if (GetReallyVisible())
                                {
                                    if (!layoutTimer.Enabled)
                                    {
                                        DrawImageItem(e);
                                    }
                                    PaintItemCount++;
                                }
                            }
                            break;
                        default:
                            {
                                DrawDetailsItem(e);
                                PaintItemCount++;
                            }
                            break;
                    }
                }
                catch (Exception ex)
                {
                    Medulla.DebugException(ex);
                }
            }
        }
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Header drawing is left to the system.
            e.DrawDefault = true;
        }
        private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Medulla.VerboseEvent("MouseDoubleClick: " + e.Button.ToString());
            // Forwarded so that the host's DoubleClick fires.
            OnDoubleClick(e);
        }
        private void listView_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            // Editing is cancelled when no bin is bound.
            MediaClip clip = (MediaClip)listView.Items[e.Item].Tag;
            Medulla.VerboseEvent("BeforeLabelEdit: " + clip.OutputFileName);
            if (MediaClipBin == null)
            {
                e.CancelEdit = true;
            }
        }
        private void listView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // A cancelled edit gives a null label, and GetFileNameWithoutExtension returns null
            // for it, so the edit is cancelled. A typed extension is stripped. Example: "Take
            // 2.mov" gives "Take 2". The bin service decides whether the rename is allowed and
            // performs it.
            if (e.Item < 0)
            {
                return;
            }
            MediaClip clip = (MediaClip)listView.Items[e.Item].Tag;
            Medulla.VerboseEvent("AfterLabelEdit: " + clip.OutputFileName);
            string oldName = System.IO.Path.GetFileNameWithoutExtension(clip.OutputFileName);
            string newName = System.IO.Path.GetFileNameWithoutExtension(e.Label);
            if (string.IsNullOrEmpty(newName) || (oldName == newName))
            {
                e.CancelEdit = true;
            }
            else if (MediaBinService == null)
            {
                e.CancelEdit = true;
            }
            else if (!MediaBinService.CanRenameOutputFileName(clip, newName))
            {
                e.CancelEdit = true;
            }
            else
            {
                e.CancelEdit = false;
                MediaBinService.RenameOutputFileName(clip, newName);
            }
        }
        private void listView_Click(object sender, EventArgs e)
        {
            // Forwarded so that the host's Click fires.
            OnClick(e);
        }
        private void listView_SizeChanged(object sender, EventArgs e)
        {
            // Starts the layout timer for the icon views; its tick resizes the thumbnails.
            // DisableLayoutCount keeps the tick's own size changes from starting it again.
            if (Initialized && !DesignMode && (DisableLayoutCount == 0))
            {
                if ((listView.View == View.LargeIcon) || (listView.View == View.SmallIcon))
                {
                    layoutTimer.Start();
                    PaintItemCount = 0;
                }
            }
        }
        private void listView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Hovering ends. The native insertion mark is red in Details and takes the back colour
            // in the icon views, where DrawImageItem draws its own. All selected rows are dragged,
            // and DragStarted stays true only while the blocking DoDragDrop runs.
            ListViewItem item = (ListViewItem)e.Item;
            EndHover(true);
            if (View == View.Details)
            {
                listView.InsertionMark.Color = Color.Red;
            }
            else
            {
                listView.InsertionMark.Color = BackColor;
            }
            if (AllowDrop && (item != null))
            {
                ListViewItem[] dragItems = new ListViewItem[listView.SelectedItems.Count];
                listView.SelectedItems.CopyTo(dragItems, 0);
                DragData dragData = new DragData(this, dragItems);
                Drag_MakeImage(dragItems);
                int hotSpotX = -16;
                int hotSpotY = -10;
                if (Medulla.DragImageList.BeginDrag(imageListDrag, 0, hotSpotX, hotSpotY))
                {
                    Medulla.VerboseEvent("DoDragDrop");
                    try
                    {
                        DragStarted = true;
                        listView.DoDragDrop(dragData, DragDropEffects.All);
                    }
                    finally
                    {
                        DragStarted = false;
                        Medulla.DragImageList.EndDrag();
                    }
                }
            }
        }
        private void listView_Enter(object sender, EventArgs e)
        {
            // Forwarded so that the host's Enter fires, except in design mode.
            if (!DesignMode)
            {
                OnEnter(e);
            }
        }
        private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the sorted column flips its order; clicking another column sorts it
            // ascending. Example: a second click on column 3 sorts it descending.
            if (SortColumnIndex == e.Column)
            {
                if (SortColumnOrder == SortOrder.Ascending)
                {
                    SortColumnOrder = SortOrder.Descending;
                }
                else
                {
                    SortColumnOrder = SortOrder.Ascending;
                }
            }
            else
            {
                SortColumnIndex = e.Column;
                SortColumnOrder = SortOrder.Ascending;
            }
            UpdateColumnText();
            listView.Sort();
            if (listView.FocusedItem != null)
            {
                listView.FocusedItem.EnsureVisible();
            }
        }
        private void layoutTimer_Tick(object sender, EventArgs e)
        {
            // Runs once per start. In the icon views it computes the thumbnail size: 64x64 for
            // small icons; for a wide control, a 16:9 frame from the height; for a tall control, a
            // square from the width. Sizes are clamped to 1..256. Two passes let the second see
            // the client size after the first pass changed the alignment and image size.
            layoutTimer.Stop();
            EnableDoubleBuffer(listView);
            if ((listView.View == View.LargeIcon) || (listView.View == View.SmallIcon))
            {
                try
                {
                    DisablePaintItemCount++;
                    DisableLayoutCount++;
                    bool largeImages = (View == View.LargeIcon);
                    for (int pass = 0; pass < 2; pass++)
                    {
                        Size size = listView.Size;
                        Size clientSize = listView.ClientSize;
                        bool landscape = size.Width > size.Height;
                        int width;
                        int height;
                        int maxSize = 256;
                        listView.Alignment = landscape ? ListViewAlignment.Left : ListViewAlignment.Top;
                        if (!largeImages)
                        {
                            height = width = 64;
                        }
                        else if (landscape)
                        {
                            // Example: a control of 800x200 with font height 13 and no label wrap
                            // gives width (174-39)*16/9 = 240 and height of the client height
                            // minus 26.
                            height = size.Height - Font.Height * 2;
                            width = (height - Font.Height * 3) * 16 / 9;
                            if (listView.LabelWrap)
                            {
                                height = clientSize.Height - Font.Height * 3;
                            }
                            else
                            {
                                height = clientSize.Height - Font.Height * 2;
                            }
                        }
                        else
                        {
                            // Example: width 300 gives 209x209. Width 400 gives 309, which falls
                            // in 256..600 and becomes 120x120.
                            width = size.Width - Font.Height * 7;
                            if (width > 256 && width < 600)
                            {
                                width = 120;
                            }
                            height = width;
                        }
                        width = Math.Max(1, Math.Min(maxSize, width));
                        height = Math.Max(1, Math.Min(maxSize, height));
                        largeImageList.ImageSize = new Size(width, height);
                        // Mono's ListView keeps its items' places and sizes when the image size
                        // changes, so they are laid out again at the new size.
                        listView.ArrangeIcons();
                    }
                    // Repaints only if items were painted with the old size.
                    if (PaintItemCount > 0)
                    {
                        listView.Invalidate();
                    }
                }
                finally
                {
                    DisableLayoutCount--;
                    DisablePaintItemCount--;
                }
            }
        }
        private void listView_MouseEnter(object sender, EventArgs e)
        {
        }
        private void listView_MouseHover(object sender, EventArgs e)
        {
        }
        private void listView_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the list ends hovering with the short re-arm delay.
            EndHover(false);
        }
        private void listView_MouseMove(object sender, MouseEventArgs e)
        {
            // Passes the screen position, which HoverMouseMove compares only with earlier screen
            // positions.
            HoverMouseMove(Control.MousePosition);
        }
        #endregion
        // PrivateColumnService
        #region "PrivateColumnService"
        class PrvColumnService : IListViewColumnService
        {
            /// <summary>
            /// The 16 built-in columns. GetText picks texts by position, so the descriptor order
            /// and its switch cases must stay aligned. The IDs are written into the saved layout
            /// text, so changing one orphans its saved width.
            /// </summary>
            private static readonly Guid ID_Name = new Guid("{861B786B-5E13-48ea-81B6-E21717FA3029}");
            private static readonly Guid ID_Path = new Guid("{65813636-0F97-4097-9A2F-81A918DD2ADC}");
            private static readonly Guid ID_Resolution = new Guid("{5E072124-0A65-42e4-A397-0D44553121FE}");
            private static readonly Guid ID_Duration = new Guid("{ABE81CB5-7A07-4147-BCF2-E9836E69978D}");
            private static readonly Guid ID_Fps = new Guid("{F7B01EE6-9402-4af4-9136-25443BC76985}");
            private static readonly Guid ID_Par = new Guid("{E19AA585-C62D-4434-AEF3-6AF3DA891268}");
            private static readonly Guid ID_SourcePath = new Guid("{50B14B88-774A-4167-A662-0F714C308BC2}");
            private static readonly Guid ID_CutIN = new Guid("{6187B53C-E337-4742-998E-C55AE76DBDE1}");
            private static readonly Guid ID_CutOUT = new Guid("{D42D72AC-A0CB-4e52-B96B-E73216D5973E}");
            private static readonly Guid ID_TimeOffset = new Guid("{7520A6AB-EF0E-480b-B820-376F59C4D910}");
            private static readonly Guid ID_CamereType = new Guid("{6CFAF60D-524F-49d7-845C-4E1C94841E4B}");
            private static readonly Guid ID_FramePacking = new Guid("{7A0CD365-57CC-4ef0-A3F4-4EFFD02E96A5}");
            private static readonly Guid ID_Spherical = new Guid("{778AFC11-0E9B-44b0-A72A-226FFA9D8B89}");
            private static readonly Guid ID_IPD = new Guid("{960DC97C-05B0-49d5-BD81-EB3D772260CD}");
            private static readonly Guid ID_RecordingDate = new Guid("{50FD2D97-F3C3-405a-80F0-C48FAF927B73}");
            private static readonly Guid ID_UUID = new Guid("{B7E60B09-71E5-4a21-984B-AC0BEC46B857}");

            private ListViewColumnDsc[] ColumnDsc;
            /// <summary>
            /// Maps column ID to position in ColumnDsc, filled in the constructor.
            /// </summary>
            private System.Collections.Generic.Dictionary<Guid, int> Map;
            public PrvColumnService()
            {
                Map = new Dictionary<System.Guid, int>();
                ColumnDsc = new ListViewColumnDsc[] {
                                                    new ListViewColumnDsc(Localize.Txt_Status_Name_7422BD323035441BA283237680AD7490, ID_Name, 120),
                                                    new ListViewColumnDsc(Localize.Txt_Status_Path_A9B5DE7FC4F04387B6610AC00C8741E3,ID_Path,250),
                                                    new ListViewColumnDsc(Localize.Txt_Status_Resolution_BF1E38441A4D4253B5CFC048356DDA65,ID_Resolution,80),
                                                    new ListViewColumnDsc(Localize.Txt_Status_Duration_C9E927C6141C4D2EAE29EC1E5A431888,ID_Duration,80),
                                                    new ListViewColumnDsc(Localize.Txt_Unit_ShortFps_230AB11961204AB98A3C794A47E61755,ID_Fps,60),
                                                    new ListViewColumnDsc(Localize.Txt_Unit_ShortPar_8FA0A5EDC5F64FC38C2D6691D452473A,ID_Par,60),
                                                    new ListViewColumnDsc(Localize.Txt_Status_SourcePath_34E9B0A06A5847A9A765DDABC0FCEBE9,ID_SourcePath,160),
                                                    new ListViewColumnDsc(Localize.Txt_Status_CutIn_21D24A5643A749AA8D99F25D0490445B,ID_CutIN,80),
                                                    new ListViewColumnDsc(Localize.Txt_Status_CutOut_788B2384E756456480D5579D4236E5EA,ID_CutOUT,80),
                                                    new ListViewColumnDsc(Localize.Txt_Standard_TimeOffset_8B3BEE51905940B1AAA2BA810B375DA0,ID_TimeOffset,80),
                                                    new ListViewColumnDsc(Localize.Txt_Standard_CameraType_7A2A966E456841B7AD47B7129D30E0B6,ID_CamereType,60),
                                                    new ListViewColumnDsc(Localize.Txt_Standard_FramePacking_05864B5BA0B94E3D89857FE925953FF8,ID_FramePacking,60),
                                                    new ListViewColumnDsc(Localize.Txt_Standard_Spherical_CD6A37021495431BB3AE04D6B2DC28EC,ID_Spherical,60),
                                                    new ListViewColumnDsc("IPD",ID_IPD,60),
                                                    new ListViewColumnDsc(Localize.Txt_Standard_RecordingDate_AA33CFA8F59F45EFA85F8A712692682F,ID_RecordingDate,130),
                                                    new ListViewColumnDsc("UUID",ID_UUID,240),
                                                  };

                for (int i = 0; i < ColumnDsc.Length; i++)
                {
                    Map.Add(ColumnDsc[i].ID, i);
                }
            }

            private static int Compare(Size a, Size b)
            {
                // Resolutions compare by pixel area. Example: 1920x1080 sorts after 1280x720.
                int mA = (a.Width * a.Height);
                int mB = (b.Width * b.Height);
                return mA.CompareTo(mB);

            }
            private string GetText_VidSize(MediaClip clip)
            {
                // Example: 1920x1080 interlaced shows as "1920x1080i".
                if ((clip.VideoStreamInf == null) || (clip.VideoStreamInf.Size == System.Drawing.Size.Empty))
                {
                    return "";
                }
                else if (clip.VideoStreamInf.Interlaced == false)
                {
                    return string.Format("{0}x{1}{2}", clip.VideoStreamInf.Size.Width, clip.VideoStreamInf.Size.Height, "p");
                }
                else
                {
                    return string.Format("{0}x{1}{2}", clip.VideoStreamInf.Size.Width, clip.VideoStreamInf.Size.Height, "i");
                }
            }
            private Size GetVidSize(MediaClip clip)
            {
                if (clip.VideoStreamInf == null)
                {
                    return Size.Empty;
                }
                return clip.VideoStreamInf.Size;
            }
            private string GetText_VidDuration(MediaClip clip)
            {
                // The duration is formatted with the application-wide time code format.
                if (clip.VideoStreamInf == null)
                {
                    return "";
                }
                return MedullaMedia.SmpteTimeCodeTextFrom(clip.VideoStreamInf.Duration, MediaSingletonComponent.Singleton.TimeCodeFormat);
            }
            private string GetText_VidRate(MediaClip clip)
            {
                if ((clip.VideoStreamInf == null) || Rational.IsDisabledOrInvalid(clip.VideoStreamInf.FrameRate))
                {
                    return "";
                }
                // Example: 25 fps shows as "25.000". Invalid or non-positive rates show as empty.
                double fps = clip.VideoStreamInf.FrameRate.Rate;
                if (fps <= 0)
                {
                    return "";
                }
                return fps.ToString("0.000");
            }
            private string GetText_PAR(MediaClip clip)
            {
                if ((clip.VideoStreamInf == null) || Rational.IsDisabledOrInvalid(clip.VideoStreamInf.PixelAspectRatio))
                {
                    return "";
                }
                // Pixel aspect ratio with three decimals; empty when invalid or not positive.
                double par = clip.VideoStreamInf.PixelAspectRatio.Rate;
                if (par <= 0)
                {
                    return "";
                }
                return par.ToString("0.000");
            }
            private string GetText_CutIn(MediaClip clip)
            {
                // The cut-in is shown shifted by the clip's time offset when that offset is valid.
                TimeCode cutIn = clip.CutInTimeCode;
                if (!TimeCode.IsDisabledOrInvalid(clip.OffsetTimeCode))
                {
                    cutIn += clip.OffsetTimeCode;
                }
                return MedullaMedia.SmpteTimeCodeTextFrom(cutIn, MediaSingletonComponent.Singleton.TimeCodeFormat);
            }
            private string GetText_CutOut(MediaClip clip)
            {
                // The cut-out is shown one step earlier, as the last frame inside the range, then
                // shifted by the offset. Example: cut-out at frame 250 shows frame 249 plus the
                // offset.
                TimeCode cutOut = clip.CutOutTimeCode;
                if (!TimeCode.IsDisabledOrInvalid(cutOut))
                {
                    cutOut.Value -= cutOut.Step;
                }
                if (!TimeCode.IsDisabledOrInvalid(clip.OffsetTimeCode))
                {
                    cutOut += clip.OffsetTimeCode;
                }
                return MedullaMedia.SmpteTimeCodeTextFrom(cutOut, MediaSingletonComponent.Singleton.TimeCodeFormat);
            }
            private string GetText_OffsetTimeCode(MediaClip clip)
            {
                return MedullaMedia.SmpteTimeCodeTextFrom(clip.OffsetTimeCode, MediaSingletonComponent.Singleton.TimeCodeFormat);
            }
            private string GetText_Title(MediaClip clip)
            {
                return System.IO.Path.GetFileNameWithoutExtension(clip.OutputFileName);
            }
            private string GetText_CameraType(MediaClip clip)
            {
                // Unknown camera type values show as empty.
                string txt = "";
                if (clip.Properties.ContainsKey(MediaParam.ValueType_CameraTypeProperty))
                {
                    Guid value = (Guid)clip.Properties[MediaParam.ValueType_CameraTypeProperty];
                    if (value == MediaParam.CameraType_Standard)
                    {
                        txt = Localize.Txt_Standard_Standard_AB85AE5EDEC5493DABE94B3D32F938A7;
                    }
                    else if (value == MediaParam.CameraType_Spherical)
                    {
                        txt = Localize.Txt_Standard_Spherical_CD6A37021495431BB3AE04D6B2DC28EC;
                    }
                }
                return txt;
            }
            private string GetText_FramePacking(MediaClip clip)
            {
                // Unknown frame-packing values show as empty.
                string txt = "";
                if (clip.Properties.ContainsKey(MediaParam.ValueType_FramePackingProperty))
                {
                    var value = (Guid)clip.Properties[MediaParam.ValueType_FramePackingProperty];
                    if (value == MediaParam.FramePacking_Standard)
                    {
                        txt = Localize.Txt_Standard_Standard_AB85AE5EDEC5493DABE94B3D32F938A7;
                    }
                    else if (value == MediaParam.FramePacking_S3D_SideBySide)
                    {
                        txt = Localize.Txt_Standard_Left_Right_EE80BD8D831D431692F6275561A356FF;
                    }
                    else if (value == MediaParam.FramePacking_S3D_TopBottom)
                    {
                        txt = Localize.Txt_Standard_Top_Bottom_E6FF3BCCC4CC445DBE42DF13D15C4146;
                    }
                }
                return txt;
            }

            private string GetText_Sphere(MediaClip clip)
            {
                // Longitude and latitude are converted from radians to whole degrees. Example: π/2
                // shows as 90°.
                string txt = "";
                if (clip.Properties.ContainsKey(MediaParam.ValueType_SphericalVideoCaptureMetricProperty))
                {
                    SphericalVideoCaptureMetric value = (SphericalVideoCaptureMetric)clip.Properties[MediaParam.ValueType_SphericalVideoCaptureMetricProperty];
                    txt = string.Format("{0}° {1}°", Math.Round(value.Longitude * 180f / Math.PI), Math.Round(value.Latitude * 180f / Math.PI));
                }
                return txt;
            }

            private string GetText_IPD(MediaClip clip)
            {
                string txt = "";
                if (clip.Properties.ContainsKey(MediaParam.ValueType_InterpupillaryDistanceProperty))
                {
                    // The stored value is scaled by 1000 and rounded. Example: 0.064 shows as 64.
                    txt = Math.Round(((float)clip.Properties[MediaParam.ValueType_InterpupillaryDistanceProperty]) * 1000f).ToString();
                }
                return txt;
            }


            private string GetText_CaptureDate(MediaClip clip)
            {
                // Local capture date and time with the GMT offset; empty without file info or with
                // an invalid date.
                var fileInfo = clip.MediaFileInf;
                if (fileInfo == null)
                {
                    return "";
                }
                if (MedullaDateTime.IsDisabledOrInvalid(fileInfo.CaptureDateTime))
                {
                    return "";
                }
                var result = fileInfo.CaptureDateTime.ToLocaleDateTime();

                string resultText = result.ToShortDateString() + " " +
                                    result.ToLongTimeString() + " " +
                                    fileInfo.CaptureDateTime.GmtOffsetText();
                return resultText;
            }
            private string GetText(int columnIndex, MediaClip Clip)
            {
                string txt = "";
                // Column 1 shows the folder of FileName, and column 6 shows the full FileName.
                switch (columnIndex)
                {
                    case 0: txt = GetText_Title(Clip); break;
                    case 1: txt = System.IO.Path.GetDirectoryName(Clip.FileName); break;
                    case 2: txt = GetText_VidSize(Clip); break;
                    case 3: txt = GetText_VidDuration(Clip); break;
                    case 4: txt = GetText_VidRate(Clip); break;
                    case 5: txt = GetText_PAR(Clip); break;
                    case 6: txt = Clip.FileName; break;
                    case 7: txt = GetText_CutIn(Clip); break;
                    case 8: txt = GetText_CutOut(Clip); break;
                    case 9: txt = GetText_OffsetTimeCode(Clip); break;
                    case 10: txt = GetText_CameraType(Clip); break;
                    case 11: txt = GetText_FramePacking(Clip); break;
                    case 12: txt = GetText_Sphere(Clip); break;
                    case 13: txt = GetText_IPD(Clip); break;
                    case 14: txt = GetText_CaptureDate(Clip); break;
                    case 15: txt = Clip.GID.ToString().ToUpper(); break;
                }
                return txt;
            }
            public ListViewColumnDsc[] Columns
            {
                get { return ColumnDsc; }
            }
            public string ItemText(Guid columnID, int index, Object handle)
            {
                // An ID that is not in Map throws KeyNotFoundException from the dictionary
                // indexer.
                MediaClip clip = (MediaClip)handle;
                int c = Map[columnID];
                return GetText(c, clip);

            }
            private int CompareItem(int columnIndex, MediaClip clipA, MediaClip clipB)
            {
                // Uses culture-aware string.Compare on the column texts, so durations and dates
                // sort as text. Resolution compares by area.
                int r = 0;
                if (columnIndex != 2)
                {
                    r = string.Compare(GetText(columnIndex, clipA), GetText(columnIndex, clipB));
                }
                else
                {
                    r = Compare(GetVidSize(clipA), GetVidSize(clipB));
                }
                return r;
            }
            public int CompareItem(Guid columnID, int indexA, object itemA, int indexB, object itemB)
            {
                int r = 0;
                // Ties are broken by the full path (column 6), then by the cut-in text (column 7).
                int columnIndex = Map[columnID];
                MediaClip clipA = (MediaClip)itemA;
                MediaClip clipB = (MediaClip)itemB;

                r = CompareItem(columnIndex, clipA, clipB);
                if (r == 0)
                {
                    r = CompareItem(6, clipA, clipB);/* sekundär via Path */
                }
                if (r == 0)
                {
                    r = CompareItem(7, clipA, clipB);
                }
                return r;
            }

        }
        #endregion

        public class DragData : DragValueSetData
        {
            /// <summary>
            /// Builds clipboard data from the owning list's bin for the dragged GIDs.
            /// </summary>
            public override ClipboardValueSetData CreateClipboardData()
            {
                return ((MediaBinListViewControl)Owner).MediaClipBin.CreateClipboardValueSetData(Keys, false);
            }

            /// <summary>
            /// Each dragged row contributes its clip's GID, typed as a clip object.
            /// </summary>
            public DragData(MediaBinListViewControl sender, ListViewItem[] n) : base(sender, n.Length)
            {
                for (int i = 0; i < n.Length; i++)
                {
                    Keys[i] = ((MediaClip)n[i].Tag).GID;
                    Types[i] = MediaParam.MediaObjectValue_Clip;
                }
            }
            public DragData(MediaBinListViewControl sender, ListViewItem n) : this(sender, new ListViewItem[] { n })
            {
            }
        }
        #region "EventData"
        /// <summary>
        /// RenderCacheImage reads ImageBounds and Offline after the handler returns. Offline true
        /// draws the offline marker; otherwise the ImageBounds area of the background bitmap
        /// becomes the cached thumbnail.
        /// </summary>
        public class DrawImageEventArgs : EventArgs
        {
            public Rectangle Bounds;
            public Rectangle ImageBounds;
            public Graphics Graphics;
            public ListViewItem Item;
            public MediaClip Clip;
            public TimeCode TC;
            public bool Offline;
            public DrawImageEventArgs()
                : base()
            {
            }
        }
        /// <summary>
        /// Position is in screen coordinates.
        /// </summary>
        public class ItemEventArgs : EventArgs
        {
            public Point Position;
            public MediaClip[] Clips;
            public TimeCode HoverTC;
            public bool Cancel;
            public ItemEventArgs(MediaClip[] clips)
                : base()
            {
                Clips = clips;
            }
            public ItemEventArgs(MediaClip clip)
                : this(new MediaClip[] { clip })
            {
            }
        }
        /// <summary>
        /// CB holds the clipboard data created from the dragged value set.
        /// </summary>
        public class PasteEventArgs : EventArgs
        {
            public ClipboardValueSetData CB;
            public PasteEventArgs()
                : base()
            {
            }
        }
        /// <summary>
        /// A handler sets Media, and sets NeedCloseMedia when the caller must close it.
        /// </summary>
        public class OpenMediaArgs : EventArgs
        {
            public MediaClip Clip;
            public ISuperMedia Media;
            public bool NeedCloseMedia;
            public OpenMediaArgs()
                : base()
            {
            }
        }
        /// <summary>
        /// Filled by GetImageDisplayTC. The handler reads Clip and TimeFactor and writes ResultTC.
        /// </summary>
        public class ClipTimeCodeMappingEventArgs : EventArgs
        {
            /// <summary>
            /// Clip to be mapped
            /// </summary>
            public MediaClip Clip;

            /// <summary>
            /// Factor between 0 and 1
            /// </summary>
            public double TimeFactor;

            /// <summary>
            /// The result in timecode
            /// </summary>
            public TimeCode ResultTC;

            /// <summary>
            /// construct TimeCodeMapingEventArgs
            /// </summary>
            public ClipTimeCodeMappingEventArgs()
                : base()
            {
            }
        }
        #endregion
        /// <summary>
        /// AutoSourceClips and AutoTargetClips show the export service's source or target bin when
        /// one is set, and fall back to MediaBinService otherwise. OnlyBinServiceClips always uses
        /// MediaBinService.
        /// </summary>
        public enum BinClipLinking
        {
            AutoSourceClips,
            AutoTargetClips,
            OnlyBinServiceClips,
        }

        #region "Component Designer generated code"
        /// <summary>
        /// Owns the image lists, the timer and the tooltip, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader fileNameColumnHeader;
        private System.Windows.Forms.ImageList largeImageList;
        private System.Windows.Forms.Timer layoutTimer;
        private System.Windows.Forms.ImageList imageListDrag;
        private System.Windows.Forms.ToolTip detailsToolTip;

        /// <summary>
        /// PrvDispose runs before the components are disposed, so the bins and singletons are
        /// unhooked while the list still exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                PrvDispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The inner list starts in Details with full-row select. HideSelection is off, so the
        /// selection stays visible without focus. All of the list's events are wired to the
        /// handlers above. The large image list starts at 64x64 until layoutTimer_Tick resizes it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listView = new System.Windows.Forms.ListView();
            this.fileNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.largeImageList = new System.Windows.Forms.ImageList(this.components);
            this.layoutTimer = new System.Windows.Forms.Timer(this.components);
            this.imageListDrag = new System.Windows.Forms.ImageList(this.components);
            this.detailsToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.AllowColumnReorder = true;
            this.listView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.fileNameColumnHeader});
            this.listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.LargeImageList = this.largeImageList;
            this.listView.Location = new System.Drawing.Point(0, 0);
            this.listView.Name = "listView";
            this.listView.ShowItemToolTips = true;
            this.listView.Size = new System.Drawing.Size(1215, 150);
            this.listView.TabIndex = 0;
            this.listView.TileSize = new System.Drawing.Size(1, 1);
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            this.listView.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.listView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseClick);
            this.listView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.listView.Validated += new System.EventHandler(this.listView_Validated);
            this.listView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listView_AfterLabelEdit);
            this.listView.VirtualItemsSelectionRangeChanged += new System.Windows.Forms.ListViewVirtualItemsSelectionRangeChangedEventHandler(this.listView_VirtualItemsSelectionRangeChanged);
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            this.listView.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            this.listView.Enter += new System.EventHandler(this.listView_Enter);
            this.listView.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_DragDrop);
            this.listView.MouseEnter += new System.EventHandler(this.listView_MouseEnter);
            this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
            this.listView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.listView_PreviewKeyDown);
            this.listView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listView_MouseMove);
            this.listView.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listView_RetrieveVirtualItem);
            this.listView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDown);
            this.listView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView_ItemSelectionChanged);
            this.listView.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView_DragEnter);
            this.listView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listView_KeyUp);
            this.listView.DragLeave += new System.EventHandler(this.listView_DragLeave);
            this.listView.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listView_BeforeLabelEdit);
            this.listView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView_KeyDown);
            this.listView.MouseHover += new System.EventHandler(this.listView_MouseHover);
            this.listView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_ItemDrag);
            this.listView.DragOver += new System.Windows.Forms.DragEventHandler(this.listView_DragOver);
            this.listView.MouseLeave += new System.EventHandler(this.listView_MouseLeave);
            this.listView.Click += new System.EventHandler(this.listView_Click);
            // 
            // fileNameColumnHeader
            // 
            this.fileNameColumnHeader.Tag = "FileName";
            this.fileNameColumnHeader.Text = "Name";
            this.fileNameColumnHeader.Width = 120;
            // 
            // largeImageList
            // 
            this.largeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.largeImageList.ImageSize = new System.Drawing.Size(64, 64);
            this.largeImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // layoutTimer
            // 
            this.layoutTimer.Tick += new System.EventHandler(this.layoutTimer_Tick);
            // 
            // imageListDrag
            // 
            this.imageListDrag.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListDrag.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListDrag.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // detailsToolTip
            // 
            this.detailsToolTip.StripAmpersands = true;
            // 
            // MediaBinListViewControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.listView);
            this.Name = "MediaBinListViewControl";
            this.Size = new System.Drawing.Size(1215, 150);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
