/*
 * Links a project manager, a source media bin and several media service components into one
 * editing context, and exposes the clips being edited and their per-clip target properties. A
 * project change from the manager flows through the Project setter into the bin's clip list.
 * Selection or caret changes in the bin only set a flag and start a timer. The next timer tick
 * runs Sync, which raises EditingClipsChanged and TargetClipPropertyChanged once for however many
 * changes came in. Target property reads and writes go through the manager's current project and
 * suppress notifications while a batch is in progress.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using melveLia.pProject;

namespace melveLia.MedullaClr.MediaClr.Service
{
	public class MediaProjectGearComponent : System.ComponentModel.Component,
		System.ComponentModel.ISupportInitialize
	{
		/// <summary>
		/// Set at the start of PrvDispose so that the property setters it calls raise no events and
		/// TouchEditingClipsEvent does not restart the timer.
		/// </summary>
		private bool Disposing;
		/// <summary>
		/// Reentrancy guard for Sync: above zero while Sync is raising its events, so a nested Sync
		/// from a handler does nothing.
		/// </summary>
		private int UpdateTimerNestedCount;
		/// <summary>
		/// Above zero while a batch setter runs, so each per-clip SetTargetClipProperties call
		/// skips its own notification and the batch raises one at the end.
		/// </summary>
		private int DisableNotifyCount;

		/// <summary>
		/// Starts true, so events fire at once unless BeginInit is called; between BeginInit and
		/// EndInit, setters change fields silently.
		/// </summary>
		private bool Initialized = true;
		/// <summary>
		/// Pending flag set by TouchEditingClipsEvent and cleared by Sync when it raises the
		/// editing-clip events.
		/// </summary>
		private bool TouchEvent_EditingClips;

		private melveLia.pProject.IProjectManager mProjectManager;

		private MediaServiceComponent mSourceMediaService;
		private MediaPropertyComponent mSourceMediaProperty;
		private MediaBinComponent mSourceMediaBin;

		private MediaPlaybackComponent mMediaPlayback;
		private MediaExportBinServiceComponent mMediaExportBinService;

		private MediaClipUnitManagerComponent mMediaClipUnitManager;

		private melveLia.pProject.IProject mProject;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Timer updateTimer;

		#region Construction and Destruction

		public MediaProjectGearComponent()
		{
			InitializeComponent();

			PrvInit();
		}

		public MediaProjectGearComponent(System.ComponentModel.IContainer container)
		{
			// Joining the container first means the container's disposal will later call
			// Dispose(true) on this component.
			container.Add(this);

			InitializeComponent();

			PrvInit();
		}

		public void DisposeObject()
		{
			PrvDispose();
		}

		private void PrvInit()
		{
		}

		protected virtual void PrvDispose()
		{
			// Must come first: every setter below checks Disposing before raising its Changed
			// event.
			Disposing = true;

			StopUpdateTimer();

			// Going through the setters rather than the fields also unhooks the handlers attached
			// to the old project manager and source media bin.
			this.ProjectManager = null;

			this.Project = null;

			this.SourceMediaService = null;
			this.SourceMediaProperty = null;
			this.SourceMediaBin = null;
			this.MediaPlayback = null;
			this.MediaExportBinService = null;
			this.MediaClipUnitManager = null;

			// Clearing the subscriber lists drops references held by listeners, so no event can
			// reach them after disposal.
			this.ProjectChanged = null;
			this.MediaServiceChanged = null;
			this.MediaPropertyChanged = null;

			this.SourceMediaBinChanged = null;
			this.MediaPlaybackChanged = null;
			this.MediaExportBinServiceChanged = null;

			this.EditingClipsChanged = null;

			this.TargetClipPropertyChanged = null;
		}

		#endregion

		#region ISupportInitialize Members and Initialized behaviors

		public virtual void BeginInit()
		{
			this.Initialized = false;
		}

		/// <summary>
		/// Pulls the manager's current project once initialization ends, because
		/// CurrentProjectChanged notifications are ignored while Initialized is false.
		/// </summary>
		public virtual void EndInit()
		{
			this.Initialized = true;

			UpdateProject();
		}

		#endregion

		#region Class MediaProjectGearComponent Events

		[Description("Property 'Project' was exchanged")]
		public event System.EventHandler ProjectChanged;
		[Description("Property 'MediaService' was exchanged")]
		public event System.EventHandler MediaServiceChanged;
		[Description("Property 'MediaProperty' was exchanged")]
		public event System.EventHandler MediaPropertyChanged;

		[Description("Property 'SourceMediaBin' was exchanged")]
		public event System.EventHandler SourceMediaBinChanged;
		[Description("Property 'MediaPlayback' was exchanged")]
		public event System.EventHandler MediaPlaybackChanged;
		[Description("Property 'MediaExportBinService' was exchanged")]
		public event System.EventHandler MediaExportBinServiceChanged;

	[Description("Items of 'EditingClips' changed")]
	public event System.EventHandler EditingClipsChanged;

	[Description("Value of 'TargetClipProperties' changed")]
		public event System.EventHandler TargetClipPropertyChanged;

		public void OnMediaExportBinServiceChanged(System.EventArgs e)
		{
			if(MediaExportBinServiceChanged != null) MediaExportBinServiceChanged(this, e);
		}

		public void OnMediaPlaybackChanged(System.EventArgs e)
		{
			if(MediaPlaybackChanged != null) MediaPlaybackChanged(this, e);
		}

		public void OnSourceMediaBinChanged(System.EventArgs e)
		{
			if(SourceMediaBinChanged != null) SourceMediaBinChanged(this, e);
		}

		public void OnMediaPropertyChanged(System.EventArgs e)
		{
			if(MediaPropertyChanged != null) MediaPropertyChanged(this, e);
		}

		public void OnMediaServiceChanged(System.EventArgs e)
		{
			if(MediaServiceChanged != null) MediaServiceChanged(this, e);
		}

		public void OnProjectChanged(System.EventArgs e)
		{
			if(ProjectChanged != null) ProjectChanged(this, e);
		}

		public void OnEditingClipsChanged(System.EventArgs e)
		{
			if(EditingClipsChanged != null) EditingClipsChanged(this, e);
		}

		public void OnTargetClipPropertyChanged(System.EventArgs e)
		{
			if(TargetClipPropertyChanged != null) TargetClipPropertyChanged(this, e);
		}
		#endregion

		#region Global Properties

		[Category("Linking")]
		public melveLia.pProject.IProjectManager ProjectManager
		{
		[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return mProjectManager;
			}
			set
			{
				// Assigning the same manager again is a no-op, so the handler is never attached
				// twice. Setting a manager does not load its current project; that happens on
				// EndInit or the next CurrentProjectChanged.
				if(mProjectManager != value)
				{
					if(mProjectManager != null)
						mProjectManager.CurrentProjectChanged -= new
							EventHandler(mProjectManager_CurrentProjectChanged);

					mProjectManager = value;

					if(mProjectManager != null)
						mProjectManager.CurrentProjectChanged += new
							EventHandler(mProjectManager_CurrentProjectChanged);
				}
			}
		}

		private void mProjectManager_CurrentProjectChanged(object sender,
			System.EventArgs e)
		{
			// Skipped in the designer and during initialization; EndInit catches up on a change
			// missed here.
			if(Initialized && !DesignMode) UpdateProject();
		}

		#endregion

		#region MediaPlayer Properties

		[Category("Linking")]
		public MediaServiceComponent SourceMediaService
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return mSourceMediaService;
			}
			set
			{
				if(mSourceMediaService != value)
				{
					if(mSourceMediaService != null)
						mSourceMediaService.PropertyTick -= new EventHandler(
							mSourceMediaService_PropertyTick);

					mSourceMediaService = value;

					if(mSourceMediaService != null)
						mSourceMediaService.PropertyTick += new EventHandler(
							mSourceMediaService_PropertyTick);

					// Only the swap of the service itself is announced here.
					if(Initialized && !Disposing)
						OnMediaServiceChanged(System.EventArgs.Empty);
				}
			}
		}

		private void mSourceMediaService_PropertyTick(object sender, EventArgs e)
		{
			if(Initialized && !Disposing)
			{
				return;
			}
		}

		[Category("Linking")]
		public MediaPropertyComponent SourceMediaProperty
		{
		[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return mSourceMediaProperty;
			}
			set
			{
				// This setter only stores the reference and raises MediaPropertyChanged; no
				// handlers are attached to the component.
				if(mSourceMediaProperty != value)
				{
					mSourceMediaProperty = value;

					if(Initialized && !Disposing)
						OnMediaPropertyChanged(System.EventArgs.Empty);
				}
			}
		}

		[Category("Linking")]
		public MediaBinComponent SourceMediaBin
		{
		[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return mSourceMediaBin;
			}
			set
			{
				if(mSourceMediaBin != value)
				{
					// The old bin is unhooked before the swap so its selection and caret changes
					// stop reaching this component.
					if(mSourceMediaBin != null)
					{
						mSourceMediaBin.SelectedClipsChanged -= new EventHandler(
							mSourceMediaBin_SelectedClipsChanged);
						mSourceMediaBin.CaretClipChanged -= new EventHandler(
							mSourceMediaBin_CaretClipChanged);
					}
					mSourceMediaBin = value;
					if(mSourceMediaBin != null)
					{
						mSourceMediaBin.SelectedClipsChanged += new EventHandler(
							mSourceMediaBin_SelectedClipsChanged);
						mSourceMediaBin.CaretClipChanged += new EventHandler(
							mSourceMediaBin_CaretClipChanged);
					}
					if(Initialized && !Disposing)
						OnSourceMediaBinChanged(System.EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Caret and selection changes both just mark the editing clips dirty; the events
		/// themselves come later from the timer through Sync.
		/// </summary>
		private void mSourceMediaBin_CaretClipChanged(object sender, EventArgs e)
		{
			if(Initialized && !Disposing)
			{
				TouchEditingClipsEvent();
			}
		}

		private void mSourceMediaBin_SelectedClipsChanged(object sender, EventArgs e)
		{
			if(Initialized && !Disposing)
			{
				TouchEditingClipsEvent();
			}
		}

		#endregion

		#region Projkect Properties

		[Category("Linking")]
		public MediaPlaybackComponent MediaPlayback
		{
		[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return mMediaPlayback;
			}
			set
			{
				if(mMediaPlayback != value)
				{
					mMediaPlayback = value;

					if(Initialized && !Disposing)
						OnMediaPlaybackChanged(System.EventArgs.Empty);
				}
			}
		}

		[Category("Linking")]
		public MediaExportBinServiceComponent MediaExportBinService
		{
		[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return mMediaExportBinService;
			}
			set
			{
				if(mMediaExportBinService != value)
				{
					mMediaExportBinService = value;

					if(Initialized && !Disposing)
						OnMediaExportBinServiceChanged(System.EventArgs.Empty);
				}
			}
		}

		[Category("Linking")]
		public MediaClipUnitManagerComponent MediaClipUnitManager
		{
		[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return mMediaClipUnitManager;
			}
			set
			{
				// Unlike the other linking setters, this one raises no Changed event.
				if(mMediaClipUnitManager != value)
				{
					mMediaClipUnitManager = value;
				}
			}
		}

		[System.ComponentModel.Browsable(false),
		System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public melveLia.pProject.IProject Project
		{
		[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return mProject;
			}
			set
			{
				if(mProject != value)
				{
					mProject = value;

					// ProjectChanged fires before the bin is refilled, so handlers still see the
					// previous bin contents.
					if(Initialized && !Disposing)
						OnProjectChanged(System.EventArgs.Empty);

					// Without a project the bin is reset with Defaults. With a project, the bin is
					// given the clip collection of the project's IMediaProjectExt object.
					if(mProject == null)
					{
						if(this.SourceMediaBin != null)
						{
							this.SourceMediaBin.Defaults();
						}
					}
					else
					{
						IMediaProjectExt media =
							(IMediaProjectExt)mProject.GetObject(
							typeof(IMediaProjectExt));

						if(this.SourceMediaBin != null)
						{
							this.SourceMediaBin.BinClips = media.Clips;
						}
					}

					// The bin contents may have changed, so the editing clips are marked dirty in
					// either case.
					TouchEditingClipsEvent();
				}
			}
		}

		[System.ComponentModel.Browsable(false),
		System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IMediaClipCollection EditingClips
		{
		[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Builds a new collection on each read, so callers may change it freely. Selected
				// clips count only when the bin allows multi-select, and the caret clip is
				// appended unless already present. Example: multi-select on, selection {A, B},
				// caret B gives {A, B}; multi-select off, caret C gives {C}; no bin gives an empty
				// collection.
				MediaClipCollection ret = new MediaClipCollection();
				MediaClip caretClip = null;

				if(this.SourceMediaBin == null) return ret;

				if(this.SourceMediaBin.MultiSelectEnabled &&
					this.SourceMediaBin.SelectedClips != null)
				{
					ret.AddRange(this.SourceMediaBin.SelectedClips);
				}

				caretClip = this.SourceMediaBin.CaretClip;
				if(caretClip != null && !ret.Contains(caretClip))
				{
					ret.Add(caretClip);
				}

				return ret;
			}
		}

		private void UpdateProject()
		{
			if(ProjectManager != null) Project = ProjectManager.CurrentProject;
		}

		private void ValidateClipProperties(MediaClip clip)
		{
			ISuperMedia media = null;

			// Media info is loaded only for clips that have no video stream info yet, and only
			// when a source media service is linked.
			if(clip.VideoStreamInf == null)
			{
				if(this.SourceMediaService != null)
				{
					try
					{
						media = this.SourceMediaService.CreateMedia(clip.FileName);

						if(media != null)
							clip.SetMediaInfos(media.MediaFileInf,
								media.VideoStreamInf,media.AudioStreamInf);
					}
					catch(Exception e)
					{
						Medulla.VerboseException(e);
					}
					finally
					{
						if(media != null) media.Close();
					}
				}
			}
		}

		private IMediaProjectTargetClipProperties
			ProjectTargetClipProperties(melveLia.pProject.IProject project)
		{
			IMediaProjectTargetClipProperties targetClipProperties =
				(IMediaProjectTargetClipProperties)
				project.GetObject(typeof(IMediaProjectTargetClipProperties));

			// Turns a project that lacks target clip support into a NotSupportedException here, so
			// callers never get a null.
			if(targetClipProperties == null)
			{
				throw new System.NotSupportedException(
					"Project must provide IMediaProjectTargetClipProperties");
			}

			return targetClipProperties;
		}

		public object ObtainProjectClipObject(MediaClip clip, Type objectType)
		{
			object obj = null;

			if(clip == null) throw new System.NullReferenceException("clip");

			// Returns null when no clip unit manager is linked or it reports no requirement for
			// objectType. Media info is filled in beforehand only when the requirement says clip
			// duration is needed.
			if(obj == null && this.MediaClipUnitManager != null)
			{
				MediaClipUnitRequirement _clipUnitObjectRequirement =
					this.MediaClipUnitManager.ClipUnitObjectRequirement(objectType);

				if(_clipUnitObjectRequirement != null)
				{
					if(_clipUnitObjectRequirement.ClipDurationRequired)
						ValidateClipProperties(clip);

					obj = this.MediaClipUnitManager.ObtainClipUnitObject(clip, objectType);
				}
			}

			return obj;
		}

		#region Project Edit Clips Properties

		public System.Array GetProjectEditingClipObjects(System.Type objectType)
		{
			melveLia.MedullaClr.MediaClr.Service.IMediaClipCollection clips =
				this.EditingClips;
			// Results are collected in editing-clip order, and ToArray(objectType) gives a typed
			// array. A clip whose lookup returned null leaves a null element in the array.
			System.Collections.ArrayList items =
				new System.Collections.ArrayList(clips.Count);

			for(int i = 0; i < clips.Count; i++)
			{
				items.Add(ObtainProjectClipObject(clips[i], objectType));
			}

			return items.ToArray(objectType);
		}

		#region TargetClipProperty

		public TargetClipProperties GetTargetClipProperties(MediaClip clip)
		{
			if(clip == null) throw new System.NullReferenceException("clip");
			if(this.ProjectManager == null) throw new System.NullReferenceException(
					"ProjectManager");
			if(this.ProjectManager.CurrentProject == null)
				throw new System.NullReferenceException("ProjectManager.CurrentProject");

			// Reads through ProjectManager.CurrentProject, not the cached Project property, so the
			// two can differ until the next UpdateProject.
			return ProjectTargetClipProperties(
				ProjectManager.CurrentProject).GetTargetClipProperties(
				clip.GID);
		}

		public TargetClipProperties GetTargetClipProperties(Guid clipID)
		{
			if(this.ProjectManager == null) throw new System.NullReferenceException(
					"ProjectManager");
			if(this.ProjectManager.CurrentProject == null)
				throw new System.NullReferenceException("ProjectManager.CurrentProject");

			return ProjectTargetClipProperties(
				ProjectManager.CurrentProject).GetTargetClipProperties(
				clipID);
		}

		public void SetTargetClipProperties(MediaClip clip, TargetClipProperties pValue)
		{
			if(clip == null) throw new System.NullReferenceException("clip");
			if(this.ProjectManager == null) throw new System.NullReferenceException(
					"ProjectManager");
			if(this.ProjectManager.CurrentProject == null)
				throw new System.NullReferenceException("ProjectManager.CurrentProject");

			ProjectTargetClipProperties(
				ProjectManager.CurrentProject).SetTargetClipProperties(
				clip.GID, pValue);

			// A standalone call notifies at once; inside a batch setter DisableNotifyCount is
			// above zero and the batch notifies instead.
			if(Initialized && DisableNotifyCount == 0)
				OnTargetClipPropertyChanged(System.EventArgs.Empty);
		}

		public object[] GetEditingTargetClipPropertyValue(string targetClipPropertyName)
		{
		        Dictionary<string, object[]> values = new Dictionary<string, object[]>(); 
			string[] keys = { targetClipPropertyName };
			
			foreach (MediaClip clip in this.EditingClips)
			{
				TargetClipProperties driveProperty = GetTargetClipProperties(clip);

				// Each editing clip's properties add values under the requested key. If no clip
				// supplied that key, an empty array is returned rather than throwing on lookup.
				TargetClipProperties.AddValueCollection(values, 
					keys, driveProperty);
			}

			if (!values.ContainsKey(targetClipPropertyName))
				return new object[] { };

			return values[targetClipPropertyName];
			
		}

		public void SetEditingTargetClipPropertyValue(
			string targetClipPropertyName, object valueObject)
		{
			// Counting rather than a flag lets batches nest: only the outermost one sees zero
			// after its decrement and raises the event. Example: three editing clips produce one
			// TargetClipPropertyChanged instead of three.
			DisableNotifyCount++;

			try
			{
				foreach (MediaClip clip in this.EditingClips)
				{
					TargetClipProperties driveProperty =
						GetTargetClipProperties(clip);

					driveProperty.SetValue(targetClipPropertyName, valueObject);

					SetTargetClipProperties(clip, driveProperty);
				}
			}
			finally
			{
				// The finally block restores the count if a clip lookup throws. The exception then
				// propagates, so no notification is raised for the partial batch.
				DisableNotifyCount--;
			}

			if(Initialized && DisableNotifyCount == 0)
				OnTargetClipPropertyChanged(System.EventArgs.Empty);
		}

		public void SetEditingTargetClipPropertyValues(
			IEnumerable<KeyValuePair<string, object>> valuePairs)
		{
			DisableNotifyCount++;

			try
			{
				foreach (MediaClip clip in this.EditingClips)
				{
					TargetClipProperties driveProperty =
						GetTargetClipProperties(clip);

					// Every pair is applied to each clip's properties before that clip is written
					// back once.
					foreach (KeyValuePair<string, object> valuePair in valuePairs)
						driveProperty.SetValue(valuePair.Key, valuePair.Value);
					
					SetTargetClipProperties(clip, driveProperty);
				}
			}
			finally
			{
				DisableNotifyCount--;
			}

			if(Initialized && DisableNotifyCount == 0)
				OnTargetClipPropertyChanged(System.EventArgs.Empty);
		}
		#endregion

		#endregion

		#endregion

		#region UpdateTimer,Sync Methods

		private void TouchEditingClipsEvent()
		{
			TouchEvent_EditingClips = true;

			// While disposing, only the flag is set and the timer stays stopped.
			if(!Disposing) StartUpdateTimer();
		}

		public void Sync()
		{
			bool okStopTimer = false;

			// Does nothing during initialization, disposal or a nested call, and leaves the flag
			// as is so a later call still delivers.
			if(Initialized && !Disposing && UpdateTimerNestedCount == 0)
			{

				try
				{
					UpdateTimerNestedCount++;
					if(TouchEvent_EditingClips)
					{
						TouchEvent_EditingClips = false;
						okStopTimer = true;

						OnEditingClipsChanged(System.EventArgs.Empty);
						OnTargetClipPropertyChanged(System.EventArgs.Empty);
					}
				}
				finally
				{
					UpdateTimerNestedCount--;
				}
				// When events were raised the timer keeps running; the next tick finds the flag
				// clear and stops it. So a burst of changes gives one notification followed by one
				// idle tick.
				if(!okStopTimer) StopUpdateTimer();
			}
		}

		private void StartUpdateTimer()
		{
			updateTimer.Start();
		}
		private void StopUpdateTimer()
		{
			updateTimer.Stop();
		}

		private void updateTimer_Tick(object sender, System.EventArgs e)
		{
			try
			{
				Sync();
			}
			catch(Exception exc)
			{
				// Exceptions from Sync or from event handlers are logged here so they do not
				// escape the Windows Forms timer callback.
				Medulla.VerboseException(exc);
			}
		}
		#endregion

		#region Component Disposer

		protected override void Dispose(bool disposing)
		{
			// PrvDispose runs before the container is disposed, so the timer is stopped and the
			// handlers are unhooked while the timer still exists.
			if(disposing) PrvDispose();

			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.updateTimer = new System.Windows.Forms.Timer(this.components);
			//
			// updateTimer
			//
			this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
		}
		#endregion
	}
}
