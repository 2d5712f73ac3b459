/*
 * Converts a set of source media clips into output files, one per clip or one shared file, and
 * reports status and progress through events. The source and target clip collections come from
 * linked media bins or an export bin service, and they are rebound whenever a link property
 * changes after initialization. Start builds one task per source clip: each gets a target clip, a
 * path from the target settings and a transcoder supplied by an event handler or a default shell.
 * Existing targets are checked and removed, and the tasks then run on the calling thread while
 * window messages are pumped, so Stop can flip the status that the frame loops poll. An
 * idle-driven, debounced recount keeps TranscodeRequired and its clip count current.
 */
using melveLia.pSystemClr;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.ExportClr;

using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;


//-----------------------------------------------------------------------------------------------------------

namespace melveLia.MedullaClr.MediaClr.Service
{
	//-----------------------------------------------------------------------------------------------------------------

#region MediaTranscodeServiceComponent-Class
	public class MediaTranscodeServiceComponent : Component, System.ComponentModel.ISupportInitialize
	{
		// Events ................................
	#region Events

		[Description("Property Status Changed: 'Status', 'StartEnabled', 'StopEnabled', 'CurrentTranscodingSourceClip', 'CurrentTranscodingTargetClip' ")]
		public event EventHandler StatusChanged;

		[Description("Property 'Progress' changed ")]
		public event EventHandler ProgressChanged;


		[Description("Property 'TargetPathMode' changed ")]
		public event EventHandler TargetPathModeChanged;

		[Description("Property 'TargetDirectoryPath' changed ")]
		public event EventHandler TargetDirectoryPathChanged;

		[Description("Create a MediaClipTranscoder Instance")]
		public event EventHandler<CreateClipTranscoderEventArgs> CreateClipTranscoder;

		[Description("Clip Transcoding finished")]
		public event EventHandler<FinishedClipTranscoderEventArgs> FinishedClipTranscoder;

		[Description("Create a MediaClipMonolithicTranscoder Instance")]
		public event EventHandler<CreateMonolithicTranscoderEventArgs> CreateMonolithicTranscoder;

		[Description("Wird zum Beginn einer Transkodierung (bei mehreren Clips nur einmal) ausgelöst")]
		public event EventHandler BeginTranscoding;
		[Description("Wird zum End einer Transkodierung ausgelöst (Gegenstück zu BeginTranscoding)")]
		public event EventHandler EndTranscoding;

		[Description("Property 'Profile' changed")]
		public event EventHandler ProfileChanged;


		[Description("The method result TranscodeRequired() has changed. U.U. müssen Clips jetzt neu berechnet werden.\r\nNur in Verbindung mit \"ExportBinService\" möglich.")]
		public event EventHandler TranscodeRequiredChanged;

		[Description("Property 'TranscodeRequiredClipCount' changed")]
		public event EventHandler TranscodeRequiredClipCountChanged;

		[Description("Property 'SourceClips' changed")]
		public event EventHandler SourceClipsChanged;

		[Description("Property 'TargetClips' changed")]
		public event EventHandler TargetClipsChanged;

		[Description("Property 'PictureContainerFormat' changed")]
		public event EventHandler PictureContainerFormatChanged;

		[Description("Property 'VideoContainerFormat' changed")]
		public event EventHandler VideoContainerFormatChanged;


		[Description("Property 'EncodeSettings' changed")]
		public event EventHandler EncodeSettingsChanged;

		[Description("Property 'CreateSingleFiles' changed")]
		public event EventHandler CreateSingleFilesChanged;

		[Description("Property 'UseSourceFileDateStamp' changed")]
		public event EventHandler UseSourceFileDateStampChanged;

		[Description("Property 'TimeRangeType' changed")]
		public event EventHandler TimeRangeTypeChanged;

		public event EventHandler SplitscreenChanged;

	#endregion


		/// <summary>
		/// Each On... method raises its event only when at least one handler is attached, and
		/// always passes this component as the sender; the property setters decide whether to call
		/// them at all.
		/// </summary>
		public void OnVideoContainerFormatChanged(EventArgs e)
		{
			if (VideoContainerFormatChanged != null)
				VideoContainerFormatChanged(this, e);
		}

		public void OnPictureContainerFormatChanged(EventArgs e)
		{
			if (PictureContainerFormatChanged != null)
				PictureContainerFormatChanged(this, e);
		}

		public void OnTargetClipsChanged(EventArgs e)
		{
			if (TargetClipsChanged != null)
				TargetClipsChanged(this, e);
		}

		public void OnSourceClipsChanged(EventArgs e)
		{
			if (SourceClipsChanged != null)
				SourceClipsChanged(this, e);
		}

		public void OnTranscodeRequiredClipCountChanged(EventArgs e)
		{
			if (TranscodeRequiredClipCountChanged != null)
				TranscodeRequiredClipCountChanged(this, e);
		}

		public void OnTranscodeRequiredChanged(EventArgs e)
		{
			if (TranscodeRequiredChanged != null)
				TranscodeRequiredChanged(this, e);
		}

		public void OnProfileChanged(EventArgs e)
		{
			if (ProfileChanged != null)
				ProfileChanged(this, e);
		}

		public void OnEndTranscoding(EventArgs e)
		{
			if (EndTranscoding != null)
				EndTranscoding(this, e);
		}

		public void OnBeginTranscoding(EventArgs e)
		{
			if (BeginTranscoding != null)
				BeginTranscoding(this, e);
		}


		public void OnTargetDirectoryPathChanged(EventArgs e)
		{
			if (TargetDirectoryPathChanged != null)
				TargetDirectoryPathChanged(this, e);
		}

		public void OnTargetPathModeChanged(EventArgs e)
		{
			if (TargetPathModeChanged != null)
				TargetPathModeChanged(this, e);
		}

		public void OnProgressChanged(EventArgs e)
		{
			if (ProgressChanged != null)
				ProgressChanged(this, e);
		}

		public void OnCreateClipTranscoder(CreateClipTranscoderEventArgs e)
		{
			if (CreateClipTranscoder != null)
				CreateClipTranscoder(this, e);
		}

		public void OnStatusChanged(EventArgs e)
		{
			if (StatusChanged != null)
				StatusChanged(this, e);
		}

		public void OnFinishedClipTranscoder(FinishedClipTranscoderEventArgs e)
		{
			if (FinishedClipTranscoder != null)
				FinishedClipTranscoder(this, e);
		}


		public void OnEncodeSettingsChanged(EventArgs e)
		{
			if (EncodeSettingsChanged != null)
				EncodeSettingsChanged(this, e);
		}

		public void OnCreateSingleFilesChanged(EventArgs e)
		{
			if (CreateSingleFilesChanged != null)
				CreateSingleFilesChanged(this, e);
		}

		public void OnCreateMonolithicTranscoder(CreateMonolithicTranscoderEventArgs e)
		{
			if (CreateMonolithicTranscoder != null)
				CreateMonolithicTranscoder(this, e);
		}

		public void OnUseSourceFileDateStampChanged(EventArgs e)
		{
			if (UseSourceFileDateStampChanged != null)
				UseSourceFileDateStampChanged(this, e);
		}

		public void OnTimeRangeTypeChanged(EventArgs e)
		{
			if (TimeRangeTypeChanged != null)
				TimeRangeTypeChanged(this, e);
		}

		public void OnSplitscreenChanged(EventArgs e)
		{
			if (SplitscreenChanged != null)
				SplitscreenChanged(this, e);
		}


		// Construction / Initialization ............................
	#region Construction / Initialization

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Starts true so that an instance built in code, without BeginInit, applies linking and
		/// notifications from its first property assignment; BeginInit clears it until EndInit.
		/// </summary>
		bool Initialized = true;
		/// <summary>
		/// While non-zero, CurrentStatus and the encode settings setters change their values
		/// silently, without raising StatusChanged or EncodeSettingsChanged.
		/// </summary>
		int DisableNotityCount;
		/// <summary>
		/// Set at the start of PrvDispose so that the setters it drives to null skip relinking and
		/// change notifications.
		/// </summary>
		bool PrvDisposing;

		public MediaTranscodeServiceComponent()
		{
			InitializeComponent();
			PrvInit();
		}

		/// <summary>
		/// Registering with the container lets the container dispose this component together with
		/// its other members.
		/// </summary>
		public MediaTranscodeServiceComponent(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			PrvInit();
		}

		private void PrvInit()
		{
		}

		/// <summary>
		/// The order matters: PrvDisposing is set first, so nulling the link and clip properties
		/// below only detaches handlers. ExportBinService = null unsubscribes from the export
		/// service's events, and SourceClips = null or SelectedSourceClips = null removes the
		/// Modifiled handlers. Without the flag, each setter would rerun the linking logic and
		/// raise events during teardown.
		/// </summary>
		private void PrvDispose()
		{
			PrvDisposing = true;

			MedullaSingletonComponentClr.Idle -= new EventHandler(MedullaSingletonComponentClr_Idle);

			StatusChanged = null;
			CreateClipTranscoder = null;
			ProgressChanged = null;
			TargetPathModeChanged = null;
			TargetDirectoryPathChanged = null;
			PictureContainerFormatChanged = null;
			VideoContainerFormatChanged = null;
			BeginTranscoding = null;
			EndTranscoding = null;
			ProfileChanged = null;
			TranscodeRequiredChanged = null;
			TranscodeRequiredClipCountChanged = null;
			SourceClipsChanged = null;
			TargetClipsChanged = null;
			FinishedClipTranscoder = null;
			EncodeSettingsChanged = null;
			CreateMonolithicTranscoder = null;
			CreateSingleFilesChanged = null;
			UseSourceFileDateStampChanged = null;
			TimeRangeTypeChanged = null;
			SplitscreenChanged = null;

			ExportBinService = null;
			SourceMediaBin = null;
			TargetMediaBin = null;
			SourceClips = null;
			SelectedSourceClips = null;
			TargetClips = null;
			ExportClipRequest = null;
			MediaService = null;
			UndoService = null;
			MediaProperty = null;
		}

		/// <summary>
		/// Lets a caller release links and handlers without disposing the component; it can be
		/// called more than once, since every step only assigns null.
		/// </summary>
		public void ObjectDispose()
		{
			PrvDispose();
		}

		/// <summary>
		/// The designer calls BeginInit before assigning serialized properties, so setters only
		/// store values instead of relinking for each one.
		/// </summary>
		public void BeginInit()
		{
			Initialized = false;
		}

		/// <summary>
		/// Runs once all properties are set. It binds source and target clips, optionally reads
		/// encode settings and options from the registry without falling back to defaults, and
		/// pushes the identity to the export request. It then schedules a deferred
		/// TranscodeRequired recount and subscribes to the idle event that performs it. None of
		/// this happens in the designer.
		/// </summary>
		public void EndInit()
		{
			Initialized = true;

			if (!DesignMode && !Medulla.IsInDesigner)
			{
				UpdateSourceClipsLinking();
				UpdateTargetClipsLinking();

				if (AutoLoadPersistentSettings && Medulla.EnvReadable)
				{
					LoadPersistentEncodeSettings(false);
					LoadPersistentOptions();
				}

				UpdateGlobalTranscodeIdentity();
				NeedAsyncUpdateTranscodeRequired();

				MedullaSingletonComponentClr.Idle += new EventHandler(MedullaSingletonComponentClr_Idle);
			}
		}

		/// <summary>
		/// PrvDispose only runs for an explicit Dispose, because it touches other managed objects
		/// that must not be used from a finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				PrvDispose();

			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

	#endregion
		

		// IO Service Interface implementation

		public enum ContainerFormatType
		{
			Unknown,
			JPG,
			MP4,
			MOV,
			AVI
		}


		/// <summary>
		/// Every file-system check and delete made while preparing targets goes through this
		/// interface, so the component can be given an implementation that does not touch the disk.
		/// </summary>
		public interface IIOService
		{
			bool FileExists(string fileName);
			void DeleteFile(string fileName);
			bool WriteableFolder(string dirName);
			bool DriveAccessible(string driveName);
		}


		/// <summary>
		/// Implements the checks with System.IO; the two folder and drive probes catch every
		/// exception and report it as false.
		/// </summary>
		public class StdIOService : MediaTranscodeServiceComponent.IIOService
		{
			public bool FileExists(string fileName)
			{
				return File.Exists(fileName);
			}


			public void DeleteFile(string fileName)
			{
				File.Delete(fileName);
			}

			/// <summary>
			/// A folder counts as writable only if it exists and a probe file can be created and
			/// deleted in it; an exception from either step, such as access denied, gives false.
			/// </summary>
			public bool WriteableFolder(string dirName) 
			{
				if (!System.IO.Directory.Exists(dirName))
					return false;

				// The probe name is fixed, so an existing file with the same name in that folder
				// is overwritten and then removed by this check.
				string path = System.IO.Path.Combine(dirName, ".writeabletest");

				try
				{
					using (System.IO.File.Create(path, 64, System.IO.FileOptions.RandomAccess))
					{ }

					System.IO.File.Delete(path);
				}
				catch (Exception ex)
				{
					Medulla.VerboseException(ex);
					return false;
				}

				return true;
			}

			public bool DriveAccessible(string path)
			{
				try
				{
					string root = System.IO.Path.GetPathRoot(path);
					// UNC roots are treated as reachable without checking. A relative or empty
					// path has no root, so DriveInfo throws and the result is false.
					if (root.StartsWith(@"\\"))
						return true;	// UNC-Pfad

					// A drive counts as accessible only when it is ready and reports more than
					// zero free bytes; an empty drive with a full disk therefore gives false.
					System.IO.DriveInfo driveInfo = new System.IO.DriveInfo(root);
					return driveInfo.IsReady && driveInfo.AvailableFreeSpace > 0;
				}
				catch (Exception ex)
				{
					Medulla.VerboseException(ex);
					return false;
				}
			}
		}


		/// <summary>
		/// Answers every check with fixed values and never touches the disk: FileExists returns the
		/// constructor flag for any name, folders and drives are always usable, and DeleteFile does
		/// nothing.
		/// </summary>
		public class DummyIOService : MediaTranscodeServiceComponent.IIOService
		{
			bool mFileExists;

