/*
 * Shows the clips of a media bin in a WinForms ListView, either as a details table or as
 * owner-drawn thumbnail icons, and keeps the list's selection, caret and item texts in step with
 * the bin. Bin, export-service, command and friend-list events mostly only set flags or queue clip
 * IDs and bin indices. The idle handler of the singleton drains these queues in a fixed order
 * while holding the CS lock. DisableNotifyCount is raised around each change the control makes
 * itself, so its own handlers do not echo those changes back. Thumbnails are decoded per clip and
 * cached by clip GID, and hovering over an icon scrubs through the clip's cut range. BeginInit and
 * EndInit must bracket setup, because EndInit wires the column services and the idle subscription.
 */
namespace melveLia.MedullaClr.MediaClr.FormControls {
	#region REGION INCLUDES
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.IO;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Text;
	using System.Collections.Specialized;
	using System.Threading;
	
	using melveLia.MedullaClr;
	using melveLia.MedullaClr.MediaClr.Service;
	using melveLia.MedullaClr.MediaClr.Controls;
	using melveLia.MedullaClr.MediaClr.FormControls.Properties;
	#endregion
	
	#region CLASS MediaBinListViewControl
	public partial class MediaBinListViewControl : UserControl, ISupportInitialize {
		#region REGION MEMBER
		#region MEMBER STATIC
		/// <summary>
		/// Seconds to wait after the pointer settles before hovering starts. It is static, so every
		/// instance of the control shares it. EndHover sets 1 after a click or drag and 0.2 when
		/// the pointer merely leaves an item.
		/// </summary>
		static float HoveringDelay = 1;
		/// <summary>
		/// DateTime tick value after which HoverIdle may start hovering. long.MaxValue keeps
		/// hovering off until HoverMouseMove schedules a time. Like HoveringDelay, it is shared by
		/// all instances.
		/// </summary>
		static long LastOverTicks = long.MaxValue;
		#endregion
		
		#region MEMBER VARIABLE
		/// <summary>
		/// Set first in PrvDispose, so property setters called during teardown skip relinking and
		/// list rebuilds.
		/// </summary>
		private bool PrvDisposing;
		/// <summary>
		/// Lock held by the idle handler while it drains the queues, and by the media-modified
		/// command handler while it queues a clip ID.
		/// </summary>
		private object CS = new object();
		/// <summary>
		/// False between BeginInit and EndInit. Setters and event handlers check it, so nothing
		/// relinks or rebuilds while designer code is still assigning properties.
		/// </summary>
		private bool Initialized = true;
		/// <summary>
		/// Cleared on the first idle pass that finds the list visible; that pass builds the column
		/// headers and loads the saved column layout. Until then listView_Validated does not save
		/// the layout.
		/// </summary>
		private bool NeedSetup = true;
		/// <summary>
		/// True only while DoDragDrop runs from listView_ItemDrag. This lets DragDrop_ValueSetData
		/// tell a move within this list apart from a drop that comes from elsewhere.
		/// </summary>
		private bool DragStarted;
		/// <summary>
		/// Flags for deferred work. Event handlers set them, and AsyncUpdateBinSelection or
		/// AsynUpdateSelectionFromFriendListView clear them when the work runs.
		/// </summary>
		private bool NeedUpdateBinSelection;
		private bool NeedOnInteliSelectionChanged;
		private bool NeedUpdateSelectionFromFriendListView;
		private bool NeedUpdateCaret;
		private bool NeedUpdateListViewItems;
		/// <summary>
		/// GIDs of clips whose items need refreshing; AsynUpdateClips turns them into bin indices
		/// on idle. Duplicates are allowed here and are collapsed later in AsynUpdateItems.
		/// </summary>
		private List<Guid> AsynUpdateClipIDs = new List<Guid>();
		/// <summary>
		/// Rendered thumbnails keyed by clip GID. Each entry also stores the image path and
		/// timecode it was rendered for, and RenderCacheImage reuses it only when both still match.
		/// Entries own their Image, which is disposed when the entry is replaced or removed.
		/// </summary>
		private Dictionary<Guid, ImageCacheItem> ImageCache = new Dictionary<Guid, ImageCacheItem>();
		/// <summary>
		/// Maps a clip GID to its ListViewItem in non-virtual mode. AddLVItem, InsertLVItem,
		/// RemoveLVItem, ClearLVItems and SetLVItemTag keep it consistent with listView.Items.
		/// </summary>
		private Dictionary<Guid, ListViewItem> ClipLVItems = new Dictionary<Guid, ListViewItem>();
		/// <summary>
		/// Image paths that failed to open or decode, each with the time of failure.
		/// DefaultDrawImage returns at once for any path listed here.
		/// </summary>
		private Dictionary<string, DateTime> OfflineCache = new Dictionary<string, DateTime>();
		/// <summary>
		/// Union of icon rectangles that could not be drawn yet. AsyncRedrawImages invalidates this
		/// area on idle and resets it to Rectangle.Empty.
		/// </summary>
		private Rectangle RedrawImageBounds;
		/// <summary>
		/// Bin indices whose item text and style must be refreshed. AsynUpdateItems works through
		/// this queue in batches and removes the entries it handled.
		/// </summary>
		private List<int> DelayUpdateClipBinIndex = new List<int>();
		/// <summary>
		/// GID of the clip that should become the caret on the next idle pass; only the latest
		/// request is kept.
		/// </summary>
		private Guid AsynNextCaretID;
		private ItemSorter Sorter = new ItemSorter();
		private ListViewColumnServiceCollection ColumnService = new ListViewColumnServiceCollection();
		private ListViewColumnServiceCollection PubColumnService = new ListViewColumnServiceCollection();
		private PrvColumnService mPrvColumnService = null;
		private MediaBinComponent mMediaBinService = null;
		private MediaPlaybackComponent mMediaPlayback = null;
		private MediaBinComponent mMediaClipBin = null;
		private MediaExportBinServiceComponent mExportBinService = null;
		private BinClipLinking mClipsLinkedTo = BinClipLinking.AutoSourceClips;
		private MediaBinListViewControl mFriendListView = null;
		private MedullaCommandComponentClr mMediaModifiedCommand = null;
		private MediaPropertyComponent mMediaProperty = null;
		private IMediaExportClipRequest mExportClipRequest = null;
		/// <summary>
		/// Nesting counter. While it is above zero, the bin, friend and list-view handlers ignore
		/// notifications and the idle handler does no work. Increments are paired with decrements,
		/// most of them in finally blocks.
		/// </summary>
		private int DisableNotifyCount = 0;
		/// <summary>
		/// Above zero while layoutTimer_Tick resizes the image list, so listView_DrawItem paints
		/// nothing during that time.
		/// </summary>
		private int DisablePaintItemCount = 0;
		/// <summary>
		/// Above zero during layoutTimer_Tick, so the size changes it causes do not schedule
		/// another layout.
		/// </summary>
		private int DisableLayoutCount = 0;
		/// <summary>
		/// Counts item paints since the last layout was scheduled. layoutTimer_Tick invalidates the
		/// list only if something was painted in the meantime.
		/// </summary>
		private int PaintItemCount = 0;
		/// <summary>
		/// GetTickCount1000 value at the end of the last idle pass. DrawImageItem decodes new
		/// thumbnails only within 500 of it, unless the item is focused or hovered.
		/// </summary>
		private uint LastIdelTick = 0;
		private bool mWaiting = false;
		private MediaBinListViewStyle mStyle = MediaBinListViewStyle.Standard;
		private MediaBinListViewSelecting mSelecting = MediaBinListViewSelecting.None;
		private bool mReadOnly = false;
		private Guid SaveConfigID = Guid.Empty;
		private bool mSupportIconViewSorting = false;
		/// <summary>
		/// True when the public View is SmallIcon. The inner ListView then actually runs in
		/// LargeIcon, and layoutTimer_Tick picks 64x64 images.
		/// </summary>
		private bool mSmallImages = false;
		private Color mGrayTextColor = Color.Gray;
		private Color mExportTextColor = Color.DarkRed;
		private bool mEnableHovering = true;
		private bool mRespectSelectedClips = true;
		private Color mImageFrameSelectedBorderColor = Color.Gold;
		private Color mImageFrameNormalBorderColor = Color.Black;
		private Color mImageFrameHoverBorderColor = Color.Gold;
		/// <summary>
		/// Item under the pointer while hover scrubbing. HoveringClipTime is the pointer's
		/// horizontal position across that item, from 0 to 1, and LastMoverPoint is the last
		/// position used to detect movement.
		/// </summary>
		private ListViewItem HoveringItem;
		private float HoveringClipTime;
		private Point LastMoverPoint;
		/// <summary>
		/// Dark panel shown in place of the list view while the control is disabled.
		/// </summary>
		private Panel DisabledPanel;
		/// <summary>
		/// Location, text and title last passed to the tooltip, so ShowDetailsView can skip showing
		/// the same content again.
		/// </summary>
		private Point DetailsViewLocation;
	    private string DetailsViewText;
	    private string DetailsViewTitle;
		#endregion
		#region MEMBER REFERENCE
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader fileNameColumnHeader;
		private System.Windows.Forms.ImageList largeImageList;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer layoutTimer;
		private System.Windows.Forms.ImageList imageListDrag;
		private System.Windows.Forms.ToolTip detailsToolTip;
		#endregion
		#endregion
		
		#region CONSTRUCTOR
		/// <summary>
		/// Passes the control's native handle to Medulla. Reading Control.Handle creates the handle
		/// if it does not exist yet.
		/// </summary>
		static private void EnableDoubleBuffer(Control control) {
			Medulla.EnableDoubleBuffer(control.Handle);
		}
		public MediaBinListViewControl() {	
			InitializeComponent();
		}
		#endregion
		#region FUNCTION INTERNAL
		/// <summary>
		/// Called from Dispose. Assigning null through the linking properties runs their setters,
		/// which unsubscribe from the old bin, export service, friend list and command. Event
		/// fields are cleared so subscribers are no longer referenced, and the singleton handlers
		/// added in EndInit are removed last.
		/// </summary>
		private void PrvDispose() {
			PrvDisposing = true;
			Sorter = null;
			mPrvColumnService = null;
			PubColumnService.Clear();
			ColumnService.Clear();
			listView.ListViewItemSorter = null;
			FriendListView = null;
			MediaBinService = null;
			MediaPlayback = null;
			MediaClipBin = null;
			ExportBinService = null;
			ExportClipRequest = null;
			MediaModifiedCommand = null;
			MediaProperty = null;
			SelectionChanged = null;
			DrawImage = null;
			ContextMenu = null;
			Paste = null;
			OpenMedia = null;
			WaitingChanged = null;
			MedullaSingletonComponentClr.Idle -= new EventHandler(MedullaSingleton_Idle);
			MediaSingletonComponent.Singleton.PropertyChanged -= new EventHandler(MediaSingleton_PropertyChanged);
		}
		#endregion
		#region FUNCTION PUBLIC
		/// <summary>
		/// Designer code calls this before setting properties, so setters defer their side effects
		/// until EndInit.
		/// </summary>
		public void BeginInit() {
			Initialized = false;
		}
		public void EndInit() {
			// Outside design mode, this builds the combined column service with the private
			// columns added before the public ones, and hands it to the sorter. It applies the
			// view, selection and linking settings once, queues a full item rebuild, and
			// subscribes to the singleton events that PrvDispose later removes.
			Initialized = true;
			if (!DesignMode) {
				mPrvColumnService = new PrvColumnService();
				ColumnService.Add(mPrvColumnService);
				ColumnService.Add(PubColumnService);
				Sorter.Service	 = ColumnService;
				listView.InsertionMark.Index = -1;
				UpdateViewMode();
				UpdateSelecting();
				UpdateClipsLinking();
				NeedAsyncUpdateListViewItems();
				MediaSingletonComponent.Singleton.PropertyChanged += new EventHandler(MediaSingleton_PropertyChanged);
				MedullaSingletonComponentClr.Idle += new EventHandler(MedullaSingleton_Idle);
			}
		}
		#endregion
		#region REGION EVENT
		public event EventHandler<ItemEventArgs> ContextMenu;
		public event EventHandler SelectionChanged;
		public event EventHandler<DrawImageEventArgs> DrawImage;
		public event EventHandler<PasteEventArgs> Paste;
		public event EventHandler<OpenMediaArgs> OpenMedia;

        [Description("Property 'Waiting' modified")]
		public event EventHandler WaitingChanged;

		/// <summary>
		/// Raises SelectionChanged synchronously. The control's own selection changes normally
		/// reach it through OnInteliSelectionChanged during idle processing.
		/// </summary>
		public void OnSelectionChanged(EventArgs e) {
			if (SelectionChanged != null) { SelectionChanged(this, e); }
		}
		private void OnInteliSelectionChanged() {
			if (SelectionChanged != null) { OnSelectionChanged(EventArgs.Empty); }
		}
		/// <summary>
		/// Exceptions from a DrawImage handler are logged and swallowed, so a failing handler
		/// leaves the thumbnail undrawn instead of breaking the paint.
		/// </summary>
		public void OnDrawImage(DrawImageEventArgs e) {
			try {
				if (DrawImage != null) { DrawImage(this, e); }
			}
			catch (Exception ex) {
				Medulla.DebugException(ex);
			}
		}
		public void OnContextMenu(ItemEventArgs e) {
			if (ContextMenu != null) { ContextMenu(this, e); }
		}
		/// <summary>
		/// Builds the event arguments from the currently selected list items. The position is in
		/// screen coordinates, as passed in by the mouse and key handlers.
		/// </summary>
		private void OnContextMenu(Point position) {
			ItemEventArgs e= new ItemEventArgs(GetLVSelectedClipArray());
			e.Position = position;
			OnContextMenu(e);
		}
		public void OnPaste(PasteEventArgs e) {
			if (Paste != null) { Paste(this, e); }
		}
		public void OnOpenMedia(OpenMediaArgs e) {
			if (OpenMedia != null) { OpenMedia(this, e); }
		}
		public void OnWaitingChanged(EventArgs e) {
			if (WaitingChanged != null) {
				WaitingChanged(this, e);
			}
		}
		#endregion

