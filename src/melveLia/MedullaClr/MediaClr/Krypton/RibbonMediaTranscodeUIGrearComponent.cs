namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Ribbon;
	using ComponentFactory.Krypton.Toolkit;
	using melveLia.MedullaClr.MediaClr.FormControls;
	using melveLia.MedullaClr.MediaClr.Service;
	using melveLia.pApplication;
	using melveLia.pProject;

	/// <summary>
	/// The main window's glue: the ribbon buttons, context menu items and status bar parts handed
	/// to it are joined to the media bins, the transcode service and the project manager. It also
	/// keeps the program's tryout rules (Tryout, ExpireDate) for the export.
	/// </summary>
	public class RibbonMediaTranscodeUIGrearComponent : Component, ISupportInitialize
	{
		public enum ButtonSizeType { Small, Medium, Large }

		/// <summary>
		/// What a tryout (no licence found by the activation service) may do: Limit exports
		/// marked tryout files.
		/// </summary>
		public enum TryoutBehavior { Limit }

		public class ExecuteEventArgs : EventArgs
		{
			public string[] Args;
			public bool Handled;

			public ExecuteEventArgs(string[] args)
			{
				Args = args;
			}
		}

		private bool Initialized = true;
		private bool SyncingBinCheckboxes;

		private MediaServiceComponent mCaretMediaService;
		private MediaTranscodeServiceComponent mMediaTranscodeService;
		private MediaPropertyComponent mMediaProperty;
		private UpdateCheckComponentClr mUpdateCheck;
		private KryptonRibbonGroupButton mRibbonImportMediaButton, mRibbonClearSourceMediaBinButton, mRibbonStartExportButton, mRibbonSceneDetectionButton;
		private KryptonRibbonGroupButton mSplitscreenSourceButton, mSplitscreenTargetButton, mSplitscreenHorizontalButton, mSplitscreenVerticalButton;
		private KryptonContextMenuItem mProjectNewItem, mProjectOpenItem, mProjectSaveItem, mProjectSaveAsItem, mProjectAppendItem;
		private KryptonContextMenuItem mProjectMediaImportItem, mProjectMediaExportItem;
		private KryptonContextMenuItem mLoggingShowItem, mLoggingPrintItem, mLoggingSavePdfItem;
		private KryptonRibbonGroupCheckBox mUIMediaBin, mUIPresetsBin, mUILoggingBin, mUIVideoScopeBin, mUIInputDeviceBin;
		private KryptonCheckButton mTrimmingCheckButton;
		private KryptonButton mCutAndAddClipButton;
		private readonly Dictionary<KryptonRibbonGroupCheckBox, Guid> BinWorkspaceIDs = new Dictionary<KryptonRibbonGroupCheckBox, Guid>();
		private readonly Dictionary<KryptonRibbonGroupButton, Guid> SplitscreenModes = new Dictionary<KryptonRibbonGroupButton, Guid>();
		private string[] StartupFiles = new string[0];
		private SceneDetection mSceneDetection;
		private Timer mSceneDetectionTimer;

		public RibbonMediaTranscodeUIGrearComponent()
		{
		}

		public RibbonMediaTranscodeUIGrearComponent(IContainer container)
		{
			container.Add(this);
		}

		public void BeginInit()
		{
			Initialized = false;
		}

		public void EndInit()
		{
			Initialized = true;
			// The slots show the caret clip's values and a task's percentage; until there are some
			// they are empty.
			foreach (ToolStripStatusLabel label in new[] { StatusBarVideoFormatLabel, StatusBarVideoRateLabel, StatusBarVideoFieldOrderLabel, StatusBarMediaDurationLabel, StatusBarMediaRangeLabel, StatusBarProgressLabel })
				SetLabel(label, "");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Application.Idle -= OpenStartupFiles;
				StopSceneDetection();
			}
			base.Dispose(disposing);
		}

		#region Events

		public event EventHandler SceneDetectionStarted;
		public event EventHandler RefreshCanvasVideo;
		public event EventHandler Load;
		/// <summary> Raised when a bin check box changed the saved panel visibility. </summary>
		public event EventHandler UIConfigChanged;
		/// <summary> A command for the program from the command line; Handled when it was done. </summary>
		public event EventHandler<ExecuteEventArgs> ExecuteArgs;

		#endregion

		#region Linking

		[Category("Linking")] public Form ApplicationMainForm { get; set; }
		[Category("Linking")] public ApplicationServiceComponent ApplicationService { get; set; }
		[Category("Linking")] public ProjectManagerComponent ProjectManager { get; set; }
		[Category("Linking")] public MediaBinComponent MediaBinSource { get; set; }
		[Category("Linking")] public MediaBinComponent MediaBinTarget { get; set; }
		[Category("Linking")] public MediaBinListViewControl MediaBinSourceListView { get; set; }
		[Category("Linking")] public MediaBinListViewControl MediaBinTargetListView { get; set; }
		[Category("Linking")] public MediaPlaybackComponent MediaPlayback { get; set; }
		[Category("Linking")] public MedullaUndoServiceComponentClr UndoService { get; set; }
		[Category("Linking")] public AppKeysComponent AppKeys { get; set; }
		[Category("Linking")] public HelpProvider HelpProvider { get; set; }
		[Category("Linking")] public Form VideoTutorialWindow { get; set; }
		[Category("Linking")] public KryptonRibbon Ribbon { get; set; }
		[Category("Linking")] public StatusStrip StatusBar { get; set; }
		[Category("Linking")] public ToolStripStatusLabel StatusBarVideoFormatLabel { get; set; }
		[Category("Linking")] public ToolStripStatusLabel StatusBarVideoRateLabel { get; set; }
		[Category("Linking")] public ToolStripStatusLabel StatusBarVideoFieldOrderLabel { get; set; }
		[Category("Linking")] public ToolStripStatusLabel StatusBarMediaDurationLabel { get; set; }
		[Category("Linking")] public ToolStripStatusLabel StatusBarMediaRangeLabel { get; set; }
		[Category("Linking")] public ToolStripStatusLabel StatusBarProgressLabel { get; set; }
		[Category("Linking")] public ToolStripProgressBar StatusBarProgressBar { get; set; }

		/// <summary> A click shows only the source; checked while the transcode service's mode is that. </summary>
		[Category("Linking")]
		public KryptonRibbonGroupButton RibbonSplitscreenSourceButton
		{
			get { return mSplitscreenSourceButton; }
			set { LinkSplitscreen(ref mSplitscreenSourceButton, value, Module1.MediaSplitscreenValue_OnlySource); }
		}

		[Category("Linking")]
		public KryptonRibbonGroupButton RibbonSplitscreenTargetButton
		{
			get { return mSplitscreenTargetButton; }
			set { LinkSplitscreen(ref mSplitscreenTargetButton, value, MediaParam.MediaSplitscreenValue_OnlyTarget); }
		}

		[Category("Linking")]
		public KryptonRibbonGroupButton RibbonSplitscreenHorizontalButton
		{
			get { return mSplitscreenHorizontalButton; }
			set { LinkSplitscreen(ref mSplitscreenHorizontalButton, value, Module1.MediaSplitscreenValue_HorizontalSplit); }
		}

		[Category("Linking")]
		public KryptonRibbonGroupButton RibbonSplitscreenVerticalButton
		{
			get { return mSplitscreenVerticalButton; }
			set { LinkSplitscreen(ref mSplitscreenVerticalButton, value, Module1.MediaSplitscreenValue_VerticalSplit); }
		}

		/// <summary> The caret media, whose format, rate and duration the status bar shows. </summary>
		[Category("Linking")]
		public MediaServiceComponent CaretMediaService
		{
			get { return mCaretMediaService; }
			set
			{
				if (mCaretMediaService != null) mCaretMediaService.MediaChanged -= CaretMedia_Changed;
				mCaretMediaService = value;
				if (mCaretMediaService != null) mCaretMediaService.MediaChanged += CaretMedia_Changed;
			}
		}

		[Category("Linking")]
		public MediaTranscodeServiceComponent MediaTranscodeService
		{
			get { return mMediaTranscodeService; }
			set
			{
				if (mMediaTranscodeService != null)
				{
					mMediaTranscodeService.ProgressChanged -= Transcode_ProgressChanged;
					mMediaTranscodeService.SplitscreenChanged -= Splitscreen_Changed;
				}
				mMediaTranscodeService = value;
				if (mMediaTranscodeService != null)
				{
					mMediaTranscodeService.ProgressChanged += Transcode_ProgressChanged;
					mMediaTranscodeService.SplitscreenChanged += Splitscreen_Changed;
				}
				Splitscreen_Changed(this, EventArgs.Empty);
			}
		}

		[Category("Linking")]
		public MediaPropertyComponent MediaProperty
		{
			get { return mMediaProperty; }
			set
			{
				if (mMediaProperty != null) mMediaProperty.EditTimeRangeChanged -= EditTimeRange_Changed;
				mMediaProperty = value;
				if (mMediaProperty != null) mMediaProperty.EditTimeRangeChanged += EditTimeRange_Changed;
				SyncTrimming();
			}
		}

		[Category("Linking")]
		public KryptonCheckButton TrimmingCheckButton
		{
			get { return mTrimmingCheckButton; }
			set
			{
				if (mTrimmingCheckButton != null) mTrimmingCheckButton.CheckedChanged -= Trimming_CheckedChanged;
				mTrimmingCheckButton = value;
				if (mTrimmingCheckButton != null) mTrimmingCheckButton.CheckedChanged += Trimming_CheckedChanged;
				SyncTrimming();
			}
		}

		[Category("Linking")]
		public KryptonButton CutAndAddClipButton
		{
			get { return mCutAndAddClipButton; }
			set
			{
				if (mCutAndAddClipButton != null) mCutAndAddClipButton.Click -= CutAndAddClip_Click;
				mCutAndAddClipButton = value;
				if (mCutAndAddClipButton != null) mCutAndAddClipButton.Click += CutAndAddClip_Click;
			}
		}

		[Category("Linking")]
		public KryptonRibbonGroupButton RibbonImportMediaButton
		{
			get { return mRibbonImportMediaButton; }
			set { Link(ref mRibbonImportMediaButton, value, ImportMedia_Click); }
		}

		[Category("Linking")]
		public KryptonRibbonGroupButton RibbonClearSourceMediaBinButton
		{
			get { return mRibbonClearSourceMediaBinButton; }
			set { Link(ref mRibbonClearSourceMediaBinButton, value, ClearSourceMediaBin_Click); }
		}

		[Category("Linking")]
		public KryptonRibbonGroupButton RibbonStartExportButton
		{
			get { return mRibbonStartExportButton; }
			set { Link(ref mRibbonStartExportButton, value, StartExport_Click); }
		}

		/// <summary> Its answer is shown when it names a version newer than the program's. </summary>
		[Category("Linking")]
		public UpdateCheckComponentClr UpdateCheck
		{
			get { return mUpdateCheck; }
			set
			{
				if (mUpdateCheck != null) mUpdateCheck.DataChanged -= UpdateCheck_DataChanged;
				mUpdateCheck = value;
				if (mUpdateCheck != null) mUpdateCheck.DataChanged += UpdateCheck_DataChanged;
			}
		}

		[Category("Linking")]
		public KryptonRibbonGroupButton RibbonSceneDetectionCheckButton
		{
			get { return mRibbonSceneDetectionButton; }
			set { Link(ref mRibbonSceneDetectionButton, value, SceneDetection_Click); }
		}

		[Category("Linking")]
		public KryptonContextMenuItem LoggingShowContextMenuItem
		{
			get { return mLoggingShowItem; }
			set { Link(ref mLoggingShowItem, value, LoggingShow_Click); }
		}

		[Category("Linking")]
		public KryptonContextMenuItem LoggingPrintContextMenuItem
		{
			get { return mLoggingPrintItem; }
			set { Link(ref mLoggingPrintItem, value, LoggingPrint_Click); }
		}

		[Category("Linking")]
		public KryptonContextMenuItem LoggingSavePdfContextMenuItem
		{
			get { return mLoggingSavePdfItem; }
			set { Link(ref mLoggingSavePdfItem, value, LoggingSavePdf_Click); }
		}

		[Category("Linking")]
		public KryptonContextMenuItem ProjectMediaImportContextMenuItem
		{
			get { return mProjectMediaImportItem; }
			set { Link(ref mProjectMediaImportItem, value, ImportMedia_Click); }
		}

		[Category("Linking")]
		public KryptonContextMenuItem ProjectMediaExportContextMenuItem
		{
			get { return mProjectMediaExportItem; }
			set { Link(ref mProjectMediaExportItem, value, StartExport_Click); }
		}

		[Category("Linking")]
		public KryptonContextMenuItem ProjectNewContextMenuItem
		{
			get { return mProjectNewItem; }
			set { Link(ref mProjectNewItem, value, ProjectNew_Click); }
		}

		[Category("Linking")]
		public KryptonContextMenuItem ProjectOpenContextMenuItem
		{
			get { return mProjectOpenItem; }
			set { Link(ref mProjectOpenItem, value, ProjectOpen_Click); }
		}

		[Category("Linking")]
		public KryptonContextMenuItem ProjectSaveContextMenuItem
		{
			get { return mProjectSaveItem; }
			set { Link(ref mProjectSaveItem, value, ProjectSave_Click); }
		}

		[Category("Linking")]
		public KryptonContextMenuItem ProjectSaveAsContextMenuItem
		{
			get { return mProjectSaveAsItem; }
			set { Link(ref mProjectSaveAsItem, value, ProjectSaveAs_Click); }
		}

		[Category("Linking")]
		public KryptonContextMenuItem ProjectAppendContextMenuItem
		{
			get { return mProjectAppendItem; }
			set { Link(ref mProjectAppendItem, value, ProjectAppend_Click); }
		}

		[Category("Linking")]
		public KryptonRibbonGroupCheckBox RibbonUIMediaBinCheckbox
		{
			get { return mUIMediaBin; }
			set { LinkBin(ref mUIMediaBin, value, Medulla.WorkspaceID_ImageMediaBin); }
		}

		[Category("Linking")]
		public KryptonRibbonGroupCheckBox RibbonUIPresetsBinCheckbox
		{
			get { return mUIPresetsBin; }
			set { LinkBin(ref mUIPresetsBin, value, Medulla.WorkspaceID_PresetTreeView); }
		}

		[Category("Linking")]
		public KryptonRibbonGroupCheckBox RibbonUILoggingBinCheckbox
		{
			get { return mUILoggingBin; }
			set { LinkBin(ref mUILoggingBin, value, Medulla.WorkspaceID_Logging); }
		}

		[Category("Linking")]
		public KryptonRibbonGroupCheckBox RibbonUIVideoScopeBinCheckbox
		{
			get { return mUIVideoScopeBin; }
			set { LinkBin(ref mUIVideoScopeBin, value, Medulla.WorkspaceID_Histogram); }
		}

		[Category("Linking")]
		public KryptonRibbonGroupCheckBox RibbonUIInputDeviceBinCheckbox
		{
			get { return mUIInputDeviceBin; }
			set { LinkBin(ref mUIInputDeviceBin, value, Medulla.WorkspaceID_MediaDevice); }
		}

		#endregion

		#region Config

		[Category("Config")] public DateTime ExpireDate { get; set; }
		[Category("Config")] public string ExpireURL { get; set; }
		[Category("Config")] public TryoutBehavior Tryout { get; set; }
		[Category("Config")] public string HelpFileName { get; set; }
		[Category("Config")] public string HelpFileNamePDF { get; set; }
		[Category("Config")] public bool LoadStartupMedia { get; set; }
		[Category("Config")] public bool LoadStartupProject { get; set; }
		[Category("Config")] public int MinimumRequiredPhyMemoryMB { get; set; }
		[Category("Config")] public ButtonSizeType TrimmingCheckButtonSize { get; set; }
		[Category("Config")] public bool TutorialEnabled { get; set; }
		[Category("Config")] public bool UndoEnabled { get; set; }
		[Category("Config")] public bool UseMediaExport2021 { get; set; }

		/// <summary> The program's name, as the project manager gives it. </summary>
		[Browsable(false)]
		public string PublicAppName
		{
			get { return ProjectManager != null ? ProjectManager.PublicAppName : FormAbout.AssemblyTitle; }
		}

		#endregion

		#region Program

		/// <summary>
		/// Runs before the main form's designer code: the form sees keys first, so the
		/// application keys reach it wherever the focus is.
		/// </summary>
		public static void ApplicationFormInitialize(Form form)
		{
			form.KeyPreview = true;
		}

		public static void LoadProgramSettings()
		{
			if (Medulla.EnvReadable)
				Medulla.LoadPersistentEnvarc();
		}

		public static void SaveProgramSettings()
		{
			if (Medulla.Envwriteable)
				Medulla.SavePersistentEnvarc();
		}

		/// <summary>
		/// The first of the files found beside the program, each looked for first in the folder of
		/// the current language (e.g. "de"), then in the program folder; null when none is there.
		/// </summary>
		public static string DetectLocalizedFileName(string[] fileNames)
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			string lang = melveLia.pSystemClr.Localize.TwoLetterLanguageName ?? string.Empty;
			foreach (string name in fileNames)
			{
				foreach (string path in new[] { Path.Combine(dir, lang, name), Path.Combine(dir, name) })
				{
					if (File.Exists(path))
						return path;
				}
			}
			return null;
		}

		/// <summary>
		/// Called by the main form once its parts are made: shows the saved panel visibility on
		/// the bin check boxes, gives the help file to the help provider (F1), lets the protocol
		/// menu items work when the PDF tool is there, starts the update check, raises Load, then
		/// hands a command line command on through ExecuteArgs. The media and projects named on
		/// the command line are opened once the main form has made its default project: on the
		/// first idle.
		/// </summary>
		public void BasicSetup()
		{
			BasicSetup(Environment.GetCommandLineArgs().Skip(1).ToArray());
		}

		internal void BasicSetup(string[] args)
		{
			SyncBinCheckboxes();
			SyncTrimming();
			if (HelpProvider != null && !string.IsNullOrEmpty(HelpFileName))
				HelpProvider.HelpNamespace = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, HelpFileName);
			if (ApplicationMainForm != null)
				ApplicationMainForm.KeyDown += MainForm_KeyDown;
			foreach (KryptonContextMenuItem item in new[] { mLoggingShowItem, mLoggingPrintItem, mLoggingSavePdfItem }.Where(i => i != null))
				item.Enabled = UndoService != null && UndoService.PdfSaveable;
			UpdateCheck?.Start();

			StartupFiles = args.Where(a => !a.StartsWith("-") && File.Exists(a)).ToArray();
			if (StartupFiles.Length > 0)
				Application.Idle += OpenStartupFiles;

			Load?.Invoke(this, EventArgs.Empty);

			// A command line that starts with a word (no switch, no file) is a command for the
			// program, e.g. "viewchart p".
			if (args.Length > 0 && !args[0].StartsWith("-") && !File.Exists(args[0]))
				ExecuteArgs?.Invoke(this, new ExecuteEventArgs(args.Where(a => !a.StartsWith("-")).ToArray()));
		}

		private void OpenStartupFiles(object sender, EventArgs e)
		{
			Application.Idle -= OpenStartupFiles;
			string projectSuffix = ProjectSuffix();
			foreach (string file in StartupFiles.Where(f => projectSuffix != null && f.EndsWith(projectSuffix, StringComparison.OrdinalIgnoreCase)))
			{
				if (LoadStartupProject)
					ProjectManager.InteractiveLoadProjectFile(file, false);
			}
			string[] media = StartupFiles.Where(f => projectSuffix == null || !f.EndsWith(projectSuffix, StringComparison.OrdinalIgnoreCase)).ToArray();
			if (LoadStartupMedia && media.Length > 0 && MediaBinSource != null)
				MediaBinSource.AddMediaRange(media, true, true, false);
		}

		/// <summary> F1, wherever the focus is (the form sees keys first), opens the help provider's file. </summary>
		private void MainForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1 && !string.IsNullOrEmpty(HelpProvider?.HelpNamespace))
			{
				Help.ShowHelp(ApplicationMainForm, HelpProvider.HelpNamespace);
				e.Handled = true;
			}
		}

		/// <summary> A version newer than the program's is shown with where to get it; any other answer shows nothing. </summary>
		private void UpdateCheck_DataChanged(object sender, EventArgs e)
		{
			MedullaUpdateCheckClr.CData data = UpdateCheck.Data;
			if (data != null && data.Version > new Version(FormAbout.AssemblyVersion))
				Inform(data.Application + " " + data.VersionText + " is available: " + UpdateCheck.Setup64bitPath, MessageBoxIcon.Information);
		}

		private void ProjectNew_Click(object sender, EventArgs e) { ProjectManager?.InteractiveNewProject(); }
		private void ProjectOpen_Click(object sender, EventArgs e) { ProjectManager?.InteractiveLoadProject(); }
		private void ProjectSave_Click(object sender, EventArgs e) { ProjectManager?.InteractiveSaveProject(); }
		private void ProjectSaveAs_Click(object sender, EventArgs e) { ProjectManager?.InteractiveSaveProjectAs(); }
		private void ProjectAppend_Click(object sender, EventArgs e) { ProjectManager?.InteractiveAppendProject(); }

		#endregion

		#region Media bins

		/// <summary> A band for the empty frame view: a click on it opens media. </summary>
		public OverlayButtonControl CreateImportMediaOverlayButton()
		{
			var overlay = new OverlayButtonControl();
			overlay.CommentText = "No media loaded";
			overlay.ButtonText = mRibbonImportMediaButton != null ? mRibbonImportMediaButton.TextLine1 : "Import Media";
			overlay.ButtonImage = mRibbonImportMediaButton?.ImageLarge;
			overlay.Click += ImportMedia_Click;
			return overlay;
		}

		/// <summary>
		/// Dropped or opened files: project files are opened by the project manager, all others
		/// go into the source bin, the first of them becoming the caret.
		/// </summary>
		public void AutoImportMedia(string[] fileNames)
		{
			string projectSuffix = ProjectSuffix();
			var media = fileNames.Where(f => projectSuffix == null || !f.EndsWith(projectSuffix, StringComparison.OrdinalIgnoreCase)).ToArray();
			if (media.Length != fileNames.Length)
				ProjectManager.InteractiveLoadProjectFile(fileNames.First(f => !media.Contains(f)), true);
			if (media.Length > 0 && MediaBinSource != null)
				MediaBinSource.AddMediaRange(media, true, true, false);
		}

		/// <summary> Opens the folder of the exported media. </summary>
		public void ShowExportedMediaWindow()
		{
			string folder = MediaBinTarget?.CaretClip != null
				? Path.GetDirectoryName(MediaBinTarget.CaretClip.FileName)
				: MediaTranscodeService?.TargetDirectoryPath;
			if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
				Process.Start(folder);
		}

		private string ProjectSuffix()
		{
			string filter = ProjectManager?.ProjectFileDialogFilter;
			int bar = filter == null ? -1 : filter.IndexOf("|*", StringComparison.Ordinal);
			return bar < 0 ? null : filter.Substring(bar + 2);
		}

		private void ImportMedia_Click(object sender, EventArgs e)
		{
			using (var dialog = new OpenFileDialog { Multiselect = true, Filter = MedullaMedia.MediaFileSuffixPattern })
			{
				if (dialog.ShowDialog(ApplicationMainForm) == DialogResult.OK)
					AutoImportMedia(dialog.FileNames);
			}
		}

		private void ClearSourceMediaBin_Click(object sender, EventArgs e)
		{
			MediaBinSource?.ClearBin(UndoEnabled);
		}

		/// <summary>
		/// Adds the edited range of the caret clip (the marked range, or the cut range while
		/// trimming) as a new clip after it, which becomes the caret.
		/// </summary>
		private void CutAndAddClip_Click(object sender, EventArgs e)
		{
			if (MediaBinSource != null && MediaProperty != null)
				MediaBinSource.DuplicateCaretClip(true, false, MediaProperty.EditTimeRange);
		}

		/// <summary>
		/// Checked: the scenes of the source bin's caret clip are detected, and each is added after
		/// it as a clip with the scene's cut range; the button unchecks when that is done.
		/// Unchecked: a detection still running stops.
		/// </summary>
		private void SceneDetection_Click(object sender, EventArgs e)
		{
			StopSceneDetection();
			MediaClip clip = MediaBinSource?.CaretClip;
			if (!mRibbonSceneDetectionButton.Checked || clip == null)
			{
				mRibbonSceneDetectionButton.Checked = false;
				return;
			}
			mSceneDetection = new SceneDetection();
			if (!mSceneDetection.Open(clip.FileName))
			{
				StopSceneDetection();
				mRibbonSceneDetectionButton.Checked = false;
				return;
			}
			mSceneDetectionTimer = new Timer { Interval = 200 };
			mSceneDetectionTimer.Tick += (s, a) => SceneDetectionTick(clip);
			mSceneDetectionTimer.Start();
			SceneDetectionStarted?.Invoke(this, EventArgs.Empty);
		}

		private void SceneDetectionTick(MediaClip clip)
		{
			if (!mSceneDetection.Finished)
				return;
			TimeBounds[] scenes = mSceneDetection.Scenes;
			StopSceneDetection();
			mRibbonSceneDetectionButton.Checked = false;
			if (MediaBinSource.BinClips.Contains(clip))
			{
				MediaBinSource.CaretClip = clip;
				foreach (TimeBounds scene in scenes)
					MediaBinSource.DuplicateCaretClip(true, false, scene);
			}
		}

		private void StopSceneDetection()
		{
			mSceneDetectionTimer?.Dispose();
			mSceneDetectionTimer = null;
			mSceneDetection?.Dispose();
			mSceneDetection = null;
		}

		#endregion

		#region Logging protocol

		/// <summary> The undo service's protocol as a PDF file that the user names. </summary>
		private void LoggingSavePdf_Click(object sender, EventArgs e)
		{
			using (var dialog = new SaveFileDialog { Filter = "PDF|*.pdf", DefaultExt = "pdf" })
			{
				if (dialog.ShowDialog(ApplicationMainForm) == DialogResult.OK)
					SaveProtocolPdf(dialog.FileName, "");
			}
		}

		private void LoggingShow_Click(object sender, EventArgs e) { SaveProtocolPdf("", "show"); }
		private void LoggingPrint_Click(object sender, EventArgs e) { SaveProtocolPdf("", "print"); }

		/// <summary> What fails in the PDF tool, or in the viewer or printer it hands on to, is shown. </summary>
		private void SaveProtocolPdf(string fileName, string mode)
		{
			try
			{
				UndoService?.SavePDF(fileName, mode);
			}
			catch (Exception ex)
			{
				Inform(ex.Message, MessageBoxIcon.Error);
			}
		}

		#endregion

		#region Export and tryout

		private void StartExport_Click(object sender, EventArgs e)
		{
			StartExport();
		}

		/// <summary>
		/// Starts the transcode service. Refused after ExpireDate; without a licence the export is
		/// limited to marked tryout files (Tryout = Limit).
		/// </summary>
		private bool StartExport()
		{
			if (MediaTranscodeService == null)
				return false;
			if (ExpireDate != default(DateTime) && DateTime.Now > ExpireDate)
			{
				Inform("This version expired on " + ExpireDate.ToShortDateString() + ". " + ExpireURL, MessageBoxIcon.Warning);
				return false;
			}
			var activation = ApplicationService?.GetApplicationObject(typeof(IProductActivaten)) as IProductActivaten;
			bool tryout = activation == null || activation.LicensedAs == LicenseKind.Tryout;
			MediaTranscodeService.TryoutMode = tryout;

			string target = null;
			if (!MediaTranscodeService.CreateSingleFiles)
			{
				using (var dialog = new SaveFileDialog())
				{
					if (dialog.ShowDialog(ApplicationMainForm) != DialogResult.OK)
						return false;
					target = dialog.FileName;
				}
			}
			return MediaTranscodeService.Start(target);
		}

		/// <summary> Shown in the status bar and, while the main form is up, in a message box. </summary>
		private void Inform(string text, MessageBoxIcon icon)
		{
			Medulla.VerboseWriteLine(text);
			if (StatusBarProgressLabel != null)
				StatusBarProgressLabel.Text = text;
			if (ApplicationMainForm != null && ApplicationMainForm.Visible)
				MessageBox.Show(ApplicationMainForm, text, PublicAppName, MessageBoxButtons.OK, icon);
		}

		private void Transcode_ProgressChanged(object sender, EventArgs e)
		{
			if (StatusBar != null && StatusBar.InvokeRequired)
			{
				StatusBar.BeginInvoke(new EventHandler(Transcode_ProgressChanged), sender, e);
				return;
			}
			int percent = (int)Math.Round(Math.Max(0f, Math.Min(1f, MediaTranscodeService.ProgressTotal)) * 100);
			if (StatusBarProgressBar != null)
				StatusBarProgressBar.Value = percent;
			if (StatusBarProgressLabel != null)
				StatusBarProgressLabel.Text = percent + " %";
		}

		#endregion

		#region Status bar, trimming, bins

		private void CaretMedia_Changed(object sender, EventArgs e)
		{
			VideoStreamInfo info = CaretMediaService.Media?.VideoStreamInf;
			SetLabel(StatusBarVideoFormatLabel, info == null ? "" : info.Size.Width + "x" + info.Size.Height + " " + info.CodecName);
			SetLabel(StatusBarVideoRateLabel, info == null || info.FrameRate.Den == 0 ? "" : info.FrameRate.ToDouble().ToString("0.###") + " fps");
			SetLabel(StatusBarVideoFieldOrderLabel, info == null ? "" : MediaPropertyComponent.FieldOrderText(info));
			SetLabel(StatusBarMediaDurationLabel, info == null ? "" : TimeSpan.FromSeconds(info.Duration.Time).ToString(@"hh\:mm\:ss\.ff"));
			if (info == null)
				SetLabel(StatusBarMediaRangeLabel, "");
			RefreshCanvasVideo?.Invoke(this, EventArgs.Empty);
		}

		/// <summary> The length of the edited range (marked, or cut while trimming). </summary>
		private void EditTimeRange_Changed(object sender, EventArgs e)
		{
			SetLabel(StatusBarMediaRangeLabel, TimeSpan.FromSeconds(MediaProperty.EditTimeRange.Duration.Time).ToString(@"hh\:mm\:ss\.ff"));
		}

		private static void SetLabel(ToolStripStatusLabel label, string text)
		{
			if (label != null)
				label.Text = text.Trim();
		}

		private void Trimming_CheckedChanged(object sender, EventArgs e)
		{
			if (MediaProperty != null)
				MediaProperty.Trimming = mTrimmingCheckButton.Checked;
		}

		private void SyncTrimming()
		{
			if (MediaProperty != null && mTrimmingCheckButton != null)
				mTrimmingCheckButton.Checked = MediaProperty.Trimming;
		}

		private void Link(ref KryptonRibbonGroupButton field, KryptonRibbonGroupButton value, EventHandler click)
		{
			if (field != null) field.Click -= click;
			field = value;
			if (field != null) field.Click += click;
		}

		private void Link(ref KryptonContextMenuItem field, KryptonContextMenuItem value, EventHandler click)
		{
			if (field != null) field.Click -= click;
			field = value;
			if (field != null) field.Click += click;
		}

		private void LinkSplitscreen(ref KryptonRibbonGroupButton field, KryptonRibbonGroupButton value, Guid mode)
		{
			Link(ref field, value, Splitscreen_Click);
			if (field != null)
				SplitscreenModes[field] = mode;
			Splitscreen_Changed(this, EventArgs.Empty);
		}

		/// <summary> The clicked button's mode becomes the transcode service's split-screen mode. </summary>
		private void Splitscreen_Click(object sender, EventArgs e)
		{
			if (MediaTranscodeService != null)
				MediaTranscodeService.SplitscreenMode = SplitscreenModes[(KryptonRibbonGroupButton)sender];
			Splitscreen_Changed(this, EventArgs.Empty);
		}

		/// <summary> The button of the transcode service's split-screen mode is checked, the others not. </summary>
		private void Splitscreen_Changed(object sender, EventArgs e)
		{
			foreach (KeyValuePair<KryptonRibbonGroupButton, Guid> button in SplitscreenModes)
				button.Key.Checked = MediaTranscodeService != null && MediaTranscodeService.SplitscreenMode == button.Value;
		}

		private void LinkBin(ref KryptonRibbonGroupCheckBox field, KryptonRibbonGroupCheckBox value, Guid workspaceID)
		{
			if (field == value)
				return;
			field = value;
			if (field != null)
			{
				BinWorkspaceIDs[field] = workspaceID;
				field.CheckedChanged += BinCheckbox_CheckedChanged;
			}
		}

		/// <summary> Saves the panel's visibility and lets the window apply it. </summary>
		private void BinCheckbox_CheckedChanged(object sender, EventArgs e)
		{
			if (SyncingBinCheckboxes || !Initialized)
				return;
			var box = (KryptonRibbonGroupCheckBox)sender;
			Medulla.PersistentEnvarcSetBool(Envarc_Location.HKCU, BinWorkspaceIDs[box], box.Checked);
			UIConfigChanged?.Invoke(this, EventArgs.Empty);
		}

		private void SyncBinCheckboxes()
		{
			SyncingBinCheckboxes = true;
			try
			{
				foreach (var box in new[] { mUIMediaBin, mUIPresetsBin, mUILoggingBin, mUIVideoScopeBin, mUIInputDeviceBin }.Where(b => b != null))
				{
					bool value;
					Medulla.PersistentEnvarcGetBool(Envarc_Location.HKCU, BinWorkspaceIDs[box], out value, false);
					box.Checked = value;
				}
			}
			finally
			{
				SyncingBinCheckboxes = false;
			}
		}

		#endregion
	}
}