			public DummyIOService(bool fileExists)
			{
				mFileExists = fileExists;
			}

			public bool FileExists(string fileName)
			{
				return mFileExists;
			}


			public void DeleteFile(string fileName)
			{
			}

			public bool WriteableFolder(string dirName) 
			{
				return true;
			}
			public bool DriveAccessible(string driveName)
			{
				return true;
			}
		}


		//-------------- Instance members ---------------------

		public IIOService IOService = new StdIOService();


		//-------------- Processing members ---------------------

		MediaClipTranscoder ProcessingTranscoder;
		/// <summary>
		/// ProcessingTranscoder and ProcessingPreAction are non-null only while the batch loop is
		/// working on a task; status properties, CurrentProcessingType, Stop and
		/// GetTranscoderExtraObject read them, and the loop's finally block clears both.
		/// </summary>
		MediaClipTranscoderExtraAction ProcessingPreAction;

		/// <summary>
		/// Holds the idle tick after which a recount is due, or 0 when none is pending; see
		/// NeedAsyncUpdateTranscodeRequired.
		/// </summary>
		int NeedUpdateTranscodeRequired;
		/// <summary>
		/// Counts idle events since EndInit subscribed to them; it is the clock for the deferred
		/// recount.
		/// </summary>
		int IdleTick;


		//-------------- MediaProperty members ---------------------

		MediaPropertyComponent mMediaProperty;

		// MediaBin-Linking members ............................
	#region MediaBin-Linking members

		public enum BinClipsLinking { None , BinClips, SelectedClips, CaretClip, LinkedToExportBinService }

		/// <summary>
		/// By default the sources follow the source bin's selection and the targets follow all
		/// clips in the target bin.
		/// </summary>
		BinClipsLinking mSourceClipsLinkedTo = BinClipsLinking.SelectedClips;
		BinClipsLinking mTargetClipsLinkedTo = BinClipsLinking.BinClips;

		MediaBinComponent mSourceMediaBin;
		MediaBinComponent mTargetMediaBin;
		MediaExportBinServiceComponent mExportBinService;
		MediaServiceComponent mMediaService;
		MedullaUndoServiceComponentClr mUndoService;

		IMediaClipCollection mSourceClips;
		IMediaClipCollection mSelectedSourceClips;
		IMediaClipCollection mTargetClips;

		/// <summary>
		/// Each link setter only rebinds after initialization, outside disposal and outside design
		/// mode; during designer loading EndInit performs the binding once.
		/// </summary>
		[Category("Linking")]
		[DefaultValue(typeof(MediaBinComponent), "null")]
		public MediaBinComponent SourceMediaBin
		{
			get { return mSourceMediaBin; }
			set
			{
				if (mSourceMediaBin != value)
				{
					mSourceMediaBin = value;

					if (Initialized && !PrvDisposing && !DesignMode)
						UpdateSourceClipsLinking();
				}
			}
		}

		[Category("Linking")]
		[DefaultValue(typeof(MediaBinComponent), "null")]
		public MediaBinComponent TargetMediaBin
		{
			get { return mTargetMediaBin; }
			set
			{
				if (mTargetMediaBin != value)
				{
					mTargetMediaBin = value;

					if (Initialized && !PrvDisposing && !DesignMode)
						UpdateTargetClipsLinking();
				}
			}
		}

		[Category("Linking")]
		[DefaultValue(typeof(BinClipsLinking), "SelectedClips")]
		public BinClipsLinking SourceClipsLinkedTo
		{
			[DebuggerStepThrough]
			get { return mSourceClipsLinkedTo; }
			set
			{
				if (mSourceClipsLinkedTo != value)
				{
					mSourceClipsLinkedTo = value;

					if (Initialized && !PrvDisposing && !DesignMode)
						UpdateSourceClipsLinking();
				}
			}
		}

		[Category("Linking")]
		[DefaultValue(typeof(BinClipsLinking), "BinClips")]
		public BinClipsLinking TargetClipsLinkedTo
		{
			[DebuggerStepThrough]
			get { return mTargetClipsLinkedTo; }
			set
			{
				if (mTargetClipsLinkedTo != value)
				{
					mTargetClipsLinkedTo = value;

					if (Initialized && !PrvDisposing && !DesignMode)
						UpdateTargetClipsLinking();
				}
			}
		}

		/// <summary>
		/// Swapping the export service moves the three event subscriptions from the old service to
		/// the new one. ExportClipRequest follows the service only as a default: it is cleared if
		/// it pointed at the old service and is filled from the new one only when empty, so a
		/// request set separately is kept.
		/// </summary>
		[Category("Linking")]
		[DefaultValue(typeof(MediaExportBinServiceComponent), "null")]
		public MediaExportBinServiceComponent ExportBinService
		{
			get { return mExportBinService; }
			set
			{
				if (mExportBinService != value)
				{
					if (mExportBinService != null)
					{
						if ((object)ExportClipRequest == (object)mExportBinService)
							ExportClipRequest = null;

						mExportBinService.SourceClipsChanged -= new EventHandler(mExportBinService_SourceClipsChanged);
						mExportBinService.TargetClipsChanged -= new EventHandler(mExportBinService_TargetClipsChanged);
						mExportBinService.TranscodeRequiredChanged -= new EventHandler(mExportBinService_TranscodeRequiredChanged);
					}

					mExportBinService = value;

					if (mExportBinService != null)
					{
						if (ExportClipRequest == null)
							ExportClipRequest = mExportBinService;

						mExportBinService.SourceClipsChanged += new EventHandler(mExportBinService_SourceClipsChanged);
						mExportBinService.TargetClipsChanged += new EventHandler(mExportBinService_TargetClipsChanged);
						mExportBinService.TranscodeRequiredChanged += new EventHandler(mExportBinService_TranscodeRequiredChanged);
					}

					if (Initialized && !PrvDisposing && !DesignMode)
					{
						UpdateSourceClipsLinking();
						UpdateTargetClipsLinking();
					}
				}
			}
		}

		/// <summary>
		/// The export service's change events rebind the clip collections directly, but a
		/// TranscodeRequired change only schedules the deferred recount.
		/// </summary>
		private void mExportBinService_TranscodeRequiredChanged(object sender, EventArgs e)
		{
			if (Initialized && !PrvDisposing && !DesignMode)
				NeedAsyncUpdateTranscodeRequired();
		}

		private void mExportBinService_TargetClipsChanged(object sender, EventArgs e)
		{
			if (Initialized && !PrvDisposing && !DesignMode)
				UpdateTargetClipsLinking();
		}

		private void mExportBinService_SourceClipsChanged(object sender, EventArgs e)
		{
			if (Initialized && !PrvDisposing && !DesignMode)
				UpdateSourceClipsLinking();
		}

		[Category("Linking")]
		[DefaultValue(typeof(MediaServiceComponent), "null")]
		public MediaServiceComponent MediaService
		{
			get { return mMediaService; }
			set { mMediaService = value; }
		}

		[Category("Linking")]
		[DefaultValue(typeof(MedullaUndoServiceComponentClr), "null")]
		public MedullaUndoServiceComponentClr UndoService
		{
			get { return mUndoService; }
			set { mUndoService = value; }
		}

		[Category("Linking")]
		[DefaultValue(typeof(MediaPropertyComponent), "null")]
		public MediaPropertyComponent MediaProperty
		{
			get { return mMediaProperty; }
			set { mMediaProperty = value; }
		}

	#endregion

		// Status members ............................
	#region Status members

		public enum ProcessStatus { Unknown, Stopped, Running, Aborting, Aborted, Finished };
		public enum ProcessingType { None, Transcode, PreAction };


		ProcessStatus mStatus = ProcessStatus.Stopped;

		bool mTryoutMode;
		float mProgressTotal;
		float mProgressLocal;
		bool mTranscodeRequired;
		int mTranscodeRequiredClipCount;
		bool mAutoLoadPersistentSettings;

		/// <summary>
		/// True when no run is active: Stopped, Finished or Aborted. Unknown, Running and Aborting
		/// block Start.
		/// </summary>
		private bool StatusEnabled
		{
			get
			{
				return CurrentStatus == ProcessStatus.Stopped ||
					   CurrentStatus == ProcessStatus.Finished ||
					   CurrentStatus == ProcessStatus.Aborted;
			}
		}

		/// <summary>
		/// Example: after a finished run with three selected source clips and a linked target
		/// collection this is true; with an empty selection or no target collection it is false.
		/// </summary>
		[Category("Status")]
		public bool StartEnabled
		{
			[DebuggerStepThrough]
			get { return StatusEnabled && SourceClips != null && SourceClips.Count > 0 && TargetClips != null; }
		}

		[Category("Status")]
		public bool StopEnabled
		{
			[DebuggerStepThrough]
			get { return CurrentStatus == ProcessStatus.Running; }
		}

