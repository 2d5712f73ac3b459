/*
 * Keeps a bin of media clips (BinClips), the selected subset (SelectedClips) and one caret clip,
 * which is opened in a linked MediaServiceComponent and mirrored into a linked
 * MediaPropertyComponent. Assigning a collection moves event handlers onto that collection and
 * onto each of its clips, and those handlers route clip and collection changes out through this
 * component's own events. The counter DisableNotifyCount holds back notifications while the
 * component changes its own state, and batch operations raise the held-back events once at the
 * end. When an UndoService is linked, each editing method wraps its change in an undo section of
 * UndoMementoClip entries that capture and swap state. Serialization writes and reads the clips,
 * the caret clip ID and per-clip extra data, using either project units or the SerializeMediaClip
 * and DeserializeMediaClip events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.pSystemClr;
using melveLia.pSystemClr.ContainerClr;
using melveLia.pProject;

namespace melveLia.MedullaClr.MediaClr.Service
{
	[ToolboxItem(true)]
	public partial class MediaBinComponent : Component, ISupportInitialize, IMediaClipBin
	{
		[Description("Anzahl bzw. Reihenfolge der Clips in \"BinClips\" wurden verändert")]
		public event EventHandler BinClipsChanged;
		[Description("Anzahl bzw. Reihenfolge der Clips in \"SelectedClips\" wurden verändert")]
		public event EventHandler SelectedClipsChanged;
		[Description("Eigenschaft \"CaretClip\" wurden verändert")]
		public event EventHandler CaretClipChanged;
		[Description("Eine Clip-Eigenschaft wurde verändert: z.B.: \"VideoStream\". Die Eigenschaft \"MediaClip.Selected\" wird nicht beachtet.")]
		public event EventHandler<MediaClipEventArgs> ClipPropertyChanged;
		[Description("Ein Clip wurde zu \"BinClips\" hinzugefügt")]
		public event EventHandler<MediaClipEventArgs> BinClipAdded;
		[Description("Ein Clip wurde aus \"BinClips\" entfernt")]
		public event EventHandler<MediaClipEventArgs> BinClipRemoved;

		/// <summary>
		/// Only the CaretMediaProperty and CaretMediaService setters raise these two events, and
		/// only while Initialized is true, so a link assigned between BeginInit and EndInit is
		/// never announced.
		/// </summary>
		public event EventHandler CaretMediaPropertyChanged;
		public event EventHandler CaretMediaServiceChanged;

		/// <summary>
		/// Raised by the TouchCount setter each time Touch increments the counter. A bin Modifiled
		/// notification and a clip's TouchCountChanged both lead to Touch.
		/// </summary>
		public event EventHandler TouchCountChanged;

		/// <summary>
		/// These two events are raised only when no IProjectExtensionUnits can be reached through
		/// ProjectManager. Handlers then write or read extra data for e.Clip in e.Values.
		/// </summary>
		public event EventHandler<SerializeMediaClipEventArgs> SerializeMediaClip;
		public event EventHandler<SerializeMediaClipEventArgs> DeserializeMediaClip;

		/// <summary>
		/// Each public On... method checks for subscribers first, because invoking a null delegate
		/// throws. Other code can call them to raise the event on this component's behalf.
		/// </summary>
		public void OnCaretMediaServiceChanged(EventArgs e)
		{
			if (CaretMediaServiceChanged != null) CaretMediaServiceChanged(this, e);
		}

		public void OnCaretMediaPropertyChanged(EventArgs e)
		{
			if (CaretMediaPropertyChanged != null) CaretMediaPropertyChanged(this, e);
		}

		public void OnBinClipsChanged(EventArgs e)
		{
			if (BinClipsChanged != null) BinClipsChanged(this, e);
		}

		public void OnSelectedClipsChanged(EventArgs e)
		{
			if (SelectedClipsChanged != null) SelectedClipsChanged(this, e);
		}

		public void OnCaretClipChanged(EventArgs e)
		{
			if (CaretClipChanged != null) CaretClipChanged(this, e);
		}

		/// <summary>
		/// Raises ClipPropertyChanged and then passes the same args to mBinClips.OnModifiled.
		/// DisableNotifyCount is raised around that call so that mBinClips_Modifiled, if the
		/// collection calls back into it, skips BinClipsChanged and Touch. The finally block keeps
		/// the counter balanced when a handler throws.
		/// </summary>
		public void OnClipPropertyChanged(MediaClipEventArgs e)
		{
			if (ClipPropertyChanged != null) ClipPropertyChanged(this, e);
			if (mBinClips != null)
			{
				try
				{
					DisableNotifyCount++;
					mBinClips.OnModifiled(e);
				}
				finally
				{
					DisableNotifyCount--;
				}
			}
		}

		/// <summary>
		/// Builds the args from a clip and one of the ClipProperty_ names. The counter is raised
		/// for the whole call, so AreEventsDisabled reports true while ClipPropertyChanged handlers
		/// run, and handlers guarded by DisableNotifyCount stay quiet if a subscriber changes the
		/// clip again.
		/// </summary>
		public void OnClipPropertyChanged(MediaClip clip, String propertyName)
		{
			try
			{
				DisableNotifyCount++;
				OnClipPropertyChanged(new MediaClipEventArgs(clip, propertyName));
			}
			finally
			{
				DisableNotifyCount--;
			}
		}

		public void OnBinClipAdded(MediaClipEventArgs e)
		{
			if (BinClipAdded != null) BinClipAdded(this, e);
		}

		public void OnBinClipRemoved(MediaClipEventArgs e)
		{
			if (BinClipRemoved != null) BinClipRemoved(this, e);
		}

		public void OnTouchCountChanged(EventArgs e)
		{
			if (TouchCountChanged != null) TouchCountChanged(this, e);
		}

		public void OnSerializeMediaClip(SerializeMediaClipEventArgs e)
		{
			if (SerializeMediaClip != null) SerializeMediaClip(this, e);
		}

		public void OnDeserializeMediaClip(SerializeMediaClipEventArgs e)
		{
			if (DeserializeMediaClip != null) DeserializeMediaClip(this, e);
		}

		#region  Constructor
		/// <summary>
		/// Both constructors end in PrvInit, which calls Defaults, so BinClips, SelectedClips and
		/// BinCaretClips already hold empty collections before the first property access.
		/// </summary>
		public MediaBinComponent()
		{
			InitializeComponent();
			PrvInit();
		}

		/// <summary>
		/// Adding to the container lets the container dispose this component together with its
		/// other members.
		/// </summary>
		public MediaBinComponent(IContainer container)
		{
			//Required for Windows.Forms Class Composition Designer support
			container.Add(this);
			InitializeComponent();
			PrvInit();
		}

		private void PrvInit()
		{
			Defaults();
		}
		#endregion

		#region Dispose - ObjectDispose
		/// <summary>
		/// Set at the start of PrvDispose and never reset. The BinClips and SelectedClips setters
		/// check it so that clearing links during disposal does not rebuild the selection or choose
		/// a new caret clip.
		/// </summary>
		private bool Disposing;

		/// <summary>
		/// Removes all event subscribers first, so the property setters run below cannot call
		/// external handlers. CaretClip is cleared before CaretMediaService, so when notifications
		/// are live PerformUpdateCaretMedia can still close the linked service. Setting BinClips to
		/// null also detaches the handlers on the collection and on each clip.
		/// </summary>
		private void PrvDispose()
		{
			Disposing = true;
			BinClipsChanged = null;
			BinCaretClips = null;
			SelectedClipsChanged = null;
			CaretClipChanged = null;
			ClipPropertyChanged = null;
			BinClipAdded = null;
			BinClipRemoved = null;
			CaretMediaPropertyChanged = null;
			CaretMediaServiceChanged = null;
			TouchCountChanged = null;
			SerializeMediaClip = null;
			DeserializeMediaClip = null;

			CaretClip = null;
			BinClips = null;
			SelectedClips = null;
			CaretMediaService = null;
			ProjectManager = null;
			UndoService = null;
		}

		/// <summary>
		/// Runs the same release step as Dispose(true), but does not dispose the designer container
		/// or the base Component.
		/// </summary>
		public void ObjectDispose()
		{
			PrvDispose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				PrvDispose();
			}

			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Initialization - ISupportInitialize Members
		/// <summary>
		/// Starts as true, so a component created in code is live at once. Between BeginInit and
		/// EndInit, almost every setter and handler skips its events and its follow-up work.
		/// EndInit only sets the flag again and does not replay anything skipped while it was
		/// false.
		/// </summary>
		private bool Initialized = true;

		public void BeginInit()
		{
			Initialized = false;
		}

		public void EndInit()
		{
			Initialized = true;
		}
		#endregion

		#region Services and Collections
		/// <summary>
		/// The service that PerformUpdateCaretMedia opens the caret clip in, and closes when there
		/// is no caret clip. Assigning it does not load the current caret clip; that happens the
		/// next time PerformUpdateCaretMedia runs.
		/// </summary>
		private MediaServiceComponent mCaretMediaService = null;
		[Category("Linking"), DefaultValue(typeof(MediaServiceComponent), "null")]
		public MediaServiceComponent CaretMediaService
		{
			get { return mCaretMediaService; }
			set
			{
				if (mCaretMediaService != value)
				{
					mCaretMediaService = value;
					if (Initialized) OnCaretMediaServiceChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// The setter moves the MediaRangeChanged and MarkRangeChanged subscriptions from the old
		/// component to the new one, so edits from a detached property component no longer reach
		/// the caret clip.
		/// </summary>
		private MediaPropertyComponent mCaretMediaProperty = null;
		[Category("Linking"), DefaultValue(typeof(MediaPropertyComponent), "null")]
		public MediaPropertyComponent CaretMediaProperty
		{
			get { return mCaretMediaProperty; }
			set
			{
				if (mCaretMediaProperty != value)
				{
					if (mCaretMediaProperty != null)
					{
						mCaretMediaProperty.MediaRangeChanged -= mCaretMediaProperty_MediaRangeChanged;
						mCaretMediaProperty.MarkRangeChanged -= mCaretMediaProperty_MarkRangeChanged;
					}
					mCaretMediaProperty = value; 
					if (mCaretMediaProperty != null)
					{
						mCaretMediaProperty.MediaRangeChanged += mCaretMediaProperty_MediaRangeChanged;
						mCaretMediaProperty.MarkRangeChanged += mCaretMediaProperty_MarkRangeChanged;
					}
					if (Initialized) OnCaretMediaPropertyChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Copies the property component's standard-level mark in/out into the caret clip, and also
		/// into the selected time slice when the property component is sliced. The
		/// DisableNotifyCount guard means that any range events CompactSetup raises inside
		/// PerformUpdateCaretMedia are not written back into the clip.
		/// </summary>
		private void mCaretMediaProperty_MarkRangeChanged(object sender, EventArgs e)
		{
			if (Initialized && DisableNotifyCount == 0 && !DesignMode && CaretClip != null)
			{
				MediaPropertyComponent.TimeLevel TL = CaretMediaProperty.StdLevel;
				CaretClip.SetMarkInOut(TL.MarkInTimeCode, TL.MarkOutTimeCode);

				if (CaretMediaProperty.Sliced) CopyMarkTimeRangeToSlice();
			}
		}

		/// <summary>
		/// Writes the standard-level cut range to the caret clip through SetCutInOut, which records
		/// undo, and into the selected slice when sliced. With EditTimeRangeForAllClips set, the
		/// caret clip's trim distances from media start and media end are then applied to each
		/// other selected clip.
		/// </summary>
		private void mCaretMediaProperty_MediaRangeChanged(object sender, EventArgs e)
		{
			if (Initialized && DisableNotifyCount == 0 && !DesignMode && CaretClip != null)
			{
				MediaPropertyComponent.TimeLevel TL = CaretMediaProperty.StdLevel;
				SetCutInOut(CaretClip, TL.CutInTimeCode, TL.CutOutTimeCode);

				if (CaretMediaProperty.Sliced) CopyCutTimeRangeToSlice();

				if (EditTimeRangeForAllClips)
				{
					TL = CaretMediaProperty.ClippedStdLevel;
					// mdstart is the distance from media start to cut in, and mdend the distance
					// from cut out to media end, both taken from the clipped standard level.
					// Example: media 0..1000 with cut 100..900 gives mdstart 100 and mdend 100.
					TimeCode mdstart = TL.CutInTimeCode - TL.MediaStartTimeCode;
					TimeCode mdend = TL.MediaEndTimeCode - TL.CutOutTimeCode;

					// For another selected clip with duration 600, the trace gives NewC_CI 100 and
					// NewC_CO 500. A clip is skipped when its stream info cannot be obtained, and
					// it is left unchanged when the new in would not lie before the new out:
					// duration 150 gives 100..50.
					foreach (MediaClip c in SelectedClips)
					{
						if (c != CaretClip && PerformUpdateClipStreamInfo(c))
						{
							VideoStreamInfo vsinf = c.VideoStreamInf;
							TimeCode C_CI = c.CutInTimeCode;
							TimeCode C_CO = c.CutOutTimeCode;

							TimeCode NewC_CI = mdstart;
							TimeCode NewC_CO = vsinf.Duration - mdend;

							if (NewC_CI < NewC_CO)
							{
								// A zero distance leaves that side of the other clip untouched, so
								// trimming only the end of the caret clip does not reset other
								// clips' cut in. These assignments go to the clip directly rather
								// than through SetCutInOut, so no undo entry is recorded for them.
								if (mdstart.Value != 0L && NewC_CI != C_CI) c.CutInTimeCode = NewC_CI;
								if (mdend.Value != 0L && NewC_CO != C_CO) c.CutOutTimeCode = NewC_CO;
							}
						}
					}
				}
			}
		}
		#endregion

		#region ProjectManager
		/// <summary>
		/// Used here only to reach the current project and its IProjectExtensionUnits for per-clip
		/// extra data during serialization.
		/// </summary>
		private ProjectManagerComponent mProjectManager = null;
		[Category("Linking"), DefaultValue(typeof(ProjectManagerComponent), "null")]
		public ProjectManagerComponent ProjectManager
		{
			get { return mProjectManager; }
			set
			{
				if (mProjectManager != value)
				{
					mProjectManager = value;
				}
			}
		}

		/// <summary>
		/// When this is null, every editing method applies its change directly and opens no undo
		/// section.
		/// </summary>
		private MedullaUndoServiceComponentClr mUndoService = null;
		[Category("Linking"), DefaultValue(typeof(MedullaUndoServiceComponentClr), "null")]
		public MedullaUndoServiceComponentClr UndoService
		{
			get { return mUndoService; }
			set
			{
				mUndoService = value;
			}
		}
		#endregion

		#region collections
		private IMediaClipCollection mBinClips = null;
		/// <summary>
		/// One undo step. The constructor used depends on Cmd: a clip for per-clip commands, a
		/// collection for ClipOrder, neither for CaretClip. Initialize captures the value as it
		/// stands. For swap commands Undo and Redo do the same exchange of stored and live values,
		/// so each call reverses the last one; AddClip and RemClip call opposite operations.
		/// </summary>
		public class UndoMementoClip : IUndoMementoWrapperClr
		{
			private MediaBinComponent Bin;
			private IMediaClipCollection Clips;
			private MediaClip Clip;
			/// <summary>
			/// IDs holds the clip GIDs in order for ClipOrder. Key holds the Guid setting for
			/// orientation, camera type or frame packing. Text0, TC0 and TC1 hold the saved name or
			/// time codes.
			/// </summary>
			private Guid[] IDs;
			private Guid Key;
			private string Text0;
			private TimeCode TC0;
			private TimeCode TC1;
			private MediaBinComponent.UndoCmd Cmd;

			public UndoMementoClip(MediaBinComponent bin, MediaClip clip, MediaBinComponent.UndoCmd cmd)
			{
				Bin = bin;
				Clip = clip;
				Cmd = cmd;
			}
			public UndoMementoClip(MediaBinComponent bin, IMediaClipCollection clips, MediaBinComponent.UndoCmd cmd)
			{
				Bin = bin;
				Clips = clips;
				Cmd = cmd;
			}
			public UndoMementoClip(MediaBinComponent bin, MediaBinComponent.UndoCmd cmd)
			{
				Bin = bin;
				Cmd = cmd;
			}

			private void CmdAdd()
			{
				// The same clip instance is added back to the bin. The clip's position is not
				// restored here; a ClipOrder memento in the same section carries the order.
				Bin.BinClips.Add(Clip);
				Clip.Selected = true;
			}
			private void CmdRem()
			{
				Bin.BinClips.Remove(Clip);
			}
			/// <summary>
			/// The first call, from Initialize, only takes a snapshot. Each later call takes a new
			/// snapshot, applies the stored order and keeps the new one. Example: stored [A,B] and
			/// live [B,A] apply [A,B] and store [B,A], so the next call restores [B,A].
			/// </summary>
			private void CmdSwapClipOrder()
			{
				if (IDs == null)
				{
					IDs = MediaBinComponent.GetClipOrderIds(Clips);
				}
				else
				{
					Guid[] t = MediaBinComponent.GetClipOrderIds(Clips);
					MediaBinComponent.ApplyClipOrderIDs(Clips, IDs);
					IDs = t;
				}
			}
			/// <summary>
			/// Captures the bin's caret clip. The swap below goes through the CaretClip setter, so
			/// it reloads media and raises CaretClipChanged when notifications are live.
			/// </summary>
			private void CmdInitCaretClip()
			{
				Clip = Bin.CaretClip;
			}
			private void CmdSwapCaretClip()
			{
				MediaClip t = Bin.CaretClip;
				Bin.CaretClip = Clip;
				Clip = t;
			}
			private void CmdInitRenameClip()
			{
				Text0 = Clip.OutputFileName;
			}
			private void CmdSwapRenameClip()
			{
				string t = Clip.OutputFileName;
				Clip.OutputFileName = Text0;
				Text0 = t;
			}
			private void CmdInitFileNameClip()
			{
				Text0 = Clip.FileName;
			}
			private void CmdSwapFileNameClip()
			{
				string t = Clip.FileName;
				Clip.FileName = Text0;
				Text0 = t;
			}
			private void CmdInitOffsetTimeCodeClip()
			{
				TC0 = Clip.OffsetTimeCode;
			}
			private void CmdSwapOffsetTimeCodeClip()
			{
				TimeCode t = Clip.OffsetTimeCode;
				Clip.OffsetTimeCode = TC0;
				TC0 = t;
			}
			private void CmdInitCutInOutClip()
			{
				TC0 = Clip.CutInTimeCode;
				TC1 = Clip.CutOutTimeCode;
			}
			/// <summary>
			/// Both current time codes are read before SetCutInOut writes, so in and out are
			/// exchanged as one pair.
			/// </summary>
			private void CmdSwapCutInOutClip()
			{
				TimeCode t0 = Clip.CutInTimeCode;
				TimeCode t1 = Clip.CutOutTimeCode;
				Clip.SetCutInOut(TC0, TC1);
				TC0 = t0;
				TC1 = t1;
			}
			/// <summary>
			/// A clip with no orientation set is recorded as the standard orientation, so undoing
			/// later sets the standard value explicitly instead of leaving it unset.
			/// </summary>
			private void CmdInitDisplayOrientationClip()
			{
				if (!Clip.TryGetDisplayOrientation(out Key))
				{
					Key = MediaParam.DisplayOrientation_Standard;
				}
			}
			private void CmdSwapDisplayOrientationClip()
			{
				Guid OK;
				if (!Clip.TryGetDisplayOrientation(out OK))
				{
					OK = MediaParam.DisplayOrientation_Standard;
				}
				// The live value is read before the stored Key is written, so Key ends up holding
				// the value that was just replaced.
				Clip.SetDisplayOrientation(Key, false);
				Key = OK;
				CmdRiseDisplayOrientationClipChangedEvents();
			}

			/// <summary>
			/// Den MediaService aus dem sog. Caret-Clip updaten (sofern es den gibt und es ihn nicht geschlossen ist, wie z.B. von der History, auf dem UndoService positioniert).
			/// Und das Ereigniss OnMediaChanged signalisieren.
			/// </summary>
			public void CmdRiseDisplayOrientationClipChangedEvents()
			{
				// Pushes the clip's orientation into the open media and raises OnMediaChanged only
				// when the service holds this clip, which is checked by comparing the clip GID
				// with MediaID. The clip's PropertiesChanged is raised in every case. The out
				// value of TryGetDisplayOrientation is used even when the call returns false.
				MediaServiceComponent MS = Bin?.CaretMediaService;
				if (MS != null && MS.Media != null && Clip.GID == MS.MediaID)
				{
					Guid OK;
					Clip.TryGetDisplayOrientation(out OK);
					MS.Media.UpdateVideoProperty(new ValueItem(MediaParam.DisplayOrientation, OK));
					MS.OnMediaChanged(EventArgs.Empty);
				}
				Clip.OnPropertiesChanged(EventArgs.Empty);
			}

			/// <summary>
			/// Same capture rule as display orientation: an unset camera type is stored as the
			/// standard camera type.
			/// </summary>
			private void CmdInitCameraTypeClip()
			{
				if (!Clip.TryGetCameraType(out Key))
				{
					Key = MediaParam.CameraType_Standard;
				}
			}
			private void CmdSwapCameraTypeClip()
			{
				Guid OK;
				if (!Clip.TryGetCameraType(out OK))
				{
					OK = MediaParam.CameraType_Standard;
				}
				// The live camera type is read first, so Key takes the value being replaced and
				// the next swap restores it.
				Clip.SetCameraType(Key, false);
				Key = OK;
				CmdRiseCameraTypeClipChangedEvents();
			}

			/// <summary>
			/// Den MediaService aus dem sog. Caret-Clip updaten (sofern es den gibt und es ihn nicht geschlossen ist, wie z.B. von der History, auf dem UndoService positioniert).
			/// Und das Ereigniss OnMediaChanged signalisieren.
			/// </summary>
			public void CmdRiseCameraTypeClipChangedEvents()
			{
				// Updates the open media only when the service's MediaID equals this clip's GID,
				// then raises the clip's PropertiesChanged in every case.
				MediaServiceComponent MS = Bin?.CaretMediaService;
				if (MS != null && MS.Media != null && Clip.GID == MS.MediaID)
				{
					Guid OK;
					Clip.TryGetCameraType(out OK);
					MS.Media.UpdateVideoProperty(new ValueItem(MediaParam.ValueType_CameraTypeProperty, OK));
					MS.OnMediaChanged(EventArgs.Empty);
				}
				Clip.OnPropertiesChanged(EventArgs.Empty);
			}

			/// <summary>
			/// An unset frame packing is stored as the standard frame packing.
			/// </summary>
			private void CmdInitFramePackingClip()
			{
				if (!Clip.TryGetFramePacking(out Key))
				{
					Key = MediaParam.FramePacking_Standard;
				}
			}

			private void CmdSwapFramePackingClip()
			{
				Guid OK;
				if (!Clip.TryGetFramePacking(out OK))
				{
					OK = MediaParam.FramePacking_Standard;
				}
				// As with the other Guid settings, the live value is read before Key is applied,
				// and the two are then exchanged.
				Clip.SetFramePacking(Key, false);
				Key = OK;
				CmdRiseFramePackingClipChangedEvents();
			}

			/// <summary>
			/// Den MediaService aus dem sog. Caret-Clip updaten (sofern es den gibt und es ihn nicht geschlossen ist, wie z.B. von der History, auf dem UndoService positioniert).
			/// Und das Ereigniss OnMediaChanged signalisieren.
			/// </summary>
			public void CmdRiseFramePackingClipChangedEvents()
			{
				// The frame packing value is pushed into the open media only for the clip the
				// service currently holds; PropertiesChanged on the clip always follows.
				MediaServiceComponent MS = Bin?.CaretMediaService;
				if (MS != null && MS.Media != null && Clip.GID == MS.MediaID)
				{
					Guid OK;
					Clip.TryGetFramePacking(out OK);
					MS.Media.UpdateVideoProperty(new ValueItem(MediaParam.ValueType_FramePackingProperty, OK));
					MS.OnMediaChanged(EventArgs.Empty);
				}
				Clip.OnPropertiesChanged(EventArgs.Empty);
			}
			#region IUndoMementoWrapperClr Members
			/// <summary>
			/// A memento holds only references and values, so there is nothing to release.
			/// </summary>
			public void Distroy()
			{
			}

			/// <summary>
			/// Only commands that swap a value capture something here. AddClip, RemClip and Unknown
			/// need no capture, and every path returns 0.
			/// </summary>
			public int Initialize()
			{
				switch (Cmd)
				{
					case MediaBinComponent.UndoCmd.CaretClip: CmdInitCaretClip(); break;
					case MediaBinComponent.UndoCmd.RenameClip: CmdInitRenameClip(); break;
					case MediaBinComponent.UndoCmd.ClipOrder: CmdSwapClipOrder(); break;
					case MediaBinComponent.UndoCmd.FileNameClip: CmdInitFileNameClip(); break;
					case MediaBinComponent.UndoCmd.OffsetTimeCodeClip: CmdInitOffsetTimeCodeClip(); break;
					case MediaBinComponent.UndoCmd.CutInOutClip: CmdInitCutInOutClip(); break;
					case MediaBinComponent.UndoCmd.DisplayOrientationClip: CmdInitDisplayOrientationClip(); break;
					case MediaBinComponent.UndoCmd.CameraTypeClip: CmdInitCameraTypeClip(); break;
					case MediaBinComponent.UndoCmd.FramePackingClip: CmdInitFramePackingClip(); break;
				}
				return 0;
			}

			/// <summary>
			/// Redo and Undo differ only for AddClip and RemClip. The swap commands perform the
			/// same exchange in both directions.
			/// </summary>
			public int Redo()
			{
				switch (Cmd)
				{
					case MediaBinComponent.UndoCmd.AddClip: CmdAdd(); break;
					case MediaBinComponent.UndoCmd.RemClip: CmdRem(); break;
					case MediaBinComponent.UndoCmd.ClipOrder: CmdSwapClipOrder(); break;
					case MediaBinComponent.UndoCmd.CaretClip: CmdSwapCaretClip(); break;
					case MediaBinComponent.UndoCmd.RenameClip: CmdSwapRenameClip(); break;
					case MediaBinComponent.UndoCmd.FileNameClip: CmdSwapFileNameClip(); break;
					case MediaBinComponent.UndoCmd.OffsetTimeCodeClip: CmdSwapOffsetTimeCodeClip(); break;
					case MediaBinComponent.UndoCmd.CutInOutClip: CmdSwapCutInOutClip(); break;
					case MediaBinComponent.UndoCmd.DisplayOrientationClip: CmdSwapDisplayOrientationClip(); break;
					case MediaBinComponent.UndoCmd.CameraTypeClip: CmdSwapCameraTypeClip(); break;
					case MediaBinComponent.UndoCmd.FramePackingClip: CmdSwapFramePackingClip(); break;
				}
				return 0;
			}

			/// <summary>
			/// Undoing AddClip removes the clip and undoing RemClip adds it back; every other
			/// command repeats its swap.
			/// </summary>
			public int Undo()
			{
				switch (Cmd)
				{
					case MediaBinComponent.UndoCmd.AddClip: CmdRem(); break;
					case MediaBinComponent.UndoCmd.RemClip: CmdAdd(); break;
					case MediaBinComponent.UndoCmd.ClipOrder: CmdSwapClipOrder(); break;
					case MediaBinComponent.UndoCmd.CaretClip: CmdSwapCaretClip(); break;
					case MediaBinComponent.UndoCmd.RenameClip: CmdSwapRenameClip(); break;
					case MediaBinComponent.UndoCmd.FileNameClip: CmdSwapFileNameClip(); break;
					case MediaBinComponent.UndoCmd.OffsetTimeCodeClip: CmdSwapOffsetTimeCodeClip(); break;
					case MediaBinComponent.UndoCmd.CutInOutClip: CmdSwapCutInOutClip(); break;
					case MediaBinComponent.UndoCmd.DisplayOrientationClip: CmdSwapDisplayOrientationClip(); break;
					case MediaBinComponent.UndoCmd.CameraTypeClip: CmdSwapCameraTypeClip(); break;
					case MediaBinComponent.UndoCmd.FramePackingClip: CmdSwapFramePackingClip(); break;
				}
				return 0;
			}

			/// <summary>
			/// Returns 0 when the other memento targets the same clip with the same command, and 1
			/// otherwise. The cast throws InvalidCastException when v is some other wrapper type.
			/// The switch has only a default branch, so the command does not change the result.
			/// </summary>
			public int EqualTarget(IUndoMementoWrapperClr v)
			{
				int t = 1;
				MediaBinComponent.UndoMementoClip o = (MediaBinComponent.UndoMementoClip)v;
				if (o.Clip == Clip && o.Cmd == this.Cmd)
				{
					switch (Cmd)
					{
						default:
							t = 0;
							break;
					}
				}
				return t;
			}
			#endregion
		}

		/// <summary>
		/// Passes a clip and its ValueSet between the serialization methods and the
		/// SerializeMediaClip and DeserializeMediaClip handlers. The same instance is reused with
		/// Clip and Values reassigned from one clip to the next.
		/// </summary>
		public class SerializeMediaClipEventArgs : EventArgs
		{
			public MediaClip Clip;
			public ValueSet Values;

			public SerializeMediaClipEventArgs()
			{
			}
		}

		/// <summary>
		/// Chooses the branch a memento takes in Initialize, Undo and Redo. Unknown matches no
		/// branch, so such a memento does nothing.
		/// </summary>
		public enum UndoCmd
		{
			Unknown,
			AddClip,
			RemClip,
			CaretClip,
			ClipOrder,
			RenameClip,
			FileNameClip,
			OffsetTimeCodeClip,
			CutInOutClip,
			DisplayOrientationClip,
			CameraTypeClip,
			FramePackingClip,
		}


		/// <summary>
		/// The setter first keeps the current SelectedClips collection, then detaches the old bin
		/// and its clips. It clears the caret and closes or updates the media for it, empties the
		/// kept selection while detached, swaps in the new bin, and reattaches the same selection
		/// collection and all handlers. DisableNotifyCount stays raised throughout so that the
		/// intermediate setters stay quiet.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IMediaClipCollection BinClips
		{
			get { return mBinClips; }
			set
			{
				if (mBinClips != value)
				{
					// Despite the name, this holds the SelectedClips collection, so the same
					// selection object is kept for the new bin.
					IMediaClipCollection nBinCaretClips = this.SelectedClips;
					try
					{
						DisableNotifyCount++;
						if (mBinClips != null)
						{
							mBinClips.Modifiled -= mBinClips_Modifiled;
							mBinClips.ItemInserted -= mBinClips_ItemInserted;
							mBinClips.ItemRemoved -= mBinClips_ItemRemoved;
							mBinClips.ItemRemoving -= mBinClips_ItemRemoving;
							mBinClips.Reordered -= mBinClips_Reordered;
							foreach (MediaClip c in mBinClips)
							{
								UninstallBinClipHandler(c);
							}
						}
						if (CaretClip != null)
						{
							CaretClip = null;
							PerformUpdateCaretMedia();
						}
						// SelectedClips is detached before Clear. Otherwise its ItemRemoved
						// handler would reset clip Selected flags, or throw for clips that are no
						// longer bin members.
						SelectedClips = null;
						if (nBinCaretClips != null)
						{
							nBinCaretClips.Clear();
						}

						mBinClips = value;

						SelectedClips = nBinCaretClips;

						if (mBinClips != null)
						{
							mBinClips.Modifiled += mBinClips_Modifiled;
							mBinClips.ItemInserted += mBinClips_ItemInserted;
							mBinClips.ItemRemoved += mBinClips_ItemRemoved;
							mBinClips.ItemRemoving += mBinClips_ItemRemoving;
							mBinClips.Reordered += mBinClips_Reordered;
							foreach (MediaClip c in mBinClips)
							{
								InstallBinClipHandler(c);
							}
						}
					}
					finally
					{
						DisableNotifyCount--;
					}
					// Runs only after a real replacement with live notifications. It announces the
					// change, rebuilds the selection from the clips' Selected flags and chooses a
					// caret: the first selected clip, else the first bin clip, else it only raises
					// CaretClipChanged for an empty bin. Example: bin [A,B,C] with only B flagged
					// gives selection [B] and caret B.
					if (mBinClips != null && Initialized && !DesignMode && DisableNotifyCount == 0 && !Disposing)
					{
						OnBinClipsChanged(EventArgs.Empty);
						UpdateSelectedClipsBySelectedProperty();

						if (SelectedClips != null && SelectedClips.Count > 0)
						{
							CaretClip = SelectedClips[0];
						}
						else if (BinClips.Count > 0)
						{
							CaretClip = BinClips[0];
						}
						else
						{
							OnCaretClipChanged(EventArgs.Empty);
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs while the clip is still a bin member, so it can be taken out of SelectedClips
		/// before removal completes.
		/// </summary>
		private void mBinClips_ItemRemoving(object sender, ContainerCollectionItemEventArgs<MediaClip> e)
		{
			if (Initialized)
			{
				PerformBinClipRemoving(e.Item);
			}
		}

		/// <summary>
		/// After removal the clip's handlers are detached and a caret pointing at it is cleared.
		/// BinClipRemoved is raised last, and its args are only built when someone subscribes.
		/// </summary>
		private void mBinClips_ItemRemoved(object sender, ContainerCollectionItemEventArgs<MediaClip> e)
		{
			if (Initialized)
			{
				PerformBinClipRemoved(e.Item);
				if (BinClipRemoved != null)
				{
					OnBinClipRemoved(new MediaClipEventArgs(e.Item));
				}
			}
		}

		/// <summary>
		/// BinClipAdded is raised before PerformBinClipAdded, so subscribers see the clip before it
		/// joins SelectedClips and before its handlers are attached.
		/// </summary>
		private void mBinClips_ItemInserted(object sender, ContainerCollectionItemEventArgs<MediaClip> e)
		{
			if (Initialized)
			{
				if (BinClipAdded != null)
				{
					OnBinClipAdded(new MediaClipEventArgs(e.Item));
				}
				PerformBinClipAdded(e.Item);
			}
		}

		/// <summary>
		/// A collection-level change becomes BinClipsChanged plus one TouchCount increment, unless
		/// notifications are suppressed.
		/// </summary>
		private void mBinClips_Modifiled(object sender, EventArgs e)
		{
			if (Initialized && !DesignMode && DisableNotifyCount == 0)
			{
				OnBinClipsChanged(e);
				Touch();
			}
		}

		/// <summary>
		/// Reordering the bin re-sorts SelectedClips so that it follows bin order.
		/// </summary>
		private void mBinClips_Reordered(object sender, EventArgs e)
		{
			if (Initialized && !DesignMode && DisableNotifyCount == 0)
			{
				CorrectSelectedClipOrder();
			}
		}


		/// <summary>
		/// The setter moves the three subscriptions to the new collection. When live, it refills
		/// the collection from the Selected flags of the bin clips.
		/// </summary>
		private IMediaClipCollection mSelectedClips = null;
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IMediaClipCollection SelectedClips
		{
			get { return mSelectedClips; }
			set
			{
				if (mSelectedClips != value)
				{
					if (mSelectedClips != null)
					{
						mSelectedClips.Modifiled -= mSelectedClips_Modifiled;
						mSelectedClips.ItemInserted -= mSelectedClips_ItemInserted;
						mSelectedClips.ItemRemoved -= mSelectedClips_ItemRemoved;
					}
					mSelectedClips = value;
					if (mSelectedClips != null)
					{
						mSelectedClips.Modifiled += mSelectedClips_Modifiled;
						mSelectedClips.ItemInserted += mSelectedClips_ItemInserted;
						mSelectedClips.ItemRemoved += mSelectedClips_ItemRemoved;
					}
					if (Initialized && !DesignMode && DisableNotifyCount == 0 && !Disposing)
					{
						UpdateSelectedClipsBySelectedProperty();
					}
				}
			}
		}

		/// <summary>
		/// Leaving the selection collection clears the clip's Selected flag, so flag and membership
		/// stay equal.
		/// </summary>
		private void mSelectedClips_ItemRemoved(object sender, ContainerCollectionItemEventArgs<MediaClip> e)
		{
			if (Initialized)
			{
				PerformSelectedClipRemoved(e.Item);
			}
		}

		/// <summary>
		/// Joining the selection collection sets the flag; with MultiSelectEnabled and no caret
		/// clip, the clip also becomes the caret.
		/// </summary>
		private void mSelectedClips_ItemInserted(object sender, ContainerCollectionItemEventArgs<MediaClip> e)
		{
			if (Initialized)
			{
				PerformSelectedClipAdded(e.Item);
			}
		}

		/// <summary>
		/// Each change re-sorts the selection to bin order before SelectedClipsChanged, so
		/// listeners see it in bin order.
		/// </summary>
		private void mSelectedClips_Modifiled(object sender, EventArgs e)
		{
			if (Initialized && !DesignMode && DisableNotifyCount == 0)
			{
				CorrectSelectedClipOrder();
				OnSelectedClipsChanged(e);
			}
		}

		/// <summary>
		/// An optional collection that the CaretClip setter keeps containing the caret clip, or
		/// empty when there is none. Assigning it raises no event.
		/// </summary>
		private IMediaClipCollection mBinCaretClips = null;
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IMediaClipCollection BinCaretClips
		{
			get { return mBinCaretClips; }
			set
			{
				if (mBinCaretClips != value)
				{
					DisableNotifyCount++;
					mBinCaretClips = value;
					DisableNotifyCount--;
				}
			}
		}

		/// <summary>
		/// The mirror collection is updated on every change. Loading the media and raising
		/// CaretClipChanged happen only when Initialized and not suppressed, so code that sets the
		/// caret while suppressed must call PerformUpdateCaretMedia afterwards, as InsertMediaRange
		/// and ClearBin do.
		/// </summary>
		private MediaClip mCaretClip = null;
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MediaClip CaretClip
		{
			get { return mCaretClip; }
			set
			{
				if (mCaretClip != value)
				{
					mCaretClip = value;
					if (BinCaretClips != null)
					{
						if (value == null)
						{
							BinCaretClips.Clear();
						}
						else if (!BinCaretClips.Contains(value))
						{
							BinCaretClips.Exchange(new MediaClip[] { value });
						}
					}
					if (Initialized && DisableNotifyCount == 0)
					{
						PerformUpdateCaretMedia();
						OnCaretClipChanged(EventArgs.Empty);
					}
				}
			}
		}
		#endregion

		#region Customize
		/// <summary>
		/// When false, AddMedia and InsertMediaRange empty the bin before adding.
		/// </summary>
		private bool mMultiObjectsEnabled = true;
		[Category("Customize"), Description("Mehrere Media-Objekte können verwaltet werden."), DefaultValue(typeof(Boolean), "true")]
		public bool MultiObjectsEnabled
		{
			get { return mMultiObjectsEnabled; }
			set { mMultiObjectsEnabled = value; }
		}

		/// <summary>
		/// Used by PerformUpdateCaretMedia: a selected caret clip whose status after opening is not
		/// Ready gets its Selected flag cleared.
		/// </summary>
		private bool mDeselectUnloadableMedia = true;
		[Category("Customize"), Description("Nicht ladbare Medien werden deselektiert: Clip.Media = false"), DefaultValue(typeof(Boolean), "true")]
		public bool DeselectUnloadableMedia
		{
			get { return mDeselectUnloadableMedia; }
			set { mDeselectUnloadableMedia = value; }
		}

		/// <summary>
		/// The select flag that the short AddMedia, InsertMediaRange and AddMediaRange overloads
		/// pass on.
		/// </summary>
		private bool mSelectNewClipDefault = true;
		[Category("Customize"), Description("Neue Clip beim Hinzufügen selektieren festlegen"), DefaultValue(typeof(Boolean), "true")]
		public bool SelectNewClipDefault
		{
			get { return mSelectNewClipDefault; }
			set { mSelectNewClipDefault = value; }
		}

		/// <summary>
		/// Its only effect here: a clip joining the selection while there is no caret clip becomes
		/// the caret.
		/// </summary>
		private bool mMultiSelectEnabled = false;
		[Category("Customize"), Description("Festlegen, dass mehrere Clips ausgewählt sein können. Dadurch ändert sich das Verhalten."), DefaultValue(typeof(Boolean), "false")]
		public bool MultiSelectEnabled
		{
			get { return mMultiSelectEnabled; }
			set { mMultiSelectEnabled = value; }
		}

		/// <summary>
		/// When true, a file already in the bin is added again as a new clip with a unique output
		/// file name, instead of reusing the existing clip.
		/// </summary>
		private bool mAllowIdenticalFileNames = false;
		[Category("Customize"), Description("Festlegen, dass mehrere gleiche Source-Filenames gelistet werden, indem der Output-Path angepasst wird."), DefaultValue(typeof(Boolean), "false")]
		public bool AllowIdenticalFileNames
		{
			get { return mAllowIdenticalFileNames; }
			set { mAllowIdenticalFileNames = value; }
		}

		/// <summary>
		/// Read by mCaretMediaProperty_MediaRangeChanged to carry the caret clip's trim distances
		/// over to the other selected clips.
		/// </summary>
		private bool mEditTimeRangeForAllClips = false;
		[Category("Customize"), Description("Trim-Range für alle selektieren Clips relativ zum Start/Ende editieren."), DefaultValue(typeof(Boolean), "false")]
		public bool EditTimeRangeForAllClips
		{
			get { return mEditTimeRangeForAllClips; }
			set { mEditTimeRangeForAllClips = value; }
		}

		/// <summary>
		/// Set only by DeserializeBinClips from the writer metadata, and defaults to true when the
		/// metadata has no such flag.
		/// </summary>
		private bool mExportMediaEnabled = true;
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool ExportMediaEnabled
		{
			get { return mExportMediaEnabled; }
			private set
			{
				if (mExportMediaEnabled != value) mExportMediaEnabled = value;
			}
		}

		/// <summary>
		/// A change counter that Touch increments. Nothing here resets it, and each change raises
		/// TouchCountChanged.
		/// </summary>
		private int mTouchCount = 0;
		public int TouchCount
		{
			get { return mTouchCount; }
			private set
			{
				if (mTouchCount != value)
				{
					mTouchCount = value;
					OnTouchCountChanged(EventArgs.Empty);
				}
			}
		}
		#endregion

		#region private access
		/// <summary>
		/// A nesting counter: while it is nonzero, most handlers and setters skip their
		/// notifications. Every increment here is matched by a decrement, mostly in finally blocks.
		/// DisableNotify and EnableNotify expose it, so callers must pair those two calls.
		/// </summary>
		private int DisableNotifyCount = 0;
		/// <summary>
		/// While nonzero, removing a clip from SelectedClips leaves clip.Selected unchanged.
		/// PerformBinClipRemoving relies on this so that its later check still sees the clip as
		/// selected.
		/// </summary>
		private int DisableNotifyCount_SelectedClipProperty = 0;

		public bool AreEventsDisabled
		{
			get { return DisableNotifyCount != 0; }
		}

		/// <summary>
		/// Null when no ProjectManager is linked.
		/// </summary>
		private IProject CurrentProject
		{
			get { return ProjectManager == null ? null : ProjectManager.CurrentProject; }
		}

		/// <summary>
		/// Null here selects the event-based path for per-clip extra data in serialization.
		/// </summary>
		private IProjectExtensionUnits CurrentUnits
		{
			get
			{
				IProject p = CurrentProject;
				return p == null ? null : ((IProjectExtensionUnits)p.GetObject(typeof(IProjectExtensionUnits)));
			}
		}

		/// <summary>
		/// Each subscription here has a matching removal in UninstallBinClipHandler. Both lists
		/// must stay in step, or a removed clip keeps calling into this component.
		/// </summary>
		private void InstallBinClipHandler(MediaClip clip)
		{
			clip.SelectedChanged += BinClip_SelectedChanged;
			clip.FileNameChanged += BinClip_FileNameChanged;
			clip.TimeRangeChanged += BinClip_TimeRangeChanged;
			clip.OffsetTimeCodeChanged += BinClip_OffsetTimeCodeChanged;
			clip.MediaOrStreamChanged += BinClip_MediaOrStreamChanged;
			clip.StatusChanged += BinClip_StatusChanged;
			clip.TouchCountChanged += BinClip_TouchCountChanged;
			clip.CryptChanged += BinClip_CryptChanged;
			clip.PropertiesChanged += BinClip_PropertiesChanged;

			clip.TimeSlices.Modifiled += BinClipTimeSlices_Modifiled;

			clip.PartsChanged += BinClip_PartsChanged;
		}

		private void UninstallBinClipHandler(MediaClip clip)
		{
			clip.SelectedChanged -= BinClip_SelectedChanged;
			clip.FileNameChanged -= BinClip_FileNameChanged;
			clip.TimeRangeChanged -= BinClip_TimeRangeChanged;
			clip.OffsetTimeCodeChanged -= BinClip_OffsetTimeCodeChanged;
			clip.MediaOrStreamChanged -= BinClip_MediaOrStreamChanged;
			clip.StatusChanged -= BinClip_StatusChanged;
			clip.TouchCountChanged -= BinClip_TouchCountChanged;
			clip.CryptChanged -= BinClip_CryptChanged;
			clip.PropertiesChanged -= BinClip_PropertiesChanged;

			clip.TimeSlices.Modifiled -= BinClipTimeSlices_Modifiled;

			clip.PartsChanged -= BinClip_PartsChanged;
		}

		/// <summary>
		/// Increments the modify-event counter on both collections, so both must be non-null. It
		/// must be paired with EnableModifyEvents.
		/// </summary>
		private void DisableModifyEvents()
		{
			++BinClips.DisableModifyEventCount;
			++SelectedClips.DisableModifyEventCount;
		}

		private void EnableModifyEvents()
		{
			--BinClips.DisableModifyEventCount;
			--SelectedClips.DisableModifyEventCount;
		}

		/// <summary>
		/// Rebuilds the selection from the bin in bin order by collecting the clips whose Selected
		/// flag is set and exchanging the contents. With no bin, the selection is cleared.
		/// </summary>
		private void UpdateSelectedClipsBySelectedProperty()
		{
			if (SelectedClips != null)
			{
				if (BinClips == null)
				{
					SelectedClips.Clear();
				}
				else
				{
					List<MediaClip> SClips = new List<MediaClip>();
					BinClips.ForEach(clip => { if (clip.Selected) SClips.Add(clip); });
					SelectedClips.Exchange(SClips);
				}
			}
		}

		/// <summary>
		/// Both counters are raised around the removal from SelectedClips, so the selection handler
		/// neither resets clip.Selected nor raises anything. SelectedClipsChanged is then raised
		/// once, and only for a selected clip while notifications are live.
		/// </summary>
		private void PerformBinClipRemoving(MediaClip clip)
		{
			DisableNotifyCount++;
			DisableNotifyCount_SelectedClipProperty++;
			if (SelectedClips != null && clip.Selected)
			{
				SelectedClips.Remove(clip);
			}
			DisableNotifyCount_SelectedClipProperty--;
			DisableNotifyCount--;

			if (clip.Selected && Initialized && !DesignMode && DisableNotifyCount == 0)
			{
				OnSelectedClipsChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// If the removed clip was the caret, clearing the caret closes the linked service through
		/// the setter when notifications are live.
		/// </summary>
		private void PerformBinClipRemoved(MediaClip clip)
		{
			UninstallBinClipHandler(clip);

			if (clip == CaretClip)
			{
				CaretClip = null;
			}
		}

		/// <summary>
		/// A clip that arrives already flagged as selected joins SelectedClips before its handlers
		/// are attached.
		/// </summary>
		private void PerformBinClipAdded(MediaClip clip)
		{
			if (SelectedClips != null && clip.Selected)
			{
				SelectedClips.Add(clip);
			}

			InstallBinClipHandler(clip);
		}

		/// <summary>
		/// Throws when a clip that is not a bin member leaves the selection. Unless the property
		/// counter is raised, it clears the clip's Selected flag to match.
		/// </summary>
		private void PerformSelectedClipRemoved(MediaClip clip)
		{
			if (!BinClips.Contains(clip))
			{
				throw new Exception("Clip not Member of BinClips");
			}
			else if (DisableNotifyCount_SelectedClipProperty == 0)
			{
				if (clip.Selected)
				{
					clip.Selected = false;
				}
			}
		}

		/// <summary>
		/// Throws when a clip that is not a bin member enters the selection.
		/// </summary>
		private void PerformSelectedClipAdded(MediaClip clip)
		{
			if (!BinClips.Contains(clip))
			{
				throw new Exception("Clip not Member of BinClips");
			}
			if (!clip.Selected)
			{
				clip.Selected = true;
			}
			if (MultiSelectEnabled && CaretClip == null)
			{
				CaretClip = clip;
			}
		}

		/// <summary>
		/// Loads stream info only when it is missing, and returns whether the clip now reports a
		/// video stream.
		/// </summary>
		public static bool PerformUpdateClipStreamInfo(MediaClip clip)
		{
			if (!clip.HasVideoStream)
			{
				return PerformUpdateClipStreamInfos(new MediaClip[] { clip }, null);
			}
			return clip.HasVideoStream;
		}

		/// <summary>
		/// Opens each clip that lacks a video stream in a temporary MediaServiceComponent, copies
		/// its file, video and audio info, and closes it. It returns false if any clip still lacks
		/// a video stream or threw; exceptions are swallowed per clip so the loop goes on. A null
		/// or empty list returns true.
		/// </summary>
		public static bool PerformUpdateClipStreamInfos(ICollection<MediaClip> clips, Control statusControl)
		{
			bool ok = true;
			// The start value lies one unit in the past, so the first progress check already
			// exceeds 0.5 and the first clip updates the status text at once.
			double statusDelay = Performence.PerformanceTime() - 1;
			if (clips != null && clips.Count > 0)
			{
				using (MediaServiceComponent ms = new MediaServiceComponent())
				{
					int c = 0;
					string old = statusControl == null ? null : statusControl.Text;
					bool dirty = false;
					foreach (MediaClip mc in clips)
					{
						++c;
						if (!mc.HasVideoStream)
						{
							try
							{
								if (ms.CanOpenPathExistsCheck(mc) && ms.OpenFromFileName(mc) == MediaClip.StatusType.Ready && ms.Media != null)
								{
									mc.SetMediaInfos(ms.Media.MediaFileInf, ms.Media.VideoStreamInf, ms.Media.AudioStreamInf);
									ms.Media.Close();
								}
								if (!mc.HasVideoStream) ok = false;
								if (statusControl != null)
								{
									double now = Performence.PerformanceTime();
									if (now - statusDelay > 0.5d)
									{
										// Progress text such as "3 / 10 ...", written at most once
										// per 0.5 units. The old text is put back at the end only
										// if it was overwritten.
										statusControl.Text = String.Format("{0} / {1} ...", c, clips.Count);
										statusDelay = now;
										dirty = true;
									}
								}
							}
							catch (Exception)
							{
								ok = false;
							}
						}
					}
					if (statusControl != null
						&& dirty) statusControl.Text = old;
				}
			}
			return ok;
		}

		/// <summary>
		/// Without a caret clip, the service is closed. Otherwise there are two phases: the service
		/// opens the caret clip unless it already holds it, and then, if the property component is
		/// online, the clip's infos and ranges are pushed into that component.
		/// </summary>
		public void PerformUpdateCaretMedia()
		{
			if (CaretClip == null)
			{
				if (CaretMediaService != null) CaretMediaService.Close();
			}
			else
			{
				if (CaretMediaService != null && !CaretMediaService.IsClipLoaded(CaretClip))
				{
					// A missing path marks the clip Offline, puts the offline error into the
					// service and clears MediaID, so the GID checks in UndoMementoClip no longer
					// match any clip.
					if (!CaretMediaService.CanOpenPathExistsCheck(CaretClip))
					{
						Medulla.VerboseWriteLine("File/Dir not exist: " + CaretClip.FileName);
						CaretClip.Status = MediaClip.StatusType.Offline;
						CaretMediaService.SetError_MediaOffline(CaretClip.FileName);
						CaretMediaService.MediaID = Guid.Empty;
					}
					else
					{
						// ST starts as Error, so if OpenFromFileName throws, the finally block
						// still writes Error as the clip status. A NotSet clip is shown as Pending
						// while it opens.
						MediaClip.StatusType ST = MediaClip.StatusType.Error;
						if (CaretClip.Status == MediaClip.StatusType.NotSet)
						{
							CaretClip.Status = MediaClip.StatusType.Pending;
						}
						try
						{
							DisableNotifyCount++;
							ST = CaretMediaService.OpenFromFileName(CaretClip);
							// The undo comment is recorded only for a Ready open with a linked
							// UndoService and non-null media.
							if (ST == MediaClip.StatusType.Ready && UndoService != null && CaretMediaService.Media != null)
							{
								AddMediaToUndoProtocol(CaretMediaService.Media, CaretClip);
							}
						}
						finally
						{
							DisableNotifyCount--;
							CaretClip.Status = ST;
							// The status is written even on failure, and a selected clip that did
							// not reach Ready is deselected when DeselectUnloadableMedia is set.
							if (DeselectUnloadableMedia
								&& CaretClip.Selected
								&& CaretClip.Status != MediaClip.StatusType.Ready)
							{
								CaretClip.Selected = false;
							}
						}
					}
				}
				// Runs even when the service already held the clip, so the property component is
				// refreshed on every call.
				if (CaretMediaProperty != null
					&& CaretMediaProperty.Online)
				{
					bool rise = false;
					try
					{
						DisableNotifyCount++;
						// rise records whether the infos changed. The change event is raised after
						// the counter drops, because BinClip_MediaOrStreamChanged skips its work
						// while the counter is nonzero.
						rise = CaretClip.SetMediaInfos_DontRiseEvent(CaretMediaProperty.MediaFileInf, CaretMediaProperty.VideoStreamInf, CaretMediaProperty.AudioStreamInf);
						// The slice level is a zero level unless a non-folder slice is selected,
						// in which case it takes that slice's mark and cut ranges.
						MediaPropertyComponent.TimeLevel sLevel = new MediaPropertyComponent.TimeLevel(0);
						if (CaretClip.SelectedSlice != Guid.Empty)
						{
							MediaTimeSlice sl = CaretClip.TimeSlices.FindByID(CaretClip.SelectedSlice);
							if (sl != null && !sl.IsFolder)
							{
								sLevel = CaretMediaProperty.SliceLevel;
								sLevel.MarkRange = sl.MarkTimeRange;
								sLevel.CutRange = sl.SliceTimeRange;
							}
						}
						CaretMediaProperty.SliceLevel = sLevel;
						CaretMediaProperty.CompactSetup(
							CaretClip.MediaFileInf,
							CaretClip.VideoStreamInf,
							CaretClip.AudioStreamInf,
							CaretClip.OffsetTimeCode,
							CaretClip.CutInTimeCode,
							CaretClip.CutOutTimeCode,
							CaretClip.MarkInTimeCode,
							CaretClip.MarkOutTimeCode);
						CaretMediaProperty.GotoInnerCutRange();
					}
					finally
					{
						DisableNotifyCount--;
					}
					if (rise) BinClip_MediaOrStreamChanged(CaretClip, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Reuses a clip with the same file name, looked up through pathMap or the bin, or creates
		/// one. A new clip gets its flags and optional cut range, is inserted or appended, and gets
		/// an undo section with AddClip, ClipOrder and CaretClip mementos. The ref flags are only
		/// ever set to true, so one batch can collect them over many calls.
		/// </summary>
		private MediaClip PrivateAddMedia(IDictionary<String, MediaClip> pathMap, int insertIndex, String fileName, bool select, bool setCaret, TimeCode cutInTC, TimeCode cutOutTC, ref bool binModified, ref bool selectedModified, ref bool caretModified)
		{
			MediaClip clip = null;
			MediaClip oldC = CaretClip;
			string forceUniqueOutputFileName = null;
			if (pathMap == null)
			{
				clip = BinClips.FindByFileName(fileName);
			}
			else if (pathMap.ContainsKey(fileName))
			{
				clip = pathMap[fileName];
			}

			// With identical file names allowed, the found clip is dropped and a new one is made
			// with a unique output file name.
			if (clip != null && mAllowIdenticalFileNames)
			{
				forceUniqueOutputFileName = MediaClipCollection.FindUniqueOutputFileName(BinClips, fileName);
				clip = null;
			}

			bool holdBegin = false;
			bool holdSucceeded = false;
			bool hasHistory = false;
			try
			{
				if (clip == null)
				{
					clip = new MediaClip(fileName, forceUniqueOutputFileName);
					clip.Selected = select;
					if (cutInTC != TimeCode.Disabled) clip.CutInTimeCode = cutInTC;
					if (cutOutTC != TimeCode.Disabled) clip.CutOutTimeCode = cutOutTC;
					// A negative index or one past the end appends; index 5 in a bin of 3 clips
					// appends.
					if (insertIndex < 0 || insertIndex >= BinClips.Count)
					{
						BinClips.Add(clip);
					}
					else
					{
						BinClips.Insert(insertIndex, clip);
					}
					clip.Selected = select;
					binModified = true;
					if (pathMap != null) pathMap.Add(fileName, clip);
					if (select) selectedModified = true;

					if (UndoService != null)
					{
						// The section is opened only after the clip is already in the bin. The
						// text chooses import or add depending on whether the service reports
						// history for the file.
						UndoService.BeginSection("Add Media");
						holdBegin = true;
						hasHistory = UndoService.HasMediaHistory(clip.FileName);
						UndoService.AddTextCmd(hasHistory ? MediaParam.UndoText_ImportMedia : MediaParam.UndoText_AddMedia, System.IO.Path.GetFileName(clip.OutputFileName));
						UndoService.AddMementoWrapper(new UndoMementoClip(this, clip, UndoCmd.AddClip));
						UndoService.AddMementoWrapper(new UndoMementoClip(this, BinClips, UndoCmd.ClipOrder));
						UndoService.AddMementoWrapper(new UndoMementoClip(this, UndoCmd.CaretClip));
						holdSucceeded = true;
						if (hasHistory)
							UndoService.AddMediaHistory(clip.FileName);
					}
				}
				else
				{
					// An existing clip whose status is neither Ready nor NotSet is not selected
					// again, even when select is requested.
					if (clip.Status != MediaClip.StatusType.Ready && clip.Status != MediaClip.StatusType.NotSet)
					{
						select = false;
					}
					if (clip.Selected != select) selectedModified = true;
					clip.Selected = select;
				}
				if (setCaret)
				{
					// caretModified is set only when the caret actually changes, but the setter
					// runs in both cases.
					if (oldC != clip) caretModified = true;
					CaretClip = clip;
				}
			}
			finally
			{
				// The section is committed when all mementos were added, and discarded when an
				// exception came first.
				if (UndoService != null && holdBegin)
				{
					if (holdSucceeded)
					{
						UndoService.CommitSection();
					}
					else
					{
						UndoService.DiscardSection();
					}
				}
			}

			return clip;
		}

		/// <summary>
		/// Records a text description of the media only while the clip has no MediaFileInf yet. Any
		/// exception is logged and swallowed, so a failed comment never stops the media from
		/// opening.
		/// </summary>
		private void AddMediaToUndoProtocol(ISuperMedia media, MediaClip clip)
		{
			try
			{
				if (clip.MediaFileInf == null)
				{
					StringBuilder buf = new StringBuilder();
					MediaPropertyComponent.TextAppendMediaFileInfo(buf, media.MediaFileInf);
					MediaPropertyComponent.TextAppendVideoStreamInfo(buf, media.VideoStreamInf);
					MediaPropertyComponent.TextAppendAudioStreamInfo(buf, media.AudioStreamInf);
					UndoService.AddCommentCmd(Medulla.UndoText_Comment, buf.ToString());
				}
			}
			catch (Exception ex)
			{
				Medulla.DebugException(ex);
			}
		}

		/// <summary>
		/// The ClipOrder and CaretClip mementos are created before removal, and the RemClip memento
		/// after it. Without an UndoService the clip is simply removed.
		/// </summary>
		private void PrivateRemMedia(MediaClip clip)
		{
			bool holdSucceeded = false;
			if (UndoService != null) UndoService.BeginSection("Remove Media");
			try
			{
				if (UndoService == null)
				{
					BinClips.Remove(clip);
				}
				else
				{
					UndoService.AddTextCmd(MediaParam.UndoText_RemMedia, clip.OutputFileName);
					UndoService.AddMementoWrapper(new UndoMementoClip(this, BinClips, UndoCmd.ClipOrder));
					UndoService.AddMementoWrapper(new UndoMementoClip(this, UndoCmd.CaretClip));
					BinClips.Remove(clip);
					UndoService.AddMementoWrapper(new UndoMementoClip(this, clip, UndoCmd.RemClip));
					holdSucceeded = true;
				}
			}
			finally
			{
				if (UndoService != null)
				{
					if (holdSucceeded)
					{
						UndoService.CommitSection();
					}
					else
					{
						UndoService.DiscardSection();
					}
				}
			}
		}

		/// <summary>
		/// Sorts a subset into bin order, using a SortedList keyed by each clip's bin index.
		/// Example: bin [A,B,C,D] with subset [D,B] gives keys 3 and 1, so [B,D]. It throws for a
		/// clip outside the bin, and SortedList.Add throws if the subset holds the same clip twice.
		/// </summary>
		private void CorrectClipOrder(IMediaClipCollection clips)
		{
			if (clips == null) throw new NullReferenceException("clips");
			if (BinClips == null) throw new NullReferenceException("BinClips");
			if (clips == BinClips) return;

			SortedList<Int32, MediaClip> SL = new SortedList<Int32, MediaClip>();
			for (int t = 0; t < clips.Count; t++)
			{
				int idx = BinClips.IndexOf(clips[t]);
				if (idx < 0) throw new Exception("clip not member of BinClips");
				SL.Add(idx, clips[t]);
			}
			clips.OrderedExchange(SL.Values);
		}

		private void CorrectSelectedClipOrder()
		{
			if (SelectedClips != null)
			{
				CorrectClipOrder(SelectedClips);
			}
		}

		/// <summary>
		/// With project units available, the clip's unit, if any, is saved under ValueKey_Data.
		/// Otherwise the SerializeMediaClip event lets handlers write the data.
		/// </summary>
		private void InternalSerializeMediaClip(SerializeMediaClipEventArgs e)
		{
			IProjectExtensionUnits u = CurrentUnits;
			if (u != null)
			{
				object unit = u.GetUnit(e.Clip.GID, false);
				if (unit != null)
				{
					ComObject O = ComObject.FromIValue(unit);
					O = MedullaSerialization.AutoSaveObject(O);
					e.Values.SetValue(Medulla.ValueKey_Data, O);
				}
			}
			else
			{
				OnSerializeMediaClip(e);
			}
		}

		/// <summary>
		/// With project units available, a unit is restored only when ValueKey_Data is present.
		/// Otherwise the DeserializeMediaClip event runs.
		/// </summary>
		private void InternalDeserializeMediaClip(SerializeMediaClipEventArgs e)
		{
			IProjectExtensionUnits u = CurrentUnits;
			if (u != null)
			{
				if (e.Values.Contains(Medulla.ValueKey_Data, Guid.Empty))
				{
					ComObject O = e.Values.GetValue(Medulla.ValueKey_Data);
					O = MedullaSerialization.AutoLoadObject(O);
					u.SetUnit(e.Clip.GID, O);
				}
			}
			else
			{
				OnDeserializeMediaClip(e);
			}
		}

		/// <summary>
		/// Modify events are suppressed while the collection loads, and then one Modifiled is
		/// raised on each collection, even if nothing changed.
		/// </summary>
		public void InternalDeserializeClips(MedullaSerialization sr, ImportMediaClipCollectionInfo inf)
		{
			try
			{
				DisableModifyEvents();
				BinClips.DeserializeValue(sr, inf);
			}
			finally
			{
				EnableModifyEvents();
			}
			BinClips.OnModifiled(EventArgs.Empty);
			SelectedClips.OnModifiled(EventArgs.Empty);
		}

		/// <summary>
		/// Same pattern as the serializer overload, reading from a ValueSet.
		/// </summary>
		private void InternalDeserializeClips(ValueSet vs, ImportMediaClipCollectionInfo inf)
		{
			try
			{
				DisableModifyEvents();
				BinClips.DeserializeCollection(vs, inf);
			}
			finally
			{
				EnableModifyEvents();
			}
			BinClips.OnModifiled(EventArgs.Empty);
			SelectedClips.OnModifiled(EventArgs.Empty);
		}

		/// <summary>
		/// Copies the source's extra data by serializing it into a value set built from the source
		/// clip, then deserializing that set for the target. The ComObject is disposed once both
		/// steps are done.
		/// </summary>
		private void CopyExternalClipDataBySerializer(MediaClip fromClip, MediaClip toClip, bool moveExtraData)
		{
			SerializeMediaClipEventArgs e = new SerializeMediaClipEventArgs();
			using (ComObject a = fromClip.CreateAsValueSet(null))
			{
				e.Clip = fromClip;
				e.Values = (ValueSet)a;
				InternalSerializeMediaClip(e);
				e.Clip = toClip;
				InternalDeserializeMediaClip(e);
			}
		}

		/// <summary>
		/// Writes the property component's slice mark range into the caret clip's selected slice.
		/// Folders and unknown IDs are skipped.
		/// </summary>
		private void CopyMarkTimeRangeToSlice()
		{
			if (CaretMediaProperty != null
				&& CaretClip != null
				&& CaretClip.SelectedSlice != Guid.Empty)
			{
				MediaTimeSlice ts = CaretClip.TimeSlices.FindByID(CaretClip.SelectedSlice);
				if (ts != null && !ts.IsFolder)
				{
					MediaPropertyComponent.TimeLevel la = CaretMediaProperty.SliceLevel;
					CaretClip.TimeSlices.SetMarkTimeRange(CaretClip.SelectedSlice, la.MarkRange);
				}
			}
		}

		/// <summary>
		/// Same as CopyMarkTimeRangeToSlice, for the cut range.
		/// </summary>
		private void CopyCutTimeRangeToSlice()
		{
			if (CaretMediaProperty != null
				&& CaretClip != null
				&& CaretClip.SelectedSlice != Guid.Empty)
			{
				MediaTimeSlice ts = CaretClip.TimeSlices.FindByID(CaretClip.SelectedSlice);
				if (ts != null && !ts.IsFolder)
				{
					MediaPropertyComponent.TimeLevel la = CaretMediaProperty.SliceLevel;
					CaretClip.TimeSlices.SetSliceTimeRange(CaretClip.SelectedSlice, la.CutRange);
				}
			}
		}

		/// <summary>
		/// Takes a snapshot of the order as clip GIDs, one per position.
		/// </summary>
		private static Guid[] GetClipOrderIds(IMediaClipCollection clips)
		{
			Guid[] T = new Guid[clips.Count];
			for (int t = 0; t < clips.Count; ++t)
			{
				T[t] = clips[t].GID;
			}
			return T;
		}

		/// <summary>
		/// Requires the same count and each stored GID to be present, and throws otherwise. It
		/// rebuilds the list in the stored order and exchanges it in one step.
		/// </summary>
		private static void ApplyClipOrderIDs(IMediaClipCollection clips, Guid[] ids)
		{
			if (clips.Count != ids.Length)
			{
				throw new Exception(String.Format("clips.Count != ids.Length : {0} != {1} ", clips.Count, ids.Length));
			}
			List<MediaClip> T = new List<MediaClip>();
			foreach (Guid gid in ids)
			{
				MediaClip mc = clips.FindByGID(gid);
				if (mc == null) throw new Exception("unk. ID");
				T.Add(mc);
			}
			clips.OrderedExchange(T);
		}
		#endregion

		#region Exposed++ - PrepareReuse
		/// <summary>
		/// Public access to the notification counter; each DisableNotify needs a matching
		/// EnableNotify.
		/// </summary>
		public void DisableNotify()
		{
			DisableNotifyCount++;
		}

		public void EnableNotify()
		{
			DisableNotifyCount--;
		}

		/// <summary>
		/// For callers that loaded clips with notifications disabled. It does nothing while the
		/// counter is still nonzero.
		/// </summary>
		public void RaiseEventsAfterDeserializeClips()
		{
			if (DisableNotifyCount == 0)
			{
				OnBinClipsChanged(EventArgs.Empty);
				PerformUpdateCaretMedia();
				OnCaretClipChanged(EventArgs.Empty);
			}
		}

		public void Touch()
		{
			TouchCount++;
		}
		#endregion

		#region Exposed
		/// <summary>
		/// Replaces all three collections with new ones while suppressed, so the BinClips setter
		/// neither rebuilds the selection nor picks a caret. Bin and selection changes are then
		/// announced once.
		/// </summary>
		public void Defaults()
		{
			try
			{
				DisableNotifyCount++;
				BinClips = new MediaClipCollection();
				SelectedClips = new MediaClipCollection();
				BinCaretClips = new MediaClipCollection();
			}
			finally
			{
				DisableNotifyCount--;
			}
			if (Initialized && !DesignMode)
			{
				OnBinClipsChanged(EventArgs.Empty);
				OnSelectedClipsChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Suppresses collection events and notifications, clears the caret and empties the bin.
		/// With an UndoService, each clip is removed through its own undo section. Modifiled is
		/// raised afterwards only for a collection whose ModifyCount changed. The media update runs
		/// explicitly because the caret setter was suppressed.
		/// </summary>
		public void ClearBin()
		{
			if (BinClips != null)
			{
				int olderBin = BinClips.ModifyCount;
				int olderSele = SelectedClips.ModifyCount;
				try
				{
					BinClips.DisableModifyEventCount++;
					SelectedClips.DisableModifyEventCount++;
					DisableNotify();
					CaretClip = null;
					if (UndoService == null)
					{
						BinClips.Clear();
					}
					else
					{
						while (BinClips.Count > 0)
						{
							PrivateRemMedia(BinClips[0]);
						}
					}
					SelectedClips.Clear();
				}
				finally
				{
					EnableNotify();
					SelectedClips.DisableModifyEventCount--;
					BinClips.DisableModifyEventCount--;
				}

				if (olderBin != BinClips.ModifyCount) BinClips.OnModifiled(EventArgs.Empty);
				if (olderSele != SelectedClips.ModifyCount) SelectedClips.OnModifiled(EventArgs.Empty);

				CaretClip = null;
				PerformUpdateCaretMedia();
			}
		}

		/// <summary>
		/// Throws for an empty name or a null bin. Clearing here uses BinClips.Clear, with no undo,
		/// unlike InsertMediaRange, which uses ClearBin. The ref flags are discarded; events come
		/// from the setters and collection handlers as the changes happen.
		/// </summary>
		public MediaClip AddMedia(String fileName, bool selectClip, bool setCaret, bool clearFirst, TimeCode cutInTC, TimeCode cutOutTC)
		{
			if (String.IsNullOrEmpty(fileName)) throw new Exception("fileName is empty");
			if (BinClips == null) throw new NullReferenceException("BinClips");
			if (clearFirst || !MultiObjectsEnabled)
			{
				BinClips.Clear();
			}
			bool modBin = false;
			bool modSelect = false;
			bool modCaret = false;
			MediaClip mc = PrivateAddMedia(null, -1, fileName, selectClip, setCaret, cutInTC, cutOutTC, ref modBin, ref modSelect, ref modCaret);
			return mc;
		}

		public MediaClip AddMedia(String fileName, bool selectClip, bool setCaret, bool clearFirst)
		{
			return AddMedia(fileName, selectClip, setCaret, clearFirst, TimeCode.Disabled, TimeCode.Disabled);
		}

		public MediaClip AddMedia(String fileName)
		{
			return AddMedia(fileName, SelectNewClipDefault, true, false);
		}

		/// <summary>
		/// Adds a batch under suppression. The names are copied first, and an empty list returns
		/// after any clearing. pathMap is seeded with the bin's file names, first one kept, so
		/// repeated names reuse one clip. setCaret applies only to the first name.
		/// </summary>
		public void InsertMediaRange(int insertIndex, IEnumerable<String> fileNames, bool selectClip, bool setCaret, bool clearFirst)
		{
			if (BinClips == null) throw new NullReferenceException("BinClips");
			if (clearFirst || !MultiObjectsEnabled)
			{
				this.ClearBin();
			}
			bool modBin = false;
			bool modSelect = false;
			bool modCaret = false;

			int cBin = BinClips.ModifyCount;
			int cSele = SelectedClips.ModifyCount;

			List<String> filenames = new List<String>();
			Dictionary<String, MediaClip> pathMap = new Dictionary<string, MediaClip>();

			foreach (String path in fileNames) filenames.Add(path);

			if (filenames.Count == 0)
			{
				return;
			}
			try
			{
				DisableNotifyCount++;
				BinClips.DisableModifyEventCount++;
				SelectedClips.DisableModifyEventCount++;

				foreach (MediaClip clip in BinClips)
				{
					if (!pathMap.ContainsKey(clip.FileName)) pathMap.Add(clip.FileName, clip);
				}
				for (int t = 0; t < filenames.Count; t++)
				{
					int countBefore = BinClips.Count;
					PrivateAddMedia(pathMap, insertIndex, filenames[t], selectClip, setCaret, TimeCode.Disabled, TimeCode.Disabled, ref modBin, ref modSelect, ref modCaret);
					// The index moves on only when a clip was actually inserted, so the names keep
					// their order: inserting [x,y] at 1 into [A,B] gives [A,x,y,B].
					if (insertIndex >= 0 && BinClips.Count > countBefore) insertIndex++;
					setCaret = false;
				}
			}
			finally
			{
				SelectedClips.DisableModifyEventCount--;
				BinClips.DisableModifyEventCount--;
				DisableNotifyCount--;
			}
			// Held-back events follow in order: Modifiled by ModifyCount, then the collected
			// Changed events, then the caret media update, because the caret setter was
			// suppressed.
			if (cBin != BinClips.ModifyCount) BinClips.OnModifiled(EventArgs.Empty);
			if (cSele != SelectedClips.ModifyCount) SelectedClips.OnModifiled(EventArgs.Empty);

			if (modBin) OnBinClipsChanged(EventArgs.Empty);
			if (modSelect) OnSelectedClipsChanged(EventArgs.Empty);

			if (modCaret)
			{
				PerformUpdateCaretMedia();
				OnCaretClipChanged(EventArgs.Empty);
			}
		}

		public void AddMediaRange(IEnumerable<String> fileNames, bool selectClip, bool setCaret, bool clearFirst)
		{
			InsertMediaRange(-1, fileNames, selectClip, setCaret, clearFirst);
		}

		public void InsertMediaRange(int insertIndex, IEnumerable<String> fileNames)
		{
			InsertMediaRange(insertIndex, fileNames, SelectNewClipDefault, true, false);
		}

		public void AddMediaRange(IEnumerable<String> fileNames)
		{
			AddMediaRange(fileNames, SelectNewClipDefault, true, false);
		}

		/// <summary>
		/// With more than one selected clip, all of them are removed. Otherwise the caret clip is
		/// removed, whether or not it is selected. If no caret is left, the first remaining clip
		/// becomes the caret.
		/// </summary>
		public void RemoveSelectedClips()
		{
			if (this.SelectedClips.Count > 1)
			{
				this.RemoveMediaRange(this.SelectedClips.ToArray());
			}
			else if (CaretClip != null)
			{
				RemoveMedia(CaretClip);
			}
			if (CaretClip == null && BinClips.Count > 0)
			{
				CaretClip = BinClips[0];
			}
		}

		/// <summary>
		/// Ignores null and clips that are not bin members.
		/// </summary>
		public void RemoveMedia(MediaClip clip)
		{
			if (clip != null && BinClips.Contains(clip))
			{
				PrivateRemMedia(clip);
			}
		}

		/// <summary>
		/// Each clip still gets its own undo section, but Modifiled is raised once per collection
		/// at the end.
		/// </summary>
		public void RemoveMediaRange(IEnumerable<MediaClip> clips)
		{
			int cBin = BinClips.ModifyCount;
			int cSele = SelectedClips.ModifyCount;
			try
			{
				BinClips.DisableModifyEventCount++;
				SelectedClips.DisableModifyEventCount++;
				foreach (MediaClip clip in clips)
				{
					if (BinClips.Contains(clip))
					{
						PrivateRemMedia(clip);
					}
				}
			}
			finally
			{
				SelectedClips.DisableModifyEventCount--;
				BinClips.DisableModifyEventCount--;
			}
			if (cBin != BinClips.ModifyCount) BinClips.OnModifiled(EventArgs.Empty);
			if (cSele != SelectedClips.ModifyCount) SelectedClips.OnModifiled(EventArgs.Empty);
		}

		/// <summary>
		/// With no caret, or a caret outside the bin, returns the first clip. After the last clip
		/// it returns null rather than wrapping: a caret at index 2 of 3 gives null.
		/// </summary>
		public MediaClip GetNextOrFirstClip()
		{
			if (BinClips == null || BinClips.Count == 0)
			{
				return null;
			}
			if (CaretClip == null)
			{
				return BinClips[0];
			}
			int nIdx = BinClips.IndexOf(CaretClip);
			if (nIdx < 0)
			{
				return BinClips[0];
			}
			++nIdx;
			if (nIdx < BinClips.Count)
			{
				return BinClips[nIdx];
			}
			return null;
		}

		/// <summary>
		/// The mirror of GetNextOrFirstClip: returns the last clip when there is no caret, and null
		/// before the first clip.
		/// </summary>
		public MediaClip GetPredOrLastClip()
		{
			if (BinClips == null || BinClips.Count == 0)
			{
				return null;
			}
			if (CaretClip == null)
			{
				return BinClips[BinClips.Count - 1];
			}
			int nIdx = BinClips.IndexOf(CaretClip);
			if (nIdx < 0)
			{
				return BinClips[BinClips.Count - 1];
			}
			--nIdx;
			if (nIdx >= 0)
			{
				return BinClips[nIdx];
			}
			return null;
		}

		/// <summary>
		/// Accepts an existing slice ID or Guid.Empty, which deselects and passes a null slice to
		/// SetTimeLevel. An unknown ID or an unchanged selection does nothing.
		/// </summary>
		public void SelectTimeSlice(MediaClip clip, Guid sliceID)
		{
			if (clip != null)
			{
				MediaTimeSlice ts = clip.TimeSlices.FindByID(sliceID);
				if (ts != null || sliceID == Guid.Empty)
				{
					if (clip.SelectedSlice != sliceID)
					{
						clip.SelectedSlice = sliceID;
						if (CaretMediaProperty != null) CaretMediaProperty.SetTimeLevel(ts);
						OnClipPropertyChanged(clip, ClipProperty_SelectedSlice);
					}
				}
			}
		}

		public void SelectCaretClipTimeSlice(Guid sliceID)
		{
			SelectTimeSlice(CaretClip, sliceID);
		}

		/// <summary>
		/// Moves to the neighbouring slice reported by the collection, and does nothing when there
		/// is none.
		/// </summary>
		public void SelectPredTimeSlice()
		{
			if (CaretClip != null)
			{
				MediaTimeSlice ts = CaretClip.TimeSlices.PredSlice(CaretClip.SelectedSlice);
				if (ts != null)
				{
					SelectCaretClipTimeSlice(ts.ID);
				}
			}
		}

		public void SelectNextTimeSlice()
		{
			if (CaretClip != null)
			{
				MediaTimeSlice ts = CaretClip.TimeSlices.SuccSlice(CaretClip.SelectedSlice);
				if (ts != null)
				{
					SelectCaretClipTimeSlice(ts.ID);
				}
			}
		}

		/// <summary>
		/// Moves the caret to the previous clip, or to the last clip when there is no caret.
		/// Returns false at the first clip or in an empty bin.
		/// </summary>
		public bool SelectPredOrFirstClip()
		{
			MediaClip cl = GetPredOrLastClip();
			if (cl != null) CaretClip = cl;
			return cl != null;
		}

		/// <summary>
		/// Moves the caret forward and returns false after the last clip or in an empty bin.
		/// </summary>
		public bool SelectNextOrFirstClip()
		{
			MediaClip cl = GetNextOrFirstClip();
			if (cl != null) CaretClip = cl;
			return cl != null;
		}

		/// <summary>
		/// Picks the first clip only when the bin is non-empty and no caret is set.
		/// </summary>
		public void AutoChooseCaretClip()
		{
			if (BinClips.Count > 0 && CaretClip == null)
			{
				CaretClip = BinClips[0];
			}
		}

		/// <summary>
		/// Clones the caret clip, gives the copy a unique output name and an optional cut range,
		/// copies its extra data, adds it, records the mementos and places it behind the source.
		/// Optionally the copy is selected and made the caret. Returns null without a caret clip.
		/// </summary>
		public MediaClip DuplicateCaretClip(bool selectNewClip, bool moveExtraData, TimeBounds timeBounds)
		{
			MediaClip clip = this.CaretClip;
			MediaClip newclip = null;
			if (clip != null)
			{
				bool holdBegin = false;
				if (UndoService != null) UndoService.BeginSection("Duplicate Media");
				try
				{
					DisableModifyEvents();
					newclip = clip.Clone();
					newclip.OutputFileName = MediaClipCollection.FindUniqueOutputFileName(BinClips, newclip.FileName);
					if (!TimeBounds.IsDisabledOrInvalid(timeBounds))
					{
						newclip.CutInTimeCode = timeBounds.Start;
						newclip.CutOutTimeCode = timeBounds.End;
					}
					CopyExternalClipDataBySerializer(clip, newclip, moveExtraData);
					// The mementos are recorded after adding so the order snapshot contains the
					// copy; the copy is then moved directly behind the source.
					BinClips.Add(newclip);
					if (UndoService != null)
					{
						UndoService.AddMementoWrapper(new UndoMementoClip(this, newclip, UndoCmd.AddClip));
						UndoService.AddMementoWrapper(new UndoMementoClip(this, BinClips, UndoCmd.ClipOrder));
						UndoService.AddMementoWrapper(new UndoMementoClip(this, UndoCmd.CaretClip));
						holdBegin = true;
					}
					BinClips.MoveAfter(newclip, clip);
					if (selectNewClip)
					{
						SelectedClips.Add(newclip);
						CaretClip = newclip;
					}
				}
				finally
				{
					if (UndoService != null)
					{
						if (holdBegin)
							UndoService.CommitSection();
						else
							UndoService.DiscardSection();
					}
					this.EnableModifyEvents();
				}
				// Modify events were suppressed, so the bin always gets one Modifiled, and the
				// selection gets one only when the copy was selected.
				BinClips.OnModifiled(EventArgs.Empty);
				if (selectNewClip) SelectedClips.OnModifiled(EventArgs.Empty);
			}
			return newclip;
		}

		public MediaClip DuplicateCaretClip(bool selectNewClip)
		{
			return DuplicateCaretClip(selectNewClip, false, TimeBounds.Disabled);
		}

		/// <summary>
		/// Writes nothing for an empty bin. The caret clip ID and the export flag go into the
		/// writer's metadata, not into the nested section.
		/// </summary>
		public void SerializeBinClips(MedullaSerialization writer, ExportMediaClipCollectionInfo info)
		{
			if (this.BinClips.Count > 0)
			{
				using (MedullaSerialization sr = new MedullaSerialization())
				{
					sr.CreateEnum(writer, MediaParam.ID_BinClips);
					BinClips.SerializeValue(sr, info);
					if (this.CaretClip != null)
					{
						ValueSetObject meta = writer.ObtainMetas();
						if (meta != null)
						{
							meta.SetGuid(MediaParam.ID_ClipID, CaretClip.GID);
							if (info != null && info.ExportMediaEnabled != null)
							{
								meta.SetBool(MediaParam.ID_ExportMediaEnabled, info.ExportMediaEnabled.Value);
							}
						}
					}
					sr.CommitFinished();
				}
			}
		}

		public void SerializeBinClips(MedullaSerialization writer)
		{
			SerializeBinClips(writer, null);
		}

		/// <summary>
		/// A missing section empties the bin. The caret and ExportMediaEnabled are read only when
		/// inf asks for SetCaretClip.
		/// </summary>
		public void DeserializeBinClips(MedullaSerialization reader, ImportMediaClipCollectionInfo inf)
		{
			using (MedullaSerialization sr = new MedullaSerialization())
			{
				if (sr.OpenIfExist(reader, MediaParam.ID_BinClips))
				{
					this.InternalDeserializeClips(sr, inf);
					if (inf != null && inf.SetCaretClip)
					{
						ValueSetObject meta = reader.ObtainMetas();
						if (meta != null)
						{
							if (meta.ContainsGuid(MediaParam.ID_ClipID))
							{
								Guid gid = meta.GetGuid(MediaParam.ID_ClipID);
								MediaClip clip = BinClips.FindByGID(gid);
								if (clip != null) this.CaretClip = clip;
							}
							if (!meta.ContainsBool(MediaParam.ID_ExportMediaEnabled))
							{
								this.ExportMediaEnabled = true;
							}
							else
							{
								this.ExportMediaEnabled = meta.GetBool(MediaParam.ID_ExportMediaEnabled);
							}
						}
					}
				}
				else
				{
					BinClips.Clear();
				}
			}
		}


		/// <summary>
		/// inf is required, because its ClipInfos are enumerated. Each imported clip is found by
		/// CurrentGID, and its own value set by ContainerItemKey, to restore its extra data; it
		/// throws when either is missing.
		/// </summary>
		public void DeserializeBinClips(ValueSet vs, ImportMediaClipCollectionInfo inf)
		{
			SerializeMediaClipEventArgs e = new SerializeMediaClipEventArgs();
			if (vs == null) throw new NullReferenceException("vs");
			this.InternalDeserializeClips(vs, inf);
			foreach (ImportMediaClipInfo ci in inf.ClipInfos)
			{
				MediaClip clip = BinClips.FindByGID(ci.CurrentGID);
				if (clip == null) throw new Exception("Couldn't find the Clip");
				ValueSet cvs = vs.GetValueSet(ci.ContainerItemKey);
				if (cvs == null) throw new Exception("Fatal - couldn't find ClipVS");
				e.Clip = clip;
				e.Values = cvs;
				InternalDeserializeMediaClip(e);
			}
		}

		public void DeserializeBinClips(Byte[] data, ImportMediaClipCollectionInfo inf)
		{
			using (ComObject O = MedullaSerialization.LoadValueSet(data))
			{
				DeserializeBinClips((ValueSet)O, inf);
			}
		}

		/// <summary>
		/// A null inf is replaced with a new one. With an UndoService, ClipOrder and CaretClip are
		/// recorded before the paste, an AddClip memento is added for each pasted clip, and the
		/// caret moves to the first pasted clip. Without an UndoService the caret is left as it
		/// was.
		/// </summary>
		public void DeserializeBinClipFromClipboard(Byte[] data, ImportMediaClipCollectionInfo inf)
		{
			ImportMediaClipCollectionInfo inf2 = (inf == null) ? new ImportMediaClipCollectionInfo() : inf;
			bool holdSucceeded = false;
			if (UndoService != null) UndoService.BeginSection("Clipboard Paste");
			try
			{
				if (UndoService == null)
				{
					using (ComObject O = MedullaSerialization.LoadValueSet(data))
					{
						this.DeserializeBinClips((ValueSet)O, inf2);
					}
				}
				else
				{
					UndoService.AddTextCmd(MediaParam.UndoText_AddMedia);
					UndoService.AddMementoWrapper(new UndoMementoClip(this, BinClips, UndoCmd.ClipOrder));
					UndoService.AddMementoWrapper(new UndoMementoClip(this, UndoCmd.CaretClip));
					using (ComObject O = MedullaSerialization.LoadValueSet(data))
					{
						this.DeserializeBinClips((ValueSet)O, inf2);
					}
					foreach (ImportMediaClipInfo ci in inf2.ClipInfos)
					{
						MediaClip clip = BinClips.FindByGID(ci.CurrentGID);
						UndoService.AddMementoWrapper(new UndoMementoClip(this, clip, UndoCmd.AddClip));
					}
					holdSucceeded = true;

					if (inf2.ClipInfos.Length > 0) CaretClip = BinClips.FindByGID(inf2.ClipInfos[0].CurrentGID);
				}
			}
			finally
			{
				if (UndoService != null)
				{
					if (holdSucceeded)
					{
						UndoService.CommitSection();
					}
					else
					{
						UndoService.DiscardSection();
					}
				}
			}
		}

		/// <summary>
		/// Returns null for an empty key list. Each clip's value set, including its extra data, is
		/// stored under its GID in one ValueSet, which is then saved as bytes. It throws when a key
		/// is not a bin member.
		/// </summary>
		public ClipboardValueSetData CreateClipboardValueSetData(Guid[] keys, bool cut)
		{
			ClipboardValueSetData data = null;
			if (keys.Length > 0)
			{
				SerializeMediaClipEventArgs e = new SerializeMediaClipEventArgs();
				data = new ClipboardValueSetData(keys.Length);
				data.Cutting = cut;
				using (ComObject O = new ValueSetObject())
				{
					O.Create();
					for (int i = 0; i < keys.Length; i++)
					{
						MediaClip clip = BinClips.FindByGID(keys[i]);
						if (clip == null) throw new Exception("Couldn't find the Clip");
						ValueSet vs = clip.CreateAsValueSet(null);
						if (vs == null) throw new Exception("CreateAsValueSet failed");
						data.Keys[i] = keys[i];
						data.Types[i] = MediaParam.MediaObjectValue_Clip;
						e.Clip = clip;
						e.Values = vs;
						InternalSerializeMediaClip(e);
						((ValueSet)O).SetValueSet(keys[i], vs);
					}
					data.Stream = MedullaSerialization.SaveValueSetAsBytes((ValueSet)O);
				}
			}
			return data;
		}

		/// <summary>
		/// The order and the caret are recorded before the move so that undo can restore them.
		/// </summary>
		public void MoveBefore(MediaClip source, MediaClip target)
		{
			bool holdSucceeded = false;
			if (UndoService != null) UndoService.BeginSection("Move Media Before");
			try
			{
				if (UndoService != null)
				{
					UndoService.AddTextCmd(MediaParam.UndoText_OrderMedia, target.OutputFileName);
					UndoService.AddMementoWrapper(new UndoMementoClip(this, BinClips, UndoCmd.ClipOrder));
					UndoService.AddMementoWrapper(new UndoMementoClip(this, UndoCmd.CaretClip));
					holdSucceeded = true;
				}
				BinClips.MoveBefore(source, target);
			}
			finally
			{
				if (UndoService != null)
				{
					if (holdSucceeded)
					{
						UndoService.CommitSection();
					}
					else
					{
						UndoService.DiscardSection();
					}
				}
			}
		}

		/// <summary>
		/// Same as MoveBefore, placing source behind target.
		/// </summary>
		public void MoveAfter(MediaClip source, MediaClip target)
		{
			bool holdSucceeded = false;
			if (UndoService != null) UndoService.BeginSection("Move Media After");
			try
			{
				if (UndoService != null)
				{
					UndoService.AddTextCmd(MediaParam.UndoText_OrderMedia, target.OutputFileName);
					UndoService.AddMementoWrapper(new UndoMementoClip(this, BinClips, UndoCmd.ClipOrder));
					UndoService.AddMementoWrapper(new UndoMementoClip(this, UndoCmd.CaretClip));
					holdSucceeded = true;
				}
				BinClips.MoveAfter(source, target);
			}
			finally
			{
				if (UndoService != null)
				{
					if (holdSucceeded)
					{
						UndoService.CommitSection();
					}
					else
					{
						UndoService.DiscardSection();
					}
				}
			}
		}

		/// <summary>
		/// False for an empty name or a name already used as an output file name in the bin.
		/// </summary>
		public bool CanRenameOutputFileName(MediaClip clip, string newFileName)
		{
			if (clip == null) throw new NullReferenceException("clip");
			if (BinClips == null) throw new NullReferenceException("BinClips");
			if (String.IsNullOrEmpty(newFileName)) return false;

			if (BinClips.ContainsOutputFileName(newFileName, true)) return false;

			return true;
		}

		/// <summary>
		/// The new name is placed in the directory of the current output file, and its extension is
		/// forced to the source's extension: with output out/a.mp4 and source b.mov, the name c
		/// becomes out/c.mov. A result equal to FileName resets OutputFileName to null. Returns
		/// false only when the name is rejected.
		/// </summary>
		public bool RenameOutputFileName(MediaClip clip, string newFileName)
		{
			if (clip == null) throw new NullReferenceException("clip");
			if (BinClips == null) throw new NullReferenceException("BinClips");
			if (String.IsNullOrEmpty(newFileName)) return false;

			if (BinClips.ContainsOutputFileName(newFileName, true)) return false;

			string fn = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(clip.OutputFileName), newFileName);

			string ext = System.IO.Path.GetExtension(clip.FileName);
			if (!String.IsNullOrEmpty(ext))
			{
				fn = System.IO.Path.ChangeExtension(fn, ext);
			}

			bool holdSucceeded = false;
			if (UndoService != null) UndoService.BeginSection("Rename Media");
			try
			{
				if (UndoService != null)
				{
					UndoService.AddTextCmd(MediaParam.UndoText_RenameMedia, newFileName);
					UndoService.AddMementoWrapper(new UndoMementoClip(this, clip, UndoCmd.RenameClip));
					holdSucceeded = true;
				}
				if (clip.FileName == fn)
					clip.OutputFileName = null;
				else
					clip.OutputFileName = fn;
			}
			finally
			{
				if (UndoService != null)
				{
					if (holdSucceeded)
					{
						UndoService.CommitSection();
					}
					else
					{
						UndoService.DiscardSection();
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Returns true without changes when the name is unchanged, and false only for an empty
		/// name.
		/// </summary>
		public bool SetFileName(MediaClip clip, string newFileName)
		{
			if (clip == null) throw new NullReferenceException("clip");
			if (String.IsNullOrEmpty(newFileName)) return false;

			if (clip.FileName != newFileName)
			{
				bool holdSucceeded = false;
				if (UndoService != null) UndoService.BeginSection("Media FileName");
				try
				{
					if (UndoService != null)
					{
						UndoService.AddTextCmd(MediaParam.UndoText_FileNameMedia, newFileName);
						UndoService.AddMementoWrapper(new UndoMementoClip(this, clip, UndoCmd.FileNameClip));
						holdSucceeded = true;
					}
					clip.FileName = newFileName;
				}
				finally
				{
					if (UndoService != null)
					{
						if (holdSucceeded)
						{
							UndoService.CommitSection();
						}
						else
						{
							UndoService.DiscardSection();
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Opens an undo section only when the value really changes, and tags it with an action ID
		/// before recording the memento and setting the value.
		/// </summary>
		public bool SetOffsetTimeCode(MediaClip clip, TimeCode tc)
		{
			if (clip == null) throw new NullReferenceException("clip");
			if (clip.OffsetTimeCode != tc)
			{
				bool holdSucceeded = false;
				if (UndoService != null) UndoService.BeginSection("Media OffsetTimeCode");
				try
				{
					if (UndoService != null)
					{
						UndoService.SetSectionActionID(MediaParam.UndoText_OffsetTimeCode);
						UndoService.AddTextCmd(MediaParam.UndoText_OffsetTimeCode, MedullaMedia.SmpteTimeCodeTextFrom(tc) + "  \"" + System.IO.Path.GetFileName(clip.FileName) + "\n");
						UndoService.AddMementoWrapper(new UndoMementoClip(this, clip, UndoCmd.OffsetTimeCodeClip));
						holdSucceeded = true;
					}
					clip.OffsetTimeCode = tc;
				}
				finally
				{
					if (UndoService != null)
					{
						if (holdSucceeded)
						{
							UndoService.CommitSection();
						}
						else
						{
							UndoService.DiscardSection();
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Applies the change only when in or out differs, writing in first and then out.
		/// </summary>
		public bool SetCutInOut(MediaClip clip, TimeCode inTC, TimeCode outTC)
		{
			if (clip == null) throw new NullReferenceException("clip");
			if (clip.CutInTimeCode != inTC || clip.CutOutTimeCode != outTC)
			{
				bool holdSucceeded = false;
				if (UndoService != null) UndoService.BeginSection("Media OffsetTimeCode");
				try
				{
					if (UndoService != null)
					{
						UndoService.SetSectionActionID(MediaParam.UndoText_CutInOutTimeCode);
						UndoService.AddTextCmd(MediaParam.UndoText_CutInOutTimeCode, MedullaMedia.SmpteTimeCodeTextFrom(inTC) + " => " + MedullaMedia.SmpteTimeCodeTextFrom(outTC) + "  \"" + System.IO.Path.GetFileName(clip.FileName) + "\n");
						UndoService.AddMementoWrapper(new UndoMementoClip(this, clip, UndoCmd.CutInOutClip));
						holdSucceeded = true;
					}
					clip.CutInTimeCode = inTC;
					clip.CutOutTimeCode = outTC;
				}
				finally
				{
					if (UndoService != null)
					{
						if (holdSucceeded)
						{
							UndoService.CommitSection();
						}
						else
						{
							UndoService.DiscardSection();
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// An unset orientation counts as Guid.Empty when compared. The memento is added before the
		/// change, and only with an UndoService does it push the value into the open media and
		/// record a text. The clip's PropertiesChanged is raised in every case, so with an
		/// UndoService it is raised twice.
		/// </summary>
		public bool SetDisplayOrientation(MediaClip clip, Guid value)
		{
			if (clip == null) throw new NullReferenceException("clip");
			Guid OK;
			if (!clip.TryGetDisplayOrientation(out OK))
			{
				OK = Guid.Empty;
			}
			if (OK != value)
			{
				bool holdSucceeded = false;
				if (UndoService != null) UndoService.BeginSection("Display Orientation");
				try
				{
					UndoMementoClip u = null;
					if (UndoService != null)
					{
						u = new UndoMementoClip(this, clip, UndoCmd.DisplayOrientationClip);
						UndoService.AddMementoWrapper(u);
						holdSucceeded = true;
					}
					clip.SetDisplayOrientation(value, true);
					if (u != null)
					{
						string meta = null;
						u.CmdRiseDisplayOrientationClipChangedEvents();
						if (CaretMediaService?.Media?.VideoStreamInf != null) meta = CaretMediaService.Media.VideoStreamInf.DisplayOrientationText;
						UndoService.AddTextCmd(MediaParam.UndoText_DisplayOrientation, meta);
					}
					clip.OnPropertiesChanged(EventArgs.Empty);
				}
				finally
				{
					if (UndoService != null)
					{
						if (holdSucceeded)
						{
							UndoService.CommitSection();
						}
						else
						{
							UndoService.DiscardSection();
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Maps the current orientation to degrees, with unknown or unset values counting as 0,
		/// steps by 90 and wraps. Clockwise from 270 gives 0, anticlockwise from 0 gives 270, and
		/// R90 clockwise gives R180.
		/// </summary>
		public bool SetNextDisplayOrientation(MediaClip clip, bool cw)
		{
			if (clip == null) throw new NullReferenceException("clip");
			Guid dorient;
			int deg = 0;
			if (!clip.TryGetDisplayOrientation(out dorient))
			{
				dorient = Guid.Empty;
			}
			if (dorient == MediaParam.DisplayOrientation_R90) deg = 90;
			else if (dorient == MediaParam.DisplayOrientation_R180) deg = 180;
			else if (dorient == MediaParam.DisplayOrientation_R270) deg = 270;
			if (cw)
			{
				deg += 90;
				if (deg >= 360) deg = 0;
			}
			else
			{
				deg -= 90;
				if (deg < 0) deg = 270;
			}
			switch (deg)
			{
				case 0: dorient = MediaParam.DisplayOrientation_Standard; break;
				case 90: dorient = MediaParam.DisplayOrientation_R90; break;
				case 180: dorient = MediaParam.DisplayOrientation_R180; break;
				case 270: dorient = MediaParam.DisplayOrientation_R270; break;
			}
			return SetDisplayOrientation(clip, dorient);
		}

		/// <summary>
		/// Same flow as SetDisplayOrientation, for camera type.
		/// </summary>
		public bool SetCameraType(MediaClip clip, Guid value)
		{
			if (clip == null) throw new NullReferenceException("clip");
			Guid OK;
			if (!clip.TryGetCameraType(out OK))
			{
				OK = Guid.Empty;
			}
			if (OK != value)
			{
				bool holdSucceeded = false;
				if (UndoService != null) UndoService.BeginSection("Camera Type");
				try
				{
					UndoMementoClip u = null;
					if (UndoService != null)
					{
						u = new UndoMementoClip(this, clip, UndoCmd.CameraTypeClip);
						UndoService.AddMementoWrapper(u);
						holdSucceeded = true;
					}
					clip.SetCameraType(value, true);
					if (u != null)
					{
						string meta = null;
						u.CmdRiseCameraTypeClipChangedEvents();
						if (CaretMediaService?.Media?.VideoStreamInf != null) meta = CaretMediaService.Media.VideoStreamInf.CameraTypeText;
						UndoService.AddTextCmd(MediaParam.UndoText_CameraOptics, meta);
					}
					clip.OnPropertiesChanged(EventArgs.Empty);
				}
				finally
				{
					if (UndoService != null)
					{
						if (holdSucceeded)
						{
							UndoService.CommitSection();
						}
						else
						{
							UndoService.DiscardSection();
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Same flow as SetDisplayOrientation, for frame packing.
		/// </summary>
		public bool SetFramePacking(MediaClip clip, Guid value)
		{
			if (clip == null) throw new NullReferenceException("clip");
			Guid OK;
			if (!clip.TryGetFramePacking(out OK))
			{
				OK = Guid.Empty;
			}
			if (OK != value)
			{
				bool holdSucceeded = false;
				if (UndoService != null) UndoService.BeginSection("Frame Packing");
				try
				{
					UndoMementoClip u = null;
					if (UndoService != null)
					{
						u = new UndoMementoClip(this, clip, UndoCmd.FramePackingClip);
						UndoService.AddMementoWrapper(u);
						holdSucceeded = true;
					}
					clip.SetFramePacking(value, true);
					if (u != null)
					{
						string meta = null;
						u.CmdRiseFramePackingClipChangedEvents();
						if (CaretMediaService?.Media?.VideoStreamInf != null) meta = CaretMediaService.Media.VideoStreamInf.FramePackingText;
						UndoService.AddTextCmd(MediaParam.UndoText_FramePacking, meta);
					}
					clip.OnPropertiesChanged(EventArgs.Empty);
				}
				finally
				{
					if (UndoService != null)
					{
						if (holdSucceeded)
						{
							UndoService.CommitSection();
						}
						else
						{
							UndoService.DiscardSection();
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// The property names carried in ClipPropertyChanged args. CryptChanged reports
		/// ClipProperty_FileName too.
		/// </summary>
		public static readonly string ClipProperty_MediaOrStream = "MediaOrStream";
		public static readonly string ClipProperty_Properties = "Properties";
		public static readonly string ClipProperty_TimeRange = "TimeRange";
		public static readonly string ClipProperty_MarkRange = "MarkRange";
		public static readonly string ClipProperty_OffsetTimeCode = "OffsetTimeCode";
		public static readonly string ClipProperty_FileName = "FileName";
		public static readonly string ClipProperty_Status = "Status";
		public static readonly string ClipProperty_TimeSlices = "TimeSlices";
		public static readonly string ClipProperty_MediaClipPart = "MediaClipPart";

		public static readonly string ClipProperty_SelectedSlice = "SelectedSlice";
		#endregion

		#region private handler of MediaBinClip
		/// <summary>
		/// Keeps SelectedClips in step with the clip's flag. The Add or Remove then triggers the
		/// selection collection handlers.
		/// </summary>
		private void BinClip_SelectedChanged(object sender, EventArgs e)
		{
			if (Initialized)
			{
				MediaClip clip = (MediaClip)sender;
				if (SelectedClips != null)
				{
					bool has = SelectedClips.Contains(clip);
					if (clip.Selected && !has)
					{
						SelectedClips.Add(clip);
					}
					else if (!clip.Selected && has)
					{
						SelectedClips.Remove(clip);
					}
				}
			}
		}

		private void BinClip_MediaOrStreamChanged(object sender, EventArgs e)
		{
			if (Initialized && DisableNotifyCount == 0)
			{
				OnClipPropertyChanged((MediaClip)sender, ClipProperty_MediaOrStream);
			}
		}

		private void BinClip_PropertiesChanged(object sender, EventArgs e)
		{
			if (Initialized && DisableNotifyCount == 0)
			{
				OnClipPropertyChanged((MediaClip)sender, ClipProperty_Properties);
			}
		}

		private void BinClip_TimeRangeChanged(object sender, EventArgs e)
		{
			if (Initialized && DisableNotifyCount == 0)
			{
				OnClipPropertyChanged((MediaClip)sender, ClipProperty_TimeRange);
			}
		}

		private void BinClip_MarkRangeChanged(object sender, EventArgs e)
		{
			if (Initialized && DisableNotifyCount == 0)
			{
				OnClipPropertyChanged((MediaClip)sender, ClipProperty_MarkRange);
			}
		}

		private void BinClip_OffsetTimeCodeChanged(object sender, EventArgs e)
		{
			if (Initialized && DisableNotifyCount == 0)
			{
				MediaClip clip = (MediaClip)sender;
				OnClipPropertyChanged(clip, ClipProperty_OffsetTimeCode);
			}
		}

		/// <summary>
		/// A new file name can change what the caret clip loads, so the media is updated before the
		/// property change is reported.
		/// </summary>
		private void BinClip_FileNameChanged(object sender, EventArgs e)
		{
			if (Initialized && DisableNotifyCount == 0)
			{
				PerformUpdateCaretMedia();
				OnClipPropertyChanged((MediaClip)sender, ClipProperty_FileName);
			}
		}

		private void BinClip_CryptChanged(object sender, EventArgs e)
		{
			if (Initialized && DisableNotifyCount == 0)
			{
				PerformUpdateCaretMedia();
				OnClipPropertyChanged((MediaClip)sender, ClipProperty_FileName);
			}
		}

		private void BinClip_StatusChanged(object sender, EventArgs e)
		{
			if (Initialized && DisableNotifyCount == 0)
			{
				OnClipPropertyChanged((MediaClip)sender, ClipProperty_Status);
			}
		}

		private void BinClip_TouchCountChanged(object sender, EventArgs e)
		{
			if (Initialized && DisableNotifyCount == 0)
			{
				Touch();
			}
		}

		/// <summary>
		/// The sender is the TimeSlices collection, so the owning clip is found by a linear search.
		/// If no bin clip owns it, nothing is raised.
		/// </summary>
		private void BinClipTimeSlices_Modifiled(object sender, EventArgs e)
		{
			if (Initialized && DisableNotifyCount == 0)
			{
				MediaClip clip = null;
				foreach (MediaClip c in BinClips)
				{
					if (c.TimeSlices == sender)
					{
						clip = c;
						break;
					}
				}
				if (clip != null)
				{
					OnClipPropertyChanged(clip, ClipProperty_TimeSlices);
				}
			}
		}

		private void BinClip_PartsChanged(object sender, EventArgs e)
		{
			if (Initialized && DisableNotifyCount == 0)
			{
				OnClipPropertyChanged((MediaClip)sender, ClipProperty_MediaClipPart);
			}
		}
		#endregion

		#region generated code
		/// <summary>
		/// The designer container, disposed by Dispose(true) after the links are released.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