		#region REGION Propertys
		#region PROPERTY MediaBinService
		[Category("Linking")]
		[DefaultValue(typeof(MediaBinComponent), "null")]
		public MediaBinComponent MediaBinService { 
			get { return mMediaBinService; }
			// Relinking happens only after initialization and outside design mode and teardown.
			// UpdateClipsLinking may then pick this service as MediaClipBin.
			set {
				if (mMediaBinService != value) {
					mMediaBinService = value;
					if (Initialized && !PrvDisposing && !DesignMode) { UpdateClipsLinking(); }
				}
			}
		}
		#endregion
		#region PROPERTY MediaPlayback
		[Category("Linking")]
		[DefaultValue(typeof(MediaPlaybackComponent), "null")]
		public MediaPlaybackComponent MediaPlayback { 
			get { return mMediaPlayback; }
			set { mMediaPlayback = value; }
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MediaBinComponent MediaClipBin {
			get { return mMediaClipBin; }
			// Moves the four bin event subscriptions from the old bin to the new one. Once the
			// control is initialized, it also queues a full list rebuild for the idle handler.
			// UpdateClipsLinking is the usual caller.
			set {
				if (mMediaClipBin != value) {
					if (mMediaClipBin != null) {
						mMediaClipBin.BinClipsChanged -= new EventHandler(mMediaClipBin_BinClipsChanged);
						mMediaClipBin.SelectedClipsChanged -= new EventHandler(mMediaClipBin_SelectedClipsChanged);
						mMediaClipBin.CaretClipChanged -= new EventHandler(mMediaClipBin_CaretClipChanged);
						mMediaClipBin.ClipPropertyChanged -= new EventHandler<MediaClipEventArgs>(mMediaClipBin_ClipPropertyChanged);
					}
					mMediaClipBin = value;
					if (mMediaClipBin != null) {
						mMediaClipBin.BinClipsChanged += new EventHandler(mMediaClipBin_BinClipsChanged);
						mMediaClipBin.SelectedClipsChanged += new EventHandler(mMediaClipBin_SelectedClipsChanged);
						mMediaClipBin.CaretClipChanged += new EventHandler(mMediaClipBin_CaretClipChanged);
						mMediaClipBin.ClipPropertyChanged += new EventHandler<MediaClipEventArgs>(mMediaClipBin_ClipPropertyChanged);
					}
					if (Initialized && !PrvDisposing && !DesignMode) { 
						NeedAsyncUpdateListViewItems();
					}
				}
			}
		}
		/// <summary>
		/// Queues the clip's bin index for a deferred text and style refresh by AsynUpdateItems.
		/// </summary>
		void mMediaClipBin_ClipPropertyChanged(object sender, MediaClipEventArgs e) {
			if (Initialized && DisableNotifyCount == 0) {
				AddDelayUpdateClipBinIndex(BinClips.IndexOf(e.Clip));
			}
		}
		/// <summary>
		/// Caret changes are applied on the next idle pass by UpdateListViewCaret.
		/// </summary>
		void mMediaClipBin_CaretClipChanged(object sender, EventArgs e) {
			if (Initialized && DisableNotifyCount == 0) {
				NeedAsyncUpdateCaret();
			}
		}
		/// <summary>
		/// Unlike the other bin events, a selection change is copied into the list at once.
		/// </summary>
		void mMediaClipBin_SelectedClipsChanged(object sender, EventArgs e) {
			if (Initialized && DisableNotifyCount == 0) {
				UpdateListViewSelection();
			}
		}
		/// <summary>
		/// An emptied bin is cleared from the list and caret immediately; any other change to the
		/// bin's contents is deferred to the idle handler.
		/// </summary>
		void mMediaClipBin_BinClipsChanged(object sender, EventArgs e) {
			if (Initialized && DisableNotifyCount == 0) {
				if (mMediaClipBin.BinClips.Count == 0) {
					UpdateListViewItems();
					UpdateListViewCaret();
				}
				else {
					NeedAsyncUpdateListViewItems();
					NeedAsyncUpdateCaret();
				}
			}
		}
		#endregion
		#region PROPERTY ExportBinService
		[Category("Linking")]
		[DefaultValue(typeof(MediaExportBinServiceComponent), "null")]
		public MediaExportBinServiceComponent ExportBinService {
			get { return mExportBinService; }
			// If the old service was also acting as ExportClipRequest, that role is cleared. The
			// new service takes the role only if no other request object is set. The bin link is
			// then recomputed, because AutoSourceClips and AutoTargetClips read their bins from
			// this service.
			set {
				if (mExportBinService != value) {
					if (mExportBinService != null) {
						if (ExportClipRequest == mExportBinService) { ExportClipRequest = null; }
						mExportBinService.SourceClipsChanged -= new EventHandler(mExportBinService_SourceClipsChanged);
						mExportBinService.TargetClipsChanged -= new EventHandler(mExportBinService_TargetClipsChanged);
						mExportBinService.TranscodeRequiredChanged -= new EventHandler(mExportBinService_TranscodeRequiredChanged);
					}
					mExportBinService = value;
					if (mExportBinService != null) {
						if (ExportClipRequest == null) { ExportClipRequest = mExportBinService; }
						mExportBinService.SourceClipsChanged += new EventHandler(mExportBinService_SourceClipsChanged);
						mExportBinService.TargetClipsChanged += new EventHandler(mExportBinService_TargetClipsChanged);
						mExportBinService.TranscodeRequiredChanged += new EventHandler(mExportBinService_TranscodeRequiredChanged);
					}
					if (Initialized && !PrvDisposing && !DesignMode) { UpdateClipsLinking(); }
				}
			}
		}
		/// <summary>
		/// Only the two transcode styles color items by transcode need, so every other style
		/// ignores this event.
		/// </summary>
		void mExportBinService_TranscodeRequiredChanged(object sender, EventArgs e) {
			if (Style == MediaBinListViewStyle.TranscodeSource || Style == MediaBinListViewStyle.TranscodeTarget) {
				if (Initialized && !PrvDisposing && !DesignMode && DisableNotifyCount == 0) { UpdateTranscodeRequired(); }
			}
		}
		/// <summary>
		/// The source or target bin was replaced, so the control relinks and MediaClipBin follows
		/// the service's current bins.
		/// </summary>
		void mExportBinService_TargetClipsChanged(object sender, EventArgs e) {
			if (Initialized && !PrvDisposing && !DesignMode) { UpdateClipsLinking(); }
		}
		void mExportBinService_SourceClipsChanged(object sender, EventArgs e) {
			if (Initialized && !PrvDisposing && !DesignMode) { UpdateClipsLinking(); }
		}
		#endregion
		#region PROPERTY ClipsLinkedTo
		/// <summary>
		/// Chooses which bin the list shows; UpdateClipsLinking applies the choice.
		/// </summary>
		public enum BinClipLinking {
			AutoSourceClips,
			AutoTargetClips,
			OnlyBinServiceClips
		}

		[Category("Linking")]
		[DefaultValue(typeof(BinClipLinking), "AutoSourceClips")]
		public BinClipLinking ClipsLinkedTo {
			get { return mClipsLinkedTo; }
			set {
				if (mClipsLinkedTo != value) {
					mClipsLinkedTo = value;
					if (Initialized && !PrvDisposing && !DesignMode) { UpdateClipsLinking(); }
				}
			}
		}
		#endregion
		#region PROPERTY FriendListView
		[Category("Linking")]
		[DefaultValue(typeof(MediaBinListViewControl), "null")]
		public MediaBinListViewControl FriendListView {
			get { return mFriendListView; }
			// Subscribes to the friend control's SelectionChanged, so this list can mirror its
			// selection by clip GID.
			set {
				if (mFriendListView != value) {
					if (mFriendListView != null) {
						mFriendListView.SelectionChanged -= new EventHandler(mFriendListView_SelectionChanged);
					}
					mFriendListView = value;
					if (mFriendListView != null) {
						mFriendListView.SelectionChanged += new EventHandler(mFriendListView_SelectionChanged);
					}
				}
			}
		}
		/// <summary>
		/// The update runs immediately, because NeedAsyncUpdateSelectionFromFriendListView also
		/// calls the worker method.
		/// </summary>
		void mFriendListView_SelectionChanged(object sender, EventArgs e) {
			if (Initialized && DisableNotifyCount == 0) {
				NeedAsyncUpdateSelectionFromFriendListView();
			}
		}
		#endregion
		#region PROPERTY MediaModifiedCommand
		[Category("Linking")]
		[DefaultValue(typeof(MedullaCommandComponentClr), "")]
		public MedullaCommandComponentClr MediaModifiedCommand {
			get { return mMediaModifiedCommand; }
			set {
				if (mMediaModifiedCommand != value) {
					if (mMediaModifiedCommand != null) {
						mMediaModifiedCommand.Command -= new EventHandler<MedullaCommandComponentClr.CommandEventArgs>(mMediaModifiedCommand_Command);
					}

					mMediaModifiedCommand = value;
					if (mMediaModifiedCommand != null) {
						mMediaModifiedCommand.Command += new EventHandler<MedullaCommandComponentClr.CommandEventArgs>(mMediaModifiedCommand_Command);
					}
				}
			}
		}
		/// <summary>
		/// Reacts only to commands whose value set carries an ID. The clip is queued for refresh
		/// under the CS lock, which the idle handler holds while draining the queue.
		/// </summary>
		void mMediaModifiedCommand_Command(object sender, MedullaCommandComponentClr.CommandEventArgs e) {
			if (Initialized && DisableNotifyCount == 0 && e.Args != null) {
				using (ValueSetObject values = new ValueSetObject(e.Args)) {
					if (values.ContainsGuid(Medulla.ValueKey_ID)) {
						Guid id = values.GetGuid(Medulla.ValueKey_ID);
						Monitor.Enter(CS);
							NeedAsynUpdateClip(id);
						Monitor.Exit(CS);
					}
				}
			}
		}
		#endregion
		#region PROPERTY MediaProperty
		[Category("Linking")]
		[DefaultValue(typeof(MediaPropertyComponent), "")]
		public MediaPropertyComponent MediaProperty {
			get { return mMediaProperty; }
			set { mMediaProperty = value; }
		}
		#endregion
		#region PROPERTY ListView
		public ListView ListView { get { return listView; } }
		#endregion
		#region PROPERTY ExportClipRequest
		[Category("Request")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IMediaExportClipRequest ExportClipRequest {
			get { return mExportClipRequest; }
			set {
				if (mExportClipRequest != value) {
					mExportClipRequest = value;
				}
			}
		}
		#endregion
		#region PROPERTY Waiting
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Waiting {
			get { return mWaiting; }
			// The private setter raises WaitingChanged only on a real change. RenderCacheImage
			// sets it around each thumbnail render.
			private set {
				if (mWaiting != value) {
					mWaiting = value;
					OnWaitingChanged(EventArgs.Empty);
				}
			}
		}
		#endregion
		#region PROPERTY ListViewColumnService
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ICollection<IListViewColumnService> ListViewColumnService { get { return  PubColumnService; } }
		#endregion
		#region PROPERTY SettingsSaveID
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Guid SettingsSaveID {
			get { return SaveConfigID; }
			set { SaveConfigID = value; }
		}
		#endregion

		#region PROPERTY Style
		[Category("PStyle")]
		[DefaultValue(typeof(MediaBinListViewStyle), "Standard")]
		public MediaBinListViewStyle Style {
			get { return mStyle; }
			set {
				if (mStyle != value) {
					mStyle = value;
					// Style affects only text colors and painting, so a repaint is enough.
					if (Initialized && !PrvDisposing) { Invalidate(); }
				}
			}
		}
		#endregion
		#region PROPERTY Selecting
		[Category("PStyle")]
		[DefaultValue(typeof(MediaBinListViewSelecting), "None")]
		public MediaBinListViewSelecting Selecting { 
			get { return mSelecting; }
			set {
				if (mSelecting != value) {
					mSelecting = value;
					// Switches the list's checkbox mode immediately, even before EndInit.
					UpdateSelecting();
				}
			}
		}
		#endregion
		#region PROPERTY ReadOnly
		[Category("PStyle")]
		[DefaultValue(false)]
		public bool ReadOnly {
			get { return mReadOnly; }
			set { mReadOnly = value; }
		}
		#endregion
		#region PROPERTY GrayTextColor
		[Category("PStyle")]
		[Description("Z.B. für einen nicht mehr gültigen Target-Clip")]
		[DefaultValue(typeof(Color), "Gray")]
		public Color GrayTextColor {
			get { return mGrayTextColor; }
			set { mGrayTextColor = value; }
		}
		#endregion
		#region PROPERTY ExportTextColor
		[Category("PStyle")]
		[Description("Z.B. für einen Source-Clip, der noch zu berechnen ist")]
		[DefaultValue(typeof(Color), "DarkRed")]
		public Color ExportTextColor {
			get { return mExportTextColor; }
			set { mExportTextColor = value; }
		}
		#endregion
		#region PROPERTY AllowRename
		[Category("PStyle")]
		[DefaultValue(typeof(bool),"false")]
		public bool AllowRename { 
			get { return listView.LabelEdit; }
			set { listView.LabelEdit = value; }
		}
		#endregion
		#region PROPERTY AllowDrop
		[Category("PStyle")]
		[DefaultValue(typeof(bool), "false")]
		public bool AllowDrop {
			get { return listView.AllowDrop; }
			set { listView.AllowDrop = value; }
		}
		#endregion
		#region PROPERTY EnableHovering
		[Category("PStyle")]
		[DefaultValue(true)]
		public bool EnableHovering {
			get { return mEnableHovering; }
			set { mEnableHovering = value; }
		}
		#endregion
		#region PROPERTY RespectSelectedClips
		[Category("PStyle")]
		[DefaultValue(true)]
		public bool RespectSelectedClips {
			get { return mRespectSelectedClips; }
			set { mRespectSelectedClips = value; }
		}
		#endregion
		#region PROPERTY ForeColor
		[Category("Style")]
		[DefaultValue(typeof(Color), "Black")]
		public Color ForeColor { 
			get { return listView.ForeColor; }
			set { listView.ForeColor = value; }
		}
		#endregion
		#region PROPERTY BackColor
		[Category("Style")]
		[DefaultValue(typeof(Color), "White")]
		public Color BackColor { 
			get { return listView.BackColor; }
			set { listView.BackColor = value; }
		}
		#endregion
		#region PROPERTY ImageFrameSelectedBorderColor
		[Category("Style")]
		[DefaultValue(typeof(Color), "Gold")]
		public Color ImageFrameSelectedBorderColor {
			get { return mImageFrameSelectedBorderColor; }
			set { mImageFrameSelectedBorderColor = value; }
		}
		#endregion
		#region PROPERTY ImageFrameNormalBorderColor
		[Category("Style")]
		[DefaultValue(typeof(Color), "Black")]
		public Color ImageFrameNormalBorderColor {
			get { return mImageFrameNormalBorderColor; }
			set { mImageFrameNormalBorderColor = value; }
		}
		#endregion
		#region PROPERTY ImageFrameHoverBorderColor
		[Category("Style")]
		[DefaultValue(typeof(Color), "Gold")]
		public Color ImageFrameHoverBorderColor {
			get { return mImageFrameHoverBorderColor; }
			set { mImageFrameHoverBorderColor = value; }
		}
		#endregion
		
		#region PROPERTY SupportIconViewSorting
		[Category("Style")]
    [DefaultValue(false)]
		public bool SupportIconViewSorting {
      get { return mSupportIconViewSorting; }
      set { mSupportIconViewSorting = value; }
		}
		#endregion
		#region PROPERTY View
		[Category("Style")]
		public System.Windows.Forms.View View { 
			// Reports SmallIcon from the flag, because the inner ListView itself stays in
			// LargeIcon for that setting.
			get { return mSmallImages ? System.Windows.Forms.View.SmallIcon : listView.View; }
			set {
				// Details is also re-applied when no sorter is attached yet, so the initial
				// Details view gets the sorter on its first assignment. SmallIcon is mapped to
				// LargeIcon with the flag set. The sorter is attached only for Details, or when
				// icon sorting is enabled. After initialization the headers, draw mode and layout
				// are refreshed, and switching to Details queues every clip, because item subtexts
				// are filled only in that view.
				if (View != value || value == View.Details && listView.ListViewItemSorter == null) {
					mSmallImages = value == System.Windows.Forms.View.SmallIcon;
					listView.View = mSmallImages ? System.Windows.Forms.View.LargeIcon : value;
					listView.ListViewItemSorter = listView.View == System.Windows.Forms.View.Details || SupportIconViewSorting ? Sorter : null;
					if (!DesignMode && Initialized) {
						UpdateColumnText();
						UpdateViewMode();
						layoutTimer.Start();
						PaintItemCount = 0;
						if (value == System.Windows.Forms.View.Details) {
							NeedAsynUpdateAllClips();
						}
					}
				}
			}
		}
		#endregion
		#region PROPERTY SortColumnIndex
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int SortColumnIndex { 
			// Sorter is null after PrvDispose, so both accessors fall back to column 0 and
			// SortOrder.None.
			get { return Sorter != null ? Sorter.Column : 0; }
			set { if (Sorter != null) { Sorter.Column = value; } }
		}
		#endregion
		#region PROPERTY SortColumnOrder
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public System.Windows.Forms.SortOrder SortColumnOrder { 
			get { return Sorter != null ? Sorter.Order : System.Windows.Forms.SortOrder.None; }
			set { if (Sorter != null) { Sorter.Order = value; } }
		}
		#endregion

		#region PROPERTY BinClips
		[Browsable(false)]
		public IMediaClipCollection BinClips {
			// BinClips, SelectedClips and CaretClip return null while no bin is linked. Code in
			// this control checks BinClips or SelectedClips before using them.
			get { return MediaClipBin != null ? MediaClipBin.BinClips : null; }
		}
		#endregion
		#region PROPERTY SelectedClips
		[Browsable(false)]
		public IMediaClipCollection SelectedClips {
			get { return MediaClipBin != null ? MediaClipBin.SelectedClips : null; }
		}
		#endregion
		#region PROPERTY CaretClip
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public MediaClip CaretClip {
			get { return MediaClipBin != null ? MediaClipBin.CaretClip : null; }
			set {
				if (MediaClipBin != null) {
					MediaClipBin.CaretClip = value;
				}
			}
		}
		#endregion

		#region PROPERTY ItemSelected
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool ItemSelected {
			get { return listView.SelectedIndices.Count > 0; }
		}
		#endregion

		#region PROPERTY MarkedClips
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public MediaClip[] MarkedClips {
			get { return GetLVSelectedClipArray(); }
		}
		#endregion
		#region PROPERTY MarkedClipIDs
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Guid[] MarkedClipIDs {
			get { return GetLVSelectedGIDArray(); }
		}
		#endregion
		#endregion

		#region HELPLER / INTERN-FUNCTION / LISTVIEW
		#region HELPLER
		/// <summary>
		/// Title shown in column 0 and as the icon label: the output file name without its
		/// directory or extension.
		/// </summary>
		string GetText_Title(MediaClip clip) { return Path.GetFileNameWithoutExtension(clip.OutputFileName); }
		#endregion
		#region LIST-VIEW-ITEMS
		/// <summary>
		/// Creates an item whose Tag is the clip, with one empty subitem per extra column. This
		/// lets UpdateLVI later set subitem texts by column index.
		/// </summary>
		private ListViewItem MakeLVI(int idx, MediaClip clip) {
			ListViewItem lvi = new ListViewItem(GetText_Title(clip));
			
			lvi.Tag = clip;
			lvi.Checked = clip.Selected;
			
			ListViewColumnDsc[] columns = ColumnService.Columns;
			for (int i = 1; i < columns.Length; i++) {
				lvi.SubItems.Add("");
			}

			return lvi;
		}
		/// <summary>
		/// Refreshes an existing item: its title, check state and Tag. The Tag goes through
		/// SetLVItemTag so ClipLVItems stays in step. Subitem texts come from the column service
		/// and are filled only in Details view.
		/// </summary>
		void UpdateLVI(int idx, ListViewItem LVI, MediaClip clip) {
			bool details = listView.View == View.Details;
			LVI.Text = GetText_Title(clip);
			LVI.Checked = clip.Selected;
			if (LVI.Tag != clip) { 
				SetLVItemTag(LVI, clip); 
			}
			
			if (details) {
				ListViewColumnDsc[] columns = ColumnService.Columns;
				for (int colindex = 1; colindex < columns.Length; colindex++) {
          LVI.SubItems[colindex].Text = ColumnService.ItemText(columns[colindex].ID, 0, clip);
				}
			}
		}
		/// <summary>
		/// In TranscodeSource style, clips that still need transcoding get ExportTextColor; in
		/// TranscodeTarget style, they get GrayTextColor. All other clips revert to the list's
		/// ForeColor. Other styles, or a missing ExportClipRequest, leave the item unchanged.
		/// </summary>
		void ApplyStyleExportRequiredLVI(ListViewItem lvi, MediaClip clip) {
			if (ExportClipRequest != null) {
				switch (Style) { 
				case MediaBinListViewStyle.TranscodeSource:
					lvi.UseItemStyleForSubItems = true;
					if (ExportClipRequest.TranscodeRequired(clip, null)) {
						lvi.ForeColor = ExportTextColor;
					}
					else {
						lvi.ForeColor = listView.ForeColor;
					}
					break;
				case MediaBinListViewStyle.TranscodeTarget:
					lvi.UseItemStyleForSubItems = true;
					if (ExportClipRequest.TranscodeRequired(clip, null)) {
						lvi.ForeColor = GrayTextColor;
					}
					else {
						lvi.ForeColor = listView.ForeColor;
					}
					break;
				}
			}
		}
		/// <summary>
		/// Offline clips are shown in an italic copy of the control font, and a new Font is created
		/// on each call for them.
		/// </summary>
		void ApplyStyleLVI(ListViewItem lvi, MediaClip clip) {
			if (clip.Status == MediaClip.StatusType.Offline) {
				lvi.Font = new Font(Font, FontStyle.Italic);
			}
			else {
				lvi.Font = Font;
			}
			ApplyStyleExportRequiredLVI(lvi, clip);
		}
		#endregion
		#region LIST-VIEW-COLUMN
		/// <summary>
		/// Headers are rebuilt only when their count differs from the column service, so user
		/// widths and column order survive ordinary refreshes. The sort column's header gets a
		/// prefix: "^ " when descending and "v " otherwise, for example "v Name" when sorting
		/// ascending by name.
		/// </summary>
		void UpdateColumnText() {
			if (listView.View == View.Details) {
				ListViewColumnDsc[] columns = ColumnService.Columns;
				if (listView.Columns.Count != columns.Length) {
					listView.Columns.Clear();
					for (int i = 0; i < columns.Length; i++) {
						ColumnHeader column = new ColumnHeader();
						column.Width = columns[i].DefaultWidth;
						column.DisplayIndex = i;
						listView.Columns.Add(column);
					}
				}
				
				for (int i = 0; i < columns.Length; i++) {
					string sortText = columns[i].Text;
					if (i == Sorter.Column) {
						if (Sorter.Order == SortOrder.Descending) {
							sortText = "^ " + sortText;
						}
						else {
							sortText = "v " + sortText;
						}
					}
					listView.Columns[i].Text = sortText;
				}
			}
		}
		/// <summary>
		/// Writes one "ID,DisplayIndex,Width" line per column, from the last column to the first.
		/// It covers only as many columns as both the list and the service have.
		/// </summary>
		private string GetListViewColumnOrderText() {
			StringBuilder builder = new StringBuilder();
			ListViewColumnDsc[] columns = ColumnService.Columns;
			int n = Math.Min(listView.Columns.Count, columns.Length);
			while (--n >= 0) {
				builder.AppendLine(string.Format("{0},{1},{2}", columns[n].ID.ToString(), listView.Columns[n].DisplayIndex, listView.Columns[n].Width));
			}
			return builder.ToString();
		}
		/// <summary>
		/// Each line is matched to a column by ID, so the order of lines does not matter. A
		/// malformed line is logged and skipped without stopping the rest, and lines of two
		/// characters or fewer are ignored. Example: the line "&lt;column GUID&gt;,2,150" moves
		/// that column to display position 2 with width 150.
		/// </summary>
		private void ApplyListViewColumnOrderText(string txt) {
			ListViewColumnDsc[] columns = ColumnService.Columns;
			foreach (string line in txt.Split('\n', '\r')) {
				try {
					if (line.Length > 2) {
						string[] words = line.Split(',');
						if (words.Length >= 3) {
							Guid id = new Guid(words[0]);
							int oidx = int.Parse(words[1]);
							int width = int.Parse(words[2]);
							int n = Math.Min(listView.Columns.Count, columns.Length);
							while (--n >= 0) {
								if (columns[n].ID == id) { 
									listView.Columns[n].DisplayIndex = oidx;
									listView.Columns[n].Width = width;
								}
							}
						}
					}
				}
				catch (Exception ex) {
					Medulla.DebugException(ex);
				}
			}		
		}
		/// <summary>
		/// Reads the layout from the user's application registry under the SettingsSaveID string.
		/// Errors are logged, and the default layout stays in place.
		/// </summary>
		private void LoadListViewColumnOrderText() {
			if (SaveConfigID != Guid.Empty) {
				try {
					string txt = Application.UserAppDataRegistry.GetValue(SaveConfigID.ToString()) as string;
					if (!string.IsNullOrEmpty(txt)) {
						ApplyListViewColumnOrderText(txt);
					}
				}
				catch (Exception ex) {
					Medulla.DebugException(ex);
				}
			}
		}
		/// <summary>
		/// Counterpart of LoadListViewColumnOrderText, called from listView_Validated once setup
		/// has run.
		/// </summary>
		private void SaveListViewColumnOrderText() {
			if (SaveConfigID != Guid.Empty) {
				try {
					string txt = GetListViewColumnOrderText();
					Application.UserAppDataRegistry.SetValue(SaveConfigID.ToString(), txt);
				}
				catch (Exception ex) {
					Medulla.DebugException(ex);
				}
			}
		}
		#endregion
		#region LIST-VIEW
		/// <summary>
		/// Returns Guid.Empty for a null item or for an item without a clip tag.
		/// </summary>
		private Guid GetLVItemGID(ListViewItem itm) {
			if (itm != null) {
				MediaClip clip = (MediaClip)itm.Tag;
				if (clip != null) { return clip.GID; }
			}
			return Guid.Empty;
		}
		/// <summary>
		/// Looks the item up by GID through ClipLVItems, which only the non-virtual item methods
		/// fill.
		/// </summary>
		private ListViewItem FindLVItem(MediaClip clip) {
			Guid gid = clip.GID;
            if (ClipLVItems.ContainsKey(gid))
            {
                return ClipLVItems[gid];
            }
            return null;
		}
		private void ClearLVItems() {
			ClipLVItems.Clear();
	        listView.Items.Clear();
		}
		/// <summary>
		/// The map entry is removed before the item, so the GID is read while the Tag is still set.
		/// </summary>
		private void RemoveLVItem(ListViewItem itm) {
			Guid gid = GetLVItemGID(itm);
			if (ClipLVItems.ContainsKey(gid)) { ClipLVItems.Remove(gid); }
			listView.Items.Remove(itm);
		}
		/// <summary>
		/// Dictionary.Add throws if the clip's GID is already mapped, so each clip GID may have at
		/// most one item.
		/// </summary>
		private void AddLVItem(ListViewItem itm) {
			MediaClip clip = (MediaClip)itm.Tag;
			ClipLVItems.Add(clip.GID, itm);
			listView.Items.Add(itm);
		}
		private void InsertLVItem(int idx, ListViewItem itm) {
			MediaClip clip = (MediaClip)itm.Tag;
			ClipLVItems.Add(clip.GID, itm);
			listView.Items.Insert(idx, itm);
		}
		/// <summary>
		/// Points an item at another clip in three steps. The old GID mapping is dropped if it
		/// pointed at this item, any mapping the new clip had to a different item is dropped, and
		/// then the new GID is mapped here. A null clip leaves the item unmapped.
		/// </summary>
		private void SetLVItemTag(ListViewItem itm, MediaClip clip) {
			if (itm.Tag != clip) {
				Guid gid = GetLVItemGID(itm);
				if (ClipLVItems.ContainsKey(gid) && ClipLVItems[gid] == itm) { ClipLVItems.Remove(gid); }
				if (clip != null && ClipLVItems.ContainsKey(clip.GID)) { ClipLVItems.Remove(clip.GID); }
				itm.Tag = clip;
				if (clip != null) {
					ClipLVItems.Add(clip.GID, itm);
				}
			}
		}
		#region LIST-VIEW-SELECTION
		/// <summary>
		/// The selection getters read listView.SelectedIndices, so they return clips in list order.
		/// In Details view that order follows the current sort rather than the bin order.
		/// </summary>
		IEnumerable<MediaClip> GetLVSelectedClips() {
			List<MediaClip> list = new List<MediaClip>();
			foreach(int idx in listView.SelectedIndices) {
				MediaClip clip = (MediaClip)listView.Items[idx].Tag;
				list.Add(clip);
			}
			return list;
		}
		MediaClip[] GetLVSelectedClipArray() {
			MediaClip[] list = new MediaClip[listView.SelectedIndices.Count];
			int i = 0;
			foreach(int idx in listView.SelectedIndices) {
				MediaClip clip = (MediaClip)listView.Items[idx].Tag;
				list[i++] = clip;
			}
			return list;
		}
		Guid[] GetLVSelectedGIDArray() {
			Guid[] GIDs = new Guid[listView.SelectedIndices.Count];
			int i = 0;
			foreach(int idx in listView.SelectedIndices) {
				MediaClip clip = (MediaClip)listView.Items[idx].Tag;
				GIDs[i++] = clip.GID;
			}
			return GIDs;
		}
		#endregion
		#region LIST-VIEW-CHECKBOX
		/// <summary>
		/// Checked items, which serve as the selection in Checkbox mode.
		/// </summary>
		IEnumerable<MediaClip> GetLVCheckedClips() {
			List<MediaClip> list = new List<MediaClip>();
			foreach(int idx in listView.CheckedIndices) {
				MediaClip clip = (MediaClip)listView.Items[idx].Tag;
				list.Add(clip);
			}
			return list;
		}
		#endregion
		#endregion
		#endregion
		#region HELPER / INTERN FUNCTIONS / GLOBAL
		/// <summary>
		/// GetTickCount1000 and its difference helper come from Medulla; this control compares
		/// their differences against 500.
		/// </summary>
		static uint GetTickCount1000() { return Medulla.GetTickCount1000(); }
		static uint AbsTickCount1000Diff(uint a, uint b) { return Medulla.AbsTickCount1000Diff(a, b); }
		static string GetImagePath(MediaClip clip) { return clip.GetFullFileName(); }
		/// <summary>
		/// Returns the parent's Visible only when the parent's type name equals one specific
		/// string. For any other parent, or no parent, it returns true.
		/// </summary>
		bool GetReallyVisible() {
			bool visible = true;
			if (Parent != null) {
				if (Parent.GetType().Name == "KryptonPage") {
					visible = Parent.Visible;
				}
			}
			return visible;
		}
		#endregion
		#region HELPER / INTERN FUNCTIONS / LISTVIEW BASICs
		/// <summary>
		/// Icon views are owner-drawn through listView_DrawItem and DrawImageItem, and laid out
		/// from the left. Details uses the native drawing with top alignment.
		/// </summary>
		void UpdateViewMode() {
			if (listView.View == View.LargeIcon || listView.View == View.SmallIcon) {
				listView.Alignment = ListViewAlignment.Left;
				listView.OwnerDraw = true;
			}
			else {
				listView.Alignment = ListViewAlignment.Top;
				listView.OwnerDraw = false;	
			}
		}
		/// <summary>
		/// AutoSourceClips and AutoTargetClips show the export service's source or target bin when
		/// an export service is set, and fall back to MediaBinService otherwise.
		/// OnlyBinServiceClips always shows MediaBinService. The assignment goes through
		/// MediaClipBin, which moves the event subscriptions.
		/// </summary>
		void UpdateClipsLinking() {
			switch (ClipsLinkedTo) {
			case BinClipLinking.AutoSourceClips:
				if (ExportBinService != null) { MediaClipBin = ExportBinService.SourceMediaBin; }
				else { MediaClipBin = MediaBinService; }
				break;
			case BinClipLinking.AutoTargetClips:
				if (ExportBinService != null) { MediaClipBin = ExportBinService.TargetMediaBin; }
				else { MediaClipBin = MediaBinService; }
				break;
			case BinClipLinking.OnlyBinServiceClips:
				MediaClipBin = MediaBinService;
				break;
			}
		}
		void UpdateSelecting() {
			listView.CheckBoxes = Selecting == MediaBinListViewSelecting.Checkbox;
		}
		/// <summary>
		/// Flips the clip's bin selection state and queues its item for a refresh.
		/// </summary>
		void ToggleCheck(MediaClip clip) {
			clip.Selected = !clip.Selected;
			NeedAsynUpdateClip(clip);
		}
		/// <summary>
		/// Treats the list index as a bin index.
		/// </summary>
		void ToggleCheck(int itemIndex) {
			ToggleCheck(BinClips[itemIndex]);
		}
		#endregion

		#region REGION UPDATE ALL LIST-VIEW-ITEMS
		/// <summary>
		/// In virtual mode, only the virtual size changes and the list repaints. Otherwise, items
		/// whose clip left the bin are removed together with their cached images. Details view then
		/// appends items for new clips and relies on sorting. Icon views keep each item at its
		/// clip's bin position, inserting past the end or re-tagging an item that holds the wrong
		/// clip. Each added or changed item is queued for a deferred text refresh. When the list
		/// ends up empty, the refresh queue is emptied, since its indices would be stale.
		/// </summary>
		public void UpdateListViewItems() {
			if (listView.VirtualMode) {
				listView.VirtualListSize = BinClips == null ? 0 : BinClips.Count;
				listView.Invalidate();
			}
			else {
				if (BinClips == null || BinClips.Count == 0) {
					ClearLVItems();
					ClearImageCache();
				}
				else {
					bool needRefreshColumn = false;
					// With the sorter detached, inserts do not each trigger a sort. It is restored
					// later and Sort is called once.
					IComparer saveComparer = listView.ListViewItemSorter;
					listView.ListViewItemSorter = null;
					Medulla.WindowsControlUpdate.Suspend(listView);
					List<ListViewItem> removeItems = new List<ListViewItem>();
					foreach (ListViewItem itm in listView.Items) {
						MediaClip clip = (MediaClip)itm.Tag;
						if (!BinClips.ContainsGID(clip.GID)) {
							removeItems.Add(itm);
						}
					}
					if (removeItems.Count > 0) {
						needRefreshColumn = true;
						foreach (ListViewItem itm in removeItems) {
							RemoveCacheImageOf((MediaClip)itm.Tag);
							RemoveLVItem(itm);
						}
					}
					if (listView.View == View.Details) {
						for (int idx = 0; idx < BinClips.Count; idx++) {
							MediaClip clip = BinClips[idx];
							if (!ClipLVItems.ContainsKey(clip.GID)) {
								AddLVItem(MakeLVI(idx, clip));
								needRefreshColumn = true;
								AddDelayUpdateClipBinIndex(idx);
							}
						}
					}
					else {
						for (int idx = 0; idx < BinClips.Count; idx++) {
							MediaClip clip = BinClips[idx];
							if (idx >= listView.Items.Count) {
								InsertLVItem(idx, MakeLVI(idx, clip));
								needRefreshColumn = true;
								AddDelayUpdateClipBinIndex(idx);
								RemoveCacheImageOf(clip);
							}
							else if (listView.Items[idx].Tag != clip || listView.Items[idx].Checked != clip.Selected) {
								SetLVItemTag(listView.Items[idx], clip);
								needRefreshColumn = true;
								AddDelayUpdateClipBinIndex(idx);
								RemoveCacheImageOf(clip);
							}
						}
					}
					listView.ListViewItemSorter = saveComparer;
					if (needRefreshColumn && listView.View == View.Details) { 
						listView.Sort(); 
					}
					Medulla.WindowsControlUpdate.Resume(listView, false);
				}
			}
			if (listView.Items.Count == 0) {
				DelayUpdateClipBinIndex.Clear();
			}
		}
		#endregion
		#region REGION UPDATE LIST-VIEW-SELECTION
		/// <summary>
		/// Indices out of range are ignored. Selecting without multi clears the other selections
		/// first; deselecting removes only this index.
		/// </summary>
		void SelectItem(int itemIndex, bool select, bool multi) {
			if (itemIndex >= 0 && itemIndex < listView.Items.Count) {
				if (select) {
					if (!listView.SelectedIndices.Contains(itemIndex)) {
						if (!multi) { listView.SelectedIndices.Clear(); }
						listView.SelectedIndices.Add(itemIndex);
					}
				}
				else {
					if (listView.SelectedIndices.Contains(itemIndex)) {
						listView.SelectedIndices.Remove(itemIndex);
					}
				}
			}
		}
		/// <summary>
		/// Extends the selection from the focused item toward itemIndex without moving focus; the
		/// focused item itself is not added. Example: with focus at 2, itemIndex 5 selects 3, 4 and
		/// 5, and itemIndex 0 selects 0 and 1. Without a focused item, only itemIndex is selected.
		/// </summary>
		void SelectItemRangeTo(int itemIndex) {
			if (itemIndex >= 0 && itemIndex < listView.Items.Count) {
				if (listView.FocusedItem == null) {
					SelectItem(itemIndex, true, false);
				}
				else {
					int fromIndex = listView.Items.IndexOf(listView.FocusedItem);
					if (fromIndex < itemIndex) {
						for (int i = fromIndex + 1; i <= itemIndex; i++) { SelectItem(i, true, true); }
					}
					else {
						for (int i = itemIndex; i < fromIndex; i++) { SelectItem(i, true, true); }
					}
				}
			}
		}
		/// <summary>
		/// Copies the bin's selection into the list view. Standard maps each clip to its own item,
		/// and clips without an item are skipped. Checkbox queues both the old checked and
		/// the new selected clips so both repaint. None only repaints for the hatch.
		/// </summary>
		public void UpdateListViewSelection() {
			if (BinClips != null && SelectedClips != null) {
				// Raised so the list events fired by these changes are not fed back into the bin.
				DisableNotifyCount++;
				switch (Selecting) {
				case MediaBinListViewSelecting.None:
					listView.Invalidate();
					break;
				case MediaBinListViewSelecting.Standard:
					listView.VirtualListSize = BinClips.Count;
					listView.BeginUpdate();
					listView.SelectedIndices.Clear();
					int n = BinClips.Count;
					while (--n >= 0) { 
						ListViewItem lvi = listView.VirtualMode ? null : FindLVItem(BinClips[n]);
						int idx = listView.VirtualMode ? n : (lvi == null ? -1 : lvi.Index);
						if (BinClips[n].Selected && idx >= 0 && idx < listView.Items.Count) { 
							listView.SelectedIndices.Add(idx); 
						}
					}
					listView.EndUpdate();
					break;
				case MediaBinListViewSelecting.Checkbox:
					foreach (MediaClip clip in GetLVCheckedClips()) {
						NeedAsynUpdateClip(clip);
					}
					foreach (MediaClip clip in SelectedClips) {
						NeedAsynUpdateClip(clip);
					}
					break;
				}
				DisableNotifyCount--;
			}
		}
		#endregion
		#region REGION UPDATE LIST-VIEW-Caret
		/// <summary>
		/// Focuses the caret's item, scrolls it into view and makes it the only selection, unless
		/// it is already selected. An existing multi-selection that contains the caret is therefore
		/// kept. A null caret clears the selection, and a caret without an item changes nothing.
		/// </summary>
		void UpdateListViewCaret() {
			DisableNotifyCount++;
			if (BinClips != null && SelectedClips != null) {
				listView.VirtualListSize = BinClips.Count;
				if (CaretClip == null) {
					listView.SelectedIndices.Clear();
				}
				else {
					ListViewItem lvi = FindLVItem(CaretClip);
					int idx = lvi == null ? -1 : listView.Items.IndexOf(lvi);
					if (idx >= 0) {
						listView.FocusedItem = lvi;
						lvi.EnsureVisible();
						if (!listView.SelectedIndices.Contains(idx)) {
							listView.SelectedIndices.Clear();
							listView.SelectedIndices.Add(idx);
						}
					}
				}
			}
			DisableNotifyCount--;
		}
		#endregion
		#region REGION UPDATE LIST-VIEW-ITEM
		/// <summary>
		/// Queues the clip's bin index for AsynUpdateItems. In virtual mode items are rebuilt on
		/// demand, so nothing is queued.
		/// </summary>
		void UpdateClipItem(MediaClip clip) {
			if (BinClips != null) {
				int binIndex = BinClips.IndexOf(clip);
				if (!listView.VirtualMode) {
					AddDelayUpdateClipBinIndex(binIndex);
				}
			}
		}
		/// <summary>
		/// Virtual items get their colors from ApplyStyleLVI when they are retrieved, so a redraw
		/// is enough there; real items are restyled in place.
		/// </summary>
		void UpdateTranscodeRequired() {
			if (listView.VirtualMode) {
				RedrawItems();
			}
			else {
				foreach (ListViewItem LVI in listView.Items) {
					ApplyStyleExportRequiredLVI(LVI, (MediaClip)LVI.Tag);
				}
			}
		}
		/// <summary>
		/// Copies the list's selection, or the checked items in Checkbox mode, into the bin with
		/// notifications muted. If the caret clip changed as a result, its item is repainted and
		/// focused.
		/// </summary>
		void ListViewSelectionToMediaBin() {
			MediaClip oldCaret = CaretClip;
			DisableNotifyCount++;
			if (BinClips != null && SelectedClips != null) {
				switch (Selecting) {
				case MediaBinListViewSelecting.None:
					break;
				case MediaBinListViewSelecting.Checkbox:
					SelectedClips.Exchange(GetLVCheckedClips());
					break;
				case MediaBinListViewSelecting.Standard:
					SelectedClips.Exchange(GetLVSelectedClips());
					if (SelectedClips.Count > 0 && CaretClip == null && !SelectedClips.Contains(CaretClip)) {
						CaretClip = SelectedClips[0];
					}
					break;
				}
			}
			DisableNotifyCount--;
			if (oldCaret != CaretClip) {
				ListViewItem lvi = FindLVItem(CaretClip);
				if (lvi != null) {
					listView.Invalidate(lvi.Bounds);
					listView.FocusedItem = lvi;
				}
			}
		}
		/// <summary>
		/// Redraws every item, using VirtualListSize or Items.Count depending on the mode. An empty
		/// list is skipped because RedrawItems needs a valid range.
		/// </summary>
		void RedrawItems() {
			if (listView.VirtualMode) {
				if (listView.VirtualListSize > 0) {
					listView.RedrawItems(0, listView.VirtualListSize - 1, true);
				}
			}
			else {
				if (listView.Items.Count > 0) {
					listView.RedrawItems(0, listView.Items.Count - 1, true);
				}
			}
		}
		#endregion
		#region REGION UPDATE SELECTIONS MEDIA BIN
		/// <summary>
		/// Builds the new selection from the current one. With selectState true it adds clips not
		/// yet selected; otherwise it removes selected ones. Each changed clip is queued for a
		/// refresh, and the result replaces the bin selection in one Exchange call.
		/// </summary>
		void PerformSelect(IEnumerable<MediaClip> processClips, bool selectState) {
			try {
				DisableNotifyCount++;
				List<MediaClip> newSelection = new List<MediaClip>();
				newSelection.AddRange(SelectedClips);
				foreach (MediaClip clip in processClips) {
					int idx = newSelection.IndexOf(clip);
					if (selectState) {
						if (idx < 0) { 
							newSelection.Add(clip); 
							NeedAsynUpdateClip(clip);
						}
					}
					else {
						if (idx >= 0) { 
							newSelection.RemoveAt(idx);
							NeedAsynUpdateClip(clip);
						}
					}
				}
				SelectedClips.Exchange(newSelection);
			}
			finally {
				DisableNotifyCount--;
			}
		}
		/// <summary>
		/// When the caret is unselected, this finds the nearest selected clip before the caret, or
		/// failing that at or after it. With no caret, the search starts past the end, so it finds
		/// the last selected clip. Example: five clips with 1 and 3 selected and an unselected
		/// caret at 2 gives 1. A selected caret means no search. The result becomes the caret only
		/// in Checkbox mode, and replaces a single list selection.
		/// </summary>
		void KeepCaretSelected() {
			if (MediaClipBin != null) {
				int idx = -1;
				if (MediaClipBin.CaretClip != null && !MediaClipBin.CaretClip.Selected) {
					idx = MediaClipBin.BinClips.IndexOf(MediaClipBin.CaretClip);
				}
				else if (MediaClipBin.CaretClip == null) {
					idx = MediaClipBin.BinClips.Count;
				}

				int selIdx = -1;				
				if (idx >= 0) {
					selIdx = idx;
					while (--selIdx >= 0) {
						if (MediaClipBin.BinClips[selIdx].Selected) { break; }
					}
					if (selIdx < 0) {
						selIdx = idx;
						while (selIdx < MediaClipBin.BinClips.Count) {
							if (MediaClipBin.BinClips[selIdx].Selected) { break; }
							selIdx++;
						}
					}
				}
				if (selIdx >= 0 && selIdx < MediaClipBin.BinClips.Count && Selecting == MediaBinListViewSelecting.Checkbox) {
					DisableNotifyCount++;
					if (listView.SelectedIndices.Count == 1) {
						listView.SelectedIndices.Clear();
						listView.SelectedIndices.Add(selIdx);
					}
					MediaClipBin.CaretClip = MediaClipBin.BinClips[selIdx];
					listView.Invalidate();
					DisableNotifyCount--;
				}
			}
		}
		#endregion
		#region REGION MANUAL MOUSE HANDLING
		/// <summary>
		/// Outside Details view, when the native hit test finds no item, this scans item rectangles
		/// from the last item down. A match is returned with location RightOfClientArea, which
		/// listView_MouseDown takes as the sign to handle selection itself.
		/// </summary>
		ListViewHitTestInfo HitTest(Point location) {
			ListViewHitTestInfo info = listView.HitTest(location);
			if (info == null || info.Item == null) {
				if (View != View.Details) {
					int idx = listView.Items.Count;
					while (--idx >= 0) {
						if (listView.GetItemRect(idx, ItemBoundsPortion.Entire).Contains(location)) { 
							break; 
						}
					}
					if (idx >= 0) {
						info = new ListViewHitTestInfo(listView.Items[idx], null, ListViewHitTestLocations.RightOfClientArea);
					}
				}
			}
			return info;
		}
		#endregion
		#region REGION MANUAL DRAG HANDLING
		/// <summary>
		/// Clears the insertion mark and redraws the item that carried it, since icon views draw
		/// the mark themselves.
		/// </summary>
		void ClearInsertionMark() {
			if (listView.InsertionMark.Index >= 0) {
				int idx = listView.InsertionMark.Index;
				listView.InsertionMark.Index = -1;
				listView.RedrawItems(idx, idx, true);
			}
		}
		#endregion
		
		#region REGION DATA / DISPLAY
		/// <summary>
		/// Cache entry holding the rendered bitmap together with the path and timecode it shows,
		/// used to detect a stale entry.
		/// </summary>
		class ImageCacheItem {
			public Image Image;
			public string Path;
			public TimeCode TC;

			public ImageCacheItem(Image image, string fn, TimeCode tc) {
				Image = image;
				Path = fn;
				TC = tc;
			}
		}
		static bool ArrayEqual(int[] a, int[] b) {
			if (a == null && b == null) { return true; }
			if (a == null || b == null) { return false; }
			if (a.Length != b.Length) { return false; }
			int i = a.Length;
			while (--i >= 0) { if (a[i] != b[i]) { return false; } }
			return true;
		}
		/// <summary>
		/// In Details view with more than two items, estimates an index from the vertical distance
		/// between the list's top and the first item's top. That distance is divided by the row
		/// pitch of the first two items. Other views return 0.
		/// </summary>
		int GetFirstVisibleItemIndex() {
			Rectangle r = listView.Bounds;
			int idx = 0;
			if (listView.Items.Count > 2) {
				switch (listView.View) {
				case View.Details:
					Rectangle r1 = listView.GetItemRect(0, ItemBoundsPortion.Entire);
					Rectangle r2 = listView.GetItemRect(1, ItemBoundsPortion.Entire);
					idx = (r.Y - r1.Y) / (r2.Y - r1.Y);
					break;
				}
			}
			return idx;
		}
		#endregion
		#region REGION DATA / CACHE
		/// <summary>
		/// Returns the clip's offset timecode, unless it is disabled or invalid and the clip has
		/// video. In that case frame 0 at the clip's frame duration is returned.
		/// </summary>
		static TimeCode ClipStartTimeCode(MediaClip clip) {
			if (TimeCode.IsDisabledOrInvalid(clip.OffsetTimeCode) && clip.HasVideoStream) { 
				return TimeCode.From(0, clip.VideoStreamInf.FrameRate.Inverse);
			}
			return clip.OffsetTimeCode;
		}
		/// <summary>
		/// Frame shown when not hovering: the cut-in point, or the fixed Ntsc2997Frame0 constant
		/// when no cut-in is set.
		/// </summary>
		static TimeCode GetImageDisplayTC(MediaClip clip) {
			if (!TimeCode.IsDisabledOrInvalid(clip.CutInTimeCode)) { 
				return clip.CutInTimeCode; 
			}
			return TimeCode.Ntsc2997Frame0; 
		}
		/// <summary>
		/// The cut-out is treated as exclusive, so one frame step is subtracted to get the last
		/// shown frame. Without a cut-out, the stream duration minus one step is used. Without
		/// video, both ends fall back to Ntsc2997Frame0.
		/// </summary>
		static void ImageDisplayInOutTC(MediaClip clip, out TimeCode inTC, out TimeCode outTC) {
			if (!TimeCode.IsDisabledOrInvalid(clip.CutInTimeCode)) { 
				inTC = clip.CutInTimeCode; 
			}
			else if (clip.HasVideoStream) {
				inTC = TimeCode.From(0, clip.VideoStreamInf.FrameRate.Inverse);
			}
			else { 
				inTC = TimeCode.Ntsc2997Frame0; 
			}
			if (!TimeCode.IsDisabledOrInvalid(clip.CutOutTimeCode)) { 
				outTC = clip.CutOutTimeCode; 
				outTC.Value -= outTC.Step;
			}
			else if (clip.HasVideoStream) { 
				outTC = clip.VideoStreamInf.Duration;
				outTC.Value -= outTC.Step;
			}
			else { 
				outTC = TimeCode.Ntsc2997Frame0; 
			}
		}
		/// <summary>
		/// Zero for clips without video, which DrawImageItem treats as a still image.
		/// </summary>
		static TimeCode GetImageDisplayDurationTC(MediaClip clip) {
			TimeCode inTC, outTC;
			ImageDisplayInOutTC(clip, out inTC, out outTC);
			return outTC - inTC; 
		}
		/// <summary>
		/// Maps a position from 0 to 1 onto the range from the in point to the last frame, and
		/// rounds to a frame. Example: in at 0 s and a cut-out at 10 s with 25 fps give a last
		/// frame at 9.96 s; a position of 0.5 yields 4.98 s, rounded to the nearest frame.
		/// </summary>
		static TimeCode GetImageDisplayTC(MediaClip clip, float clipNormTime) {
			if (!clip.HasVideoStream) { return GetImageDisplayTC(clip); }
			TimeCode inTC, outTC;
			ImageDisplayInOutTC(clip, out inTC, out outTC);
			return TimeCode.FromRoundSeconds((outTC.Time - inTC.Time) * clipNormTime + inTC.Time, clip.VideoStreamInf.FrameRate.Inverse); 
		}
		/// <summary>
		/// Does nothing for clips without a usable video duration. A change of hovered item
		/// repaints the old and the new item. A change of time repaints at once with Update, so the
		/// thumbnail follows the pointer. It then shows a tooltip with the hovered timecode, the
		/// cut range and, when file info exists, the capture date and time.
		/// </summary>
		void BeginHoveringClip(ListViewItem itm, float clipTime) {
			MediaClip clip = (MediaClip)itm.Tag;

			if (!clip.HasVideoStream || TimeCode.IsDisabledOrInvalid(clip.VideoStreamInf.Duration)) {
				return;
			}
			// Example: a pointer 10 pixels left of the item gives a negative value, which is
			// clamped to 0.
			clipTime = Math.Min(1, clipTime);
			clipTime = Math.Max(0, clipTime);

			if (HoveringItem != itm) {
				EnableDoubleBuffer(listView);
				if (HoveringItem != null) { listView.Invalidate(HoveringItem.Bounds); }
				HoveringItem = itm;
				if (HoveringItem != null) { listView.Invalidate(HoveringItem.Bounds); }
			}
			if (itm != null && HoveringClipTime != clipTime) {
				HoveringClipTime = clipTime;
				listView.Invalidate(HoveringItem.Bounds);
				listView.Update();
				
				Point location = PointToClient(MousePosition);
				location.Y = HoveringItem.Bounds.Y;
				
				TimeCode clipTC = GetImageDisplayTC(clip, clipTime);
				string title = TimeCodeSmpteText(clipTC);
				string text = TimeRangeText(clip.CutInTimeCode, clip.CutOutTimeCode, true);
				if (clip.MediaFileInf != null) {
					MedullaDateTime cd = clip.MediaFileInf.CaptureDateTime;
					cd.AddSeconds(clipTC.Time);
					DateTime date = cd.ToLocaleDateTime();
					title = title + "   [ " + date.ToShortDateString() + " " + date.ToLongTimeString() + " ]";
				}
				ShowAboveDetailsView(title, text, location);
			}
		}
		/// <summary>
		/// blockReHover, used after clicks and drags, turns hovering off until the pointer moves
		/// again, and then waits a full second. Otherwise the next hover may start after 0.2 s. In
		/// both cases the hovered item is repainted without its scrub line and the tooltip is
		/// closed.
		/// </summary>
		void EndHover(bool blockReHover) {
			if (blockReHover) {
				LastOverTicks = long.MaxValue;
				HoveringDelay = 1;
			}
			else {
				HoveringDelay = 0.2f;
			}
			if (HoveringItem != null) {
				listView.Invalidate(HoveringItem.Bounds);
				HoveringItem = null;
				HoveringClipTime = 0;
			}
			CloseDetailsView();
		}
		/// <summary>
		/// While hovering, each move updates the scrub position. Otherwise, a move of more than 5
		/// pixels, counted as horizontal plus vertical distance, restarts the wait. Hovering
		/// therefore starts only after the pointer has rested for HoveringDelay seconds. Example: a
		/// move from (10,10) to (13,13) counts 6 and restarts the wait.
		/// </summary>
		void HoverMouseMove(Point loc) {
			if (HoveringItem != null) {
				LastMoverPoint = loc;
				UpdateHover();
			}
			else {
				if (Math.Abs(LastMoverPoint.X - loc.X) + Math.Abs(LastMoverPoint.Y - loc.Y) > 5) {
					LastMoverPoint = loc;
					DateTime now = DateTime.Now;
					now = now.AddSeconds(HoveringDelay);
					LastOverTicks = now.Ticks;
				}
			}
		}
		/// <summary>
		/// Skipped while a mouse button is down. Outside Details view, the pointer's horizontal
		/// offset within the item divided by the item's width gives the scrub position; 60 pixels
		/// into a 200 pixel item gives 0.3. Leaving the item ends the hover without blocking the
		/// next one.
		/// </summary>
		void UpdateHover() {
			if ((MouseButtons & MouseButtons.Right) == 0 && (MouseButtons & MouseButtons.Left) == 0) {
				Point mousePos = PointToClient(MousePosition);
				ListViewHitTestInfo info = HitTest(mousePos);
				if (info.Item == null || !info.Item.Bounds.Contains(mousePos)) {
					EndHover(false);
				}
				else {
					if (EnableHovering) {
						if (listView.View != View.Details) {
							mousePos.X = mousePos.X - info.Item.Bounds.X;
							BeginHoveringClip(info.Item, ((float)mousePos.X / (float)info.Item.Bounds.Width));
						}
					}
				}
			}
		}
		/// <summary>
		/// Called on each idle pass; it starts or refreshes hovering once the time set by
		/// HoverMouseMove has passed.
		/// </summary>
		void HoverIdle() {
			if (LastOverTicks < DateTime.Now.Ticks) {
				UpdateHover(); 
			}
		}
		/// <summary>
		/// Clicking the hovered thumbnail makes its clip the caret and moves MediaProperty to the
		/// hovered timecode.
		/// </summary>
		void SetClipCursorFromHovering() {
			if (HoveringItem != null && MediaProperty != null) {
				MediaClip clip = (MediaClip)HoveringItem.Tag;
				TimeCode clipTC = GetImageDisplayTC(clip, HoveringClipTime);
				if (MediaClipBin != null) {
					MediaClipBin.CaretClip = clip;
				}
				MediaProperty.MediaTimeCode = clipTC;
			}
		}
		#endregion
		#region REGION ASYNC HANDLING
		/// <summary>
		/// The Need methods only record work and the idle handler performs it, so a burst of events
		/// collapses into one update.
		/// </summary>
		void NeedAsyncUpdateBinSelection() {
			NeedUpdateBinSelection = true;
		}
		void NeedAsyncUpdateCaret() {
			NeedUpdateCaret = true;
		}
		void NeedAsyncInteliSelection() {
			NeedOnInteliSelectionChanged = true;
		}
		/// <summary>
		/// Unlike the other Need methods, this one also runs the update at once.
		/// </summary>
		void NeedAsyncUpdateSelectionFromFriendListView() {
			NeedUpdateSelectionFromFriendListView = true;
			AsynUpdateSelectionFromFriendListView();
		}
		void NeedAsyncUpdateListViewItems() {
			NeedUpdateListViewItems = true;
		}
		/// <summary>
		/// Duplicates are allowed here; AsynUpdateItems skips repeated bin indices.
		/// </summary>
		void NeedAsynUpdateClip(MediaClip clip) { if (clip != null) { AsynUpdateClipIDs.Add(clip.GID); } }
		void NeedAsynUpdateClip(Guid clip) { AsynUpdateClipIDs.Add(clip); }
		void NeedAsynUpdateAllClips() { 
			if (BinClips != null) {
				foreach(MediaClip clip in BinClips) {
					AsynUpdateClipIDs.Add(clip.GID); 
				}
			}
		}
		void NeedAsynCaretClip(MediaClip clip) { if (clip != null) { AsynNextCaretID = clip.GID; } }
		void AddDelayUpdateClipBinIndex(int clipBinIndex) { DelayUpdateClipBinIndex.Add(clipBinIndex); }
		#endregion
		#region REGION ASYNC UPADTES
		/// <summary>
		/// Runs the recorded work in a fixed order. Items are rebuilt first, so the selection,
		/// caret and notification steps see the current items. Each flag is cleared before its step
		/// runs, so a step that throws is logged and not repeated on the next pass.
		/// </summary>
		void AsyncUpdateBinSelection() {
			if (BinClips != null) { 
				try {
					DisableNotifyCount++;
					if (NeedUpdateListViewItems) {
						NeedUpdateListViewItems = false;
						UpdateListViewItems();
					}
					if (NeedUpdateBinSelection) {
						NeedUpdateBinSelection = false;
						ListViewSelectionToMediaBin();
					}
					if (NeedUpdateCaret) {
						NeedUpdateCaret = false;
						UpdateListViewCaret();
					}
					if (NeedOnInteliSelectionChanged) {
						NeedOnInteliSelectionChanged = false;
						OnInteliSelectionChanged();
					}
				}
				catch (Exception ex) {
					Medulla.DebugException(ex);
				}
				finally {
					DisableNotifyCount--;
				}
			}
		}
		/// <summary>
		/// Maps each queued GID to the clip now in the bin. Clips no longer present are dropped,
		/// and the whole queue is cleared afterward.
		/// </summary>
		void AsynUpdateClips() {
			if (AsynUpdateClipIDs.Count > 0) {
				try {
					DisableNotifyCount++;
					foreach (Guid id in AsynUpdateClipIDs) {
						MediaClip clip = BinClips.FindByGID(id);
						if (clip != null) {
							UpdateClipItem(clip);
						}
					}
					AsynUpdateClipIDs.Clear();
				}
				finally {
					DisableNotifyCount--;
				}
			}
		}
		/// <summary>
		/// Applies the caret requested by the last item selection, if that clip is still in the
		/// bin.
		/// </summary>
		void AsynUpdateCaret() {
			try {
				DisableNotifyCount++;
				if (AsynNextCaretID != Guid.Empty) {
					MediaClip clip = BinClips.FindByGID(AsynNextCaretID);
					AsynNextCaretID = Guid.Empty;
					if (clip != null) {
						CaretClip = clip;
					}
				}
			}
			finally {
				DisableNotifyCount--;
			}
		}
		/// <summary>
		/// Refreshes item text and style for the queued bin indices, bounded in time. Every eighth
		/// queue entry, it stops if more than 500 has passed on the tick counter since it started.
		/// Repeated indices are removed without a second refresh. The queue positions it handled
		/// are collected in remList.
		/// </summary>
		void AsynUpdateItems() {
			if (DelayUpdateClipBinIndex.Count > 0) {
				if (listView.Items.Count == 0) {
					DelayUpdateClipBinIndex.Clear();
				}
				else {
					int count = DelayUpdateClipBinIndex.Count;
					// Only indices below both the list count and the bin count are processed.
					int maxBinIndex = Math.Min(listView.Items.Count, BinClips.Count);
					Dictionary<int, int> doneIndices = new Dictionary<int, int>();
					Dictionary<MediaClip, ListViewItem> list = new Dictionary<MediaClip, ListViewItem>();
					List<int> remList = new List<int>();
					bool targetFirst = true;
					uint start = GetTickCount1000();
					int i;
					for (i = 0; i < count; i++) {
						int index = DelayUpdateClipBinIndex[i];
						if (index >= 0 && index < maxBinIndex) {
							if (doneIndices.ContainsKey(index)) {
								remList.Add(i);
								continue;
							}
							else {
								ListViewItem LVI = null;
								MediaClip clip = BinClips[index];
								if (list.ContainsKey(clip)) {
									LVI = list[clip];
								}
								else if (targetFirst) {
									LVI = FindLVItem(clip);
								}
								if (LVI != null) {
									UpdateLVI(index, LVI, clip);
									ApplyStyleLVI(LVI, clip);
									doneIndices.Add(index, 0);
									remList.Add(i);
									listView.Invalidate(LVI.Bounds);
									
									// (i & 7) == 7 holds for positions 7, 15, 23 and so on, so the
									// clock is read at most once per eight entries.
									if ((i & 7) == 7 && AbsTickCount1000Diff(start, GetTickCount1000()) > 500) { break; }
								}
							}
						}
					}
					// Removes the handled positions from the back, one run of consecutive
					// positions at a time, so earlier positions stay valid. Example: remList
					// [0,1,3,4] first removes positions 3 and 4 in one RemoveRange, then positions
					// 0 and 1.
					if (remList.Count > 0) {
						int i0, ie1, ie2;
						ie1 = ie2 = remList.Count - 1;
						for (i0 = remList.Count - 2; i0 >= 0; i0--) {
							if (remList[i0 + 1] - 1 != remList[i0]) {
								DelayUpdateClipBinIndex.RemoveRange(remList[i0 + 1], ie2 - i0);
								ie2 = i0;
							}
						}
						DelayUpdateClipBinIndex.RemoveRange(remList[0], ie2 + 1);
					}
				}
			}
		}
		/// <summary>
		/// Mirrors the friend's selection by clip GID. Items whose clip the friend has not selected
		/// are deselected, walking backward so removals keep the remaining indices valid. Then the
		/// items for the friend's clips are selected. Focus moves to the first selected item if it
		/// is not on a selected one, the focused item is scrolled into view, and SelectionChanged
		/// is raised.
		/// </summary>
		void AsynUpdateSelectionFromFriendListView() {
			if (NeedUpdateSelectionFromFriendListView) {
				NeedUpdateSelectionFromFriendListView = false;
				Dictionary<Guid, int> gIndices = new Dictionary<Guid, int>();
				foreach (int idx in FriendListView.listView.SelectedIndices) {
					MediaClip clip = (MediaClip)FriendListView.listView.Items[idx].Tag;
					gIndices.Add(clip.GID, idx);
				}
				try {
					DisableNotifyCount++;
					int idx = listView.SelectedIndices.Count;
					while (--idx >= 0) {
						int lvIdx = listView.SelectedIndices[idx];
						MediaClip clip = (MediaClip)listView.Items[lvIdx].Tag;
						if (!gIndices.ContainsKey(clip.GID)) {
							listView.SelectedIndices.Remove(lvIdx);
						}
					}
					foreach (Guid id in gIndices.Keys) {
						if (gIndices.ContainsKey(id) && ClipLVItems.ContainsKey(id)) {
							ListViewItem LVI = ClipLVItems[id];
							int LVIndex = listView.Items.IndexOf(LVI);
							listView.SelectedIndices.Add(LVIndex);
						}
					}
					if (listView.SelectedIndices.Count > 0) {
						if (listView.FocusedItem == null || !listView.FocusedItem.Selected) {
							int itm = listView.SelectedIndices[0];
							listView.FocusedItem = listView.Items[itm];
						}
					}
					if (listView.FocusedItem != null) { listView.FocusedItem.EnsureVisible(); }
					OnInteliSelectionChanged();
				}
				finally {
					DisableNotifyCount--;
				}
			}
		}
		/// <summary>
		/// Invalidates thumbnails that could not be rendered during paint. The repaint comes after
		/// the idle pass has refreshed LastIdelTick, so DrawImageItem then allows decoding.
		/// </summary>
		void AsyncRedrawImages() {
			if (RedrawImageBounds != Rectangle.Empty) {
				listView.Invalidate(RedrawImageBounds);
				RedrawImageBounds = Rectangle.Empty;
			}
		}
		#endregion
		#region REGION ACTIONS
		/// <summary>
		/// Removes the selected clips from the bin with notifications muted, through
		/// MediaBinService when it is set. The caret moves to the item after the highest removed
		/// one if that item's clip remains; removing items 2 and 3 of six puts the caret on the
		/// clip formerly at 4. In Standard mode that clip is also selected. The list is rebuilt
		/// before the caret is set.
		/// </summary>
		public void PerformDelete() {
			IEnumerable<MediaClip> selected = GetLVSelectedClips();
			if (listView.SelectedIndices.Count == 0) { return; }
			Medulla.VerboseWriteLine("Delete selected Clips");
			try {
				DisableNotifyCount++;
				listView.BeginUpdate();
				// Because the bin-change handler is muted, listView.Items still holds the removed
				// clips until UpdateListViewItems runs. That is what lets the search below walk
				// their old positions.
				int newcaret = 0;
				foreach (int idx in listView.SelectedIndices) {
					newcaret = Math.Max(newcaret, idx);
				}
				if (MediaBinService == null) {
					BinClips.RemoveRange(selected);
				}
				else {
					MediaBinService.RemoveMediaRange(selected);
				}
				listView.SelectedIndices.Clear();
				if (BinClips.Count == 0) {
					ClearLVItems();
					CaretClip = null;
				}
				else {
					// Clamped to the last item, then moved back past items whose clip was removed.
					newcaret = Math.Min(newcaret + 1, listView.Items.Count - 1);
					while (newcaret >= 0 && !BinClips.ContainsGID(((MediaClip)listView.Items[newcaret].Tag).GID)) { newcaret--; }
					MediaClip newcaretclip = newcaret >= 0 ? (MediaClip)listView.Items[newcaret].Tag : null;

					UpdateListViewItems();
					CaretClip = newcaretclip;
					if (Selecting == MediaBinListViewSelecting.Standard && CaretClip != null) {
						CaretClip.Selected = true;
					}
				}
				NeedAsyncUpdateCaret();
			}
			finally {
				listView.EndUpdate();
				DisableNotifyCount--;
			}
		}
		/// <summary>
		/// Without an OpenMedia handler, the file is opened directly with the clip's crypt
		/// settings, and the caller must close it. With a handler, the handler supplies the media
		/// and says whether it must be closed. Returns whether media was obtained.
		/// </summary>
		public bool TryOpenMedia(string fileName, MediaClip clip, out ISuperMedia media, out bool needCloseMedia) {
			if (OpenMedia == null) {
				needCloseMedia = true;
				media = SuperMedia.FromPath(fileName, clip.CryptType, clip.CryptKey);
			}
			else {
        OpenMediaArgs e = new OpenMediaArgs();
				e.Clip = clip;
				OnOpenMedia(e);
				media = e.Media;
        needCloseMedia = e.NeedCloseMedia;
			}
			return media != null ? true : false;
		}
		/// <summary>
		/// Corrects the width by the pixel aspect ratio, then scales the size down into
		/// preferedSize keeping its aspect. It also stores the media's stream infos on the clip.
		/// Example: 960x1080 with ratio 2 becomes 1920x1080; fitted into 160x120, it shrinks to
		/// 213x120 and then to 160x90.
		/// </summary>
		public Size GetDrawImageSize(ISuperMedia media, MediaClip clip, Size preferedSize) {
			if (media == null || media.VideoStreamInf == null) {
				return Size.Empty;
			}
			VideoStreamInfo m = media.VideoStreamInf;
			Size p = preferedSize;
			Size s = m.Size;
			if (!Rational.IsDisabledOrInvalid(m.PixelAspectRatio)) { s.Width = (int)(s.Width * m.PixelAspectRatio.Rate); }
			if (clip != null) { 
				clip.SetMediaInfos(media.MediaFileInf, media.VideoStreamInf, media.AudioStreamInf);
			}
			// For interlaced video both heights are doubled before fitting, so the frame is fitted
			// as if it were twice as tall.
			if (m.Interlaced) {
				p.Height *= 2;
				s.Height *= 2;
			}
			if (s.Height > p.Height) {
				s.Width = s.Width * p.Height / s.Height;
				s.Height = p.Height;
			}
			if (s.Width > p.Width) {
				s.Height = s.Height * p.Width / s.Width;
				s.Width = p.Width;
			}
			return s;
		}
		public void DefaultDrawImage(DrawImageEventArgs e) {
			string fileName = GetImagePath(e.Clip);
			DefaultDrawImage(fileName, e.TC, e);
		}
		/// <summary>
		/// Marks the draw offline first, and clears the flag only after a frame was drawn, centered
		/// in e.Bounds. Any failure adds the path to OfflineCache. The media is closed in finally
		/// when the way it was opened requires that.
		/// </summary>
		public void DefaultDrawImage(string fileName, TimeCode tc, DrawImageEventArgs e) {
			ISuperMedia media = null;
			bool needCloseMedia = false;
			try {
				MediaClip clip = e.Clip;
				e.Offline = true;
				if (OfflineCache.ContainsKey(fileName)) { 
					return; 
				}
				if (TryOpenMedia(fileName, clip, out media, out needCloseMedia)) { 
					Size imgSize = GetDrawImageSize(media, clip, e.Bounds.Size);
					if (imgSize != Size.Empty) {
						ISuperVidFrame vidFrame = media.GetVideoFrame(imgSize, tc, MediaParam.MediaFormat_BGR_UNIT8); 
						if (vidFrame != null) {
							Bitmap img = vidFrame.CreateBitmap(MedullaMedia.DeinterlaceModeType.Average);
							if (img != null) {
								e.ImageBounds.X = e.Bounds.X + (e.Bounds.Width - img.Width) / 2;
								e.ImageBounds.Y = e.Bounds.Y + (e.Bounds.Height - img.Height) / 2;
								e.ImageBounds.Width = img.Width; 
								e.ImageBounds.Height = img.Height;
								e.Graphics.DrawImage(img, e.ImageBounds.X, e.ImageBounds.Y);
								e.Offline = false;
								img.Dispose();
							}
							vidFrame.Close();
						}
					}
				}
				if (e.Offline) {
					OfflineCache[fileName] = DateTime.Now;
				}
			}
			catch (Exception ex) {
				Medulla.DebugException(ex);
			}
			finally {
				if (media != null && needCloseMedia) {
					media.Close();
				}
			}
		}
		public void Rename() {
			if (listView.LabelEdit && listView.FocusedItem != null) { 
				Medulla.VerboseWriteLine("Begin rename Clip");
				listView.FocusedItem.BeginEdit(); 
			}
		}
		/// <summary>
		/// BeginUpdate and EndUpdate nest through DisableNotifyCount. EndUpdate resynchronizes
		/// items and selection from the bin on every call, even while an outer BeginUpdate is still
		/// open.
		/// </summary>
		public void BeginUpdate() {
			DisableNotifyCount++;
		}
		public void EndUpdate() {
			DisableNotifyCount--;
			UpdateListViewItems();
			UpdateListViewSelection();
		}
		/// <summary>
		/// Selects every item with notifications muted and focuses the first item if none has
		/// focus. SelectionChanged is raised only if something changed.
		/// </summary>
		public void MarkAll() {
			if (listView.Items.Count > 0) {
				bool notifyChange = false;
				Medulla.VerboseWriteLine("MarkAll");
				BeginUpdate();
				int i = listView.Items.Count;
				while (--i >= 0) {
					if (!listView.SelectedIndices.Contains(i)) { 
						listView.SelectedIndices.Add(i); 
						notifyChange = true;
					}
				}
				if (listView.FocusedItem == null) {
					listView.FocusedItem = listView.Items[0];
				}
				if (notifyChange) { OnInteliSelectionChanged(); }
				EndUpdate();
			}
		}
		/// <summary>
		/// Selects the list items whose clip selection state equals checkedOn and deselects the
		/// rest. For example, false selects every clip that is not selected in the bin.
		/// </summary>
		public void MarkCheckedItems(bool checkedOn) {
			if (listView.Items.Count > 0) {
				bool notifyChange = false;
				BeginUpdate();
				int i = listView.Items.Count;
				while (--i >= 0) {
					MediaClip clip = (MediaClip)listView.Items[i].Tag;
					if (SelectedClips.ContainsGID(clip.GID) == checkedOn) {
						if (!listView.SelectedIndices.Contains(i)) { 
							listView.SelectedIndices.Add(i);
							notifyChange = true;
						}
					}
					else {
						if (listView.SelectedIndices.Contains(i)) { 
							listView.SelectedIndices.Remove(i); 
							notifyChange = true;
						}
					}
				}
				if (listView.FocusedItem == null) {
					listView.FocusedItem = listView.Items[0];
				}
				if (notifyChange) { OnInteliSelectionChanged(); }
				EndUpdate();
			}
		}
		/// <summary>
		/// Hides Control.Invalidate, so callers repaint the inner list view.
		/// </summary>
		new public void Invalidate() {
			listView.Invalidate();
		}
		/// <summary>
		/// A negative column falls back to index 6. Sorting and header text are updated only when
		/// the column or order changes and initialization is done.
		/// </summary>
		public void SetColumnSorting(int columnIndex, SortOrder order) {
			if (columnIndex < 0) { columnIndex = 6; }
			if (SortColumnIndex != columnIndex || SortColumnOrder != order) {
				SortColumnIndex = columnIndex;
				SortColumnOrder = order;
				if (Initialized) {
					if (Sorter != null) { 
						UpdateColumnText(); 
						listView.Sort();
						if (listView.FocusedItem != null) { listView.FocusedItem.EnsureVisible(); }
					}
				}
			}
		}
		#endregion

		#region REGION OVERRIDES
		/// <summary>
		/// When disabled, a dark panel replaces the list. When enabled again, the list is swapped
		/// back and the panel is disposed.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e) {
			base.OnEnabledChanged (e);
			if (Enabled) {
				if (!Controls.Contains(listView)) {
					Controls.Add(listView);
					Controls.Remove(DisabledPanel);
					DisabledPanel.Dispose();
					DisabledPanel = null;
				}
			}
			else {
				if (DisabledPanel == null) {
					DisabledPanel = new Panel();
					DisabledPanel.BackColor = Color.FromArgb(16, 16, 16);
					DisabledPanel.Dock = DockStyle.Fill;
				}
				if (Controls.Contains(listView)) {
					Controls.Add(DisabledPanel);
					Controls.Remove(listView);
				}
			}
		}
		#endregion
		#region REGION IMAGE CACHE
		/// <summary>
		/// Disposes every cached image before clearing the cache.
		/// </summary>
		public void ClearImageCache() {
			foreach (ImageCacheItem item in ImageCache.Values) {
				if (item.Image != null) { item.Image.Dispose(); }
			}
			ImageCache.Clear();
		}
		public bool RemoveCacheImageOf(MediaClip clip) {
			bool removed = false;
			if (clip != null) {
				removed = RemoveCacheImageOf(clip.GID);
			}
			return removed;
		}
		public bool RemoveCacheImageOf(Guid clipID) {
			bool removed = false;
			if (ImageCache.ContainsKey(clipID)) {
				if (ImageCache[clipID].Image != null) { ImageCache[clipID].Image.Dispose(); }
				ImageCache.Remove(clipID);
				removed = true;
			}
			return removed;
		}
		/// <summary>
		/// Replacing an entry disposes the previous image, unless it is the same image object being
		/// stored again.
		/// </summary>
		void AddCacheImage(MediaClip clip, Image image, TimeCode tc) {
			if (ImageCache.ContainsKey(clip.GID)) {
				ImageCacheItem item = ImageCache[clip.GID];
				if (item.Image != null && item.Image != image) { item.Image.Dispose(); }
			}
			ImageCache[clip.GID] = new ImageCacheItem(image, GetImagePath(clip), tc);
		}
		/// <summary>
		/// Draws a thumbnail from the cache when it matches the clip's path and timecode and is at
		/// least half the target size in some dimension. Otherwise, if rendering is allowed, it
		/// renders through DrawImage or DefaultDrawImage. On success it copies the drawn area of
		/// bgImage into a new bitmap for the cache; offline clips get a text and icon instead.
		/// Returns whether a cached or newly captured image exists; false with rendering disallowed
		/// makes DrawImageItem schedule a redraw.
		/// </summary>
		bool RenderCacheImage(DrawImageEventArgs e, Bitmap bgImage, bool renderEnabled) {
			Image cacheImg = null;
			string imgPath = GetImagePath(e.Clip);
			if (ImageCache.ContainsKey(e.Clip.GID)) {
				ImageCacheItem item = ImageCache[e.Clip.GID];
				if (item.Path == imgPath && item.TC == e.TC) {
					cacheImg = item.Image;
				}
				if (cacheImg != null && cacheImg.Width * 2 < e.ImageBounds.Width && cacheImg.Height * 2 < e.ImageBounds.Height) { 
					// Prefer better Image Draw 
					cacheImg = null; 
				}
			}
			if (cacheImg == null) {
				if (renderEnabled) {
					try {
						Waiting = true;
						if (DrawImage != null) {
							OnDrawImage(e);
						}
						else {
							DefaultDrawImage(imgPath, e.TC, e);
						}
						if (e.Offline) {
							string text = Localize.Txt_Status_MediaOffline_D54C135DC7BB4159B49217B63F103F86;
							Font = listView.Font;
							// Offline layout: a 24x24 icon above the text, 4 pixels apart, with
							// the pair centered vertically and each part centered horizontally in
							// ImageBounds.
							Rectangle ri = new Rectangle(e.ImageBounds.X, e.ImageBounds.Y, 24, 24);
							
							SizeF size = e.Graphics.MeasureString(text, Font);
							Rectangle rt = new Rectangle(e.ImageBounds.X, e.ImageBounds.Y, (int)(size.Width) + e.Item.Font.Height / 2, (int)size.Height);
							
							int gap = 4;
							int hg = rt.Height + ri.Height + gap;
							int ty = e.ImageBounds.Y + (e.ImageBounds.Height - hg)/2;
							
							ri.Y = ty;
							ri.X = e.ImageBounds.X + (e.ImageBounds.Width - ri.Width) / 2;
							rt.Y = ty + ri.Height + gap;
							rt.X = e.ImageBounds.X + (e.ImageBounds.Width - rt.Width) / 2;
							
							e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
							e.Graphics.DrawString(text, Font, Brushes.OrangeRed, rt);
							e.Graphics.DrawImage(Resources.forbidden32, ri);
						}
						else {
							Bitmap clipRender = new Bitmap(e.ImageBounds.Width, e.ImageBounds.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
							using (Graphics g = Graphics.FromImage(clipRender)) {
								g.DrawImage(bgImage, new Rectangle(0, 0, clipRender.Width, clipRender.Height), e.ImageBounds, GraphicsUnit.Pixel);
							}
							cacheImg = clipRender;
						}
					}
					finally {
						Waiting = false;
					}
				}
			}
			else {
				// A cached image is shrunk to fit ImageBounds keeping its aspect, never enlarged,
				// and centered in e.Bounds. Example: a 200x150 image fitted into 160x160 becomes
				// 160x120.
				Size size = cacheImg.Size;
				if (size.Width > e.ImageBounds.Width) {
					size.Height = size.Height * e.ImageBounds.Width / size.Width;
					size.Width = e.ImageBounds.Width;
				}
				if (size.Height > e.ImageBounds.Height) {
					size.Width = size.Width * e.ImageBounds.Height / size.Height;
					size.Height = e.ImageBounds.Height;
				}
				e.ImageBounds.X = e.Bounds.X + (e.Bounds.Width - size.Width) / 2;
				e.ImageBounds.Y = e.Bounds.Y + (e.Bounds.Height - size.Height) / 2;
				e.ImageBounds.Width = size.Width; 
				e.ImageBounds.Height = size.Height;
				e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
				e.Graphics.DrawImage(cacheImg, e.ImageBounds);
			}
			if (cacheImg != null) {
				AddCacheImage(e.Clip, cacheImg, e.TC);
			}
			return cacheImg != null;
		}
		#endregion 
		#region REGION ITEM-DRAW
		private void DrawDetailsItem(DrawListViewItemEventArgs e) {
			e.DrawDefault = true;
		}
		/// <summary>
		/// Paints one icon-view item into an off-screen bitmap sized to the icon area less 2 pixels
		/// on each side. The bitmap is copied to the list only if a thumbnail was rendered;
		/// otherwise the icon rectangle is added to RedrawImageBounds for a later repaint. The
		/// label, the hover scrub line and the insertion mark are drawn directly on the list.
		/// </summary>
		private void DrawImageItem(DrawListViewItemEventArgs e) {
			bool hovering = HoveringItem == e.Item;
			Rectangle labelBounds = listView.GetItemRect(e.ItemIndex, ItemBoundsPortion.Label);
			Rectangle iconBounds = listView.GetItemRect(e.ItemIndex, ItemBoundsPortion.Icon);
			Rectangle overallBounds = listView.GetItemRect(e.ItemIndex, ItemBoundsPortion.ItemOnly);
			Rectangle entireBounds = listView.GetItemRect(e.ItemIndex, ItemBoundsPortion.Entire);
			
			uint tick = GetTickCount1000();
			e.DrawDefault = false;
			Graphics g = e.Graphics;
			DrawImageEventArgs args = new DrawImageEventArgs();
			
				Rectangle imageBounds;
				MediaClip clip = (MediaClip)e.Item.Tag;
				bool itemSelected = e.Item.Selected;
				// The caret outline is also used whenever exactly one item is selected.
				bool caretSelected = clip == CaretClip || listView.SelectedItems.Count == 1;
				// Decoding a new thumbnail is allowed only for the focused or hovered item, or
				// when the last idle pass ended less than 500 ago on the tick counter. Other items
				// rely on the cache.
				bool requestClipRender = e.Item.Focused || hovering || AbsTickCount1000Diff(LastIdelTick, tick) < 500;
				bool renderedSuccess = false;
			
				imageBounds = iconBounds;
				imageBounds.Inflate(-2, -2);
				args.Bounds = imageBounds;
				args.Graphics = g;
				args.Item = e.Item;
				args.Clip = clip;
				using (Bitmap iimg = new Bitmap(imageBounds.Width, imageBounds.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb)) {
					using (Graphics gi = Graphics.FromImage(iimg)) {
						Rectangle iimageRect = imageBounds;
						iimageRect.X = 0;
						iimageRect.Y = 0;
						args.Graphics = gi;
						args.Bounds = iimageRect;
						args.ImageBounds = iimageRect;
						args.TC = hovering ? GetImageDisplayTC(clip, HoveringClipTime) : GetImageDisplayTC(clip);
						using (Brush back = new SolidBrush(BackColor)) {
							gi.FillRectangle(back, iimageRect); 
						}
						renderedSuccess = RenderCacheImage(args, iimg, requestClipRender);
						if (renderedSuccess) {
							// The hatch marks clips that are not selected in the bin.
							if (RespectSelectedClips && !args.Clip.Selected) {
								using (HatchBrush hb = new HatchBrush(HatchStyle.BackwardDiagonal, Color.Transparent, Color.FromArgb(120, Color.Black))) {
									gi.FillRectangle(hb, args.ImageBounds); 
								}
							}
							if (hovering) {
								using (Pen highPen = new Pen(ImageFrameSelectedBorderColor)) {
									iimageRect.Width -= 1; 
									iimageRect.Height -= 1;
									args.ImageBounds.Intersect(iimageRect);
									gi.DrawRectangle(highPen, args.ImageBounds);
								}
							}
							else if (itemSelected) {
								// Selected items get a 4 pixel solid frame when they are
								// caret-like, and a 2 pixel dashed frame otherwise.
								using (Pen highPen = new Pen(ImageFrameSelectedBorderColor, caretSelected ? 4 : 2)) {
									if (!caretSelected) { highPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash; }
									iimageRect.Inflate(-2, -2);
									args.ImageBounds.Intersect(iimageRect);
									gi.DrawRectangle(highPen, args.ImageBounds);
								}
							}
							else { 
								using (Pen highPen = new Pen(ImageFrameNormalBorderColor)) {
									iimageRect.Width -= 1; 
									iimageRect.Height -= 1;
									args.ImageBounds.Intersect(iimageRect);
									gi.DrawRectangle(highPen, args.ImageBounds);
								}
							}
						}
					}
					if (renderedSuccess) {
						g.DrawImageUnscaled(iimg, imageBounds.Location);
					}
					else if (RedrawImageBounds == Rectangle.Empty) {
						RedrawImageBounds = iconBounds;
					}
					else {
						RedrawImageBounds = Rectangle.Union(RedrawImageBounds, iconBounds);
					}
				}
				TextFormatFlags strf = TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine;
				labelBounds.X = overallBounds.X;
				labelBounds.Width = overallBounds.Width;
				TextRenderer.DrawText(g, e.Item.Text, e.Item.Font, labelBounds, itemSelected ? SystemColors.HighlightText : ForeColor, listView.BackColor, strf);
				
				if (hovering) {
					Rectangle liner = entireBounds;
					TimeCode durationTC = GetImageDisplayDurationTC(clip);
					// Zero duration marks a still image, which gets a thinner silver line.
					bool isImageDuration = durationTC.Time == 0;
					float linew = isImageDuration ? 1 : 2;
					using (Pen backPen = new Pen(BackColor, linew + 2)) {
						using (Pen linePen = new Pen(isImageDuration ? Color.Silver : ImageFrameHoverBorderColor, linew)) {
							// The line sits at the scrub position across the item;
							// HoveringClipTime 0.5 on a 202 pixel wide item gives X = left + 101.
							// It is drawn twice, first wider in the back color, so it stands out.
							int px = liner.X + (int)(HoveringClipTime * (liner.Width - 2)) + 1;
							g.DrawLine(backPen, px, liner.Top + 1, px, liner.Bottom - 1);
							g.DrawLine(linePen, px, liner.Top + 1, px, liner.Bottom - 1);
						}
					}
				}
				// Icon views are owner-drawn, so the insertion mark is painted here as a 4 pixel
				// red line. For Left alignment it goes on the item's right or left edge; for Top
				// alignment, on its bottom or top edge.
				if (e.ItemIndex == listView.InsertionMark.Index) {
					using (Pen w = new Pen(Color.Red, 4)) {
						Rectangle lviBounds = listView.GetItemRect(e.ItemIndex, ItemBoundsPortion.Entire);
						if (listView.Alignment == ListViewAlignment.Left) {
							if (listView.InsertionMark.AppearsAfterItem) {
								e.Graphics.DrawLine(w, lviBounds.Right - 2, lviBounds.Top, lviBounds.Right - 2, lviBounds.Bottom);
							}
							else {
								e.Graphics.DrawLine(w, lviBounds.Left + 2, lviBounds.Top, lviBounds.Left + 2, lviBounds.Bottom);
							}
						}
						else if (listView.Alignment == ListViewAlignment.Top) {
							if (listView.InsertionMark.AppearsAfterItem) {
								e.Graphics.DrawLine(w, lviBounds.Left, lviBounds.Bottom - 2, lviBounds.Right, lviBounds.Bottom - 2);
							}
							else {
								e.Graphics.DrawLine(w, lviBounds.Left, lviBounds.Top + 2, lviBounds.Right, lviBounds.Top + 2);
							}
						}
					}
				}
		}
		#endregion 
		#region REGION ITEM-DRAG
		/// <summary>
		/// The drop goes after the nearest item when the pointer is past that item's middle:
		/// horizontally for Left alignment, vertically otherwise. targetIndex is -1 when no item is
		/// near.
		/// </summary>
		void GetDropTargetInfo(DragEventArgs e, out int targetIndex, out bool appearsAfterItem) {
			Point cp = new Point(e.X, e.Y);
			cp = listView.PointToClient(cp);
			targetIndex = listView.InsertionMark.NearestIndex(cp);
			appearsAfterItem = false;
			if (targetIndex >= 0) {
				Rectangle itemBounds = listView.GetItemRect(targetIndex);
				if (listView.Alignment == ListViewAlignment.Left) {
					if (cp.X > itemBounds.Left + (itemBounds.Width / 2)) {
            appearsAfterItem = true;
					}
					else {
            appearsAfterItem = false;
					}
				}
				else {
					if (cp.Y > itemBounds.Top + (itemBounds.Height / 2)) {
						appearsAfterItem = true;
          }
					else {
            appearsAfterItem = false;
					}
				}
			}
		}
		/// <summary>
		/// Allows Copy if any file passes the quick load check; otherwise the insertion mark is
		/// hidden. The drag image is hidden while the list refreshes, so the refresh does not paint
		/// over it.
		/// </summary>
		void DragOver_FileDropList(DragEventArgs e, DataObject data) {
			StringCollection files = data.GetFileDropList();
			int targetIndex;
			bool appearsAfterItem;
			GetDropTargetInfo(e, out targetIndex, out appearsAfterItem);
			foreach (string fileName in files) {
				if (MediaServiceComponent.QuickCanLoadCheck(fileName)) {
					e.Effect = DragDropEffects.Copy;
					break;
				}
			}
			if (e.Effect == DragDropEffects.None) { targetIndex = -1; }
			if (listView.InsertionMark.Index != targetIndex || listView.InsertionMark.AppearsAfterItem != appearsAfterItem) {
				Medulla.DragImageList.DragShowNolock(false);
				listView.InsertionMark.Index = targetIndex;
				listView.InsertionMark.AppearsAfterItem = appearsAfterItem;
				listView.Refresh();
				Medulla.DragImageList.DragShowNolock(true);
			}
		}
		/// <summary>
		/// Clip data may be dropped onto an item or into an empty list.
		/// </summary>
		void DragOver_ValueSetData(DragEventArgs e, DragValueSetData data) {
			int targetIndex;
			bool appearsAfterItem;
			GetDropTargetInfo(e, out targetIndex, out appearsAfterItem);
			if (targetIndex >= 0 || listView.Items.Count == 0) {
				e.Effect = DragDropEffects.All;
			}
			if (listView.InsertionMark.Index != targetIndex || listView.InsertionMark.AppearsAfterItem != appearsAfterItem) {
				Medulla.DragImageList.DragShowNolock(false);
				listView.InsertionMark.Index = targetIndex;
				listView.InsertionMark.AppearsAfterItem = appearsAfterItem;
				listView.Refresh();
				Medulla.DragImageList.DragShowNolock(true);
			}
		}
		/// <summary>
		/// Turns the insertion position into an insert index: dropping after an item adds one, and
		/// a position past the last item becomes -1. Example: five items with the mark after item 4
		/// give 5, which becomes -1. The target item is selected, and only files that pass the
		/// quick check are inserted.
		/// </summary>
		void DragDrop_FileDropList(DragEventArgs e, DataObject data) {
			Medulla.DragImageList.DragLeave(listView);
			if (listView.InsertionMark.Index >= 0 || listView.Items.Count == 0) {
				List<string> validFiles = new List<string>();
				
				StringCollection files = data.GetFileDropList();

				int targetIndex = listView.InsertionMark.Index;
				if (listView.InsertionMark.AppearsAfterItem) { targetIndex++; }
				if (targetIndex >= listView.Items.Count) { targetIndex = -1; }
				ClearInsertionMark();
				if (listView.SelectedIndices.Count != 1 || listView.SelectedIndices[0] != targetIndex) {
					listView.SelectedIndices.Clear();
					if (targetIndex >= 0) {
						listView.SelectedIndices.Add(targetIndex);
					}
				}
				if (listView.SelectedIndices.Count == 0) {
					targetIndex = -1;
				}
				foreach (string filename in files) {
					if (MediaServiceComponent.QuickCanLoadCheck(filename)) {
						validFiles.Add(filename);
					}
				}
				MediaBinService.InsertMediaRange(targetIndex, validFiles);
			}
			ClearInsertionMark();
		}
		/// <summary>
		/// A drag started in this control moves only the first dragged clip, before or after the
		/// target item. Other clip data is pasted through the Paste event if that is handled.
		/// Without a handler, clips from another MediaBinListViewControl are cloned into this bin.
		/// The insertion mark is cleared in all cases.
		/// </summary>
		void DragDrop_ValueSetData(DragEventArgs e, DragValueSetData data) {
			Medulla.DragImageList.DragLeave(listView);
			if (listView.InsertionMark.Index >= 0 || listView.Items.Count == 0) {
				MediaClip draggedClip = MediaClipBin.BinClips.FindByGID(data.Keys[0]);
				ListViewItem targetItem = listView.InsertionMark.Index < 0 ? null : listView.Items[listView.InsertionMark.Index];
				MediaClip targetClip = targetItem == null ? null : (MediaClip)targetItem.Tag;
				if (DragStarted) {
					if (targetClip != null) {
						if (listView.InsertionMark.AppearsAfterItem) {
							MediaClipBin.MoveAfter(draggedClip, targetClip);
						}
						else {
							MediaClipBin.MoveBefore(draggedClip, targetClip);
						}
					}
					NeedAsyncUpdateListViewItems();
				}
				else {
					PasteEventArgs e1 = new PasteEventArgs();
					int targetIndex = listView.InsertionMark.Index;
					if (listView.InsertionMark.AppearsAfterItem) { targetIndex++; }
					if (targetIndex >= listView.Items.Count) { targetIndex = -1; }
					ClearInsertionMark();
					if (listView.SelectedIndices.Count != 1 || listView.SelectedIndices[0] != targetIndex) {
						listView.SelectedIndices.Clear();
						if (targetIndex >= 0) {
							listView.SelectedIndices.Add(targetIndex);
						}
					}
					if (Paste != null) {
						e1.CB = data.CreateClipboardData();
						if (e1.CB != null) {
							OnPaste(e1);
						}
					}
					else if (data.Owner is MediaBinListViewControl && data.Owner != this) {
						MediaBinListViewControl asc = (MediaBinListViewControl)data.Owner;
						List<MediaClip> newClips = new List<MediaClip>();
						if (asc.MediaClipBin != null) {
							// Clips from another control are cloned and inserted in order starting
							// at targetIndex, with -1 meaning the end. The clones become the new
							// selection.
							if (targetIndex < 0) { targetIndex = MediaClipBin.BinClips.Count; }
							foreach (Guid k in data.Keys) {
								draggedClip = asc.MediaClipBin.BinClips.FindByGID(k);
								if (draggedClip != null) {
									MediaClip newClip = draggedClip.Clone();
									MediaClipBin.BinClips.Insert(targetIndex, newClip);
									newClips.Add(newClip);
									targetIndex++;
								}
							}
							MediaClipBin.SelectedClips.ClearAddRange(newClips);
						}
					}
				}
			}
			ClearInsertionMark();
		}
		/// <summary>
		/// Drag image for Details view: the first item's text on a translucent highlight fill, at
		/// most 256x256.
		/// </summary>
		void Drag_MakeImage_Details(ListViewItem[] dragItem) {
			Size isize = new Size(Math.Min(256, dragItem[0].Bounds.Size.Width), Math.Min(256, dragItem[0].Bounds.Size.Height));
			imageListDrag.Images.Clear();
			imageListDrag.ImageSize = isize;
			Bitmap bmp = new Bitmap(isize.Width, isize.Height);
			using (Graphics g = Graphics.FromImage(bmp)) {
				using (Brush selBr = new SolidBrush(Color.FromArgb(160, SystemColors.Highlight))) {
					g.FillRectangle(selBr, 0, 0, bmp.Width, bmp.Height);
				}
				using (Brush txt = new SolidBrush(listView.ForeColor)) {
					g.DrawString(dragItem[0].Text, listView.Font, txt, 0, 1);
				}
			}
			imageListDrag.Images.Add(bmp);
		}
		/// <summary>
		/// Drag image for icon views: the first item's cached thumbnail on a translucent highlight
		/// fill, scaled to fit 180x180 keeping its aspect. For example, a 240x200 item gives
		/// 180x150.
		/// </summary>
		void Drag_MakeImage_Icon(ListViewItem[] dragItem) {
			Size isize = new Size(180, 180);
			Size tsize = dragItem[0].Bounds.Size;
			if (tsize.Width > isize.Width) {
				tsize.Height = tsize.Height * isize.Width / tsize.Width;
				tsize.Width = isize.Width;
			}
			if (tsize.Height > isize.Height) {
				tsize.Width = tsize.Width * isize.Height / tsize.Height;
				tsize.Height = isize.Height;
			}
			imageListDrag.Images.Clear();
			imageListDrag.ImageSize = tsize;
			Bitmap bmp = new Bitmap(tsize.Width, tsize.Height);
			using (Graphics g = Graphics.FromImage(bmp)) {
				using (Brush selBr = new SolidBrush(Color.FromArgb(160, SystemColors.Highlight))) {
					g.FillRectangle(selBr, 0, 0, bmp.Width, bmp.Height);
				}
				MediaClip clip = (MediaClip)dragItem[0].Tag;
				if (ImageCache.ContainsKey(clip.GID)) {
					Image img = ImageCache[clip.GID].Image;
					if (img != null) {
						g.DrawImage(img, 0, 0, tsize.Width, tsize.Height);
					}
				}
			}
			imageListDrag.Images.Add(bmp);
		}
		void Drag_MakeImage(ListViewItem[] dragItem) {
			System.Windows.Forms.View view = View;
			switch (view) {
				case View.SmallIcon:
				case View.LargeIcon: Drag_MakeImage_Icon(dragItem); break;
				case View.Details: Drag_MakeImage_Details(dragItem); break;
			}
		}
		#endregion
		#region REGION DETAILS-VIEW-TOOLTIP
		/// <summary>
		/// Clearing DetailsViewText makes the next ShowDetailsView call show the tooltip again,
		/// even with the same content.
		/// </summary>
		void CloseDetailsView() {
			if (DetailsViewText != null) { DetailsViewText = null; }
			detailsToolTip.Hide(this);
		}
		/// <summary>
		/// Shows the tooltip only when its content or position changed. With empty text, the title
		/// becomes the body and no title is shown.
		/// </summary>
		void ShowDetailsView(string title, string text, Point location) {
			if (DetailsViewText != text || DetailsViewTitle != title || DetailsViewLocation != location) {
				if (string.IsNullOrEmpty(text)) {
					detailsToolTip.ToolTipTitle = "";
					detailsToolTip.Show(title, this, location);
				}
				else {
					detailsToolTip.ToolTipTitle = title;
					detailsToolTip.Show(text, this, location);
				}
				DetailsViewText = text;
				DetailsViewTitle = title;
				DetailsViewLocation = location;
			}
		}
		/// <summary>
		/// Places the tooltip above the pointer and centers it horizontally, after measuring title
		/// and text with the control font. If that would put it within 5 pixels of the top, it
		/// moves to a fixed negative offset instead.
		/// </summary>
		void ShowAboveDetailsView(string title, string text, Point mouseLocation) {
			int w, h;
			using (Graphics g = CreateGraphics()) {
				SizeF s1 = g.MeasureString(title, Font);
				SizeF s2 = g.MeasureString(text, Font);
				w = (int)Math.Max(s1.Width, s2.Width);
				h = (int)(s1.Height + s2.Height);
			}
			mouseLocation.Y -= h + Font.Height;
			mouseLocation.X -= w / 2;
			if (mouseLocation.Y < 5) {
				mouseLocation.Y = -h - Font.Height * 3;
			}
			ShowDetailsView(title, text, mouseLocation);
		}
		static string TimeCodeSmpteText(TimeCode tc) {
			return MedullaMedia.SmpteTimeCodeTextFrom(tc, MediaSingletonComponent.Singleton.TimeCodeFormat);
		}
		/// <summary>
		/// The duration is taken before one frame step is subtracted from the out point. The
		/// displayed out point is therefore the last frame, while the duration counts the exclusive
		/// range. If either timecode is disabled or invalid, both are shown unchanged with zero
		/// duration.
		/// </summary>
		static string TimeRangeText(TimeCode inTC, TimeCode outTC, bool needOutCorrection) {
			double delta = 0;
			if (!TimeCode.IsDisabledOrInvalid(inTC) && !TimeCode.IsDisabledOrInvalid(outTC)) {
				if (needOutCorrection) {
					delta = outTC.Time - inTC.Time;
					outTC.Value -= outTC.Step;
				}
				else {
					delta = outTC.Time - inTC.Time;
				}
			}
			return string.Format("{0}  --  {1}  ({2})", TimeCodeSmpteText(inTC), TimeCodeSmpteText(outTC), MediaPropertyComponent.TimeText(delta));
		}
		#endregion
		
		#region EVENT HANDLER
		/// <summary>
		/// Skipped while notifications are muted or the list is not really visible. Under CS, the
		/// steps run in order: one-time column setup, queued clip IDs to bin indices, friend
		/// selection, caret, bin selection, item refresh, thumbnail redraws and hovering.
		/// AsynUpdateClips runs before AsynUpdateItems, so the indices it queues are handled in the
		/// same pass. Errors are logged and the lock is released in finally.
		/// </summary>
		private void MedullaSingleton_Idle(object sender, EventArgs e) {
			if (DisableNotifyCount == 0) {
				bool needMon = false;
				try {
					if (Medulla.IsControlReallyVisible(this.listView)) {
						Monitor.Enter(CS);
						needMon = true;
						if (NeedSetup) {
							NeedSetup = false;
							UpdateColumnText();
							LoadListViewColumnOrderText();
						}
						AsynUpdateClips();
						AsynUpdateSelectionFromFriendListView();
						AsynUpdateCaret();
						AsyncUpdateBinSelection();
						AsynUpdateItems();
						AsyncRedrawImages();
						HoverIdle();
						LastIdelTick = GetTickCount1000();
					}
				}
				catch (Exception ex) {
					Medulla.DebugException(ex);
				}
				finally {
					if (needMon) { Monitor.Exit(CS); }
				}
			}
		}
		/// <summary>
		/// Any property change on the singleton repaints the whole list.
		/// </summary>
		void MediaSingleton_PropertyChanged(object sender, EventArgs e) {
			listView.Invalidate();
		}
		#region REGION EVENT-HANDLER / GENERIC
		/// <summary>
		/// The column layout is saved only after the first idle pass has loaded it, so the defaults
		/// do not overwrite a saved layout.
		/// </summary>
		void listView_Validated(object sender, EventArgs e) {
			if (!NeedSetup && !DesignMode) { 
				SaveListViewColumnOrderText(); 
			}
		}
		#endregion
		#region REGION EVENT HANDLER / LISTVIEW
		#region REGION LISTVIEW-EVENTHANDLER / VIRTUAL/ORDER/SELECTION/AGENERIC
		/// <summary>
		/// Builds a fresh item for each request, styled like real items. Indices outside the bin
		/// yield an empty item.
		/// </summary>
		private void listView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e) {
			if (BinClips != null && e.ItemIndex >= 0 && e.ItemIndex < BinClips.Count) { 
				MediaClip clip = BinClips[e.ItemIndex];
				ListViewItem li = MakeLVI(e.ItemIndex, clip);
				ApplyStyleLVI(li, clip);
				e.Item = li;
			}
			else {
				e.Item = new ListViewItem("");
			}
		}
		/// <summary>
		/// The Apps key opens the context menu below the focused item. Space is consumed here
		/// because KeyUp handles it. Unhandled keys go on to the control's own OnKeyDown.
		/// </summary>
		private void listView_KeyDown(object sender, KeyEventArgs e) {
			if (e.Handled) { return; }
			Medulla.VerboseEvent("MediaBinListViewControl Key: " + e.Modifiers.ToString() + "+" + e.KeyCode.ToString());
			switch (e.KeyCode) {
				case Keys.Apps:
					if (listView.FocusedItem != null) {
						OnContextMenu(listView.PointToScreen(new Point(listView.FocusedItem.Bounds.X, listView.FocusedItem.Bounds.Bottom)));
					}
					e.Handled = true;
					e.SuppressKeyPress = true;
					break;
				case Keys.Space:
					e.Handled = true;
					e.SuppressKeyPress = true;
					break;
			}
			if (!e.Handled) { base.OnKeyDown(e); }
		}
		/// <summary>
		/// Delete removes the selection unless ReadOnly is set. Space toggles playback when the
		/// Control key is not held. Ctrl+A selects all unless ReadOnly is set.
		/// </summary>
		private void listView_KeyUp(object sender, KeyEventArgs e) {
			if (e.Handled) { return; }
			Medulla.VerboseEvent("MediaBinListViewControl Key: " + e.Modifiers.ToString() + "+" + e.KeyCode.ToString());
			switch (e.KeyCode) {
			case Keys.Delete:
				if (ReadOnly) { break; }
				e.Handled = true;
				e.SuppressKeyPress = true;
				Medulla.VerboseEvent("MediaBinListViewControl Delete");
				PerformDelete();
				break;
			case Keys.Space:
				if (e.Control) { break; }
				e.Handled = true;
				e.SuppressKeyPress = true;
				if (MediaPlayback != null) { 
					Medulla.VerboseEvent("MediaBinListViewControl Toggle Playback");
					MediaPlayback.TogglePlayback(); 
				}
				break;
			case Keys.A:
				if (!ReadOnly) {
					if (e.Control) {
						e.Handled = true;
						e.SuppressKeyPress = true;
						Medulla.VerboseEvent("MediaBinListViewControl Mark-All");
						MarkAll();
					}
				}
				break;
			}
		}
		/// <summary>
		/// Marks these keys as input keys, so they reach KeyDown and KeyUp instead of being used
		/// for dialog navigation. The media track keys qualify only when a bin service is set.
		/// </summary>
		private void listView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
			switch (e.KeyCode) {
			case Keys.Return:
			case Keys.Space:
			case Keys.Delete:
			case Keys.A:
			case Keys.Apps:
				e.IsInputKey = true;
				break;
			case Keys.MediaNextTrack:
			case Keys.MediaPreviousTrack:
				if (MediaBinService != null) {
					e.IsInputKey = true;
				}
				break;
			}
		}
		/// <summary>
		/// Outside Checkbox mode, the list selection is pushed to the bin on the next idle pass.
		/// SelectionChanged is queued in every mode.
		/// </summary>
		private void listView_SelectedIndexChanged(object sender, EventArgs e) {
			if (Initialized && DisableNotifyCount == 0 && BinClips != null) {
				if (Selecting != MediaBinListViewSelecting.Checkbox) { NeedAsyncUpdateBinSelection(); }
				NeedAsyncInteliSelection();
			}
		}
		/// <summary>
		/// A newly selected item's clip is queued for a refresh and becomes the caret on the next
		/// idle pass.
		/// </summary>
		private void listView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
			if (Initialized && DisableNotifyCount == 0 && BinClips != null) {
				MediaClip clip = (MediaClip)e.Item.Tag;
				if (e.IsSelected) {
					NeedAsyncInteliSelection();
					NeedAsynUpdateClip(clip);
					NeedAsynCaretClip(clip);
				}
			}
		}
		private void listView_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e) {
			if (Initialized && DisableNotifyCount == 0 && BinClips != null) {
				if (Selecting != MediaBinListViewSelecting.Checkbox) { NeedAsyncUpdateBinSelection(); }
			}
		}
		#endregion
		#region REGION DRAG HANDLING
		private void listView_DragEnter(object sender, DragEventArgs e) {
			Medulla.DragImageList.DragEnter(listView, e.X, e.Y);
		}
		private void listView_DragLeave(object sender, EventArgs e) {
			Medulla.DragImageList.DragLeave(listView);
			ClearInsertionMark();
		}
		/// <summary>
		/// The effect is reset to None and then set by the helper that matches the data: file
		/// lists, or clip value sets whose first type is a clip. Nothing is allowed while no bin
		/// service is set.
		/// </summary>
		private void listView_DragOver(object sender, DragEventArgs e) {
			Medulla.DragImageList.DragMove(this, listView, e.X, e.Y);
			DataObject dataObject = e.Data as DataObject;
			if (dataObject != null && MediaBinService != null) {
				e.Effect = DragDropEffects.None;
				if (dataObject.ContainsFileDropList()) {
					DragOver_FileDropList(e, dataObject);
					return;
				}
				DragValueSetData valueData = DragValueSetData.From(e.Data);
				if (valueData != null && valueData.Types.Length > 0 && valueData.Types[0] == MediaParam.MediaObjectValue_Clip) {
					DragOver_ValueSetData(e, valueData);
					return;
				}
			}
		}
		private void listView_DragDrop(object sender, DragEventArgs e) {
			DataObject dataObject = e.Data as DataObject;
			if (dataObject != null && MediaBinService != null) {
				if (dataObject.ContainsFileDropList()) {
					Medulla.VerboseEvent("MediaBinListViewControl DragDrop FileDropList");
					DragDrop_FileDropList(e, dataObject);
					return;
				}
				DragValueSetData valueData = DragValueSetData.From(e.Data);
				if (valueData != null) {
					Medulla.VerboseEvent("MediaBinListViewControl DragDrop DragValueSetData");
					if (valueData.Types.Length > 0 && valueData.Types[0] == MediaParam.MediaObjectValue_Clip) {
						DragDrop_ValueSetData(e, valueData);
						return;
					}
				}
				else {
					Medulla.VerboseEvent("MediaBinListViewControl DragDrop unknown data");
				}
			}
		}
		#endregion
		/// <summary>
		/// Right button: a click on empty space clears the caret. A click on an unselected item, or
		/// on any item while there is no caret, makes it the caret and selects it if nothing is
		/// selected. The context menu then opens. Left clicks found only by the fallback hit test
		/// are selected here: Shift extends the range, Control toggles, and a plain click adds the
		/// item and focuses it.
		/// </summary>
		void listView_MouseDown(object sender, MouseEventArgs e) {
			bool prewSelected = false;
			ListViewHitTestInfo info = HitTest(e.Location);
			Medulla.VerboseEvent("MediaBinListViewControl MouseDown: " + e.Button.ToString());
			if ((e.Button & MouseButtons.Right) != 0) {
				if (info.Item == null) {
					MediaClipBin.CaretClip = null;
				}
				else { 
					int idx = listView.Items.IndexOf(info.Item);
					prewSelected = listView.SelectedIndices.Contains(idx);
					if (!prewSelected || MediaClipBin.CaretClip == null) {
						MediaClipBin.CaretClip = (MediaClip)info.Item.Tag;
						if (listView.SelectedIndices.Count == 0) {
							listView.SelectedIndices.Add(idx);
						}
					}
				}
				OnContextMenu(listView.PointToScreen(e.Location));
			}
			else if (info != null && info.Location == ListViewHitTestLocations.RightOfClientArea) {
				int idx = listView.Items.IndexOf(info.Item);
				if ((ModifierKeys & Keys.Shift) != 0) {
					SelectItemRangeTo(idx);
				}
				else if ((ModifierKeys & Keys.Control) != 0) {
					if (listView.SelectedIndices.Contains(idx)) {
						SelectItem(idx, false, false);
					}
					else {
						SelectItem(idx, true, true);
					}
				}
				else {
					SelectItem(idx, true, true);
					listView.FocusedItem = info.Item;
				}
			}
		}
		/// <summary>
		/// A click on empty space ends hovering. On a checkbox with at most one item selected, only
		/// the clicked clip toggles. With several selected, all selected clips plus the clicked one
		/// get the opposite of the clicked clip's state. A click on the hovered thumbnail moves the
		/// caret and media time there.
		/// </summary>
		void listView_MouseClick(object sender, MouseEventArgs e) {
			ListViewHitTestInfo info = HitTest(e.Location);
			if (info.Item == null) {
				EndHover(true);
				return;
			}
			Medulla.VerboseEvent("MediaBinListViewControl MouseClick: " + e.Button.ToString());
			try {
				DisableNotifyCount++;
				if ((e.Button & MouseButtons.Right) == 0) {
					if (info.Location == ListViewHitTestLocations.StateImage) {
						if (listView.SelectedIndices.Count < 2) {
							ToggleCheck((MediaClip)info.Item.Tag);
						}
						else {
							bool targetState;
							MediaClip cursorClip = (MediaClip)info.Item.Tag;
							MediaClip[] targetClips = new MediaClip[1] { cursorClip };
							IEnumerable<MediaClip> processClips = GetLVSelectedClips();
							targetState = !cursorClip.Selected;
							PerformSelect(processClips, targetState);
							PerformSelect(targetClips, targetState);
						}
					}
					else if (info.Location == ListViewHitTestLocations.Image) {
						if (HoveringItem == info.Item) { 
							SetClipCursorFromHovering(); 
						}
					}
				}
				EndHover(true);
			}
			finally {
				DisableNotifyCount--;
			}
		}
		/// <summary>
		/// Icon items are not drawn while the layout timer is pending, but they are still counted,
		/// so the timer's tick repaints the list.
		/// </summary>
		void listView_DrawItem(object sender, DrawListViewItemEventArgs e) {
			if (!DesignMode) {
				if (DisablePaintItemCount == 0) {
					switch (listView.View) {
					case View.LargeIcon:
					case View.SmallIcon:
						if (GetReallyVisible()) {
							if (!layoutTimer.Enabled) { DrawImageItem(e); }
							PaintItemCount++;
						}
						break;
					case View.Details:
						DrawDetailsItem(e);
						PaintItemCount++;
						break;
					}
				}
			}
		}
		void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e) {
			e.DrawDefault = true;
		}
		void listView_MouseDoubleClick(object sender, MouseEventArgs e) {
			Medulla.VerboseEvent("MediaBinListViewControl MouseDoubleClick: " + e.Button.ToString());
			OnDoubleClick(e);
		}
		private void listView_BeforeLabelEdit(object sender, LabelEditEventArgs e) {
			MediaClip clip = (MediaClip)listView.Items[e.Item].Tag;
			Medulla.VerboseEvent("MediaBinListViewControl BeforeLabelEdit: " + clip.OutputFileName);
			if (MediaClipBin == null) { e.CancelEdit = true; }
		}
		/// <summary>
		/// Names are compared without extension, and an empty or unchanged name cancels the edit.
		/// Otherwise the rename goes through MediaBinService when that service allows it, and the
		/// edit is cancelled if it does not.
		/// </summary>
		private void listView_AfterLabelEdit(object sender, LabelEditEventArgs e) {
			if (e.Item < 0) { return; }
			MediaClip clip = (MediaClip)listView.Items[e.Item].Tag;
			Medulla.VerboseEvent("MediaBinListViewControl AfterLabelEdit: " + clip.OutputFileName);
			string prefFileName = Path.GetFileNameWithoutExtension(clip.OutputFileName);
			string newFileName = Path.GetFileNameWithoutExtension(e.Label);
			if (string.IsNullOrEmpty(newFileName) || prefFileName == newFileName) { e.CancelEdit = true; return; }
			if (MediaBinService == null) { e.CancelEdit = true; }
			else if (!MediaBinService.CanRenameOutputFileName(clip, newFileName)) {
				e.CancelEdit = true;
			}
			else {
				e.CancelEdit = false;
				MediaBinService.RenameOutputFileName(clip, newFileName);
			}
		}
		private void listView_Click(object sender, EventArgs e) {
			OnClick(e);
		}
		/// <summary>
		/// In icon views a resize schedules a new image-size layout through layoutTimer and resets
		/// the paint count.
		/// </summary>
		private void listView_SizeChanged(object sender, EventArgs e) {
			if (Initialized != false && !DesignMode) {
				if (DisableLayoutCount == 0) {
					if (listView.View == View.LargeIcon || listView.View == View.SmallIcon) {
						layoutTimer.Start();
						PaintItemCount = 0;
					}
				}
			}
		}
		private void listView_ClientSizeChanged(object sender, EventArgs e) {
		}
		/// <summary>
		/// Ends hovering. In icon views the native insertion mark is given the back color, since
		/// DrawImageItem draws its own. When drops are allowed, all selected items are dragged with
		/// an image of the first one, and DragStarted is set only while DoDragDrop runs.
		/// </summary>
		private void listView_ItemDrag(object sender, ItemDragEventArgs e) {
			ListViewItem item = (ListViewItem)e.Item;
			EndHover(true);
			if (View == View.Details) {
				listView.InsertionMark.Color = Color.Red;
			}
			else {
				listView.InsertionMark.Color = BackColor;
			}
			if (AllowDrop && item != null) {
				ListViewItem[] dragItem = new ListViewItem[listView.SelectedItems.Count];
				listView.SelectedItems.CopyTo(dragItem, 0);
				DragData valueClips = new DragData(this, dragItem);
				Drag_MakeImage(dragItem);
				int offx = 0 - 16;
				int offy = 0 - 10;
				if (Medulla.DragImageList.BeginDrag(imageListDrag, 0, offx, offy)) {
					Medulla.VerboseEvent("MediaBinListViewControl DoDragDrop");
					try {
						DragStarted = true;
						listView.DoDragDrop(valueClips, DragDropEffects.All);
					}
					finally {
						DragStarted = false;
						Medulla.DragImageList.EndDrag();
					}
				}
			}
		}
		void listView_Enter(object sender, System.EventArgs e) {
			if (!DesignMode) {
				OnEnter(e);
			}
		}
		/// <summary>
		/// Clicking the current sort column flips its order; clicking another column sorts it
		/// ascending.
		/// </summary>
		void listView_ColumnClick(object sender, ColumnClickEventArgs e) {
			if (SortColumnIndex == e.Column) {
				if (SortColumnOrder == SortOrder.Ascending) {
					SortColumnOrder = SortOrder.Descending;
				}
				else {
					SortColumnOrder = SortOrder.Ascending;
				}
			}
			else {
				SortColumnIndex = e.Column;
				SortColumnOrder = SortOrder.Ascending;
			}
			UpdateColumnText();
			listView.Sort();
			if (listView.FocusedItem != null) { listView.FocusedItem.EnsureVisible(); }
		}
		/// <summary>
		/// Recomputes the thumbnail size in two passes with painting and layout scheduling
		/// suppressed; the second pass reads the list's sizes again after the first change. Small
		/// images are 64x64. Wide lists use height-based sizes: height 150 and font height 13 give
		/// ih 124 and iw (124 - 39) * 16 / 9 = 151, before ih is reset from the client height. Tall
		/// lists use the width less 7 font heights, with values between 256 and 600 replaced by
		/// 120. Sizes are clamped to 1..256.
		/// </summary>
		void layoutTimer_Tick(object sender, System.EventArgs e) {
			layoutTimer.Stop();
			
			EnableDoubleBuffer(listView);
			if (listView.View == View.LargeIcon || listView.View == View.SmallIcon) {
				try {
					DisablePaintItemCount++;
					DisableLayoutCount++;
					bool large = View == View.LargeIcon;
					for (int pass = 0; pass < 2; pass++) {
						Size lss = listView.Size;
						Size lsc = listView.ClientSize;
						bool vertical = lss.Width > lss.Height;
						int iw, ih;
						int imax = 256;
						listView.Alignment = vertical ? ListViewAlignment.Left : ListViewAlignment.Top;
						if (!large) {
							iw = ih = 64;
						}
						else if (vertical) {
							ih = lss.Height - this.Font.Height * 2;
							iw = (ih - Font.Height * 3) * 16 / 9;
							if (listView.LabelWrap) {
								ih = lsc.Height - this.Font.Height * 3;
							}
							else {
								ih = lsc.Height - this.Font.Height * 2;
							}
						}
						else {
							iw = lss.Width - this.Font.Height * 7;
							if (iw > 256 && iw < 600) { iw = 120; }
							ih = iw;
						}
						iw = Math.Max(1, Math.Min(imax, iw));
						ih = Math.Max(1, Math.Min(imax, ih));
						largeImageList.ImageSize = new Size(iw, ih);
					}
					if (PaintItemCount > 0) {
						listView.Invalidate();
					}
				}
				finally {
					DisableLayoutCount--;
					DisablePaintItemCount--;
				}
			}
		}
		void listView_MouseEnter(object sender, EventArgs e) {
			
		}
		void listView_MouseHover(object sender, EventArgs e) {

		}
		void listView_MouseLeave(object sender, EventArgs e) {
			EndHover(false);
		}
		/// <summary>
		/// Passes screen coordinates; HoverMouseMove only compares successive positions.
		/// </summary>
		void listView_MouseMove(object sender, MouseEventArgs e) {
			HoverMouseMove(MousePosition);
		}
		#endregion
		#endregion

		#region DISPOSE / INIT COMPONENTS
		/// <summary>
		/// PrvDispose runs before the components container and the base class are disposed.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) { PrvDispose(); }
			if( disposing && (components != null) ) { components.Dispose(); }
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		private void InitializeComponent() {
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
			this.listView.ClientSizeChanged += new System.EventHandler(this.listView_ClientSizeChanged);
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
		#endregion

		#region CLASS ItemSorter
		/// <summary>
		/// Sorts items by the column service's clip comparison for the column at index Column. Any
		/// order other than Ascending reverses the result, and non-item arguments compare as equal.
		/// </summary>
		public class ItemSorter : System.Collections.IComparer 
		{
			public int Column;
			public SortOrder Order = SortOrder.Ascending;
			public IListViewColumnService Service;

			public int Compare(object x, object y) {
				int result = 0;

				if (!(x is ListViewItem)) { return 0; }
				if (!(y is ListViewItem)) { return 0; }
				
				ListViewItem itmX = (ListViewItem)x;
				ListViewItem itmY = (ListViewItem)y;

				MediaClip cliX = (MediaClip)itmX.Tag;
				MediaClip cliY = (MediaClip)itmY.Tag;
				
				result = Service.CompareItem(Service.Columns[Column].ID, 0, cliX, 0, cliY);
				
				if (Order != SortOrder.Ascending) {
					result = -result;
				}

				return result;
			}
		}
		#endregion
		#region CLASS PrvColumnService
		/// <summary>
		/// Built-in column set. Each column has a fixed GUID, so saved layouts and sorting identify
		/// columns by ID. Map turns an ID into the column's position in ColumnDsc, and that
		/// position must match the case number in GetText.
		/// </summary>
		private class PrvColumnService : IListViewColumnService {
			static private readonly Guid ID_Name = new Guid("{861b786b-5e13-48ea-81b6-e21717fa3029}");
			static private readonly Guid ID_Path = new Guid("{65813636-0f97-4097-9a2f-81a918dd2adc}");
			static private readonly Guid ID_Resolution = new Guid("{5E072124-0A65-42e4-A397-0D44553121FE}");
			static private readonly Guid ID_Duration = new Guid("{ABE81CB5-7A07-4147-BCF2-E9836E69978D}");
			static private readonly Guid ID_Fps = new Guid("{F7B01EE6-9402-4af4-9136-25443BC76985}");
			static private readonly Guid ID_Par = new Guid("{E19AA585-C62D-4434-AEF3-6AF3DA891268}");
			static private readonly Guid ID_SourcePath = new Guid("{50B14B88-774A-4167-A662-0F714C308BC2}");
			static private readonly Guid ID_CutIN = new Guid("{6187B53C-E337-4742-998E-C55AE76DBDE1}");
			static private readonly Guid ID_CutOUT = new Guid("{D42D72AC-A0CB-4e52-B96B-E73216D5973E}");
			static private readonly Guid ID_TimeOffset = new Guid("{7520A6AB-EF0E-480b-B820-376F59C4D910}");
			static private readonly Guid ID_CamereType = new Guid("{6CFAF60D-524F-49d7-845C-4E1C94841E4B}");
			static private readonly Guid ID_FramePacking = new Guid("{7A0CD365-57CC-4ef0-A3F4-4EFFD02E96A5}");
			static private readonly Guid ID_Spherical = new Guid("{778AFC11-0E9B-44b0-A72A-226FFA9D8B89}");
			static private readonly Guid ID_IPD = new Guid("{960DC97C-05B0-49d5-BD81-EB3D772260CD}");
			static private readonly Guid ID_RecordingDate = new Guid("{50FD2D97-F3C3-405a-80F0-C48FAF927B73}");
			static private readonly Guid ID_UUID = new Guid("{B7E60B09-71E5-4a21-984B-AC0BEC46B857}");

			private ListViewColumnDsc[] ColumnDsc;
			private Dictionary<Guid, int> Map;

			public PrvColumnService() {
				Map = new Dictionary<Guid, int>();
				ColumnDsc = new ListViewColumnDsc[] {
					new ListViewColumnDsc(Localize.Txt_Status_Name_7422BD323035441BA283237680AD7490,			ID_Name,			  120),
					new ListViewColumnDsc(Localize.Txt_Status_Path_A9B5DE7FC4F04387B6610AC00C8741E3,			ID_Path,			  250),
					new ListViewColumnDsc(Localize.Txt_Status_Resolution_BF1E38441A4D4253B5CFC048356DDA65,		ID_Resolution,		  80),
					new ListViewColumnDsc(Localize.Txt_Status_Duration_C9E927C6141C4D2EAE29EC1E5A431888,		ID_Duration,		  80),
					new ListViewColumnDsc(Localize.Txt_Unit_ShortFps_230AB11961204AB98A3C794A47E61755,			ID_Fps,				  60),
					new ListViewColumnDsc(Localize.Txt_Unit_ShortPar_8FA0A5EDC5F64FC38C2D6691D452473A,			ID_Par,				  60),
					new ListViewColumnDsc(Localize.Txt_Status_SourcePath_34E9B0A06A5847A9A765DDABC0FCEBE9,		ID_SourcePath,		  160),
					new ListViewColumnDsc(Localize.Txt_Status_CutIn_21D24A5643A749AA8D99F25D0490445B,			ID_CutIN,			  80),
					new ListViewColumnDsc(Localize.Txt_Status_CutOut_788B2384E756456480D5579D4236E5EA,			ID_CutOUT,			  80),
					new ListViewColumnDsc(Localize.Txt_Standard_TimeOffset_8B3BEE51905940B1AAA2BA810B375DA0,	ID_TimeOffset,		  80),
					new	ListViewColumnDsc(Localize.Txt_Standard_CameraType_7A2A966E456841B7AD47B7129D30E0B6,	ID_CamereType,		  60),
					new ListViewColumnDsc(Localize.Txt_Standard_FramePacking_05864B5BA0B94E3D89857FE925953FF8,	ID_FramePacking,	  60),
					new ListViewColumnDsc(Localize.Txt_Standard_Spherical_CD6A37021495431BB3AE04D6B2DC28EC,		ID_Spherical,		  60),
					new ListViewColumnDsc("IPD",																ID_IPD,				  60),
					new ListViewColumnDsc(Localize.Txt_Standard_RecordingDate_AA33CFA8F59F45EFA85F8A712692682F,	ID_RecordingDate,	  130),
					new ListViewColumnDsc("UUID",																ID_UUID,			  240),
				};
				for (int idx = 0; idx < ColumnDsc.Length; idx++) {
					Map.Add(ColumnDsc[idx].ID, idx);
				}
			}
			/// <summary>
			/// Compares video sizes by pixel area; 1920x1080 (2073600) sorts after 1280x720
			/// (921600).
			/// </summary>
			static int Compare(System.Drawing.Size a, Size b) {
				int a0 = a.Width * a.Height;
				int a1 = b.Width * b.Height;
				return a0.CompareTo(a1);
			}
			private string GetText_VidSize(MediaClip clip) {
				if (clip.VideoStreamInf == null || clip.VideoStreamInf.Size == Size.Empty) { return ""; }
				// Example: "1920x1080i" when interlaced and "1920x1080p" otherwise; empty without
				// video info.
				return string.Format("{0}x{1}{2}", clip.VideoStreamInf.Size.Width, clip.VideoStreamInf.Size.Height, clip.VideoStreamInf.Interlaced ? "i" : "p");
			}
			private Size GetVidSize(MediaClip clip) {
				if (clip.VideoStreamInf == null) { return Size.Empty; }
				return clip.VideoStreamInf.Size;
			}
			private string GetText_VidDuration(MediaClip clip) {
				if (clip.VideoStreamInf == null) { return ""; }
				return MedullaMedia.SmpteTimeCodeTextFrom(clip.VideoStreamInf.Duration, MediaSingletonComponent.Singleton.TimeCodeFormat);
			}
			/// <summary>
			/// Empty for a missing, invalid or non-positive rate; otherwise shown with three
			/// decimals, such as "29.970".
			/// </summary>
			private string GetText_VidRate(MediaClip clip) {
				if (clip.VideoStreamInf == null) { return ""; }
				if (Rational.IsDisabledOrInvalid(clip.VideoStreamInf.FrameRate)) { return ""; }
				double r = clip.VideoStreamInf.FrameRate.Rate;
				if (r <= 0) { return ""; }
				return r.ToString("0.000");
			}
			private string GetText_PAR(MediaClip clip) {
				if (clip.VideoStreamInf == null) { return ""; }
				if (Rational.IsDisabledOrInvalid(clip.VideoStreamInf.PixelAspectRatio)) { return ""; }
				double r = clip.VideoStreamInf.PixelAspectRatio.Rate;
				if (r <= 0) { return ""; }
				return r.ToString("0.000");
			}
			/// <summary>
			/// The cut-in is shifted by the clip's offset timecode when that offset is valid.
			/// </summary>
			private string GetText_CutIn(MediaClip clip) {
				TimeCode tc = clip.CutInTimeCode;
				if (!TimeCode.IsDisabledOrInvalid(clip.OffsetTimeCode)) { tc += clip.OffsetTimeCode; }
				return MedullaMedia.SmpteTimeCodeTextFrom(tc, MediaSingletonComponent.Singleton.TimeCodeFormat);
			}
			/// <summary>
			/// The exclusive cut-out is moved back one frame step before the offset is added, so
			/// the column shows the last frame.
			/// </summary>
			private string GetText_CutOut(MediaClip clip) {
				TimeCode tc = clip.CutOutTimeCode;
				if (!TimeCode.IsDisabledOrInvalid(tc)) { tc.Value -= tc.Step; }
				if (!TimeCode.IsDisabledOrInvalid(clip.OffsetTimeCode)) { tc += clip.OffsetTimeCode; }
				return MedullaMedia.SmpteTimeCodeTextFrom(tc, MediaSingletonComponent.Singleton.TimeCodeFormat);
			}
			private string GetText_OffsetTimeCode(MediaClip clip) {
				return MedullaMedia.SmpteTimeCodeTextFrom(clip.OffsetTimeCode, MediaSingletonComponent.Singleton.TimeCodeFormat);
			}
			string GetText_Title(MediaClip clip) { return Path.GetFileNameWithoutExtension(clip.OutputFileName); }
			string GetText_CameraType(MediaClip clip) { 
				string text = "";
				if (clip.Properties.ContainsKey(MediaParam.ValueType_CameraTypeProperty)) {
					Guid cameraType = (Guid)clip.Properties[MediaParam.ValueType_CameraTypeProperty];
					if (cameraType == MediaParam.CameraType_Standard) {
						text = Localize.Txt_Standard_Standard_AB85AE5EDEC5493DABE94B3D32F938A7;
					}
					else if (cameraType == MediaParam.CameraType_Spherical) {
						text = Localize.Txt_Standard_Spherical_CD6A37021495431BB3AE04D6B2DC28EC;
					}
				}
				return text;
			}
			string GetText_FramePacking(MediaClip clip) { 
				string text = "";
				if (clip.Properties.ContainsKey(MediaParam.ValueType_FramePackingProperty)) {
					Guid framePacking = (Guid)clip.Properties[MediaParam.ValueType_FramePackingProperty];
					if (framePacking == MediaParam.FramePacking_Standard) {
						text = Localize.Txt_Standard_Standard_AB85AE5EDEC5493DABE94B3D32F938A7;
					}
					else if (framePacking == MediaParam.FramePacking_S3D_SideBySide) {
						text = Localize.Txt_Standard_Left_Right_EE80BD8D831D431692F6275561A356FF;
					}
					else if (framePacking == MediaParam.FramePacking_S3D_TopBottom) {
						text = Localize.Txt_Standard_Top_Bottom_E6FF3BCCC4CC445DBE42DF13D15C4146;
					}
				}
				return text;
			}
			/// <summary>
			/// Longitude and latitude are converted from radians to rounded degrees; π/2 gives
			/// "90°".
			/// </summary>
			string GetText_Sphere(MediaClip clip) { 
				string text = "";
				if (clip.Properties.ContainsKey(MediaParam.ValueType_SphericalVideoCaptureMetricProperty)) {
					SphericalVideoCaptureMetric spm = (SphericalVideoCaptureMetric)clip.Properties[MediaParam.ValueType_SphericalVideoCaptureMetricProperty];
					text = string.Format("{0}° {1}°", Math.Round(spm.Longitude * 180 / System.Math.PI), Math.Round(spm.Latitude * 180 / System.Math.PI));
				}
				return text;
			}
			/// <summary>
			/// Shows the property value times 1000, rounded; 0.064 gives "64".
			/// </summary>
			string GetText_IPD(MediaClip clip) {
				string text = "";
				if (clip.Properties.ContainsKey(MediaParam.ValueType_InterpupillaryDistanceProperty)) {
					text = Math.Round(((float)clip.Properties[MediaParam.ValueType_InterpupillaryDistanceProperty] * 1000)).ToString();
				}
				return text;
			}
			/// <summary>
			/// Local date and time followed by the GMT offset text; empty when no valid capture
			/// date is known.
			/// </summary>
			string GetText_CaptureDate(MediaClip clip) {
				MediaFileInfo inf = clip.MediaFileInf;
				if (inf == null || MedullaDateTime.IsDisabledOrInvalid(inf.CaptureDateTime)) { return ""; }
				DateTime date = inf.CaptureDateTime.ToLocaleDateTime();
				return date.ToShortDateString() + " " + date.ToLongTimeString() + " " + inf.CaptureDateTime.GmtOffsetText(); 
			}
			/// <summary>
			/// Case numbers are positions in ColumnDsc. Column 6 is the full file name and column 1
			/// is its directory.
			/// </summary>
			string GetText(int columnIndex, MediaClip Clip) {
				string text = "";
				switch (columnIndex) {
				case 0:	text = GetText_Title(Clip); break;
				case 1: text = Path.GetDirectoryName(Clip.FileName); break;
				case 2: text = GetText_VidSize(Clip); break;
				case 3: text = GetText_VidDuration(Clip); break;
				case 4: text = GetText_VidRate(Clip); break;
				case 5: text = GetText_PAR(Clip); break;
				case 6: text = Clip.FileName; break;
				case 7: text = GetText_CutIn(Clip); break;
				case 8: text = GetText_CutOut(Clip); break;
				case 9: text = GetText_OffsetTimeCode(Clip); break;
				case 10: text = GetText_CameraType(Clip); break;
				case 11: text = GetText_FramePacking(Clip); break;
				case 12: text = GetText_Sphere(Clip); break;
				case 13: text = GetText_IPD(Clip); break;
				case 14: text = GetText_CaptureDate(Clip); break;
				case 15: text = Clip.GID.ToString().ToUpper(); break;
				}
				return text;
			}
			#region REGION IListViewColumnService Members
			public ListViewColumnDsc[] Columns { get { return ColumnDsc; } }
			public string ItemText(Guid columnID, int index, object handle) {
				MediaClip Clip = (MediaClip)handle;
				return GetText(Map[columnID], Clip);
			}
			/// <summary>
			/// Compares by text for every column except resolution, which compares by pixel area.
			/// </summary>
			int CompareItem(int columnIndex, MediaClip clipA, MediaClip clipB) {
				int result = 0;
				switch (columnIndex) {
				default:
					result = string.Compare(GetText(columnIndex, clipA), GetText(columnIndex, clipB));
					break;
				case 2:
					result = Compare(GetVidSize(clipA), GetVidSize(clipB));
					break;
				}
				return result;
			}
			/// <summary>
			/// Ties are broken by full file name (column 6) and then by cut-in text (column 7), so
			/// rows with equal keys are ordered further.
			/// </summary>
			public int CompareItem(Guid columnID, int indexA, object itemA, int indexB, object itemB) {
				int result = 0;
				int columnIndex = Map[columnID];
				MediaClip clipA = (MediaClip)itemA;
				MediaClip clipB = (MediaClip)itemB;
				result = CompareItem(columnIndex, clipA, clipB);
				if (result == 0) { result = CompareItem(6, clipA, clipB); }
				if (result == 0) { result = CompareItem(7, clipA, clipB); }
				return result;
			}
			#endregion
		}
		#endregion
		#region CLASS EventArgs
		/// <summary>
		/// Passed to DrawImage handlers. Bounds is the area to fill, and ImageBounds is set to
		/// where the image ended up. Offline set to true makes RenderCacheImage show the offline
		/// marker.
		/// </summary>
		public class DrawImageEventArgs : EventArgs {
			public Rectangle Bounds;
			public Rectangle ImageBounds;
			public Graphics Graphics;
			public ListViewItem Item;
			public MediaClip Clip;
			public TimeCode TC;
			public bool Offline;

			public DrawImageEventArgs() {
				
			}
		}
		public class ItemEventArgs : EventArgs {
			public Point Position;
			public MediaClip[] Clips;
			public bool Cancel;

			public ItemEventArgs(MediaClip[] clips) { Clips = clips; }
			public ItemEventArgs(MediaClip clip) : this(new MediaClip[1] { clip }) { }
		}
		public class PasteEventArgs : EventArgs {
			public ClipboardValueSetData CB;

			public PasteEventArgs() {
				
			}
		}
		/// <summary>
		/// The handler fills Media and NeedCloseMedia; TryOpenMedia returns false if Media stays
		/// null.
		/// </summary>
		public class OpenMediaArgs : EventArgs {
	    public MediaClip Clip;
	    public ISuperMedia Media;
			public bool NeedCloseMedia;
		}
		#endregion
		#region CLASS DragData
		/// <summary>
		/// Drag payload holding the GIDs of the dragged items' clips, each typed as a clip. The
		/// clipboard form is produced from the owning control's bin.
		/// </summary>
		public class DragData : DragValueSetData {
			public override ClipboardValueSetData CreateClipboardData() {
				return ((MediaBinListViewControl)Owner).MediaClipBin.CreateClipboardValueSetData(Keys, false);
			}
			public DragData(MediaBinListViewControl sender, ListViewItem[] n) : base(sender, n.Length) {
				for (int i = 0; i < n.Length; i++) {
					Keys[i] = ((MediaClip)n[i].Tag).GID;
					Types[i] = MediaParam.MediaObjectValue_Clip;
				}
			}
			public DragData(MediaBinListViewControl sender, ListViewItem n) : this(sender, new ListViewItem[1] { n }) { }
		}
		#endregion
	}
	#endregion
}