		/// <summary>
		/// Changing the status raises StatusChanged unless initialization is pending, the component
		/// is being disposed or notifications are suppressed; several other places raise
		/// StatusChanged themselves without a status change.
		/// </summary>
		[Category("Status")]
		[DefaultValue(typeof(ProcessStatus), "Stopped")]
		public ProcessStatus CurrentStatus
		{
			get { return mStatus; }
			private set
			{
				if (mStatus != value)
				{
					mStatus = value;

					if (Initialized && !PrvDisposing && DisableNotityCount == 0)
						OnStatusChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// The pre-action is checked first because, during a pre-action, both it and the transcoder
		/// of the same task are set.
		/// </summary>
		[Category("Status")]
		public ProcessingType CurrentProcessingType
		{
			[DebuggerStepThrough]
			get
			{
				if (ProcessingPreAction != null)
					return ProcessingType.PreAction;

				if (ProcessingTranscoder != null)
					return ProcessingType.Transcode;

				return ProcessingType.None;
			}
		}

		[Category("Status")]
		[DefaultValue(typeof(bool), "false")]
		public bool TryoutMode
		{
			[DebuggerStepThrough]
			get { return mTryoutMode; }
			set { mTryoutMode = value; }
		}

		/// <summary>
		/// ProgressTotal covers the whole batch from 0 to 1 and ProgressLocal the current task;
		/// both raise ProgressChanged on any change, while SetProgress updates the fields directly
		/// with a threshold.
		/// </summary>
		[Category("Status")]
		[Browsable(false)]
		public float ProgressTotal
		{
			[DebuggerStepThrough]
			get { return mProgressTotal; }
			private set
			{
				if (mProgressTotal != value)
				{
					mProgressTotal = value;
					OnProgressChanged(EventArgs.Empty);
				}
			}
		}

		[Category("Status")]
		[Browsable(false)]
		public float ProgressLocal
		{
			[DebuggerStepThrough]
			get { return mProgressLocal; }
			private set
			{
				if (mProgressLocal != value)
				{
					mProgressLocal = value;
					OnProgressChanged(EventArgs.Empty);
				}
			}
		}

		public int ProgressTotalClipCount { get; private set; }

		public int ProgressCurrentClipNumber { get; private set; }

		/// <summary>
		/// Recomputed by UpdateTranscodeRequired as "at least one clip still counted"; changes are
		/// announced outside design mode.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool TranscodeRequired
		{
			[DebuggerStepThrough]
			get { return mTranscodeRequired; }
			private set
			{
				if (mTranscodeRequired != value)
				{
					mTranscodeRequired = value;

					if (!DesignMode)
						OnTranscodeRequiredChanged(EventArgs.Empty);
				}
			}
		}

		[Browsable(false)]
		public int TranscodeRequiredClipCount
		{
			[DebuggerStepThrough]
			get { return mTranscodeRequiredClipCount; }
			private set
			{
				if (mTranscodeRequiredClipCount != value)
				{
					mTranscodeRequiredClipCount = value;

					if (!DesignMode)
						OnTranscodeRequiredClipCountChanged(EventArgs.Empty);
				}
			}
		}

		[Category("Edit")]
		[DefaultValue(false)]
		public bool AutoLoadPersistentSettings
		{
			[DebuggerStepThrough]
			get { return mAutoLoadPersistentSettings; }
			set { mAutoLoadPersistentSettings = value; }
		}

		[Category("Status")]
		public MediaClip CurrentTranscodingSourceClip
		{
			[DebuggerStepThrough]
			get
			{
				if (ProcessingTranscoder != null)
					return ProcessingTranscoder.SourceClip;

				return null;
			}
		}

		[Category("Status")]
		public MediaClip CurrentTranscodingTargetClip
		{
			[DebuggerStepThrough]
			get
			{
				if (ProcessingTranscoder != null)
					return ProcessingTranscoder.TargetClip;

				return null;
			}
		}

	#endregion

		// Clip members ............................
	#region Clip members

		[Category("Clips")]
		[Browsable(false)]
		[DefaultValue(typeof(IMediaClipCollection), "null")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IMediaClipCollection SourceClips
		{
			get { return mSourceClips; }
			set
			{
				if (mSourceClips != value)
				{
					if (mSourceClips != null)
						((melveLia.pSystemClr.ContainerClr.IContainerCollection<MediaClip>)mSourceClips).Modifiled -= new EventHandler(mSourceClips_Modifiled);

					mSourceClips = value;

					if (mSourceClips != null)
						((melveLia.pSystemClr.ContainerClr.IContainerCollection<MediaClip>)mSourceClips).Modifiled += new EventHandler(mSourceClips_Modifiled);

					if (Initialized && !PrvDisposing)
						OnSourceClipsChanged(EventArgs.Empty);

					if (Initialized && !PrvDisposing && !DesignMode)
						OnStatusChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// A change in the source collection only schedules a recount after a few idle ticks, so a
		/// burst of modifications costs one recount.
		/// </summary>
		private void mSourceClips_Modifiled(object sender, EventArgs e)
		{
			if (Initialized && !Medulla.IsInDesigner)
				NeedAsyncUpdateTranscodeRequired();
		}

		/// <summary>
		/// Holds the bin's selection only in the BinClips and LinkedToExportBinService modes; in
		/// the other modes it is null and its handler is detached.
		/// </summary>
		private IMediaClipCollection SelectedSourceClips
		{
			get { return mSelectedSourceClips; }
			set
			{
				if (mSelectedSourceClips != value)
				{
					if (mSelectedSourceClips != null)
						((melveLia.pSystemClr.ContainerClr.IContainerCollection<MediaClip>)mSelectedSourceClips).Modifiled -= new EventHandler(mSelectedSourceClips_Modifiled);

					mSelectedSourceClips = value;

					if (mSelectedSourceClips != null)
						((melveLia.pSystemClr.ContainerClr.IContainerCollection<MediaClip>)mSelectedSourceClips).Modifiled += new EventHandler(mSelectedSourceClips_Modifiled);
				}
			}
		}

		/// <summary>
		/// When the selection is a different collection from the sources, a selection change
		/// recounts at once and refreshes status so that bound controls update.
		/// </summary>
		private void mSelectedSourceClips_Modifiled(object sender, EventArgs e)
		{
			if (Initialized && mSelectedSourceClips != mSourceClips && !Medulla.IsInDesigner)
			{
				UpdateTranscodeRequired();
				OnStatusChanged(EventArgs.Empty);
			}
		}

		[Category("Clips")]
		[Browsable(false)]
		[DefaultValue(typeof(IMediaClipCollection), "null")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IMediaClipCollection TargetClips
		{
			get { return mTargetClips; }
			set
			{
				if (mTargetClips != value)
				{
					mTargetClips = value;

					if (Initialized && !PrvDisposing)
						OnTargetClipsChanged(EventArgs.Empty);

					if (Initialized && !PrvDisposing && !DesignMode)
						OnStatusChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// In OnlyCaretFile mode the export set is a new collection holding just the source bin's
		/// caret clip, or an empty one when there is no bin or caret; every other mode exports
		/// SourceClips as linked.
		/// </summary>
		[Browsable(false)]
		public IMediaClipCollection SourceClipsToExport
		{
			get
			{
				if (TargetPathMode == TargetPathModeType.OnlyCaretFile)
				{
					MediaClipCollection caretClips = new MediaClipCollection();

					if (SourceMediaBin != null && SourceMediaBin.CaretClip != null)
						caretClips.Add(SourceMediaBin.CaretClip);

					return caretClips;
				}

				return SourceClips;
			}
		}

	#endregion

		// General Transcoding members ............................
	#region General Transcoding members

		public enum TargetPathModeType 
		{
			Unknown,
			IntoSourcePath,
			ExtraTragetPath,
			SystemTemp,
			OnlyCaretFile
		}


		/// <summary>
		/// Defaults: output goes next to the source file, with no extra target directory.
		/// </summary>
		TargetPathModeType mTargetPathMode = TargetPathModeType.IntoSourcePath;
		string mTargetDirectoryPath = "";

		#region Try-Out
		string mTryoutFileNameExtension = "tryout";
		#endregion

		string mNewFileNameExtension = "new";

		bool mRemoveExistsFiles = true;
		bool mWriteOutputFile = true;
		bool mAskDeleteFile = true;
		bool mClearTargetBin;

		MediaTranscodeProfile mProfile;

		bool mCreateSingleFiles = true;	// during media-creation: true=auto-generated target-file-names per clip; false=only one target-file-name
		bool mUseSourceFileDateStamp;

		Guid mTargetCryptType;
		string mTargetCryptKey = "";

		/// <summary>
		/// Path, profile, container, time range and crypt setters share one rule: after
		/// initialization and outside the designer they rebuild the export identity before raising
		/// their own event, so the export request sees the new settings first.
		/// </summary>
		[Category("Target")]
		[DefaultValue(typeof(TargetPathModeType), "IntoSourcePath")]
		public TargetPathModeType TargetPathMode
		{
			[DebuggerStepThrough]
			get { return mTargetPathMode; }
			set
			{
				if (mTargetPathMode != value)
				{
					mTargetPathMode = value;

					if (Initialized && !PrvDisposing && !DesignMode && !Medulla.IsInDesigner)
					{
						UpdateGlobalTranscodeIdentity();
						OnTargetPathModeChanged(EventArgs.Empty);
					}
				}
			}
		}

		[Category("Target")]
		[DefaultValue("")]
		public string TargetDirectoryPath
		{
			[DebuggerStepThrough]
			get { return mTargetDirectoryPath; }
			set
			{
				if (mTargetDirectoryPath != value)
				{
					mTargetDirectoryPath = value;

					if (Initialized && !PrvDisposing && !DesignMode && !Medulla.IsInDesigner)
					{
						UpdateGlobalTranscodeIdentity();
						OnTargetDirectoryPathChanged(EventArgs.Empty);
					}
				}
			}
		}

		[Category("Target")]
		[DefaultValue(typeof(string), "tryout")]
		public string TryoutFileNameExtension
		{
			[DebuggerStepThrough]
			get { return mTryoutFileNameExtension; }
			set { mTryoutFileNameExtension = value; }
		}

		[Category("Target")]
		[DefaultValue(typeof(string), "new")]
		public string NewFileNameExtension
		{
			[DebuggerStepThrough]
			get { return mNewFileNameExtension; }
			set { mNewFileNameExtension = value; }
		}

		[Category("Target")]
		[Description("Vorhandene Zieldateien überschreiben. Bei False werden vorhandene Dateien nicht neu berechnet.")]
		[DefaultValue(typeof(bool), "true")]
		public bool RemoveExistsFiles
		{
			[DebuggerStepThrough]
			get { return mRemoveExistsFiles; }
			set { mRemoveExistsFiles = value; }
		}

		[Category("Target")]
		[Description("Zieldatei wirklich erstellen")]
		[DefaultValue(typeof(bool), "true")]
		public bool WriteOutputFile
		{
			[DebuggerStepThrough]
			get { return mWriteOutputFile; }
			set { mWriteOutputFile = value; }
		}

		[Category("Target")]
		[Description("Rückfrage vor dem Löschen von vorhandenen Zieldateien anzeigen.")]
		[DefaultValue(typeof(bool), "true")]
		public bool AskDeleteFile
		{
			[DebuggerStepThrough]
			get { return mAskDeleteFile; }
			set { mAskDeleteFile = value; }
		}

		[Category("Target")]
		[Description("TargetBin vor jeder Berechnung komplett leeren")]
		[DefaultValue(typeof(bool), "false")]
		public bool ClearTargetBin
		{
			[DebuggerStepThrough]
			get { return mClearTargetBin; }
			set { mClearTargetBin = value; }
		}

		/// <summary>
		/// Besides the identity update, the profile is mirrored into the movie encode settings when
		/// its GUID differs; Unknown maps to Guid.Empty and clears the profile there.
		/// </summary>
		[Category("Target")]
		[DefaultValue(typeof(MediaTranscodeProfile), "Medium")]
		public MediaTranscodeProfile Profile
		{
			[DebuggerStepThrough]
			get { return mProfile; }
			set
			{
				if (mProfile != value)
				{
					mProfile = value;

					if (Initialized && !PrvDisposing && !DesignMode && !Medulla.IsInDesigner)
					{
						UpdateGlobalTranscodeIdentity();
						OnProfileChanged(EventArgs.Empty);

						Guid profileId = EncodeProfileFrom(mProfile);

						if (mEncodeMovieSettings.EncodeProfile != profileId)
						{
							mEncodeMovieSettings.EncodeProfile = profileId;
							OnEncodeSettingsChanged(EventArgs.Empty);
						}
					}
				}
			}
		}

		[Category("Target")]
		[DefaultValue(true)]
		[Description("Legt fest, dass für jeden Clip ein extra Target-File erstellt wird. Ansonsten wird ein gemeinsames Target-File verwendet.")]
		public bool CreateSingleFiles
		{
			[DebuggerStepThrough]
			get { return mCreateSingleFiles; }
			set
			{
				if (mCreateSingleFiles != value)
				{
					mCreateSingleFiles = value;

					if (Initialized)
						OnCreateSingleFilesChanged(EventArgs.Empty);
				}
			}
		}

		[Category("Target")]
		[DefaultValue(false)]
		[Description("Dem Target-File den Date-stamp des Source-Files zuweisen")]
		public bool UseSourceFileDateStamp
		{
			[DebuggerStepThrough]
			get { return mUseSourceFileDateStamp; }
			set
			{
				if (mUseSourceFileDateStamp != value)
				{
					mUseSourceFileDateStamp = value;

					if (Initialized)
						OnUseSourceFileDateStampChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Both crypt properties feed the export identity, and BuildTranscoderTasks copies them
		/// onto each target clip when the type is not Guid.Empty.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Guid TargetCryptType
		{
			[DebuggerStepThrough]
			get { return mTargetCryptType; }
			set
			{
				if (mTargetCryptType != value)
				{
					mTargetCryptType = value;

					if (Initialized && !PrvDisposing && !DesignMode && !Medulla.IsInDesigner)
						UpdateGlobalTranscodeIdentity();
				}
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string TargetCryptKey
		{
			[DebuggerStepThrough]
			get { return mTargetCryptKey; }
			set
			{
				if (mTargetCryptKey != value)
				{
					mTargetCryptKey = value;

					if (Initialized && !PrvDisposing && !DesignMode && !Medulla.IsInDesigner)
						UpdateGlobalTranscodeIdentity();
				}
			}
		}

	#endregion

		// Audio/Video Specific members ............................
	#region Audio/Video Specific members

		ContainerFormatType mPictureContainerFormat = ContainerFormatType.JPG;
		ContainerFormatType mVideoContainerFormat = ContainerFormatType.MP4;


		/// <summary>
		/// Set only through the EncodeMovieSettings setter, which copies the pixel depth from the
		/// assigned settings.
		/// </summary>
		MediaEncodeSettings.DepthFormat mPixelDepthFormat = MediaEncodeSettings.DepthFormat.Int8;

		public enum TimeRangeTypeEnum { Unknown, CutRange, Timeline, Workarea }

		TimeRangeTypeEnum mTimeRangeType = TimeRangeTypeEnum.CutRange;

		[Category("Target")]
		[DefaultValue(typeof(ContainerFormatType), "JPG")]
		public ContainerFormatType PictureContainerFormat
		{
			[DebuggerStepThrough]
			get { return mPictureContainerFormat; }
			set
			{
				if (mPictureContainerFormat != value)
				{
					mPictureContainerFormat = value;

					if (Initialized && !PrvDisposing && !DesignMode && !Medulla.IsInDesigner)
					{
						UpdateGlobalTranscodeIdentity();
						OnPictureContainerFormatChanged(EventArgs.Empty);
					}
				}
			}
		}

		[Category("Target")]
		[DefaultValue(typeof(ContainerFormatType), "MP4")]
		public ContainerFormatType VideoContainerFormat
		{
			[DebuggerStepThrough]
			get { return mVideoContainerFormat; }
			set
			{
				if (mVideoContainerFormat != value)
				{
					mVideoContainerFormat = value;

					if (Initialized && !PrvDisposing && !DesignMode && !Medulla.IsInDesigner)
					{
						UpdateGlobalTranscodeIdentity();
						OnVideoContainerFormatChanged(EventArgs.Empty);

						// Mirrors the chosen container into the movie settings. Example: switching
						// MP4 to MOV stores the MOV container GUID there and raises
						// EncodeSettingsChanged a second time.
						Guid containerId = ContainerFormatFrom(mVideoContainerFormat);

						if (mEncodeMovieSettings.Container != containerId)
						{
							mEncodeMovieSettings.Container = containerId;
							OnEncodeSettingsChanged(EventArgs.Empty);
						}
					}
				}
			}
		}

		public MediaEncodeSettings.DepthFormat PixelDepthFormat
		{
			get { return mPixelDepthFormat; }
			private set { mPixelDepthFormat = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeRangeTypeEnum TimeRangeType
		{
			get { return mTimeRangeType; }
			set
			{
				if (mTimeRangeType != value)
				{
					mTimeRangeType = value;

					if (Initialized && !PrvDisposing && !DesignMode && !Medulla.IsInDesigner)
					{
						UpdateGlobalTranscodeIdentity();
						OnTimeRangeTypeChanged(EventArgs.Empty);
					}
				}
			}
		}

	#endregion

		// FileExchange members ............................

		public ExportFileFormat ExportFileFormat { get; set; }

		// Splitscreen members ............................

		[Category("Splitscreen")]
		public Bitmap SplitscreenSourceDecoImage { get; set; }

		[Category("Splitscreen")]
		public Bitmap SplitscreenTargetDecoImage { get; set; }
	
		Guid mSplitscreenMode = MediaParam.MediaSplitscreenValue_OnlyTarget;

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Guid SplitscreenMode
		{
			get { return mSplitscreenMode; }
			set
			{
				if (mSplitscreenMode != value)
				{
					mSplitscreenMode = value;

					if (Initialized)
						OnSplitscreenChanged(EventArgs.Empty);
				}
			}
		}

		// EncodeSettings members ............................

		MediaEncodeSettings mEncodeMovieSettings = MediaEncodeSettings.Default;
		MediaEncodeSettings mDefaultEncodeMovieSettings = MediaEncodeSettings.Default;

		private string mRegistryPersistentPath;

	#region EncodeSettings members

		/// <summary>
		/// Assigning settings after initialization fans out to VideoContainerFormat, Profile and
		/// PixelDepthFormat. Their setters write back into mEncodeMovieSettings only when the
		/// mapped GUID differs, so known GUIDs round-trip without another change. A container GUID
		/// outside the four known ones becomes Unknown, maps back to Guid.Empty and replaces the
		/// container just assigned.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MediaEncodeSettings EncodeMovieSettings
		{
			[DebuggerStepThrough]
			get { return mEncodeMovieSettings; }
			set
			{
				if (mEncodeMovieSettings != value)
				{
					mEncodeMovieSettings = value;

					if (Initialized && DisableNotityCount == 0)
					{
						UpdateGlobalTranscodeIdentity();
						OnEncodeSettingsChanged(EventArgs.Empty);

						VideoContainerFormat = ContainerFormatFrom(value.Container);
						Profile = EncodeProfileFrom(value.EncodeProfile);
						PixelDepthFormat = value.PixelDepth;
					}
				}
			}
		}

		/// <summary>
		/// Derived from the movie settings for single-image targets: codecs are emptied, audio is
		/// turned off and video forced on, while container, profile and pixel size are kept.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MediaEncodeSettings EncodePictureSettings
		{
			[DebuggerStepThrough]
			get
			{
				MediaEncodeSettings settings = mEncodeMovieSettings;

				settings.AudioCodec = Guid.Empty;
				settings.VideoCodec = Guid.Empty;
				settings.AudioEnabled = false;
				settings.VideoEnabled = true;

				return settings;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MediaEncodeSettings DefaultEncodeMovieSettings
		{
			[DebuggerStepThrough]
			get { return mDefaultEncodeMovieSettings; }
			set
			{
				if (mDefaultEncodeMovieSettings != value)
				{
					mDefaultEncodeMovieSettings = value;

					if (Initialized && DisableNotityCount == 0)
						OnEncodeSettingsChanged(EventArgs.Empty);
				}
			}
		}

	#endregion

		// Request-Members ............................
	#region Request-Members

		IMediaExportClipRequest mExportClipRequest;

		/// <summary>
		/// The export request receives the settings identity and decides per clip whether a
		/// transcode is needed; when it is null, target clips are plain new MediaClip objects and
		/// no identity is published.
		/// </summary>
		[Category("Request")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IMediaExportClipRequest ExportClipRequest
		{
			[DebuggerStepThrough]
			get { return mExportClipRequest; }
			set
			{
				if (mExportClipRequest != value)
				{
					mExportClipRequest = value;

					if (Initialized && !PrvDisposing && !DesignMode && !Medulla.IsInDesigner)
						UpdateGlobalTranscodeIdentity();
				}
			}
		}

	#endregion


		// General Transcoding methods ............................
	#region General Transcoding methods

		// Hilfsfunktionen

		public static string FileDialogFilterTextOf(ContainerFormatType fmt) 
		{	// -- see ContainerFormatType
			// Returns a Windows file dialog filter pair "description|pattern"; Unknown gives an
			// empty string and any value outside the enum throws.
			switch (fmt)
			{
				case ContainerFormatType.Unknown: 
					return "";
				case ContainerFormatType.JPG: 
					return "Jpeg|*.jpg";
				case ContainerFormatType.MP4: 
					return "MP4|*.mp4";
				case ContainerFormatType.MOV: 
					return "Quicktime|*.mov";
				case ContainerFormatType.AVI: 
					return "AVI|*.avi";
				default:
					throw new NotSupportedException("Format");
			}
		}

		public static string SuffixOf(ContainerFormatType fmt) 
		{	// -- see ContainerFormatType
			switch (fmt)
			{
				case ContainerFormatType.Unknown: 
					return "";
				case ContainerFormatType.JPG: 
					return "jpg";
				case ContainerFormatType.MP4: 
					return "mp4";
				case ContainerFormatType.MOV: 
					return "mov";
				case ContainerFormatType.AVI: 
					return "avi";
				default:
					throw new NotSupportedException("Format");
			}
		}

		/// <summary>
		/// The match ignores case and at most one leading dot is stripped. Example: ".MP4" becomes
		/// "MP4" and matches MP4; "mkv" or an empty string matches nothing and gives Unknown,
		/// because Unknown is not among the candidates.
		/// </summary>
		public static ContainerFormatType ContainerFormatFromSuffix(string suffix) 
		{	// -- see ContainerFormatType
			ContainerFormatType ret = ContainerFormatType.Unknown;
			ContainerFormatType[] values = new ContainerFormatType[] { ContainerFormatType.AVI, ContainerFormatType.JPG, ContainerFormatType.MOV, ContainerFormatType.MP4 };

			if (suffix.Length > 0 && suffix[0] == '.')
				suffix = suffix.Substring(1);

			foreach (ContainerFormatType v in values)
			{
				if (String.Equals(SuffixOf(v), suffix, StringComparison.CurrentCultureIgnoreCase))
				{
					ret = v;
					break;
				}
			}

			return ret;
		}

		/// <summary>
		/// Only JPG is treated as a still image, and that choice selects EncodePictureSettings over
		/// EncodeMovieSettings.
		/// </summary>
		public static bool IsSingleImage(ContainerFormatType type)
		{
			return type == ContainerFormatType.JPG;
		}



		const string RegistryRootPath = "MediaTranscodeServiceComponent";


		/// <summary>
		/// Names the registry subkey under the user's application data key where settings and
		/// options are stored.
		/// </summary>
		[Category("Config")]
		public string RegistryPersistentPath
		{
			[DebuggerStepThrough]
			get
			{
				if (!String.IsNullOrEmpty(mRegistryPersistentPath))
					return mRegistryPersistentPath;
				else
					return RegistryRootPath;
			}
			set
			{
				// Storing null for both empty and default values keeps the getter returning the
				// default key. Example: assigning "MediaTranscodeServiceComponent" stores null, so
				// ShouldSerialize... returns false and the designer writes nothing.
				if (String.IsNullOrEmpty(value) || value == RegistryRootPath)
					value = null;

				mRegistryPersistentPath = value;
			}
		}

		public void ResetRegistryPersistentPath()
		{
			mRegistryPersistentPath = null;
		}


		private bool ShouldSerializeRegistryPersistentPath()
		{
			return !String.IsNullOrEmpty(mRegistryPersistentPath);
		}

		/// <summary>
		/// The two overloads map the three profiles to their parameter GUIDs and back; any other
		/// profile gives Guid.Empty, and any other GUID gives Unknown.
		/// </summary>
		public static Guid EncodeProfileFrom(MediaTranscodeProfile m)
		{
			switch (m)
			{
				case MediaTranscodeProfile.Medium: return MediaParam.MediaObjectValue_EncodeProfile_NormalMedium;
				case MediaTranscodeProfile.Low: return MediaParam.MediaObjectValue_EncodeProfile_NormalLow;
				case MediaTranscodeProfile.High: return MediaParam.MediaObjectValue_EncodeProfile_NormalHigh;
				default: return Guid.Empty;
			}
		}

		public static MediaTranscodeProfile EncodeProfileFrom(Guid id)
		{	
			if (id == MediaParam.MediaObjectValue_EncodeProfile_NormalMedium)
				return MediaTranscodeProfile.Medium;
			else if (id == MediaParam.MediaObjectValue_EncodeProfile_NormalHigh)
				return MediaTranscodeProfile.High;
			else if (id == MediaParam.MediaObjectValue_EncodeProfile_NormalLow)
				return MediaTranscodeProfile.Low;
			else  
				return MediaTranscodeProfile.Unknown;
		}

		public static string EncodeProfileText(MediaTranscodeProfile m)
		{
			switch (m)
			{
				case MediaTranscodeProfile.Medium: return Localize.ListOption_Medium_14500D74AA4248B5AF364477BFE18DC1;
				case MediaTranscodeProfile.Low: return Localize.ListOption_Low_2461427BDF3244F78B7CC06A0E93D7DD;
				case MediaTranscodeProfile.High: return Localize.ListOption_High_5C2ADF6DE71047BF9DE1A33BF94AE0F9;
				default: return "";
			}
		}



		/// <summary>
		/// Private twin of the profile mapping for containers; Unknown and out-of-range values give
		/// Guid.Empty, and unknown GUIDs give Unknown.
		/// </summary>
		private static Guid ContainerFormatFrom(ContainerFormatType m)
		{
			switch (m)
			{
				case ContainerFormatType.JPG: return MediaParam.MediaContainerType_JPEG;
				case ContainerFormatType.MOV: return MediaParam.MediaContainerType_MOV;
				case ContainerFormatType.MP4: return MediaParam.MediaContainerType_MP4;
				case ContainerFormatType.AVI: return MediaParam.MediaContainerType_AVI;
				default: return Guid.Empty;
			}
		}

		private static ContainerFormatType ContainerFormatFrom(Guid id)
		{
			if (id == MediaParam.MediaContainerType_JPEG)
				return ContainerFormatType.JPG;
			else if (id == MediaParam.MediaContainerType_MOV)
				return ContainerFormatType.MOV;
			else if (id == MediaParam.MediaContainerType_MP4)
				return ContainerFormatType.MP4;
			else if (id == MediaParam.MediaContainerType_AVI)
				return ContainerFormatType.AVI;
			else
				return ContainerFormatType.Unknown;
		}

		/// <summary>
		/// Each value is compared with its stored field separately, and one event covers both
		/// changes. Example: with total at 0.5000, a new total of 0.5008 differs by 0.0008 and is
		/// ignored; 0.502 is stored and raises ProgressChanged.
		/// </summary>
		private void SetProgress(float total, float local)
		{

				// to avoid triggering events caused by very small steps
			const float e = 0.001f;
			bool change = false;

			if (Math.Abs(mProgressTotal - total) > e)
			{
				mProgressTotal = total;
				change = true;
			}
			if (Math.Abs(mProgressLocal - local) > e)
			{
				mProgressLocal = local;
				change = true;
			}

			if (change)
				OnProgressChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Without a source bin, the sources come from the export service only in the
		/// LinkedToExportBinService mode. With a bin, the mode picks the bin's collection, and
		/// SourceClips is assigned after SelectedSourceClips in the selection and caret cases.
		/// Every assignment goes through the setters, which re-hook Modifiled and raise
		/// SourceClipsChanged and StatusChanged when the collection really changes.
		/// </summary>
		private void UpdateSourceClipsLinking()
		{
			if (SourceMediaBin == null)		// No Bin-Linking
			{
				if (ExportBinService != null && SourceClipsLinkedTo == BinClipsLinking.LinkedToExportBinService)
				{
					SourceClips = ExportBinService.SourceClips;
					SelectedSourceClips = null;
				}
				else
				{
					SourceClips = null;
					SelectedSourceClips = null;
				}
			}
			else	// Source-Bin is linked
			{
				switch (SourceClipsLinkedTo)
				{
					case BinClipsLinking.None:
						SourceClips = null;
						SelectedSourceClips = null;
						break;

					case BinClipsLinking.BinClips:
						SourceClips = SourceMediaBin.BinClips;
						SelectedSourceClips = SourceMediaBin.SelectedClips;
						break;

					case BinClipsLinking.SelectedClips:
						SelectedSourceClips = null;
						SourceClips = SourceMediaBin.SelectedClips;
						break;

					case BinClipsLinking.CaretClip:
						SelectedSourceClips = null;
						SourceClips = SourceMediaBin.BinCaretClips;
						break;

					// With a bin linked but no export service, nothing is assigned, so the
					// previous collections stay bound.
					case BinClipsLinking.LinkedToExportBinService:
						if (ExportBinService != null) 
						{
							SourceClips = ExportBinService.SourceClips;
							SelectedSourceClips = SourceMediaBin.SelectedClips;
						}
						break;

					default:
						SourceClips = null;
						SelectedSourceClips = null;
						break;
				}
			}
		}

		/// <summary>
		/// Mirrors the source linking for targets, without a separate selection; in
		/// LinkedToExportBinService mode with no export service the previous target collection is
		/// kept.
		/// </summary>
		private void UpdateTargetClipsLinking()
		{
			if (TargetMediaBin == null)		// No Bin-Linking
			{
				if (ExportBinService != null && TargetClipsLinkedTo == BinClipsLinking.LinkedToExportBinService)
					TargetClips = ExportBinService.TargetClips;
				else
					TargetClips = null;
			}
			else	// Target-Bin is linked
			{
				switch (TargetClipsLinkedTo)
				{
					case BinClipsLinking.None:
						TargetClips = null;
						break;

					case BinClipsLinking.BinClips:
						TargetClips = TargetMediaBin.BinClips;
						break;

					case BinClipsLinking.SelectedClips:
						TargetClips = TargetMediaBin.SelectedClips;
						break;

					case BinClipsLinking.CaretClip:
						TargetClips = TargetMediaBin.BinCaretClips;
						break;

					case BinClipsLinking.LinkedToExportBinService:
						if (ExportBinService != null)
							TargetClips = ExportBinService.TargetClips;
						break;

					default:
						TargetClips = null;
						break;
				}
			}

		}
	
		/// <summary>
		/// Builds the target path from the clip's resolved output path, the path mode, the tryout
		/// and new suffixes, and finally an extension. Example: "C:\clips\a.mov" with TryoutMode
		/// on, "tryout" and "new", IntoSourcePath and a video of at least 2 frames gives
		/// "C:\clips\a-tryout-new.mp4". ExtraTragetPath gives
		/// "&lt;TargetDirectoryPath&gt;\a-tryout.mp4", with no "-new".
		/// </summary>
		private string GetTargetFileName(MediaClip clip)
		{
			string path;
			string suffix_try = TryoutMode ? "-" + TryoutFileNameExtension : "";
			string suffix_new = "-" + NewFileNameExtension;

			string srcFileName = clip.OutputFileName;			// get absoulute path from :InOut: (MediaPath.BinPath, MediaPath.BinOutPath)

			srcFileName = MediaSingletonComponent.SolveMediaPath(srcFileName);

			switch (TargetPathMode)
			{
				case TargetPathModeType.IntoSourcePath:
				default:
					path = Path.Combine(Path.GetDirectoryName(srcFileName), Path.GetFileNameWithoutExtension(srcFileName) + suffix_try + suffix_new);
					break;

				case TargetPathModeType.ExtraTragetPath:
					path = Path.Combine(TargetDirectoryPath, Path.GetFileNameWithoutExtension(srcFileName) + suffix_try);
					break;

				case TargetPathModeType.SystemTemp:
					path = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(srcFileName) + suffix_try + suffix_new);
					break;
					
				// The full source path is kept, including its extension, so the extension step
				// below appends to it: "a.mov" becomes "a.mov.mp4", unless an export file format
				// changes the extension.
				case TargetPathModeType.OnlyCaretFile:
					path = srcFileName;
					break;
			}


			// An export file format's container wins and replaces the extension. Otherwise a clip
			// with known stream info and fewer than 2 frames gets the picture suffix; clips with
			// no stream info or longer durations get the video suffix.
			if (ExportFileFormat != null && ExportFileFormat.Container != null)
			{
				path = Path.ChangeExtension(path, ExportFileFormat.Container.Suffix);
			} 
			else if (clip.VideoStreamInf != null && clip.VideoStreamInf.Duration.FrameNumber < 2)
			{
				path = path + "." + SuffixOf(PictureContainerFormat);
			} 
			else
			{
				path = path + "." + SuffixOf(VideoContainerFormat);
			}

			return path;
		}

		/// <summary>
		/// Assembles the per-clip configuration in layers: a profile mapped from Profile (Medium
		/// for anything unknown), the shared splitscreen and display settings, then the source cut
		/// range and format hints. Valid target cut points override the source ones, and finally
		/// the codec and container settings come from ExportFileFormat when present, otherwise from
		/// the encode settings chosen by the target file's suffix.
		/// </summary>
		private MediaTranscoderConfigClr CreateConfigClr(MediaClip sourceClip, MediaClip targetClip, IMediaMonolithicTranscoderClr monolithicTranscoder)
		{
			Guid formatUID;

			MediaTranscoderConfigClr config = new MediaTranscoderConfigClr();

			switch (Profile)
			{
				case MediaTranscodeProfile.Medium:
					config.EncodeProfile = MediaParam.MediaObjectValue_EncodeProfile_NormalMedium;
					break;
				case MediaTranscodeProfile.Low:
					config.EncodeProfile = MediaParam.MediaObjectValue_EncodeProfile_NormalLow;
					break;
				case MediaTranscodeProfile.High:
					config.EncodeProfile = MediaParam.MediaObjectValue_EncodeProfile_NormalHigh;
					break;
				default:
					config.EncodeProfile = MediaParam.MediaObjectValue_EncodeProfile_NormalMedium;
					break;
			}

			config.MonolithicTranscoder = monolithicTranscoder;
			config.TryoutMode           = TryoutMode;
			config.SourceClip           = sourceClip;
			config.TargetClip           = targetClip;
			config.SourceDecoImage      = this.SplitscreenSourceDecoImage;
			config.TargetDecoImage      = this.SplitscreenTargetDecoImage;
			config.SplitscreenMode      = this.SplitscreenMode;
			config.ShowForensicDetails	= MediaSingletonComponent.Singleton.ShowForensicDetails;
			config.TimeCodeFormat		= MediaSingletonComponent.Singleton.TimeCodeFormat;


			if (sourceClip != null)
			{
				config.CutIn          = sourceClip.CutInTimeCode;
				config.CutOut         = sourceClip.CutOutTimeCode;
				config.SourceFileName = sourceClip.GetFullFileName();

				if (sourceClip.TryGetFramePacking(out formatUID))
					config.VideoFormatPacking = formatUID;

				if (sourceClip.TryGetCameraType(out formatUID))
					config.CameraType = formatUID;

				if (sourceClip.TryGetDisplayOrientation(out formatUID))
					config.DisplayOrientation = formatUID;
			}

			if (targetClip != null)
			{
				config.TargetFileName = targetClip.GetFullFileName();

				// BuildTranscoderTasks has already resolved the time range onto the target clip,
				// so its valid cut points replace the source clip's cut points.
				if ( (TimeCode.IsDisabledOrInvalid(targetClip.CutInTimeCode) == false) )
					config.CutIn = targetClip.CutInTimeCode;

				if ( (TimeCode.IsDisabledOrInvalid(targetClip.CutOutTimeCode) == false) )
					config.CutOut = targetClip.CutOutTimeCode;
			}

			// An export file format replaces the profile from Profile and decides video and audio
			// by the presence of codecs: without a video codec, video is disabled and pixel size,
			// codec and format are left unset.
			if (ExportFileFormat != null)
			{
				if (ExportFileFormat.Container != null)
					config.Container = ExportFileFormat.Container.ID;


				config.EncodeProfile = ExportFileFormat.EncodeProfile;
				config.VideoEnabled = ExportFileFormat.VideoCodec != null;

				if (config.VideoEnabled)
				{
					config.PixelSize = ExportFileFormat.VideoSize;

					config.VideoCodec = ExportFileFormat.VideoCodec.ID;

					if (ExportFileFormat.VideoFormat != null)
						config.VideoFormat = ExportFileFormat.VideoFormat.ID;
				}

				config.AudioEnabled = ExportFileFormat.AudioCodec != null;

				if (config.AudioEnabled)
				{
					config.AudioCodec = ExportFileFormat.AudioCodec.ID;

					if (ExportFileFormat.AudioFormat != null)
						config.AudioFormat = ExportFileFormat.AudioFormat.ID;
				}
			}
			else
			{
				// The target file name's extension selects the settings. Example: "x.jpg" maps to
				// JPG, so picture settings with audio off are used; "x.mp4" uses the movie
				// settings.
				MediaEncodeSettings settings = IsSingleImage(ContainerFormatFromSuffix(Path.GetExtension(targetClip.OutputFileName))) ?
									EncodePictureSettings : EncodeMovieSettings;

				config.VideoEnabled = settings.VideoEnabled;
				config.VideoCodec   = settings.VideoCodec;
				config.AudioEnabled = settings.AudioEnabled;
				config.AudioCodec   = settings.AudioCodec;
				config.Container    = settings.Container;
				config.PixelSize    = settings.PixelSize;
			}

			return config;
		}

		/// <summary>
		/// With no CreateClipTranscoder handler, a default shell is built from the configuration.
		/// With a handler, the handler must supply a transcoder: Cancel or a null transcoder
		/// returns null, which BuildTranscoderTasks treats as a request to abort the whole batch.
		/// The handler may also attach a pre-action and may edit arg.Config before it is used.
		/// </summary>
		private TranscodeTask CreateTranscoder(MediaClip sourceClip, MediaClip targetClip, IMediaMonolithicTranscoderClr monolithicTranscoder)
		{
			ContainerFormatType containerFormatType = ContainerFormatFromSuffix(Path.GetExtension(targetClip.OutputFileName));

			TranscodeTask ret = new TranscodeTask();
			CreateClipTranscoderEventArgs arg = new CreateClipTranscoderEventArgs(CreateConfigClr(sourceClip, targetClip, monolithicTranscoder));

			arg.Settings = IsSingleImage(containerFormatType) ? EncodePictureSettings : EncodeMovieSettings;
			arg.Profile = Profile;
			arg.ExportFileFormat = ExportFileFormat;

			if (CreateClipTranscoder != null)
			{
				OnCreateClipTranscoder(arg);

				if (arg.Cancel || arg.Transcoder == null)
					return null;

				ret.Transcoder = new MediaClipTranscoderShell(arg.Config, arg.Transcoder);
				ret.PreAction = arg.PreAction;
			}
			else
			{
				ret.Transcoder = new MediaClipTranscoderShell(arg.Config);
			}

			return ret;
		}

		/// <summary>
		/// Without a handler the default monolithic transcoder is built from the target-only
		/// configuration; with a handler, its Transcoder value is returned as is, and Start throws
		/// if it is null.
		/// </summary>
		private IMediaMonolithicTranscoderClr CreateMediaClipMonolithicTranscoder(MediaClip targetClip)
		{
			ContainerFormatType containerFormatType = ContainerFormatFromSuffix(Path.GetExtension(targetClip.OutputFileName));
			CreateMonolithicTranscoderEventArgs arg = new CreateMonolithicTranscoderEventArgs(CreateConfigClr(null, targetClip,null));

			arg.Settings = IsSingleImage(containerFormatType) ? EncodePictureSettings : EncodeMovieSettings;
			arg.ExportFileFormat = ExportFileFormat;

			if (CreateMonolithicTranscoder == null)
				arg.Transcoder = new MediaBaseMonolithicTranscoderClr(arg.Config);
			else
				OnCreateMonolithicTranscoder(arg);

			return arg.Transcoder;
		}

		/// <summary>
		/// Runs one transcoder frame by frame on the calling thread. It records undo text first
		/// when an undo service is set; for non-monolithic transcoders it opens a temporary undo
		/// branch whose history is saved next to the output. The loop ends when the transcoder has
		/// no more frames or the status leaves Running. On abort the partial output is disposed and
		/// optionally deleted.
		/// </summary>
		private void PerformTranscoding(MediaClipTranscoder transcoder, float startProgress, float lengthProgress)
		{
			MedullaUndoServiceComponentClr.Branch undoBranch = null;

			ProgressTotal = startProgress;

			string undoText = null;

			try
			{
					// perform transcoding
				int startTick = Environment.TickCount;

				if (UndoService != null)
				{
					TimeCodeFormatType timecodeformat = MediaSingletonComponent.Singleton.TimeCodeFormat;
					String sourceFileName = transcoder.SourceFileName;
					String targetFileName = transcoder.TargetFileName;
					TimeCode cin = transcoder.CutInTimeCode;
					TimeCode cout = transcoder.CutOutTimeCode;

					// The text reads "source => target  cut-in => cut-out". Example: "a.mov =>
					// C:\out\a.mp4  00:00:01:00 => 00:00:05:00" in the configured timecode format;
					// monolithic entries omit the target.
					if (transcoder.MonolithicTranscoder == null)
					{
						undoBranch = UndoService.NewBranch();
						undoBranch.Open();
						undoText = String.Format("{0} => {1}  {2} => {3}",
							Path.GetFileName(sourceFileName),
							targetFileName,
							MedullaMedia.SmpteTimeCodeTextFrom(cin, timecodeformat),
							MedullaMedia.SmpteTimeCodeTextFrom(cout, timecodeformat));

					}
					else
					{
						undoText = String.Format("{0}  {1} => {2}",
							Path.GetFileName(sourceFileName),
							MedullaMedia.SmpteTimeCodeTextFrom(cin, timecodeformat),
							MedullaMedia.SmpteTimeCodeTextFrom(cout, timecodeformat));
					}

					UndoService.BeginSection("Render Media");
					UndoService.RecordEmptySection = true;
					UndoService.AddTextCmd(transcoder.MonolithicTranscoder == null ? MediaParam.UndoText_ExportMedia : Medulla.UndoText_Comment, undoText);
				}

				transcoder.Create();
				transcoder.Begin();

				this.OnStatusChanged(EventArgs.Empty);

				// Frames are pulled until NextFrame reports the end; the status is checked before
				// each frame so that an abort takes effect within one frame.
				while (CurrentStatus == ProcessStatus.Running)
				{
					if (transcoder.NextFrame() == false)
						break;

					if (Environment.TickCount - startTick > 100)
					{
							// update progression bar every 100 ms
						float pl = transcoder.Progress;
						SetProgress(startProgress + lengthProgress * pl, pl);

						// Pumping messages here lets the UI repaint and lets a Stop click run
						// inside this loop and set the status to Aborting; progress is pushed at
						// most about every 100 ms.
						Application.DoEvents();
						startTick = Environment.TickCount;
					}
				}

				// After an abort the transcoder is disposed and set to null. That makes the
				// finally block skip Finish, skips the media history save and skips the trailing
				// "Export Media" undo entry.
				if (CurrentStatus != ProcessStatus.Running)
				{
						// Abort-mode: Delete exists file
					string exists_targetFileName = transcoder.TargetFileName;

					transcoder.Dispose();
					transcoder = null;

					if (RemoveExistsFiles)
						SilentDeleteFile(exists_targetFileName);
				}

				if (UndoService != null)
				{
					UndoService.CommitSection();
				}

				// History and PDF are written only for a completed, non-monolithic run that
				// produced a target name.
				if (undoBranch != null && transcoder != null && !String.IsNullOrEmpty(transcoder.TargetFileName))
				{
					string mediaHistoryFile = UndoService.SaveMediaHistory(transcoder.TargetFileName);

					if (UndoService.PdfSaveable && MediaSingletonComponent.Singleton.SaveLogginPDF)
					{
						UndoService.SavePDF(mediaHistoryFile);
					}
				}
			}
			finally
			{
				// Finish runs even when Create, Begin or a frame throws, and the temporary undo
				// branch is always discarded afterwards.
				if(transcoder != null)
					transcoder.Finish();

				if (undoBranch != null)
					undoBranch.Discard();
			}


			// A completed non-monolithic transcode gets a second undo section on the main history
			// after the branch is gone; monolithic runs skip it.
			if (UndoService != null && !String.IsNullOrEmpty(undoText) && transcoder != null && transcoder.MonolithicTranscoder == null)	// MonolithicTranscoder create their own Undo-Message
			{
				UndoService.BeginSection("Export Media");
				UndoService.RecordEmptySection = true;
				UndoService.AddTextCmd(MediaParam.UndoText_ExportMedia, undoText);
				UndoService.CommitSection();
			}

		}

		/// <summary>
		/// Runs the optional pre-action with the same polling, pumping and progress scheme as a
		/// transcode; on abort it calls Abort and Dispose before Finish runs in the finally block.
		/// </summary>
		private void PerformPreAction(MediaClipTranscoderExtraAction action, float startProgress, float lengthProgress)
		{
			ProgressTotal = startProgress;

			try
			{
				int startTick = Environment.TickCount;
				action.Begin();

				while(CurrentStatus == ProcessStatus.Running)
				{
					if (action.MoveNext() == false)
						break;

					if (Environment.TickCount - startTick > 100)
					{
							// update progression bar every 100 ms
						float pl = action.Progress;
						SetProgress(startProgress + lengthProgress * pl, pl);

						Application.DoEvents();
						startTick = Environment.TickCount;
					}
				}

				if (CurrentStatus != ProcessStatus.Running)
				{
					action.Abort();
					action.Dispose();
				}
			}
			finally
			{
				action.Finish();
			}
		}

		/// <summary>
		/// Collects target paths that already exist; used only when existing files are to be
		/// replaced.
		/// </summary>
		private string[] GetExistsTargetFiles(TranscodeTask[] ttasks)
		{
			List<string> files = new List<string>();

			foreach (TranscodeTask ttask in ttasks)
			{
				string filename = ttask.Transcoder.TargetFileName;

				if (IOService.FileExists(filename))
					files.Add(filename);
			}

			return files.ToArray();
		}

		/// <summary>
		/// Collects the directory of every target whose folder fails the write probe; a target
		/// without a directory part is skipped, and a folder shared by several targets is listed
		/// once per target.
		/// </summary>
		private string[] GetWrongTargetFiles(TranscodeTask[] ttasks)
		{
			List<string> files = new List<string>();

			foreach (TranscodeTask ttask in ttasks)
			{
				string dir = Path.GetDirectoryName(ttask.Transcoder.TargetFileName);

				if (!String.IsNullOrEmpty(dir) && !IOService.WriteableFolder(dir))
					files.Add(dir);
			}

			return files.ToArray();
		}

		/// <summary>
		/// Gate before a per-clip batch; false means do not transcode. With WriteOutputFile off it
		/// always passes. It checks the target drive (only in ExtraTragetPath mode) and then the
		/// target folders. If existing files are to be replaced it optionally asks the user, then
		/// deletes those files and drops matching clips from TargetClips. Any exception is shown to
		/// the user and gives false.
		/// </summary>
		private bool RemoveExistsTargetFiles(TranscodeTask[] ttasks)
		{
			if (!this.WriteOutputFile)
				return true;

			try 
			{
				if(TargetPathMode == TargetPathModeType.ExtraTragetPath && !IOService.DriveAccessible(TargetDirectoryPath))
				{
					MessageBox.Show(Localize.Dialog_ExportDriveNotAvailable_EE4963B4B6444101A77BA7160E2956AE          + "\n\n" +
									 Path.GetPathRoot(TargetDirectoryPath) + "\n\n(" + TargetDirectoryPath + ")",
									Localize.Title_Error_7866AE3950D24762939DF1163877635E,
									MessageBoxButtons.OK, MessageBoxIcon.Error);

					return false;
				}

				string[] wrongFiles = GetWrongTargetFiles(ttasks);
				string[] existsFiles = RemoveExistsFiles ? GetExistsTargetFiles(ttasks) : new string[0];


				if (wrongFiles.Length > 0)
				{
					// Dialogs list at most 8 entries. Example: 10 unwritable folders show the
					// first 8 followed by "...".
					string wrongFilesStr = String.Join("\n", wrongFiles, 0, Math.Min(8, wrongFiles.Length));

					if (wrongFiles.Length > 8)
						wrongFilesStr += "\n...";

					MessageBox.Show(Localize.Dialog_FolderProtectedOrInaccessible_C9786C091AF241049E48CD07DC92BBEC  + "\n\n" +
									wrongFilesStr,
									Localize.Title_Error_7866AE3950D24762939DF1163877635E,
									MessageBoxButtons.OK, MessageBoxIcon.Error);

					return false;
				}

				if(RemoveExistsFiles && AskDeleteFile && existsFiles.Length > 0)
				{
					string existsFilesStr = String.Join("\n", existsFiles, 0, Math.Min(8, existsFiles.Length));

					if (existsFiles.Length > 8)
						existsFilesStr += "\n...";

					if (ShowFileOverwriteDialog(existsFilesStr) == DialogResult.Cancel)
						return false;
				}

				// Deletion comes after all checks and the confirmation, so a cancelled dialog
				// leaves every file in place.
				foreach (TranscodeTask ttask in ttasks)
				{
					string targetFileName = ttask.Transcoder.TargetFileName;

					if (RemoveExistsFiles)
					{
						if (IOService.FileExists(targetFileName))
							IOService.DeleteFile(targetFileName);

						if(TargetClips != null)
						{
							MediaClip clip = TargetClips.FindByFileName(targetFileName);

							if(clip != null) ((ICollection<MediaClip>)TargetClips).Remove(clip);
						}
					}
				}

				return true;

			}
			catch (Exception ex)
			{
				Medulla.VerboseException(ex);
				MessageBox.Show(ex.Message + "\n\n" +
								Localize.Dialog_ClosePrgsAndTryAgain_E6CA35FB15774C96BAA519AE7CD7B6E3,
								Localize.Title_Error_7866AE3950D24762939DF1163877635E,
								MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return false;
		}

		/// <summary>
		/// Checks that the drive of the single shared output file is reachable, then deletes the
		/// file if it exists; failures are shown to the user and give false, so Start returns
		/// without running.
		/// </summary>
		private bool DeleteExistsFile(string fileName)
		{
			if (!this.WriteOutputFile)
				return true;

			try 
			{
				if(!IOService.DriveAccessible(Path.GetDirectoryName(fileName)))
				{
					MessageBox.Show(Localize.Dialog_ExportDriveNotAvailable_EE4963B4B6444101A77BA7160E2956AE          + "\n\n" +
									 Path.GetPathRoot(fileName) + "\n\n(" + fileName + ")",
									Localize.Title_Error_7866AE3950D24762939DF1163877635E,
									MessageBoxButtons.OK, MessageBoxIcon.Error);

					return false;
				}

				if (IOService.FileExists(fileName))
					IOService.DeleteFile(fileName);
			}
			catch (Exception ex)
			{
				Medulla.VerboseException(ex);
				MessageBox.Show(ex.Message + "\n\n" + Localize.Dialog_ClosePrgsAndTryAgain_E6CA35FB15774C96BAA519AE7CD7B6E3,
								Localize.Title_Error_7866AE3950D24762939DF1163877635E,
								MessageBoxButtons.OK, MessageBoxIcon.Error);

				return false;
			}
			return true;
		}

		/// <summary>
		/// The only action after a file is written: copying the source file's timestamps when
		/// UseSourceFileDateStamp is set.
		/// </summary>
		private void PerformTargetFileAction(TranscodeTask task)
		{
			if (UseSourceFileDateStamp)
				SetTargetFileDateStamp(task.Transcoder.SourceClip, task.Transcoder.TargetFileName);
		}

		/// <summary>
		/// Joins directory, modes, profile, formats, encode settings and crypt settings with ";",
		/// encodes the string as UTF-16 and hands it to the export request under this type's GUID.
		/// A change in any of these settings therefore yields a different identity byte sequence.
		/// </summary>
		private void UpdateGlobalTranscodeIdentity()
		{
			if(ExportClipRequest != null)
			{
				string str =
					TargetDirectoryPath + ";" +
					TargetPathMode.ToString() + ";" +
					TimeRangeType.ToString() + ";" +
					Profile.ToString() + ";" +
					PictureContainerFormat.ToString() + ";" +
					VideoContainerFormat.ToString() + ";" + 
					EncodeMovieSettings.ToString() + ";" +
					TargetCryptKey.ToString() + ";" + 
					TargetCryptType.ToString() ;

				ExportClipRequest.SetExportIdentity(GetType().GUID, Encoding.Unicode.GetBytes(str), "MediaTranscodeServiceComponent Globals");
			}
		}

		/// <summary>
		/// Counts the clips that still need work. A clip stays counted unless its target file
		/// already exists and, where a request is set, the request says no transcode is required.
		/// With more than 100 sources or no export request, every source clip is counted without
		/// any file checks. Example: 3 sources where one target exists and is up to date gives a
		/// count of 2 and TranscodeRequired true.
		/// </summary>
		private void UpdateTranscodeRequired()
		{
			int notReady = 0;
			int ready = 0;

			if (SourceClips != null)
			{
				if(SourceClips.Count > 100 || ExportClipRequest == null)
				{
						// To expensive to search all files => take shortcut
					ready = SourceClips.Count;
				}
				else
				{
					foreach (MediaClip clip in (IEnumerable<MediaClip>)SourceClips)
					{
						bool isReady = true;
						MediaClip targetClip = null;

						if(ExportClipRequest != null)		// Original creation
							targetClip = ExportClipRequest.NewTranscodeTargetClipFrom(clip, GetTargetFileName(clip));
						else
							targetClip = new MediaClip();

						targetClip.FileName = GetTargetFileName(clip);

						targetClip.CutInTimeCode = clip.CutInTimeCode;
						targetClip.CutOutTimeCode = clip.CutOutTimeCode;

						if (ExportClipRequest == null)
						{
							if (IOService.FileExists(targetClip.FileName))
								isReady = false;
						}
						else if (!ExportClipRequest.TranscodeRequired(clip, targetClip))
						{
							if (IOService.FileExists(targetClip.FileName))
								isReady = false;
						}

						if (isReady)
							ready++;
						else
							notReady++;
					}
				}
			}

			// The count is assigned before the flag, so handlers of the flag's event already see
			// the new count.
			TranscodeRequiredClipCount = ready;
			TranscodeRequired = ready > 0;
		}


		/// <summary>
		/// When a clip has no video stream info, the file is opened once to fill the media, video
		/// and audio info; the result is true only if video info is then present.
		/// </summary>
		private bool ValidateMediaAndStreamInf(MediaClip clip)
		{
			if(clip.VideoStreamInf == null)
			{
				using(SuperMedia smedia = SuperMedia.FromPath(clip.GetFullFileName()))
				{
					if(smedia != null) clip.SetMediaInfos(((ISuperMedia)smedia).MediaFileInf, ((ISuperMedia)smedia).VideoStreamInf, ((ISuperMedia)smedia).AudioStreamInf);
				}
			}

			return clip.VideoStreamInf != null;
		}

		/// <summary>
		/// The target's creation time is the source's creation time moved forward by the cut-in.
		/// Example: source created at 10:00:00 UTC with a cut-in at 90 s gives 10:01:30 on the
		/// target. The last-write time is copied unchanged, and any failure is only logged.
		/// </summary>
		private void SetTargetFileDateStamp(MediaClip clip, string targetFileName)
		{
			try
			{
				string filePath = clip.GetFullFileName();
				DateTime dt = File.GetCreationTimeUtc(filePath);

					// position the timecode date to the new startingpoint of the center: cut in position
				if (!TimeCode.IsDisabledOrInvalid(clip.CutInTimeCode))
					dt = dt.AddSeconds(clip.CutInTimeCode.Time);

				File.SetCreationTimeUtc(targetFileName, dt);

				dt = File.GetLastWriteTimeUtc(filePath);
				File.SetLastWriteTimeUtc(targetFileName, dt);
			}
			catch (Exception x)
			{
				Medulla.DebugException(x);
			}
		}

		/// <summary>
		/// Forces a full collection and waits for finalizers after each task so that the resources
		/// of the disposed transcoders are released before the next clip starts.
		/// </summary>
		private void GC_Flush()
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		/// <summary>
		/// Deletes without reporting; an error is only logged, and the abort path is not
		/// interrupted by it.
		/// </summary>
		private void SilentDeleteFile(string fileName)
		{
			try
			{
				IOService.DeleteFile(fileName);
			}
			catch (Exception ex)
			{
				Medulla.DebugException(ex);
			}
		}

		/// <summary>
		/// Debounces recounts: every call pushes the due tick 5 ticks past the current one.
		/// Example: IdleTick 10 sets 15 and the recount runs on tick 16; another call at tick 12
		/// moves it to 17.
		/// </summary>
		private void NeedAsyncUpdateTranscodeRequired()
		{
			NeedUpdateTranscodeRequired = IdleTick + 5;
		}

		/// <summary>
		/// Runs the pending recount once it is due and raises StatusChanged only if the flag or the
		/// count actually changed.
		/// </summary>
		private void AsyncUpdateTranscodeRequired()
		{
			if (NeedUpdateTranscodeRequired > 0 && IdleTick > NeedUpdateTranscodeRequired)
			{
				NeedUpdateTranscodeRequired = 0;

				int oldClipCount = TranscodeRequiredClipCount;
				bool oldRequired = TranscodeRequired;

				UpdateTranscodeRequired();

				if (oldRequired != TranscodeRequired || oldClipCount != TranscodeRequiredClipCount)
					OnStatusChanged(EventArgs.Empty);
			}
		}

		private void MedullaSingletonComponentClr_Idle(object sender, EventArgs e)
		{
			IdleTick++;
			AsyncUpdateTranscodeRequired();
		}

	#endregion

		// Audio/Video specific methods ............................
	#region Audio/Video specific methods


		// IMPORTANT: "monolithicTargetClip", "sourceClips" and "monolithicTranscoder" are coordinated together,

		public void BuildTranscoderTasks(
			IEnumerable<MediaClip> sourceClips,
			IMediaMonolithicTranscoderClr monolithicTranscoder,
			MediaClip monolithicTargetClip,
			out List<TranscodeTask> transcoderTasks,
			out List<MediaClip> readyClips)
		{
			// Builds one target clip per source clip and decides whether it needs a task. A given
			// monolithic target clip is used for the first source only. The cut range comes from
			// the source, replaced according to TimeRangeType, and disabled ends are filled from
			// the stream. Clips whose up-to-date targets already exist go to readyClips. A null
			// task from CreateTranscoder stops the loop and empties the task list, while
			// readyClips keep what was gathered.
			bool abortOp = false;	// indicates, if the operation was canceled by event handler
			transcoderTasks = new List<TranscodeTask>();
			readyClips = new List<MediaClip>();

			abortOp = false;

			try
			{
				if (MediaService != null)
					MediaService.Waiting = true;

				foreach (MediaClip c in sourceClips)
				{
					bool needTranscoderTask = true;
					MediaClip clip = null;

					if (abortOp)	// skip all clips, if operation was canceled by event handler
						break;

					ValidateMediaAndStreamInf(c);

					// The first clip takes the prepared monolithic clip and the parameter is
					// cleared, so later clips get new target clips that still share the monolithic
					// file name.
					if (monolithicTargetClip != null)
					{
						clip = monolithicTargetClip;
						monolithicTargetClip = null;
					}
					else if (ExportClipRequest != null)		// Original creation
						clip = ExportClipRequest.NewTranscodeTargetClipFrom(c, GetTargetFileName(c));
					else
						clip = new MediaClip();

					clip.CutInTimeCode = c.CutInTimeCode;
					clip.CutOutTimeCode = c.CutOutTimeCode;


					MediaTimeSlice slice = c.TimeSlices.FindByID(c.SelectedSlice);

					// CutRange keeps the source's cut points. Timeline uses the selected slice's
					// whole time range. Workarea uses the slice's mark range, or, without a slice,
					// the clip's own mark-in and mark-out points where each is valid.
					switch (TimeRangeType)
					{
						case TimeRangeTypeEnum.Timeline:
							if (slice != null && TimeBounds.IsDisabledOrInvalid(slice.SliceTimeRange) == false)
							{
								clip.CutInTimeCode = slice.SliceTimeRange.Start;
								clip.CutOutTimeCode = slice.SliceTimeRange.End;
							}
							break;

						case TimeRangeTypeEnum.Workarea:
							if (slice != null)
							{
								if (TimeBounds.IsDisabledOrInvalid(slice.MarkTimeRange) == false)
								{
									clip.CutInTimeCode = slice.MarkTimeRange.Start;
									clip.CutOutTimeCode = slice.MarkTimeRange.End;
								}
							}
							else
							{
								if (!TimeCode.IsDisabledOrInvalid(c.MarkInTimeCode))
									clip.CutInTimeCode = c.MarkInTimeCode;
								if (!TimeCode.IsDisabledOrInvalid(c.MarkOutTimeCode))
									clip.CutOutTimeCode = c.MarkOutTimeCode;
							}
							break;
					}

					if(monolithicTranscoder == null)
						clip.FileName = GetTargetFileName(c);	// from c => getting source path and file name
					else
						clip.FileName = monolithicTranscoder.TargetFileName;

					if (TargetCryptType != Guid.Empty)
					{
						clip.CryptType = TargetCryptType;
						clip.CryptKey = TargetCryptKey;
					}

					// Disabled ends are filled from the stream: cut-in becomes time zero at the
					// clip's frame rate, and cut-out becomes the stream duration, as long as the
					// rate and the duration parts are positive.
					if(c.VideoStreamInf != null)
					{
						if (clip.CutInTimeCode == TimeCode.Disabled && c.VideoStreamInf.FrameRate.Num > 0 && c.VideoStreamInf.FrameRate.Den > 0)
							clip.CutInTimeCode = TimeCode.FromRoundSeconds(0, c.VideoStreamInf.FrameRate.Inverse);

						if(clip.CutOutTimeCode == TimeCode.Disabled && c.VideoStreamInf.Duration.Value > 0 && c.VideoStreamInf.Duration.Step > 0 && c.VideoStreamInf.Duration.Scale > 0)
							clip.CutOutTimeCode = c.VideoStreamInf.Duration;
					}

					// Monolithic runs always need a task so every clip is written into the shared
					// file; otherwise a clip is skipped only when the request says no transcode is
					// needed and the target file exists.
					if(monolithicTranscoder != null)
					{	// always create the monolithic-transcoder
						needTranscoderTask = true;
					}
					else if (ExportClipRequest != null && !ExportClipRequest.TranscodeRequired(c,clip))
						{
							if (IOService.FileExists(clip.FileName))
								needTranscoderTask = false;
						}

					if (needTranscoderTask)
					{	// Transcode-Required

						TranscodeTask task = CreateTranscoder(c, clip,monolithicTranscoder);

						if (task == null)
							abortOp = true;
						else if (task != null && task.Transcoder != null)
							transcoderTasks.Add(task);
						else
							readyClips.Add(clip);
					}
					else
					{	// Transcode-Required not meet
						readyClips.Add(clip);
					}
				}
			}
			finally
			{
				if (MediaService != null)
					MediaService.Waiting = false;
			}

			// On cancellation by a handler the tasks are cleared but not disposed here; readyClips
			// keep what was gathered.
			if (abortOp)	// clear arrays if the operation was canceled by event handler
			{
				transcoderTasks.Clear();
			}

		}

		/// <summary>
		/// Builds tasks in per-clip mode and returns only their transcoders in the same order;
		/// pre-actions attached by handlers are not included in the result.
		/// </summary>
		public MediaClipTranscoder[] CreateTranscoders(IEnumerable<MediaClip> sourceClips)
		{
			List<TranscodeTask> tasks;
			List<MediaClip> readylips;

			BuildTranscoderTasks(sourceClips, null,null, out tasks, out readylips);

			MediaClipTranscoder[] ret = new MediaClipTranscoder[tasks.Count];

			int i = ret.Length;

			while ((--i) >= 0)
				ret[i] = tasks[i].Transcoder;

			return ret;
		}

		/// <summary>
		/// Runs a batch of tasks. It sets Running, raises BeginTranscoding and sums the task
		/// durations for progress, then performs each task's pre-action and transcode in order.
		/// Outputs are registered as target clips, and each task is disposed right after it is
		/// processed. Exceptions are shown to the user and end the batch as Aborted, and the
		/// monolithic transcoder is closed and always disposed here.
		/// </summary>
		public void PerformTranscoding(TranscodeTask[] transcoderTasks, IMediaMonolithicTranscoderClr MonolithicTranscoder)
		{
			MedullaUndoServiceComponentClr.Branch undoBranch = null;

			// Guards against starting a second batch from inside a running one, which the message
			// pumping in the frame loops would otherwise allow.
			if (CurrentStatus == ProcessStatus.Running)
				throw new Exception("Transcoding already performing");

			if ((transcoderTasks == null || transcoderTasks.Length == 0))
				return;

			CurrentStatus = ProcessStatus.Running;
			OnBeginTranscoding(EventArgs.Empty);

			try
			{

				// Progress-Preparation
					
				ProgressTotal = 0.0f;
				// Progress is measured in duration units: each task starts at the sum of the
				// earlier durations divided by the total. Example: durations 10 and 30 give the
				// second task a start of 10/40 = 0.25 and a share of 30/40 = 0.75.
				float totalLength = 0, startProgress = 0;

				// For a monolithic run, the export entry is committed once before any clip and the
				// branch stays open so that the media history can be saved for the shared file at
				// the end.
				if (UndoService != null && MonolithicTranscoder != null)
				{
					undoBranch = UndoService.NewBranch();
					undoBranch.Open();
					UndoService.BeginSection("Export Media");
					UndoService.RecordEmptySection = true;
					UndoService.AddTextCmd(MediaParam.UndoText_ExportMedia, MonolithicTranscoder.TargetFileName);
					UndoService.CommitSection();
				}

				foreach (TranscodeTask ttask in transcoderTasks)
				{
					if(WriteOutputFile && ttask.Transcoder != null) totalLength += ttask.Transcoder.Duration;

					if (ttask.PreAction != null)
						totalLength += ttask.PreAction.Duration;
				}


				// transcoder can be control with supplier

				foreach (TranscodeTask item in transcoderTasks)
				{
					// Setting the monolithic transcoder on every task routes all clips into the
					// one shared output; with null, each task writes its own file.
					if (WriteOutputFile && item.Transcoder != null)
						item.Transcoder.MonolithicTranscoder = MonolithicTranscoder;
				}

				MedullaMedia.CallBeginExportMediaFlusher();



				ProgressTotalClipCount = transcoderTasks.Length;

				for(int i = 0; i < transcoderTasks.Length; i++)
				{
					ProgressCurrentClipNumber = i + 1;

					if (CurrentStatus != ProcessStatus.Running)
						break;

					bool needPerform = true;
				
					// In per-clip mode a task is skipped when its target file exists and existing
					// files are to be replaced.
					if (CreateSingleFiles && WriteOutputFile && IOService.FileExists(transcoderTasks[i].Transcoder.TargetFileName) && RemoveExistsFiles)
						needPerform = false;

					if (needPerform)
					{
						try 
						{
							// The current transcoder is published before its pre-action runs, so
							// status readers already see the source and target clips during the
							// pre-action.
							ProcessingTranscoder = transcoderTasks[i].Transcoder;
								
							OnStatusChanged(EventArgs.Empty);

							if(CreateSingleFiles) 
								MedullaMedia.CallBeginExportMediaFlusher();

							// Pre-Action
							ProcessingPreAction = transcoderTasks[i].PreAction;

							if (ProcessingPreAction != null)
							{
								OnStatusChanged(EventArgs.Empty);
								PerformPreAction(transcoderTasks[i].PreAction, startProgress / totalLength, ProcessingPreAction.Duration / totalLength);
								startProgress += ProcessingPreAction.Duration;
								ProcessingPreAction = null;
								OnStatusChanged(EventArgs.Empty);
							}

							if (CurrentStatus != ProcessStatus.Running)
								break;

							if (WriteOutputFile)
							{	// Perform with Export->Media
								PerformTranscoding(transcoderTasks[i].Transcoder,
													startProgress / totalLength,
													ProcessingTranscoder.Duration / totalLength);

								startProgress += ProcessingTranscoder.Duration;
							}

							if (CurrentStatus != ProcessStatus.Running)
								break;

							// Set when the output should be registered as a target clip: in
							// per-clip mode only if the file really exists after the run, and in
							// monolithic mode for every task.
							bool XXX_TargetClipAdded = false;

							// clip-processing can be control with supplier
							if (CreateSingleFiles)
							{
								if (WriteOutputFile && IOService.FileExists(ProcessingTranscoder.TargetFileName))
								{
                                    PerformTargetFileAction(transcoderTasks[i]);

									// New Export created
									OnFinishedClipTranscoder(new FinishedClipTranscoderEventArgs(ProcessingTranscoder.SourceClip, ProcessingTranscoder.TargetClip));

									if (ExportClipRequest != null)
										ExportClipRequest.TranscodeFinished(ProcessingTranscoder.SourceClip, ProcessingTranscoder.TargetClip);

									XXX_TargetClipAdded = true;
								}
							}
							else
							{
								XXX_TargetClipAdded = true;
							}

							if(CreateSingleFiles) MedullaMedia.CallEndExportMediaFlusher();


							// A target already listed by file name is not added again. In
							// monolithic mode every task shares the file name, so only the first
							// completed task adds its clip.
							if (XXX_TargetClipAdded && TargetClips != null && !TargetClips.ContainsFileName(ProcessingTranscoder.TargetFileName))
							{	// Copy Clips to TargetClips
								Guid gid = Guid.Empty;

								// In per-clip mode, an existing clip with the same GID is replaced
								// in place rather than duplicated; in monolithic mode the lookup
								// is by Guid.Empty.
								if (CreateSingleFiles)
									gid = ProcessingTranscoder.TargetClip.GID;

								MediaClip e = TargetClips.FindByGID(gid);

								if (e == null)
									((ICollection<MediaClip>)TargetClips).Add(ProcessingTranscoder.TargetClip);
								else
									((melveLia.pSystemClr.ContainerClr.IContainerCollection<MediaClip>)TargetClips).ExchangeItem(e, ProcessingTranscoder.TargetClip);
							}
						}
						finally
						{
							// Runs for every performed task, even after a break or an exception:
							// it clears the processing references, refreshes status, disposes the
							// task and forces a collection.
							ProcessingPreAction = null;
							ProcessingTranscoder = null;
							OnStatusChanged(EventArgs.Empty);
							transcoderTasks[i].Dispose();
							GC_Flush();
						}
					}
				}

				// A run that completed or was aborted ends at 100% progress.
				if (CurrentStatus != ProcessStatus.Stopped)
					ProgressTotal = 1.0f;

				if (MonolithicTranscoder != null)
					MonolithicTranscoder.Close();

				MedullaMedia.CallEndExportMediaFlusher();

				if (undoBranch != null && MonolithicTranscoder != null && !String.IsNullOrEmpty(MonolithicTranscoder.TargetFileName))
				{
					string mediaHistoryFile = UndoService.SaveMediaHistory(MonolithicTranscoder.TargetFileName);

					if (UndoService.PdfSaveable && MediaSingletonComponent.Singleton.SaveLogginPDF)
					{
						UndoService.SavePDF(mediaHistoryFile);
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception ends the batch as aborted after it is shown to the user; the
				// branch below turns Aborting into Aborted.
				Medulla.ShowException(ex);
				CurrentStatus = ProcessStatus.Aborting;
			}
			finally
			{
				// The monolithic transcoder is owned here from now on, which is why Start drops
				// its own reference after this call.
				if (MonolithicTranscoder != null)
					((IDisposable)MonolithicTranscoder).Dispose();

				if (undoBranch != null)
					undoBranch.Discard();
			}

			// Final status: Aborting becomes Aborted, Running becomes Finished, and any other
			// status becomes Stopped. EndTranscoding is raised after the change for an abort and
			// before it otherwise.
			if (CurrentStatus == ProcessStatus.Aborting)
			{
				CurrentStatus = ProcessStatus.Aborted;
				OnEndTranscoding(EventArgs.Empty);
			}
			else if (CurrentStatus == ProcessStatus.Running)
			{
				OnEndTranscoding(EventArgs.Empty);
				CurrentStatus = ProcessStatus.Finished;
			}
			else
			{
				OnEndTranscoding(EventArgs.Empty);
				CurrentStatus = ProcessStatus.Stopped;
			}


			// Tells the export service that transcode requirements may have changed, so linked
			// components recount.
			if (ExportBinService != null)	// Update Required-Flag
				ExportBinService.OnTranscodeRequiredChanged(EventArgs.Empty);

		}

		/// <summary>
		/// Wraps bare transcoders into tasks without pre-actions and runs them in per-clip mode.
		/// </summary>
		public void PerformTranscoding(MediaClipTranscoder[] transcoders)
		{
			TranscodeTask[] tasks = new TranscodeTask[transcoders.Length];

			int i = tasks.Length;

			while ((--i) >= 0)
			{
				tasks[i] = new TranscodeTask();
				tasks[i].Transcoder = transcoders[i];
			}

			PerformTranscoding(tasks, null);
		}

		public bool Start()		// CreateSingleFiles == true only
		{
			return Start(null);
		}

		/// <summary>
		/// Entry point for a run. A null or empty file name means per-clip output and requires
		/// CreateSingleFiles to be true; a file name means monolithic output and requires it to be
		/// false. When idle, it builds the tasks, registers already-complete targets, removes
		/// existing files and runs the batch. The result is true only when the run ends Finished.
		/// </summary>
		public bool Start(string monolithicTargetFileName)
		{
			// Example: CreateSingleFiles true with "out.mp4" throws, and so does CreateSingleFiles
			// false with null.
			if (String.IsNullOrEmpty(monolithicTargetFileName) != this.CreateSingleFiles)
				throw new Exception("Property CreateSingleFiles not match monolithic status");

			if (this.SourceClipsToExport == null)
				throw new NullReferenceException("SourceClipsToExport");


			if (StatusEnabled)
			{
				IMediaMonolithicTranscoderClr it = null;
				MediaClip monolithicTargetClip = null;
				TranscodeTask[] ttasks = null;


				try
				{
					// Clearing happens before the tasks are built, so target clips from earlier
					// runs are gone even if this run is later cancelled.
					if (this.ClearTargetBin && TargetClips != null)
					{
						((melveLia.pSystemClr.ContainerClr.IContainerCollection<MediaClip>)TargetClips).Clear();
					}

					// For monolithic output the existing file is deleted first; if the drive is
					// unreachable or deletion fails, Start returns false before building any task.
					if (!this.CreateSingleFiles)
					{
						if (DeleteExistsFile(monolithicTargetFileName))
						{
							monolithicTargetClip = new MediaClip(monolithicTargetFileName);
							it = CreateMediaClipMonolithicTranscoder(monolithicTargetClip);

							if (it == null)
								throw new Exception("Couldn't create Monolithic-Transcoder: " + monolithicTargetFileName);
						}
						else
							return false;
					}

					List<TranscodeTask> lst;
					List<MediaClip> readyClips;

					BuildTranscoderTasks(SourceClipsToExport, it, monolithicTargetClip, out lst, out readyClips);

					// No tasks means nothing to do, or a handler cancelled; either way the result
					// is false and no status change occurs.
					if (lst == null || lst.Count == 0)
						return false;

					ttasks = lst.ToArray();

					// Per-clip mode registers the targets that are already complete before the
					// run, then runs only if the existence and overwrite checks pass; monolithic
					// mode runs without those checks.
					if (it == null)
					{
						if (TargetClips != null)
						{
							foreach (MediaClip readyClip in readyClips)
							{
								if (!TargetClips.ContainsFileName(readyClip.FileName))
									((ICollection<MediaClip>)TargetClips).Add(readyClip);
							}
						}

						if (RemoveExistsTargetFiles(ttasks))
							PerformTranscoding(ttasks, null);
					}
					else
					{
						PerformTranscoding(ttasks, it);
						// The batch disposes the monolithic transcoder, so the reference is
						// cleared here to keep the finally block from disposing it a second time.
						it = null;
					}
				}
				finally
				{
					// Disposing tasks again is harmless because TranscodeTask.Dispose nulls its
					// members; this also releases tasks that never ran when the checks failed.
					if (ttasks != null)
						foreach (TranscodeTask ttask in ttasks)
							ttask.Dispose();

					if (it != null)
					{
						((IDisposable)it).Dispose();
						it = null;
					}
				}
			}



			// A call made while a run is active skips all work and returns false, since the status
			// cannot be Finished then.
			return CurrentStatus == ProcessStatus.Finished;
		}

		/// <summary>
		/// Only requests an abort: the status becomes Aborting and the current transcoder is told
		/// to abort, while the running loops notice the status and unwind. The result is true only
		/// if the status was already Stopped, so right after a request it is false.
		/// </summary>
		public bool Stop()
		{
			if (CurrentStatus == ProcessStatus.Running)
			{
				CurrentStatus = ProcessStatus.Aborting;

				if (ProcessingTranscoder != null)
					ProcessingTranscoder.Abort();
			}

			return CurrentStatus == ProcessStatus.Stopped;
		}

		/// <summary>
		/// Asks the pre-action first and falls back to the transcoder when the pre-action is absent
		/// or returns null for the key.
		/// </summary>
		public object GetTranscoderExtraObject(Guid key)
		{
			object ret = null;

			if (ProcessingPreAction != null)
				ret = ProcessingPreAction.GetExtraObject(key);

			if (ret == null && ProcessingTranscoder != null)
				ret = ProcessingTranscoder.GetExtraObject(key);

			return ret;
		}

		/// <summary>
		/// Reports whether any planned output would overwrite a source file, comparing paths in
		/// upper case. Example: source "C:\a.mp4" with target "c:\A.MP4" collides. With a
		/// monolithic name, only that name is checked; otherwise each clip's computed target path
		/// is checked.
		/// </summary>
		public bool CheckTragetFileCollision(string monolithicTargetFileName, out string infoText)
		{
			Dictionary<string, int> sourceNames = new Dictionary<string, int>();
			string collisions = "";

			infoText = "";

			IEnumerator<string> sources = SourceFileNames(SourceClipsToExport);

			while (sources.MoveNext())
			{
				// The dictionary serves as a case-insensitive set, and duplicate source paths are
				// stored once.
				string key = sources.Current.ToUpper();

				if (!sourceNames.ContainsKey(key))
					sourceNames.Add(key, 0);
			}

			if (!String.IsNullOrEmpty(monolithicTargetFileName))
			{
				if (sourceNames.ContainsKey(monolithicTargetFileName.ToUpper()))
					collisions += "\t" + monolithicTargetFileName + "\n";
			}
			else
			{
				IEnumerator<string> targets = TargetFileNames(SourceClipsToExport);

				while (targets.MoveNext())
				{
					if (sourceNames.ContainsKey(targets.Current.ToUpper()))
						collisions += "\t" + targets.Current + "\n";
				}
			}

			if (!String.IsNullOrEmpty(collisions))
			{
				infoText = Localize.Dialog_FileExportCollision_CF6A804CF5B4434B9F4AC9D0DAE279F7 + "\n\n" + collisions;
				return false;
			}

			return true;
		}

		/// <summary>
		/// Both enumerators are lazy: the paths are computed while the caller advances, using the
		/// settings current at that moment.
		/// </summary>
		public IEnumerator<string> SourceFileNames(IEnumerable<MediaClip> sourceClips)
		{
			foreach (MediaClip clip in sourceClips)
				yield return clip.GetFullFileName();
		}

		public IEnumerator<string> TargetFileNames(IEnumerable<MediaClip> sourceClips)
		{
			foreach (MediaClip clip in sourceClips)
				yield return GetTargetFileName(clip);
		}
	#endregion

		// Persistent methods ............................
	#region Persistent methods

		public void SavePersistentEncodeSettings()
		{
			try
			{
				// CreateSubKey opens the key or creates it if missing; errors are only logged, so
				// a failed save is silent.
				using (Microsoft.Win32.RegistryKey appKey = Application.UserAppDataRegistry)
				using (Microsoft.Win32.RegistryKey key = appKey.CreateSubKey(RegistryPersistentPath))
					EncodeMovieSettings.Save(key);
			}
			catch (Exception ex)
			{
				Medulla.VerboseException(ex);
			}
		}

		/// <summary>
		/// Returns true with settings read from the registry, with the defaults as fallback values;
		/// on any exception it returns false together with the default settings.
		/// </summary>
		public bool LoadPersistentEncodeSettings(out MediaEncodeSettings Settings)
		{
			try
			{
				using (Microsoft.Win32.RegistryKey appKey = Application.UserAppDataRegistry)
				using (Microsoft.Win32.RegistryKey key = appKey.CreateSubKey(RegistryPersistentPath))
				{
					Settings = MediaEncodeSettings.Load(key, DefaultEncodeMovieSettings);
					return true;
				}

			}
			catch (Exception ex)
			{
				Medulla.VerboseException(ex);
			}

			Settings = this.DefaultEncodeMovieSettings;
			return false;
		}

		/// <summary>
		/// The loaded settings go through the EncodeMovieSettings setter and its fan-out; on
		/// failure the current settings are kept unless useDefaults asks for the defaults.
		/// </summary>
		public void LoadPersistentEncodeSettings(bool useDefaults)
		{
			MediaEncodeSettings result;

			if (LoadPersistentEncodeSettings(out result))
			{
				EncodeMovieSettings = result;
			}
			else
			{
				if (useDefaults)
					EncodeMovieSettings = DefaultEncodeMovieSettings;
			}
		}

		/// <summary>
		/// The stored value is deleted before the settings are reset, so if deletion throws, the
		/// current settings stay in place.
		/// </summary>
		public void ResetPersistentEncodeSettings()
		{
			try
			{
				using (Microsoft.Win32.RegistryKey appKey = Application.UserAppDataRegistry)
				using (Microsoft.Win32.RegistryKey key = appKey.CreateSubKey(RegistryPersistentPath))
					MediaEncodeSettings.DeleteValue(key);
				EncodeMovieSettings = this.DefaultEncodeMovieSettings;
			}
			catch (Exception ex)
			{
				Medulla.VerboseException(ex);
			}
		}

		/// <summary>
		/// Both options are stored as 1 or 0 integers under the persistent key.
		/// </summary>
		public void SavePersistentOptions()
		{
			try 
			{
				using (Microsoft.Win32.RegistryKey appKey = Application.UserAppDataRegistry)
				using (Microsoft.Win32.RegistryKey key    = appKey.CreateSubKey(RegistryPersistentPath))
				{
					key.SetValue("CreateSingleFiles",      CreateSingleFiles      ? 1 : 0);
					key.SetValue("UseSourceFileDateStamp", UseSourceFileDateStamp ? 1 : 0);
				}
			}
			catch(Exception ex)
			{
				Medulla.VerboseException(ex);
			}
		}

		public void LoadPersistentOptions()
		{
			try 
			{
				using (Microsoft.Win32.RegistryKey appKey = Application.UserAppDataRegistry)
				using (Microsoft.Win32.RegistryKey key    = appKey.CreateSubKey(RegistryPersistentPath))
				{
					object value;

					// A missing value leaves the property untouched; a stored value of another
					// type makes the cast throw, which is logged and leaves the later options
					// unread.
					value = key.GetValue("CreateSingleFiles", null);
					if(value != null) CreateSingleFiles = ((int)value) != 0;

					value = key.GetValue("UseSourceFileDateStamp", null);
					if(value != null) UseSourceFileDateStamp = ((int)value) != 0;
				}

			}
			catch(Exception ex)
			{
				Medulla.VerboseException(ex);
			}
		}

	#endregion

		// Static Methods ............................
	#region Static Methods

		public static DialogResult ShowFileOverwriteDialog(string extraText)
		{
			// Builds the overwrite question from the localized text plus an optional list,
			// separated by a blank line; the caller treats Cancel as a refusal to continue.
			string msg = Localize.Dialog_OverwriteFile_4DD86998496749E0A80E8F0AADFE416E;

			if(!String.IsNullOrEmpty(extraText)) msg += "\n\n" + extraText;

			return MessageBox.Show(msg,
									Localize.Title_Information_58C9BE9A8F304891AFA16494DC05C8D8,
									MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
		}


	#endregion


	#region Event Arguments

		/// <summary>
		/// Pairs a transcoder with its optional pre-action so that both are run and released
		/// together.
		/// </summary>
		public class TranscodeTask
		{
			public MediaClipTranscoder Transcoder;
			public MediaClipTranscoderExtraAction PreAction;

			/// <summary>
			/// Disposes the pre-action before the transcoder and then nulls both, so repeated calls
			/// dispose nothing twice.
			/// </summary>
			public void Dispose()
			{
				if(this.PreAction != null)
				{
					this.PreAction.Dispose();
				}

				if(this.Transcoder != null)
				{
					this.Transcoder.Dispose();
				}

				this.PreAction = null;
				this.Transcoder = null;
			}
		}

		/// <summary>
		/// Passed to CreateClipTranscoder handlers. The handler supplies Transcoder and optionally
		/// PreAction and may set Cancel; a null Transcoder has the same effect as Cancel. Source,
		/// target and tryout values are read live from Config.
		/// </summary>
		public class CreateClipTranscoderEventArgs : EventArgs
		{
			public IMediaTranscoderClr Transcoder { get; set; }
			public MediaClipTranscoderExtraAction PreAction;

			public CreateClipTranscoderEventArgs(MediaTranscoderConfigClr config)
			{
				this.Config = config;
				Cancel = false;
			}


			public MediaTranscoderConfigClr Config { get; private set; }
			
			public MediaClip SourceClip
			{
				get { return (MediaClip)Config.SourceClip; }
			}

			public MediaClip TargetClip
			{
				get { return (MediaClip)Config.TargetClip; }
			}

			public bool TryoutMode
			{
				get { return Config.TryoutMode; }
			}
		
			// Settings
			public MediaTranscodeProfile Profile { get; set; }
			public MediaEncodeSettings Settings { get; set; }

			// Export
			public ExportFileFormat ExportFileFormat { get; set; }

			public bool Cancel { get; set; }
		}

		/// <summary>
		/// Passed to CreateMonolithicTranscoder handlers; the handler must set Transcoder, and the
		/// target file name is read from Config.
		/// </summary>
		public class CreateMonolithicTranscoderEventArgs : EventArgs
		{
			public IMediaMonolithicTranscoderClr Transcoder { get; set; }

			public CreateMonolithicTranscoderEventArgs(MediaTranscoderConfigClr config)
			{
				this.Config = config;
			}


			public MediaTranscoderConfigClr Config { get; private set; }
			
			public MediaClip TargetClip
			{
				get { return (MediaClip)Config.TargetClip; }
			}

			public string TargetFileName
			{
				get { return Config.TargetFileName; }
			}

			public bool TryoutMode
			{
				get { return Config.TryoutMode; }
			}

			// Settings
			public MediaEncodeSettings Settings { get; set; }

			// Export
			public ExportFileFormat ExportFileFormat { get; set; }


		}

		/// <summary>
		/// Sent after a per-clip output file has been confirmed on disk, before the target clip is
		/// registered.
		/// </summary>
		public class FinishedClipTranscoderEventArgs : EventArgs
		{
			public FinishedClipTranscoderEventArgs(MediaClip sourceClip, MediaClip targetClip)
			{
				SourceClip = sourceClip;
				TargetClip = targetClip;
			}

			public MediaClip SourceClip { get; private set; }
			public MediaClip TargetClip { get; private set; }

		}

	#endregion

	}
#endregion
}
	//-----------------------------------------------------------------------------------------------------------------
