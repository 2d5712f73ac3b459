/*
 * Acts as a non-visual hub that joins a media service, media property, playback, export bin, undo
 * and project components to a native stabilization object reached through mDeshaker, and
 * republishes that state as properties that each have their own change event. Linked components
 * push notifications in through handlers that mostly just set NeedUpdateProperties or
 * NeedUpdateText and drop cached frame info. The 100 ms propertyChangedTimer then calls
 * TriggerPropertyChangedTimer, which runs UpdateProperties and UpdateText once for each pending
 * flag. Private setters store a value and raise its event only after EndInit has set Initialized,
 * outside design mode and before disposal. Camera profile, camera intrinsic and rolling-shutter
 * choices are loaded, saved, reset and compared against one registry subkey, and presets are
 * serialized and applied inside undo sections when an undo service is linked.
 */
namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;

using Microsoft.Win32;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pSystemClr.ContainerClr;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Media;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using System.Drawing;

using static melveLia.Medulla.SDK.Mercalli.CDeshakerNative;

public partial class MercalliMediaServiceComponent

	: Component

	, ISupportInitialize
{
	// Local Filelds
	private unsafe CDeshakerV4* mDeshaker;
	/// <summary>
	/// When true, TriggerPropertyChangedTimer returns at once, so pending refresh flags pile up
	/// until EnableNotifing or EnableNotifingAndSync clears it; only DisableNotifing sets it.
	/// </summary>
	private bool DisableTimerUpdate;
	private unsafe IValueSet* mExternalSplitscreenSettings;
	/// <summary>
	/// Raised and lowered around UpdateText in a try/finally, so it is nonzero exactly while a text
	/// refresh runs, even if one of the formatting calls throws.
	/// </summary>
	private int UpdatePropertiesNestCount;
	/// <summary>
	/// Counts settings changes: most of the stabilization On...Changed methods,
	/// AddZAxisRotationOffset, SetZAxisRotationOffset and InvalidateProperties increment it,
	/// whether or not any handler is attached to the event.
	/// </summary>
	private int SettingsChangeCount;
	/// <summary>
	/// Re-entrancy guard for TriggerPropertyChangedTimer: while it is nonzero, a nested call, for
	/// example from an event handler raised during UpdateProperties, returns without doing
	/// anything, and the flags stay pending for a later tick.
	/// </summary>
	private int TriggerTimerUpdateNestCount;
	/// <summary>
	/// Last RedrawModifiedCounter value seen by TriggerPropertyChangedTimer. A reading that differs
	/// raises RedrawRequired once and is then stored here; plain inequality is used, so a counter
	/// that wraps around still counts as a change.
	/// </summary>
	private uint LastRedrawModifiedCounter;
	private unsafe CCameraIntrinsicService* mCameraIntrinsicService;
	private bool FixedUnit;
	/// <summary>
	/// Set by every timer tick and cleared by application_Idle, but only once initialized and while
	/// not disposing.
	/// </summary>
	private bool IdleTimerMarked;
	/// <summary>
	/// False from construction and again from BeginInit until EndInit. While it is false, setters
	/// store values but raise no events, and handlers such as OnMediaChanged and
	/// OnNavigationChanged ignore what they receive.
	/// </summary>
	private bool Initialized;
	/// <summary>
	/// Set at the start of both dispose paths, so setters reached during Cleanup raise no events
	/// and the MediaService setter no longer pulls Media.
	/// </summary>
	private bool Disposing;
	/// <summary>
	/// Display strings used by UpdateText and TimeText: ProgressiveText, TopFieldFirstText and
	/// BottomFieldFirstText fill FieldOrderText by scan type, FpsUnitText ends VideoRateText, and
	/// SecondUnitText ends durations below one minute.
	/// </summary>
	public string ProgressiveText;
	public string TopFieldFirstText;
	public string BottomFieldFirstText;
	public string FpsUnitText;
	public string SecondUnitText;
	public bool SuperLoupeSupported;
	public bool UndoEditorsSupported;
	/// <summary>
	/// Set after a seek while paused, a range change or a media-property swap; cleared when the
	/// time changes during playback.
	/// </summary>
	private bool mMediaTimeModified;
	private bool mProcessingEnabled;
	private bool mProcessingRenderEnabled;
	private bool mWaiting;
	private object mMercalliUnit;
	private MercalliPathology mPathology;
	private MediaServiceComponent mMediaService;
	private MediaPropertyComponent mMediaProperty;
	private MediaPlaybackComponent mMediaPlayback;
	private MediaExportBinServiceComponent mExportBinService;
	private MediaBinListViewControl mSourceBinListView;
	private MedullaUndoServiceComponentClr mUndoService;
	private IMediaClipCollection mSourceClips;
	private ISuperMedia mSuperMedia;
	private MercalliProjectServiceComponent mProjectService;
	private VideoStreamInfo mVideoStreamInfo;
	private MotionCompensationInfo mMotionCompensationInfo;
	private ISuperVidFrame mAnalyzingPreviewFrame;
	private ISuperVidFrame mAnalyzingInfoFrame;
	private bool mOperationEnabled;
	/// <summary>
	/// Holds three states: 0 after ResetStatusProperties, 1 when analysis is required, and -1 after
	/// it was set to not required. AnalysisRequired reads true only for 1, so both 0 and -1 read
	/// false.
	/// </summary>
	private int mAnalysisRequired;
	private bool mAnalyzing;
	private bool mRollingShutterCompenstationEnabled;
	private bool mCameraSmoothEnabled;
	private bool mDynamicCameraEnabled;
	private bool mZoomSmoothingEnabled;
	private bool mZRotationSmoothingEnabled;
	private bool mXRotationSmoothingEnabled;
	private bool mYRotationSmoothingEnabled;
	private float mViewScale;
	private float mTranslationSmoothing;
	private float mZoomSmoothing;
	private float mZRotationSmoothing;
	private float mXRotationSmoothing;
	private float mYRotationSmoothing;
	private float mDynScaleFactor;
	private float mZAxisRotationOffset;
	private bool mUnjelloSensible;
	private BorderMode mBorder;
	private BorderFillMode mBorderFill;
	private UnjelloTRemoveWavesMode mUnjelloTRemoveWaves;
	private UnjelloTRemoveVibrationMode mUnjelloTRemoveVibration;
	private bool mVideoColorFilling;
	private bool mVideoColorFillingEnabled;
	private bool mSuperLoupeEnabled;
	private bool mSuppressEnabled;
	private float mAnalyzingProgress;
	private TimeCode mAnalyzingTimeCode;
	private string mVideoFormatText;
	private string mVideoRateText;
	private string mMediaDurationText;
	private string mFieldOrderText;
	private string mCutInTimeText;
	private string mCutOutTimeText;
	private string mCutInOutDurationText;
	private string mRequiredViewScaleText;
	private Guid mProfile;
	private Guid mRollingShutterMode;
	private Guid mSplitscreenMode;
	private bool mProfileModified;
	private bool mColorEnhancerEnabled;
	private bool mShadowVideoYUV10Bit;
	private ColorEnhancerMode mColorEnhancer;
	private Image mSourceDecoImage;
	private Image mTargetDecoImage;
	private MercalliAnalyzeAbortMode mAnalyzeAbortMode;
	private MercalliAnalyzeRangeMode mAnalyzeRangeMode;
	private MercalliAnalyzeLevel mAnalyzeLevel;
	private ValueOfChange mRollingShutterCompenstationEnabledSelection;
	private float mVideoSharpIntensity;
	/// <summary>
	/// Map from camera intrinsic info to its Guid, filled lazily: GetIntrinsicToGuidDict rebuilds
	/// it whenever it is empty.
	/// </summary>
	private Dictionary<CameraIntrinsicInfo, Guid> mIntrinsicToGuidDict;
	private CameraIntrinsicInfo[] mOwnCameraIntrinsicInfos;
	private MediaParameterSelectionEditor mVE_VideoSharp;
	private MediaParameterSelectionEditor mVE_StabiScale;
	private MediaParameterSelectionEditor mVE_ImageScale;
	private MediaParameterSelectionEditor mVE_ImageTranslate;
	private MediaParameterSelectionEditor mVE_ImageRotation;
	private MediaParameterSelectionEditor mVE_ImageContrast;
	private MediaParameterSelectionEditor mVE_ImageBrightness;
	private MediaParameterSelectionEditor mVE_ImageSaturation;
	private MediaParameterSelectionEditor mVE_ImageExposure;
	private MediaParameterSelectionEditor mVE_ImageTemperatureV1;
	private MediaParameterSelectionEditor mVE_ImageWhitePoint;
	private MediaParameterSelectionEditor mVE_ImageShadowTone;
	private MediaParameterSelectionEditor mVE_ImageMiddleTone;
	private MediaParameterSelectionEditor mVE_ImageLightTone;
	private MediaParameterSelectionEditor mVE_ImageTintColor;
	private MediaParameterSelectionEditor mVE_ImageMasterShadow;
	private MediaParameterSelectionEditor mVE_ImageMasterDark;
	private MediaParameterSelectionEditor mVE_ImageMasterLight;
	private MediaParameterSelectionEditor mVE_ImageMasterHighlight;
	private MediaParameterSelectionEditor mVE_ImageColorShift;
	private MediaParameterSelectionEditor mVE_ImageSaturationComp;
	private MediaParameterSelectionEditor mVE_ImageContrastComp;
	private MediaParameterSelectionEditor mVE_ImageExposureComp;
	private MediaParameterSelectionEditor mVE_ImageVigneteCenter;
	private MediaParameterSelectionEditor mVE_ImageVigneteAngle;
	private MediaParameterSelectionEditor mVE_ImageVigneteShapness;
	private MediaParameterSelectionEditor mVE_ImageVignetePar;
	private MediaParameterSelectionEditor mVE_ImageBorderFillMode;
	private MediaParameterSelectionEditor mVE_SpotlightColor;
	private MediaParameterSelectionEditor mVE_SpotlightDiffusion;
	private MediaParameterSelectionEditor mVE_SpotlightSize;
	private MediaParameterSelectionEditor mVE_SpotlightPar;
	private MediaParameterSelectionEditor mVE_SpotlightCenter;
	private MediaParameterSelectionEditor mVE_SpotlightTintShadows;
	private MediaParameterSelectionEditor mVE_SpotlightTintMiddles;
	private MediaParameterSelectionEditor mVE_SpotlightTintLights;
	private MediaParameterSelectionEditor mVE_SpotlightDarkening;
	private MediaParameterSelectionEditor mVE_EnhancerContrast;
	private MediaParameterSelectionEditor mVE_EnhancerBrightness;
	private Guid[] mCameraIntrinsicIDs;
	private Guid mCurrentSourceCameraIntrinsicID;
	private Guid mCurrentTargetCameraIntrinsicID;
	public bool AbortingAnalyze;
	/// <summary>
	/// Cached frame infos for the current position, filled on demand by GetCurrentDeshakeFrameInfo
	/// and GetUnjelloFrameInfo. Every time, playing or media-property change resets them to null,
	/// so the next read queries the position again.
	/// </summary>
	private DeshakeFrameInfo CurrentDeshakeFrameInfo;
	private UnjelloFrameInfo CurrentUnjelloFrameInfo;
	/// <summary>
	/// Dirty flags consumed by TriggerPropertyChangedTimer. Link, media, time and setting changes
	/// set them, and the next tick runs UpdateProperties or UpdateText once and clears them, so
	/// many changes between two ticks cost a single refresh.
	/// </summary>
	private bool NeedUpdateProperties;
	private bool NeedUpdateText;
	/// <summary>
	/// Target media handed out by ObtainTargetMedia. The LastTargetMedia setter closes the previous
	/// object when it is replaced, so this component owns it.
	/// </summary>
	private ISuperMedia mLastTargetMedia;
	/// <summary>
	/// Native modification counter value at the last pathology refresh. The Pathology getter
	/// compares it with the live counter to decide whether to refresh, and InvalidateProperties
	/// resets it to 0.
	/// </summary>
	private int mLastRefreshPathologyCompModifiredCount;
	private int mLastEventPathologyCompModifiredCount;
	private System.ComponentModel.IContainer components;
	/// <summary>
	/// Ticks every 100 ms (set in InitializeComponent) and drives TriggerPropertyChangedTimer, so
	/// property and text refreshes run at most about ten times a second.
	/// </summary>
	private System.Windows.Forms.Timer propertyChangedTimer;
	// Constructors
	/// <summary>
	/// Initializes a new instance of the MercalliMediaServiceComponent class.
	/// </summary>
	/// <param name="container">The aggregating component that manages this component</param>
	/// <filterpriority>1</filterpriority>
	public MercalliMediaServiceComponent(IContainer container)
	{
		// Records whether construction got through. If container.Add, InitializeComponent or Init
		// throws, the finally block calls base.Dispose(true), which takes the half-built component
		// back out of its container before the exception leaves the constructor.
		bool succeeded = false;
		try
		{
			// Adding to the container first gives the component a Site, so DesignMode reflects the
			// designer for the rest of construction and the container disposes the component
			// later.
			container.Add(this);
			InitializeComponent();
			Init();
			succeeded = true;
		}
		finally
		{
			if (!succeeded)
				base.Dispose(true);
		}
	}

	/// <summary>
	/// Initializes a new instance of the MercalliMediaServiceComponent class.
	/// </summary>
	/// <filterpriority>1</filterpriority>
	public MercalliMediaServiceComponent()
	{
		// Same guard as the container constructor, without registration: a throw from
		// InitializeComponent or Init disposes the base before it propagates.
		bool succeeded = false;
		try
		{
			InitializeComponent();
			Init();
			succeeded = true;
		}
		finally
		{
			if (!succeeded)
				base.Dispose(true);
		}
	
	}

	/// <summary>
	/// Part of ISupportInitialize. Designer-generated code calls BeginInit before assigning
	/// properties and EndInit afterwards, so events stay silent while the link properties are set
	/// in whatever order the designer emits them.
	/// </summary>
	public virtual void BeginInit()
	{
		this.Initialized = false;
	}

	public virtual void EndInit()
	{
		// Camera intrinsics are built only at run time. An exception is logged and swallowed, so
		// Initialized is still set and the component stays usable without them.
		try
		{
			if (!this.DesignMode)
				this.BuildCameraIntrinsics();
		}
		catch (Exception ex)
		{
			Medulla.VerboseException(ex);
		}
		this.Initialized = true;
	}

	private void DisposeCore()
	{
		// Managed dispose path. Disposing is set before Cleanup so setters called during cleanup
		// raise no events. The container, which owns propertyChangedTimer, is disposed once and
		// nulled, so a second call skips it.
		this.Disposing = true;
		this.Cleanup();
		System.ComponentModel.IContainer container = this.components;
		if (container != null)
		{
			container.Dispose();
			this.components = null;
		}
	}

	private void FinalizeCore()
	{
		// Finalizer path: runs Cleanup but does not touch components, because managed objects
		// reachable from a finalizer may already have been finalized.
		this.Disposing = true;
		this.Cleanup();
	}

	// Events
	public event EventHandler MercalliUnitChanged;
	public event EventHandler MediaChanged;
	public event EventHandler MediaPropertyChanged;
	public event EventHandler TimePositionChanged;
	public event EventHandler SettingsChanged;
	public event EventHandler ProcessingEnabledChanged;
	public event EventHandler ProcessingRenderEnabledChanged;
	public event EventHandler OperationEnabledChanged;
	public event EventHandler WaitingChanged;
	public event EventHandler AnalysisRequiredChanged;
	public event EventHandler AnalyzingChanged;
	public event EventHandler AnalyzingProgressChanged;
	public event EventHandler AnalyzingLevelChanged;
	public event EventHandler RollingShutterCompenstationEnabledChanged;
	public event EventHandler RollingShutterModeChanged;
	public event EventHandler CameraSmoothEnabledChanged;
	public event EventHandler DynamicCameraEnabledChanged;
	public event EventHandler ViewScaleChanged;
	public event EventHandler TranslationSmoothingChanged;
	public event EventHandler ZoomSmoothingChanged;
	public event EventHandler ZRotationSmoothingChanged;
	public event EventHandler XRotationSmoothingChanged;
	public event EventHandler YRotationSmoothingChanged;
	public event EventHandler DynScaleFactorChanged;
	public event EventHandler ZoomSmoothingEnabledChanged;
	public event EventHandler ZRotationSmoothingEnabledChanged;
	public event EventHandler XRotationSmoothingEnabledChanged;
	public event EventHandler YRotationSmoothingEnabledChanged;
	public event EventHandler BorderChanged;
	public event EventHandler BorderFillChanged;
	public event EventHandler SuppressEnabledChanged;
	public event EventHandler PathologyChanged;
	public event EventHandler VideoFormatTextChanged;
	public event EventHandler VideoRateTextChanged;
	public event EventHandler MediaDurationTextChanged;
	public event EventHandler FieldOrderTextChanged;
	public event EventHandler CutInOutTextChanged;
	public event EventHandler CutInOutDurationTextChanged;
	public event EventHandler RequiredViewScaleTextChanged;
	public event EventHandler ProfileChanged;
	public event EventHandler ProfileModifiedChanged;
	public event EventHandler AnalyzingPreviewFrameChanged;
	public event EventHandler AnalyzingInfoFrameChanged;
	public event EventHandler VideoColorFillingChanged;
	public event EventHandler VideoColorFillingEnabledChanged;
	public event EventHandler SplitscreenModeChanged;
	public event EventHandler CurrentCameraIntrinsicChanged;
	public event EventHandler VideoSharpIntensityChanged;
	public event EventHandler UnjelloSettingsChanged;
	public event EventHandler ZAxisRotationOffsetChanged;
	public event EventHandler ColorEnhancerEnabledChanged;
	public event EventHandler SuperLoupeEnabledChanged;
	public event EventHandler UndoableChanged;
	public event EventHandler OwnCameraIntrinsicInfosChanged;
	/// <summary>
	/// Raised from TriggerPropertyChangedTimer each time RedrawModifiedCounter differs from the
	/// value it last saw; that pass also forces both refreshes.
	/// </summary>
	[Category("Modified"), Description("Das Display sollte neu gezeichnet werden.")]
	public event EventHandler RedrawRequired;

	// Methods

	/// <summary>
	/// OnMercalliUnitChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnMercalliUnitChanged(EventArgs e)
	{
		MercalliUnitChanged?.Invoke(this, e);
	}

	/// <param name="sender">Event Sender</param>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	private void OnMediaChanged(object sender, EventArgs e)
	{
		// Handler for the linked service's MediaChanged, wired in the MediaService setter. It
		// copies the service's Media in only after EndInit and at run time; otherwise the change
		// is ignored. GC.KeepAlive keeps this instance reachable until the handler ends, so its
		// finalizer cannot run Cleanup partway through.
		if (Initialized && !DesignMode)
		{
			this.Media = mMediaService.Media;
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// OnMediaChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnMediaChanged(EventArgs e)
	{
		// Raises this component's own MediaChanged. It is distinct from the private overload
		// above, which receives the service's event.
		MediaChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnWaitingChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnWaitingChanged(EventArgs e)
	{
		WaitingChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnSettingsChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnSettingsChanged(EventArgs e)
	{
		SettingsChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnTimePositionChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnTimePositionChanged(EventArgs e)
	{
		TimePositionChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnMediaPropertyChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnMediaPropertyChanged(EventArgs e)
	{
		MediaPropertyChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnProcessingEnabledChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnProcessingEnabledChanged(EventArgs e)
	{
		ProcessingEnabledChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnProcessingRenderEnabledChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnProcessingRenderEnabledChanged(EventArgs e)
	{
		ProcessingRenderEnabledChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnAnalysisRequiredChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnAnalysisRequiredChanged(EventArgs e)
	{
		// This and the stabilization-setting raisers below also increment SettingsChangeCount
		// before invoking handlers. The counter moves even when nobody is subscribed.
		SettingsChangeCount++;
		AnalysisRequiredChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnAnalyzingChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnAnalyzingChanged(EventArgs e)
	{
		AnalyzingChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnAnalyzingProgressChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnAnalyzingProgressChanged(EventArgs e)
	{
		AnalyzingProgressChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnAnalyzingLevelChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnAnalyzingLevelChanged(EventArgs e)
	{
		AnalyzingLevelChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnRollingShutterCompenstationEnabledChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnRollingShutterCompenstationEnabledChanged(EventArgs e)
	{
		SettingsChangeCount++;
		RollingShutterCompenstationEnabledChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnRollingShutterModeChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnRollingShutterModeChanged(EventArgs e)
	{
		SettingsChangeCount++;
		RollingShutterModeChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnCameraSmoothEnabledChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnCameraSmoothEnabledChanged(EventArgs e)
	{
		SettingsChangeCount++;
		CameraSmoothEnabledChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnDynamicCameraEnabledChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnDynamicCameraEnabledChanged(EventArgs e)
	{
		SettingsChangeCount++;
		DynamicCameraEnabledChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnViewScaleChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnViewScaleChanged(EventArgs e)
	{
		SettingsChangeCount++;
		ViewScaleChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnTranslationSmoothingChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnTranslationSmoothingChanged(EventArgs e)
	{
		SettingsChangeCount++;
		TranslationSmoothingChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnZoomSmoothingChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnZoomSmoothingChanged(EventArgs e)
	{
		SettingsChangeCount++;
		ZoomSmoothingChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnZRotationSmoothingChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnZRotationSmoothingChanged(EventArgs e)
	{
		SettingsChangeCount++;
		ZRotationSmoothingChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnXRotationSmoothingChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnXRotationSmoothingChanged(EventArgs e)
	{
		SettingsChangeCount++;
		XRotationSmoothingChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnYRotationSmoothingChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnYRotationSmoothingChanged(EventArgs e)
	{
		SettingsChangeCount++;
		YRotationSmoothingChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnDynScaleFactorChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnDynScaleFactorChanged(EventArgs e)
	{
		SettingsChangeCount++;
		DynScaleFactorChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnZoomSmoothingEnabledChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnZoomSmoothingEnabledChanged(EventArgs e)
	{
		SettingsChangeCount++;
		ZoomSmoothingEnabledChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnZRotationSmoothingEnabledChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnZRotationSmoothingEnabledChanged(EventArgs e)
	{
		SettingsChangeCount++;
		ZRotationSmoothingEnabledChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnXRotationSmoothingEnabledChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnXRotationSmoothingEnabledChanged(EventArgs e)
	{
		SettingsChangeCount++;
		XRotationSmoothingEnabledChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnYRotationSmoothingEnabledChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnYRotationSmoothingEnabledChanged(EventArgs e)
	{
		SettingsChangeCount++;
		YRotationSmoothingEnabledChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnBorderChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnBorderChanged(EventArgs e)
	{
		SettingsChangeCount++;
		BorderChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnBorderFillChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnBorderFillChanged(EventArgs e)
	{
		SettingsChangeCount++;
		BorderFillChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnSuppressEnabledChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnSuppressEnabledChanged(EventArgs e)
	{
		SettingsChangeCount++;
		SuppressEnabledChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnPathologyChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnPathologyChanged(EventArgs e)
	{
		// Raises PathologyChanged only. This and the text, profile, frame, color-filling and undo
		// raisers leave SettingsChangeCount unchanged.
		PathologyChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnVideoFormatTextChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnVideoFormatTextChanged(EventArgs e)
	{
		VideoFormatTextChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnVideoRateTextChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnVideoRateTextChanged(EventArgs e)
	{
		VideoRateTextChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnMediaDurationTextChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnMediaDurationTextChanged(EventArgs e)
	{
		MediaDurationTextChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnFieldOrderTextChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnFieldOrderTextChanged(EventArgs e)
	{
		FieldOrderTextChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnCutInOutTextChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnCutInOutTextChanged(EventArgs e)
	{
		CutInOutTextChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnCutInOutDurationTextChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnCutInOutDurationTextChanged(EventArgs e)
	{
		CutInOutDurationTextChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnRequiredViewScaleTextChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnRequiredViewScaleTextChanged(EventArgs e)
	{
		RequiredViewScaleTextChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnProfileChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnProfileChanged(EventArgs e)
	{
		ProfileChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnProfileModifiedChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnProfileModifiedChanged(EventArgs e)
	{
		ProfileModifiedChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnAnalyzingPreviewFrameChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnAnalyzingPreviewFrameChanged(EventArgs e)
	{
		AnalyzingPreviewFrameChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnAnalyzingInfoFrameChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnAnalyzingInfoFrameChanged(EventArgs e)
	{
		AnalyzingInfoFrameChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnVideoColorFillingChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnVideoColorFillingChanged(EventArgs e)
	{
		VideoColorFillingChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnVideoColorFillingEnabledChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnVideoColorFillingEnabledChanged(EventArgs e)
	{
		VideoColorFillingEnabledChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnSplitscreenModeChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnSplitscreenModeChanged(EventArgs e)
	{
		SettingsChangeCount++;
		// The split-screen, operation-enabled, camera-intrinsic, sharpness, unjello and
		// rotation-offset raisers count as settings changes, like the stabilization ones.
		SplitscreenModeChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnOperationEnabledChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnOperationEnabledChanged(EventArgs e)
	{
		SettingsChangeCount++;
		OperationEnabledChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnCurrentCameraIntrinsicChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnCurrentCameraIntrinsicChanged(EventArgs e)
	{
		SettingsChangeCount++;
		CurrentCameraIntrinsicChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnVideoSharpIntensityChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnVideoSharpIntensityChanged(EventArgs e)
	{
		SettingsChangeCount++;
		VideoSharpIntensityChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnUnjelloSettingsChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnUnjelloSettingsChanged(EventArgs e)
	{
		SettingsChangeCount++;
		UnjelloSettingsChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnZAxisRotationOffsetChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnZAxisRotationOffsetChanged(EventArgs e)
	{
		SettingsChangeCount++;
		ZAxisRotationOffsetChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnRedrawRequired EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnRedrawRequired(EventArgs e)
	{
		RedrawRequired?.Invoke(this, e);
	}

	/// <summary>
	/// OnColorEnhancerEnabledChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnColorEnhancerEnabledChanged(EventArgs e)
	{
		ColorEnhancerEnabledChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnUndoableChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnUndoableChanged(EventArgs e)
	{
		UndoableChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnOwnCameraIntrinsicInfosChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnOwnCameraIntrinsicInfosChanged(EventArgs e)
	{
		OwnCameraIntrinsicInfosChanged?.Invoke(this, e);
	}

	/// <summary>
	/// OnSuperLoupeEnabledChanged EventHandler
	/// </summary>
	/// <param name="e">EventArgs</param>
	/// <filterpriority>2</filterpriority>
	public void OnSuperLoupeEnabledChanged(EventArgs e)
	{
		SuperLoupeEnabledChanged?.Invoke(this, e);
	}
	// Properties

	[Category("Linking"), DefaultValue(typeof (MediaServiceComponent), "null")]
	public MediaServiceComponent MediaService
	{
		get
		{
			return this.mMediaService;
		}
		// Moves both the MediaChanged and PropertyTick subscriptions from the old service to the
		// new one before storing it, so events from a replaced service no longer reach this
		// component.
		set
		{
			if (this.mMediaService != value)
			{
				MediaServiceComponent mediaServiceComponent;
				if ((object) this.mMediaService != null)
				{
					mediaServiceComponent = this.mMediaService;
					mediaServiceComponent.MediaChanged -= new EventHandler(this.OnMediaChanged);
					mMediaService.PropertyTick -= new EventHandler(OnMediaPropertyTick);
				}
				mMediaService = value;
				if ((object) value != null)
				{
					value.MediaChanged += new EventHandler(this.OnMediaChanged);
					mMediaService.PropertyTick += new EventHandler(OnMediaPropertyTick);
				}
				// Both refreshes are flagged even during initialization. Media itself is pulled
				// from the service only after EndInit, at run time and before disposal, and
				// becomes null when the service is unlinked.
				NeedUpdateProperties = true;
				NeedUpdateText = true;
				if (Initialized && !DesignMode && !Disposing)
				{
					mediaServiceComponent = this.mMediaService;
					this.Media = mediaServiceComponent != null ? mediaServiceComponent.Media : (ISuperMedia) null;
				}
			}
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// Handler for the media service's PropertyTick. It flags a refresh only when the stream info
	/// no longer equals the cached mVideoStreamInfo, so ticks with unchanged info cost only the
	/// comparison. The pathology, whose times follow the stream's rate, is then rebuilt and
	/// announced again.
	/// </summary>
	private void OnMediaPropertyTick(object sender, EventArgs e)
	{
		if (Initialized && !DesignMode)
		{
			VideoStreamInfo value = this.Media != null ? this.Media.VideoStreamInf : (VideoStreamInfo) null;
			if (!object.Equals(value, mVideoStreamInfo))
			{
				mVideoStreamInfo = value;
				NeedUpdateProperties = true;
				NeedUpdateText = true;
				RefreshPathology();
				OnPathologyChanged(EventArgs.Empty);
			}
		}
	}

	[Category("Linking"), DefaultValue(typeof (MediaPropertyComponent), "null")]
	public MediaPropertyComponent MediaProperty
	{
		get
		{
			return this.mMediaProperty;
		}
		set
		{
			// Moves the MediaTimeChanged, MediaRangeChanged and PlayingChanged subscriptions to
			// the new component. Unlike the guarded setters, MediaPropertyChanged is raised at
			// once, even before EndInit. The cached frame infos are dropped because they were read
			// from the old time source.
			var oldProperty = this.mMediaProperty;
			if (oldProperty != value)
			{
				
					
				if (oldProperty != null)
				{
					oldProperty.MediaTimeChanged -= OnMediaTimeChanged;
					oldProperty.MediaRangeChanged -= OnMediaRangeChanged;
					oldProperty.PlayingChanged -= OnPlayingChanged;
				}
				mMediaProperty = value;
				if (value != null)
				{
					value.MediaTimeChanged += OnMediaTimeChanged;
					value.MediaRangeChanged += OnMediaRangeChanged;
					value.PlayingChanged += OnPlayingChanged;
				}
				OnMediaPropertyChanged(EventArgs.Empty);
				mMediaTimeModified = true;
				CurrentDeshakeFrameInfo = null;
				CurrentUnjelloFrameInfo = null;
				NeedUpdateProperties = true;
				NeedUpdateText = true;
			}
		}
	}

	/// <summary>
	/// Takes one of two paths. During playback it only drops the cached frame infos, clears
	/// mMediaTimeModified and raises TimePositionChanged, leaving NeedUpdateProperties alone so the
	/// timer does not run a full property update for every played frame. When paused, it moves the
	/// value editors to the new time and flags a property update. mMediaProperty is non-null here
	/// because the handler is only subscribed while a component is linked.
	/// </summary>
	private void OnMediaTimeChanged(object sender, EventArgs e)
	{
		if (mMediaProperty.Playing)
		{
			CurrentDeshakeFrameInfo = null;
			CurrentUnjelloFrameInfo = null;
			this.mMediaTimeModified = false;
			this.OnTimePositionChanged(EventArgs.Empty);
		}
		else
		{
			this.UpdateValueEditorTime();
			mMediaTimeModified = true;
			CurrentDeshakeFrameInfo = null;
			CurrentUnjelloFrameInfo = null;
			NeedUpdateProperties = true;
		}
	}

	/// <summary>
	/// Any change of playing state invalidates the cached frame infos and flags a property update.
	/// The value editors are moved to the current time only once playback has stopped.
	/// </summary>
	private void OnPlayingChanged(object sender, EventArgs e)
	{
		this.CurrentDeshakeFrameInfo = (DeshakeFrameInfo) null;
		this.CurrentUnjelloFrameInfo = (UnjelloFrameInfo) null;
		this.NeedUpdateProperties = true;
		if (this.mMediaProperty.Playing)
			return;
		this.UpdateValueEditorTime();
	}

	/// <summary>
	/// A cut-in or cut-out change affects both the property state and the cut texts, so both flags
	/// are set. The cached frame infos are kept because the time position has not moved.
	/// </summary>
	private void OnMediaRangeChanged(object sender, EventArgs e)
	{
		this.mMediaTimeModified = true;
		this.NeedUpdateProperties = true;
		this.NeedUpdateText = true;
	}

	[DefaultValue(typeof (MediaPlaybackComponent), "null"), Category("Linking")]
	public MediaPlaybackComponent MediaPlayback
	{
		get
		{
			return this.mMediaPlayback;
		}
		set
		{
			// Only stored; no events are subscribed. FrameForward and FrameBackward use it to stop
			// playback.
			if (this.mMediaPlayback != value)
			{
				this.mMediaPlayback = value;
				this.NeedUpdateProperties = true;
				this.NeedUpdateText = true;
			}
		}
	}

	[DefaultValue(typeof (MediaExportBinServiceComponent), "null"), Category("Linking")]
	public MediaExportBinServiceComponent ExportBinService
	{
		get
		{
			return this.mExportBinService;
		}
		set
		{
			if (this.mExportBinService != value)
			{
				// On relink, the old bin's SourceClipsChanged is unsubscribed. SourceClips is
				// cleared only if it still points at that bin's collection, so a collection
				// assigned directly stays in place. The new bin's collection is then taken over at
				// once.
				if (this.mExportBinService != null)
				{
					this.mExportBinService.SourceClipsChanged -= new EventHandler(this.OnSourceClipsChanged);
					if (this.mExportBinService.SourceClips == this.SourceClips)
					{
						this.SourceClips = (IMediaClipCollection) null;
					}
				}
				this.mExportBinService = value;
				if (value != null)
				{
					value.SourceClipsChanged += new EventHandler(this.OnSourceClipsChanged);
					this.SourceClips = this.mExportBinService.SourceClips;
				}
			}
			GC.KeepAlive(this);
		
		}
	}

	private void OnSourceClipsChanged(object sender, EventArgs e)
	{
		// Follows the bin's SourceClips outside design mode. mExportBinService is non-null here
		// because the handler is only subscribed to a linked bin.
		if (!this.DesignMode)
			this.SourceClips = this.mExportBinService.SourceClips;
		GC.KeepAlive(this);
	}

	[DefaultValue(typeof (MediaBinListViewControl), "null"), Category("Linking")]
	public MediaBinListViewControl SourceBinListView
	{
		get
		{
			return this.mSourceBinListView;
		}
		set
		{
			// Moves the SelectionChanged subscription from the old list view to the new one;
			// assigning null just drops the old subscription.
			if (this.mSourceBinListView != value)
			{
				if (this.mSourceBinListView != null)
					this.mSourceBinListView.SelectionChanged -= new EventHandler(this.OnSourceBinListViewSelectionChanged);
				this.mSourceBinListView = value;
				if (value != null)
					value.SelectionChanged += new EventHandler(this.OnSourceBinListViewSelectionChanged);
			}
			GC.KeepAlive(this);
		}
	}

	[DefaultValue(typeof (MercalliProjectServiceComponent), "null"), Category("Linking")]
	public MercalliProjectServiceComponent ProjectService
	{
		get
		{
			return this.mProjectService;
		}
		set
		{
			// Only stored; TouchProject forwards to it.
			if (this.mProjectService != value)
				this.mProjectService = value;
		}
	}

	[DefaultValue(typeof (MedullaUndoServiceComponentClr), "null"), Category("Linking")]
	public MedullaUndoServiceComponentClr UndoService
	{
		get
		{
			return this.mUndoService;
		}
		set
		{
			// Moves the NavigationChanged subscription to the new service. Through
			// OnNavigationChanged, every undo navigation becomes an UndoableChanged event, so
			// bound controls can re-read UndoEnabled and RedoEnabled.
			if (this.mUndoService != value)
			{
				if (this.mUndoService != null)
					this.mUndoService.NavigationChanged -= new EventHandler(this.OnNavigationChanged);
				this.mUndoService = value;
				if (value != null)
					value.NavigationChanged += new EventHandler(this.OnNavigationChanged);
			}
			GC.KeepAlive(this);
		}
	}

	private void OnNavigationChanged(object sender, EventArgs e)
	{
		// Ignored before EndInit and in design mode, matching the guard on the setters.
		if (!this.Initialized || this.DesignMode)
			return;
		this.OnUndoableChanged(e);
	}

	public Guid Profile
	{
		get
		{
			return this.mProfile;
		}
		// This is the setter pattern most properties below share: return when the value is
		// unchanged, store it, and raise the change event only when Initialized, not in design
		// mode and not disposing. Values set before EndInit are therefore kept but announced to
		// nobody.
		private set
		{
			if (!(this.mProfile != value))
				return;
			this.mProfile = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnProfileChanged(EventArgs.Empty);
		}
	}

	[Description("Ermitteln, ob die Bearbeitung möglich ist. Z.B muss ein Media geöffnet sein.")]
	public bool ProcessingEnabled
	{
		get
		{
			return this.mProcessingEnabled;
		}
		private set
		{
			if (this.mProcessingEnabled == value)
				return;
			this.mProcessingEnabled = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnProcessingEnabledChanged(EventArgs.Empty);
		}
	}

	[Description("Ermitteln, ob Video-Frames verarbeitet angezeigt werden können.")]
	public bool ProcessingRenderEnabled
	{
		get
		{
			return this.mProcessingRenderEnabled;
		}
		private set
		{
			if (this.mProcessingRenderEnabled == value)
				return;
			this.mProcessingRenderEnabled = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnProcessingRenderEnabledChanged(EventArgs.Empty);
		}
	}

	[Browsable(false)]
	public bool AnalysisRequired
	{
		get
		{
			return this.mAnalysisRequired > 0;
		}
		private set
		{
			// Maps the bool to 1 or -1 and compares that with the stored state. From 1, setting
			// true does nothing. From 0, which ResetStatusProperties leaves behind, setting false
			// stores -1 and raises AnalysisRequiredChanged, although the getter reads false both
			// before and after.
			int state = 1;
			if (!value)
				state = -state;
			int analysisRequired = this.mAnalysisRequired;
			if (analysisRequired == state)
				return;
			this.mAnalysisRequired = state;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnAnalysisRequiredChanged(EventArgs.Empty);
		}
	}

	public Guid RollingShutterMode
	{
		get
		{
			return this.mRollingShutterMode;
		}
		private set
		{
			// Guid properties compare by value, so assigning an equal Guid built from a string
			// raises nothing.
			if (!(this.mRollingShutterMode != value))
				return;
			this.mRollingShutterMode = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnRollingShutterModeChanged(EventArgs.Empty);
		}
	}

	public bool RollingShutterCompenstationEnabled
	{
		get
		{
			return this.mRollingShutterCompenstationEnabled;
		}
		private set
		{
			if (this.mRollingShutterCompenstationEnabled == value)
				return;
			this.mRollingShutterCompenstationEnabled = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnRollingShutterCompenstationEnabledChanged(EventArgs.Empty);
		}
	}

	public bool CameraSmoothEnabled
	{
		get
		{
			return this.mCameraSmoothEnabled;
		}
		private set
		{
			if (this.mCameraSmoothEnabled == value)
				return;
			this.mCameraSmoothEnabled = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnCameraSmoothEnabledChanged(EventArgs.Empty);
		}
	}

	public bool DynamicCameraEnabled
	{
		get
		{
			return this.mDynamicCameraEnabled;
		}
		private set
		{
			if (this.mDynamicCameraEnabled == value)
				return;
			this.mDynamicCameraEnabled = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnDynamicCameraEnabledChanged(EventArgs.Empty);
		}
	}

	public bool ZoomSmoothingEnabled
	{
		get
		{
			return this.mZoomSmoothingEnabled;
		}
		private set
		{
			if (this.mZoomSmoothingEnabled == value)
				return;
			this.mZoomSmoothingEnabled = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnZoomSmoothingEnabledChanged(EventArgs.Empty);
		}
	}

	public bool XRotationSmoothingEnabled
	{
		get
		{
			return this.mXRotationSmoothingEnabled;
		}
		private set
		{
			if (this.mXRotationSmoothingEnabled == value)
				return;
			this.mXRotationSmoothingEnabled = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnXRotationSmoothingEnabledChanged(EventArgs.Empty);
		}
	}

	public bool YRotationSmoothingEnabled
	{
		get
		{
			return this.mYRotationSmoothingEnabled;
		}
		private set
		{
			if (this.mYRotationSmoothingEnabled == value)
				return;
			this.mYRotationSmoothingEnabled = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnYRotationSmoothingEnabledChanged(EventArgs.Empty);
		}
	}

	public bool ZRotationSmoothingEnabled
	{
		get
		{
			return this.mZRotationSmoothingEnabled;
		}
		private set
		{
			if (this.mZRotationSmoothingEnabled == value)
				return;
			this.mZRotationSmoothingEnabled = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnZRotationSmoothingEnabledChanged(EventArgs.Empty);
		}
	}

	public float ViewScale
	{
		get
		{
			return this.mViewScale;
		}
		private set
		{
			// Float setters compare as double, so the test is exact equality. 1.0f followed by
			// 1.0000001f raises the event, and because NaN never equals itself, assigning NaN
			// raises it every time.
			if ((double) this.mViewScale == (double) value)
				return;
			this.mViewScale = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnViewScaleChanged(EventArgs.Empty);
		}
	}

	public float ProfileViewScale
	{
		// Returns a fixed value that does not depend on mViewScale or on the current profile.
		get
		{
			return 0.2f;
		}
	}

	public float TranslationSmoothing
	{
		get
		{
			return this.mTranslationSmoothing;
		}
		private set
		{
			if ((double) this.mTranslationSmoothing == (double) value)
				return;
			this.mTranslationSmoothing = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnTranslationSmoothingChanged(EventArgs.Empty);
		}
	}

	public float ZoomSmoothing
	{
		get
		{
			return this.mZoomSmoothing;
		}
		private set
		{
			if ((double) this.mZoomSmoothing == (double) value)
				return;
			this.mZoomSmoothing = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnZoomSmoothingChanged(EventArgs.Empty);
		}
	}

	public float DynScaleFactor
	{
		get
		{
			return this.mDynScaleFactor;
		}
		private set
		{
			if ((double) this.mDynScaleFactor == (double) value)
				return;
			this.mDynScaleFactor = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnDynScaleFactorChanged(EventArgs.Empty);
		}
	}

	public float ZRotationSmoothing
	{
		get
		{
			return this.mZRotationSmoothing;
		}
		private set
		{
			if ((double) this.mZRotationSmoothing == (double) value)
				return;
			this.mZRotationSmoothing = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnZRotationSmoothingChanged(EventArgs.Empty);
		}
	}

	public float XRotationSmoothing
	{
		get
		{
			return this.mXRotationSmoothing;
		}
		private set
		{
			if ((double) this.mXRotationSmoothing == (double) value)
				return;
			this.mXRotationSmoothing = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnXRotationSmoothingChanged(EventArgs.Empty);
		}
	}

	public float YRotationSmoothing
	{
		get
		{
			return this.mYRotationSmoothing;
		}
		private set
		{
			if ((double) this.mYRotationSmoothing == (double) value)
				return;
			this.mYRotationSmoothing = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnYRotationSmoothingChanged(EventArgs.Empty);
		}
	}

	public BorderMode Border
	{
		get
		{
			return this.mBorder;
		}
		private set
		{
			if (this.mBorder == value)
				return;
			this.mBorder = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnBorderChanged(EventArgs.Empty);
		}
	}

	public BorderFillMode BorderFill
	{
		get
		{
			return this.mBorderFill;
		}
		private set
		{
			if (this.mBorderFill == value)
				return;
			this.mBorderFill = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnBorderFillChanged(EventArgs.Empty);
		}
	}

	public bool SuppressEnabled
	{
		get
		{
			return this.mSuppressEnabled;
		}
		private set
		{
			if (this.mSuppressEnabled == value)
				return;
			this.mSuppressEnabled = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnSuppressEnabledChanged(EventArgs.Empty);
		}
	}

	public bool VideoColorFilling
	{
		get
		{
			return this.mVideoColorFilling;
		}
		private set
		{
			if (this.mVideoColorFilling == value)
				return;
			this.mVideoColorFilling = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnVideoColorFillingChanged(EventArgs.Empty);
		}
	}

	public bool VideoColorFillingEnabled
	{
		get
		{
			return this.mVideoColorFillingEnabled;
		}
		private set
		{
			if (this.mVideoColorFillingEnabled == value)
				return;
			this.mVideoColorFillingEnabled = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnVideoColorFillingEnabledChanged(EventArgs.Empty);
		}
	}

	[Browsable(false)]
	public float DeshakeFrameZRotation
	{
		get
		{
			// Reads through the cached current frame info, so repeated reads at one position query
			// the native side once; the result is 0 when no frame info exists for the position.
			DeshakeFrameInfo frameInfo = this.GetCurrentDeshakeFrameInfo();
			return frameInfo != null ? frameInfo.ZRotation : 0.0f;
		}
	}

	[Browsable(false)]
	public Guid SplitscreenMode
	{
		get
		{
			return this.mSplitscreenMode;
		}
		private set
		{
			if (!(this.mSplitscreenMode != value))
				return;
			this.mSplitscreenMode = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnSplitscreenModeChanged(EventArgs.Empty);
		}
	}

	public float VideoSharpIntensity
	{
		get
		{
			return this.mVideoSharpIntensity;
		}
		private set
		{
			if ((double) this.mVideoSharpIntensity == (double) value)
				return;
			this.mVideoSharpIntensity = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnVideoSharpIntensityChanged(EventArgs.Empty);
		}
	}

	public UnjelloTRemoveWavesMode UnjelloTRemoveWaves
	{
		get
		{
			return this.mUnjelloTRemoveWaves;
		}
		private set
		{
			// UnjelloTRemoveWaves, UnjelloTRemoveVibration and UnjelloSensible all raise the
			// shared UnjelloSettingsChanged, so a handler cannot tell which of the three changed.
			if (this.mUnjelloTRemoveWaves == value)
				return;
			this.mUnjelloTRemoveWaves = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnUnjelloSettingsChanged(EventArgs.Empty);
		}
	}

	public UnjelloTRemoveVibrationMode UnjelloTRemoveVibration
	{
		get
		{
			return this.mUnjelloTRemoveVibration;
		}
		private set
		{
			if (this.mUnjelloTRemoveVibration == value)
				return;
			this.mUnjelloTRemoveVibration = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnUnjelloSettingsChanged(EventArgs.Empty);
		}
	}

	public bool UnjelloSensible
	{
		get
		{
			return this.mUnjelloSensible;
		}
		private set
		{
			if (this.mUnjelloSensible == value)
				return;
			this.mUnjelloSensible = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnUnjelloSettingsChanged(EventArgs.Empty);
		}
	}

	public float ZAxisRotationOffset
	{
		get
		{
			return this.mZAxisRotationOffset;
		}
		private set
		{
			if ((double) this.mZAxisRotationOffset == (double) value)
				return;
			this.mZAxisRotationOffset = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnZAxisRotationOffsetChanged(EventArgs.Empty);
		}
	}

	public bool ColorEnhancerEnabled
	{
		get
		{
			return this.mColorEnhancerEnabled;
		}
		private set
		{
			// Stores without comparing and raises no event; ColorEnhancerEnabledChanged is raised
			// by the ColorEnhancer setter instead.
			this.mColorEnhancerEnabled = value;
		}
	}

	public ColorEnhancerMode ColorEnhancer
	{
		get
		{
			return this.mColorEnhancer;
		}
		private set
		{
			if (this.mColorEnhancer == value)
				return;
			this.mColorEnhancer = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnColorEnhancerEnabledChanged(EventArgs.Empty);
		}
	}

	public bool SuperLoupeEnabled
	{
		get
		{
			return this.mSuperLoupeEnabled;
		}
		private set
		{
			if (this.mSuperLoupeEnabled == value)
				return;
			this.mSuperLoupeEnabled = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnSuperLoupeEnabledChanged(EventArgs.Empty);
		}
	}

	[Browsable(false)]
	public string VideoFormatText
	{
		get
		{
			return this.mVideoFormatText;
		}
		private set
		{
			// Text setters use string equality, so when UpdateText writes the same text on every
			// refresh nothing is raised; only a real change reaches VideoFormatTextChanged.
			if (this.mVideoFormatText == value)
				return;
			this.mVideoFormatText = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnVideoFormatTextChanged(EventArgs.Empty);
		}
	}

	[Browsable(false)]
	public string VideoRateText
	{
		get
		{
			return this.mVideoRateText;
		}
		private set
		{
			if (this.mVideoRateText == value)
				return;
			this.mVideoRateText = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnVideoRateTextChanged(EventArgs.Empty);
		}
	}

	[Browsable(false)]
	public string MediaDurationText
	{
		get
		{
			return this.mMediaDurationText;
		}
		private set
		{
			if (this.mMediaDurationText == value)
				return;
			this.mMediaDurationText = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnMediaDurationTextChanged(EventArgs.Empty);
		}
	}

	[Browsable(false)]
	public string FieldOrderText
	{
		get
		{
			return this.mFieldOrderText;
		}
		private set
		{
			if (this.mFieldOrderText == value)
				return;
			this.mFieldOrderText = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnFieldOrderTextChanged(EventArgs.Empty);
		}
	}

	[Browsable(false)]
	public string CutInTimeText
	{
		get
		{
			return this.mCutInTimeText;
		}
		private set
		{
			// CutInTimeText and CutOutTimeText share CutInOutTextChanged, so one UpdateText call
			// that changes both raises that event twice.
			if (this.mCutInTimeText == value)
				return;
			this.mCutInTimeText = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnCutInOutTextChanged(EventArgs.Empty);
		}
	}

	[Browsable(false)]
	public string CutOutTimeText
	{
		get
		{
			return this.mCutOutTimeText;
		}
		private set
		{
			if (this.mCutOutTimeText == value)
				return;
			this.mCutOutTimeText = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnCutInOutTextChanged(EventArgs.Empty);
		}
	}

	[Browsable(false)]
	public string CutInOutDurationText
	{
		get
		{
			return this.mCutInOutDurationText;
		}
		private set
		{
			if (this.mCutInOutDurationText == value)
				return;
			this.mCutInOutDurationText = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnCutInOutDurationTextChanged(EventArgs.Empty);
		}
	}

	[Browsable(false)]
	public string RequiredViewScaleText
	{
		get
		{
			return this.mRequiredViewScaleText;
		}
		private set
		{
			if (this.mRequiredViewScaleText == value)
				return;
			this.mRequiredViewScaleText = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnRequiredViewScaleTextChanged(EventArgs.Empty);
		}
	}

	[Browsable(false)]
	public bool OperationEnabled
	{
		get
		{
			return this.mOperationEnabled;
		}
		private set
		{
			if (this.mOperationEnabled == value)
				return;
			this.mOperationEnabled = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnOperationEnabledChanged(EventArgs.Empty);
		}
	}

	[Browsable(false)]
	public unsafe int PathologyModifyCount
	{
		get
		{
			// Returns 0 while no native object exists; otherwise it returns the native counter
			// cast to int.
			if ((IntPtr) this.mDeshaker == IntPtr.Zero)
				return 0;
			var result = (int) CDeshaker_GetMercalliCompModifiedCounter(this.mDeshaker);
			// GC.KeepAlive after the native call keeps this instance, and with it mDeshaker, from
			// being finalized while the call runs.
			GC.KeepAlive(this);
			return result;
		}
	}

	[DefaultValue(false), Browsable(false)]
	public bool Analyzing
	{
		get
		{
			return this.mAnalyzing;
		}
		internal set
		{
			// Internal setters let other classes in the assembly drive the analysis state. The
			// guarded event is raised exactly as for the private setters.
			if (this.mAnalyzing == value)
				return;
			this.mAnalyzing = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnAnalyzingChanged(EventArgs.Empty);
		}
	}

	[DefaultValue("0"), Browsable(false)]
	public float AnalyzingProgress
	{
		get
		{
			return this.mAnalyzingProgress;
		}
		internal set
		{
			if ((double) this.mAnalyzingProgress == (double) value)
				return;
			this.mAnalyzingProgress = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnAnalyzingProgressChanged(EventArgs.Empty);
		}
	}

	[Browsable(false)]
	public TimeCode AnalyzingTimeCode
	{
		get
		{
			return this.mAnalyzingTimeCode;
		}
		internal set
		{
			// Stored without a change event, so readers have to fetch it themselves, for example
			// from an AnalyzingProgressChanged handler.
			this.mAnalyzingTimeCode = value;
		}
	}

	[Browsable(false)]
	public MercalliAnalyzeLevel AnalyzeLevel
	{
		get
		{
			return this.mAnalyzeLevel;
		}
		internal set
		{
			if (this.mAnalyzeLevel == value)
				return;
			this.mAnalyzeLevel = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnAnalyzingLevelChanged(EventArgs.Empty);
		}
	}

	public bool ProfileModified
	{
		get
		{
			return this.mProfileModified;
		}
		private set
		{
			if (this.mProfileModified == value)
				return;
			this.mProfileModified = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnProfileModifiedChanged(EventArgs.Empty);
		}
	}

	[DefaultValue(typeof (double), "0")]
	public double TimePosition
	{
		get
		{
			// Pure pass-through to MediaProperty in seconds. It reads 0 without a linked property,
			// and writes are dropped then.
			if (this.MediaProperty == null)
				return 0.0;
			double mediaTime = this.MediaProperty.MediaTime;
			GC.KeepAlive(this);
			return mediaTime;
		}
		set
		{
			if (this.MediaProperty != null)
				this.MediaProperty.MediaTime = value;
			GC.KeepAlive(this);
		}
	}

	[Browsable(false)]
	public TimeCode TimeCodePosition
	{
		get
		{
			// Without a linked property the getter returns TimeCode.Ntsc2997Frame0, so
			// GetCurrentDeshakeFrameInfo still gets a valid time code to query.
			if (this.MediaProperty == null)
				return TimeCode.Ntsc2997Frame0;
			TimeCode mediaTimeCode = this.MediaProperty.MediaTimeCode;
			GC.KeepAlive(this);
			return mediaTimeCode;
		}
		private set
		{
			if (this.MediaProperty != null)
				this.MediaProperty.MediaTimeCode = value;
			GC.KeepAlive(this);
		}
	}

	[Browsable(false), DefaultValue(typeof (double), "0")]
	public double MediaCutInTime
	{
		get
		{
			if (this.MediaProperty == null)
				return 0.0;
			double mediaCutInTime = this.MediaProperty.MediaCutInTime;
			GC.KeepAlive(this);
			return mediaCutInTime;
		}
		set
		{
			if (this.MediaProperty != null)
				this.MediaProperty.MediaCutInTime = value;
			GC.KeepAlive(this);
		}
	}

	[Browsable(false), DefaultValue(typeof (double), "0")]
	public double MediaCutOutTime
	{
		get
		{
			if (this.MediaProperty == null)
				return 0.0;
			double mediaCutOutTime = this.MediaProperty.MediaCutOutTime;
			GC.KeepAlive(this);
			return mediaCutOutTime;
		}
		set
		{
			if (this.MediaProperty != null)
				this.MediaProperty.MediaCutOutTime = value;
			GC.KeepAlive(this);
		}
	}

	[Browsable(false)]
	public unsafe MercalliPathology Pathology
	{
		get
		{
			// Refreshes lazily: RefreshPathology runs only when the native counter differs from
			// mLastRefreshPathologyCompModifiredCount, and otherwise the cached mPathology is
			// returned. Without a native object the cache is returned as it is. Since
			// InvalidateProperties sets the stored count to 0, the next read refreshes unless the
			// native counter is also 0.
			if ((IntPtr) this.mDeshaker != IntPtr.Zero)
			{
				uint mercalliCompModifiedCounter = CDeshaker_GetMercalliCompModifiedCounter(this.mDeshaker);
				if (this.mLastRefreshPathologyCompModifiredCount != (int) mercalliCompModifiedCounter)
					this.RefreshPathology();
			}
			return this.mPathology;
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
	public object MercalliUnit
	{
		get
		{
			return this.mMercalliUnit;
		}
		private set
		{
			if (this.mMercalliUnit == value)
				return;
			this.mMercalliUnit = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnMercalliUnitChanged(EventArgs.Empty);
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
	public ISuperMedia Media
	{
		get
		{
			return this.mSuperMedia;
		}
		set
		{
			// Assigning the same reference is a no-op. Any other value resets
			// mMotionCompensationInfo and flags both refreshes, initialized or not.
			// OnSuperMediaExchanged runs only after EndInit, at run time and before disposal.
			if (this.mSuperMedia == value)
				return;
			this.mSuperMedia = value;
			this.mMotionCompensationInfo = (MotionCompensationInfo) null;
			this.NeedUpdateText = true;
			this.NeedUpdateProperties = true;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnSuperMediaExchanged();
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), DefaultValue(typeof (IMediaClipCollection), "null")]
	public IMediaClipCollection SourceClips
	{
		get
		{
			return this.mSourceClips;
		}
		set
		{
			// Moves the ItemInserted subscription from the old collection to the new one; a null
			// value just drops the old subscription.
			if (this.mSourceClips != value)
			{
				if (this.mSourceClips != null)
					this.mSourceClips.ItemInserted -= new ContainerCollectionItemHandler<MediaClip>(this.OnSourceClipItemInserted);
				this.mSourceClips = value;
				if (value != null)
					value.ItemInserted += new ContainerCollectionItemHandler<MediaClip>(this.OnSourceClipItemInserted);
			}
			GC.KeepAlive(this);
		}
	}

	private void OnSourceClipItemInserted(object sender, ContainerCollectionItemEventArgs<MediaClip> e)
	{
	}

	public bool Waiting
	{
		get
		{
			return this.mWaiting;
		}
		private set
		{
			if (this.mWaiting == value)
				return;
			this.mWaiting = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnWaitingChanged(EventArgs.Empty);
		}
	}

	[Browsable(false)]
	public bool UndoEnabled
	{
		get
		{
			// False without a linked undo service; the same holds for RedoEnabled.
			int enabled = this.UndoService != null ? (this.UndoService.UndoEnabled ? 1 : 0) : 0;
			GC.KeepAlive(this);
			return enabled != 0;
		}
	}

	[Browsable(false)]
	public bool RedoEnabled
	{
		get
		{
			int enabled = this.UndoService != null ? (this.UndoService.RedoEnabled ? 1 : 0) : 0;
			GC.KeepAlive(this);
			return enabled != 0;
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
	public unsafe Guid DefaultProfile
	{
		get
		{
			// Reads through a native call that takes no instance pointer, so it answers even
			// before mDeshaker exists. MercalliService.FromGUID converts the native GUID.
			Guid guid = MercalliService.FromGUID(CDeshaker_GetDefaultProfile());
			GC.KeepAlive(this);
			return guid;
		}
		set
		{
			// SetDefaultProfile writes here; the default lives on the native side, like the get.
			CDeshaker_SetDefaultProfile((_GUID*) &value);
			GC.KeepAlive(this);
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
	public unsafe Guid DefaultRollingShutterMode
	{
		get
		{
			Guid guid = MercalliService.FromGUID(CDeshaker_GetDefaultRollingShutterMode());
			GC.KeepAlive(this);
			return guid;
		}
		set
		{
			CDeshaker_SetDefaultRollingShutterMode((_GUID*) &value);
			GC.KeepAlive(this);
		}
	}

	[Category("Customize"), DefaultValue(true)]
	public bool DefaultOperationEnabled
	{
		[return: MarshalAs(UnmanagedType.U1)] get
		{
			// MarshalAs U1 marshals the bool as a single byte on get and set. Like the other
			// Default properties, the value lives on the native side and is not kept in a field
			// here.
			bool flag = CDeshaker_GetDefaultOperationEnabled();
			GC.KeepAlive(this);
			return flag;
		}
		[param: MarshalAs(UnmanagedType.U1)] set
		{
			CDeshaker_SetDefaultOperationEnabled(value);
			GC.KeepAlive(this);
		}
	}

	[Category("Customize"), DefaultValue(typeof (InheritBool), "Inherit")]
	public InheritBool DefaultRollingShutterCompenstationEnabled
	{
		get
		{
			// InheritBool and InheritBool_Enum are converted by plain casts, so the two enums must
			// keep matching numeric values.
			InheritBool_Enum rollingShutterEnabled = CDeshaker_GetDefaultRollingShutterEnabled();
			GC.KeepAlive(this);
			return (InheritBool) rollingShutterEnabled;
		}
		set
		{
			CDeshaker_SetDefaultRollingShutterEnabled((InheritBool_Enum) value);
			GC.KeepAlive(this);
		}
	}

	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public unsafe Guid DefaultSourceCameraIntrinsic
	{
		get
		{
			Guid guid = MercalliService.FromGUID(CDeshaker_GetDefaultSourceCameraIntrinsic());
			GC.KeepAlive(this);
			return guid;
		}
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
	public unsafe Guid DefaultTargetCameraIntrinsic
	{
		get
		{
			Guid guid = MercalliService.FromGUID(CDeshaker_GetDefaultTargetCameraIntrinsic());
			GC.KeepAlive(this);
			return guid;
		}
	}

	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public bool ShadowVideoYUV10Bit
	{
		[return: MarshalAs(UnmanagedType.U1)] get
		{
			// A plain stored flag. LoadSettings and SaveSettings persist it through the
			// settings-directory environment rather than the registry.
			return this.mShadowVideoYUV10Bit;
		}
		[param: MarshalAs(UnmanagedType.U1)] set
		{
			this.mShadowVideoYUV10Bit = value;
		}
	}

	[DefaultValue(typeof (MercalliAnalyzeAbortMode), "AdjustRangeOrDiscard"), Category("Customize")]
	public MercalliAnalyzeAbortMode AnalyzeAbortMode
	{
		get
		{
			return this.mAnalyzeAbortMode;
		}
		set
		{
			// A change only flags a property update; no event is raised. AnalyzeRangeMode works
			// the same way.
			if (this.mAnalyzeAbortMode == value)
				return;
			this.mAnalyzeAbortMode = value;
			this.NeedUpdateProperties = true;
		}
	}

	[Category("Customize"), DefaultValue(typeof (MercalliAnalyzeRangeMode), "ClipRange")]
	public MercalliAnalyzeRangeMode AnalyzeRangeMode
	{
		get
		{
			return this.mAnalyzeRangeMode;
		}
		set
		{
			if (this.mAnalyzeRangeMode == value)
				return;
			this.mAnalyzeRangeMode = value;
			this.NeedUpdateProperties = true;
		}
	}

	[Category("Customize"), DefaultValue(typeof (ValueOfChange), "AsLastSelected")]
	public ValueOfChange RollingShutterCompenstationEnabledSelection
	{
		get
		{
			return this.mRollingShutterCompenstationEnabledSelection;
		}
		set
		{
			// Stored only; it neither flags a refresh nor raises an event.
			this.mRollingShutterCompenstationEnabledSelection = value;
		}
	}

	public Image SourceDecoImage
	{
		get
		{
			return this.mSourceDecoImage;
		}
		set
		{
			this.mSourceDecoImage = value;
		}
	}

	public Image TargetDecoImage
	{
		get
		{
			return this.mTargetDecoImage;
		}
		set
		{
			this.mTargetDecoImage = value;
		}
	}

	[Browsable(false)]
	public Guid[] CameraIntrinsicIDs
	{
		get
		{
			// Returns the stored array itself, so a caller that changes its elements changes this
			// component's list.
			return this.mCameraIntrinsicIDs;
		}
	}

	public Guid CurrentSourceCameraIntrinsicID
	{
		get
		{
			return this.mCurrentSourceCameraIntrinsicID;
		}
		internal set
		{
			// Source and target share CurrentCameraIntrinsicChanged, so setting both raises it up
			// to twice, once for each side.
			if (!(this.mCurrentSourceCameraIntrinsicID != value))
				return;
			this.mCurrentSourceCameraIntrinsicID = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnCurrentCameraIntrinsicChanged(EventArgs.Empty);
		}
	}

	public Guid CurrentTargetCameraIntrinsicID
	{
		get
		{
			return this.mCurrentTargetCameraIntrinsicID;
		}
		internal set
		{
			if (!(this.mCurrentTargetCameraIntrinsicID != value))
				return;
			this.mCurrentTargetCameraIntrinsicID = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnCurrentCameraIntrinsicChanged(EventArgs.Empty);
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor VideoSharp_Editor
	{
		get
		{
			// Each *_Editor property returns its field without copying or creating anything, so
			// all callers share one editor instance.
			return this.mVE_VideoSharp;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor StabiScale_Editor
	{
		get
		{
			return this.mVE_StabiScale;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageScale_Editor
	{
		get
		{
			return this.mVE_ImageScale;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageTranslate_Editor
	{
		get
		{
			return this.mVE_ImageTranslate;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageRotation_Editor
	{
		get
		{
			return this.mVE_ImageRotation;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageContrast_Editor
	{
		get
		{
			return this.mVE_ImageContrast;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageBrightness_Editor
	{
		get
		{
			return this.mVE_ImageBrightness;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageSaturation_Editor
	{
		get
		{
			return this.mVE_ImageSaturation;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageExposure_Editor
	{
		get
		{
			return this.mVE_ImageExposure;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageTemperatureV1_Editor
	{
		get
		{
			return this.mVE_ImageTemperatureV1;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageWhitePoint_Editor
	{
		get
		{
			return this.mVE_ImageWhitePoint;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageShadowTone_Editor
	{
		get
		{
			return this.mVE_ImageShadowTone;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageMiddleTone_Editor
	{
		get
		{
			return this.mVE_ImageMiddleTone;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageLightTone_Editor
	{
		get
		{
			return this.mVE_ImageLightTone;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageTintColor_Editor
	{
		get
		{
			return this.mVE_ImageTintColor;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageMasterShadow_Editor
	{
		get
		{
			return this.mVE_ImageMasterShadow;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageMasterDark_Editor
	{
		get
		{
			return this.mVE_ImageMasterDark;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageMasterLight_Editor
	{
		get
		{
			return this.mVE_ImageMasterLight;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageMasterHighlight_Editor
	{
		get
		{
			return this.mVE_ImageMasterHighlight;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageColorShift_Editor
	{
		get
		{
			return this.mVE_ImageColorShift;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageSaturationComp_Editor
	{
		get
		{
			return this.mVE_ImageSaturationComp;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageContrastComp_Editor
	{
		get
		{
			return this.mVE_ImageContrastComp;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageExposureComp_Editor
	{
		get
		{
			return this.mVE_ImageExposureComp;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageVigneteCenter_Editor
	{
		get
		{
			return this.mVE_ImageVigneteCenter;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageVigneteAngle_Editor
	{
		get
		{
			return this.mVE_ImageVigneteAngle;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageVigneteShapness_Editor
	{
		get
		{
			return this.mVE_ImageVigneteShapness;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageVignetePar_Editor
	{
		get
		{
			return this.mVE_ImageVignetePar;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor ImageBorderFillMode_Editor
	{
		get
		{
			return this.mVE_ImageBorderFillMode;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor SpotlightColor_Editor
	{
		get
		{
			return this.mVE_SpotlightColor;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor SpotlightDiffusion_Editor
	{
		get
		{
			return this.mVE_SpotlightDiffusion;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor SpotlightSize_Editor
	{
		get
		{
			return this.mVE_SpotlightSize;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor SpotlightPar_Editor
	{
		get
		{
			return this.mVE_SpotlightPar;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor SpotlightCenter_Editor
	{
		get
		{
			return this.mVE_SpotlightCenter;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor SpotlightTintShadows_Editor
	{
		get
		{
			return this.mVE_SpotlightTintShadows;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor SpotlightTintMiddles_Editor
	{
		get
		{
			return this.mVE_SpotlightTintMiddles;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor SpotlightTintLights_Editor
	{
		get
		{
			return this.mVE_SpotlightTintLights;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor SpotlightDarkening_Editor
	{
		get
		{
			return this.mVE_SpotlightDarkening;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor EnhancerContrast_Editor
	{
		get
		{
			return this.mVE_EnhancerContrast;
		}
	}

	[Browsable(false)]
	public MediaParameterSelectionEditor EnhancerBrightness_Editor
	{
		get
		{
			return this.mVE_EnhancerBrightness;
		}
	}

	private ISuperMedia LastTargetMedia
	{
		get
		{
			return this.mLastTargetMedia;
		}
		set
		{
			// Assigning the same reference is a no-op and does not close it. Otherwise the
			// replaced media is closed before the new one is stored, so each target media from
			// ObtainTargetMedia is closed when it is superseded.
			if (this.mLastTargetMedia == value)
				return;
			ISuperMedia superMedia = this.mLastTargetMedia;
			if (superMedia != null)
				superMedia.Close();
			this.mLastTargetMedia = value;
		}
	}

	[Browsable(false)]
	internal ISuperVidFrame AnalyzingPreviewFrame
	{
		private get
		{
			return this.mAnalyzingPreviewFrame;
		}
		set
		{
			// Internal set with private get: producers in the assembly push frames here, and
			// outside callers read them through GetAnalyzingPreviewFrame. AnalyzingInfoFrame works
			// the same way.
			if (this.mAnalyzingPreviewFrame == value)
				return;
			this.mAnalyzingPreviewFrame = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnAnalyzingPreviewFrameChanged(EventArgs.Empty);
		}
	}

	[Browsable(false)]
	internal ISuperVidFrame AnalyzingInfoFrame
	{
		private get
		{
			return this.mAnalyzingInfoFrame;
		}
		set
		{
			if (this.mAnalyzingInfoFrame == value)
				return;
			this.mAnalyzingInfoFrame = value;
			if (!this.Initialized || this.DesignMode || this.Disposing)
				return;
			this.OnAnalyzingInfoFrameChanged(EventArgs.Empty);
		}
	}

	public static void SystemSound_Beep()
	{
		// Static wrappers around System.Media.SystemSounds, so callers can play the standard
		// sounds without an instance.
		SystemSounds.Beep.Play();
	}

	public static void SystemSound_Exclamation()
	{
		SystemSounds.Exclamation.Play();
	}

	public ISuperMedia ObtainTargetMedia()
	{
		// Creates the target media on first use with CreateTargetMedia(true), then hands out the
		// same object until LastTargetMedia is replaced.
		if (this.LastTargetMedia == null)
			this.LastTargetMedia = this.CreateTargetMedia(true);
		return this.LastTargetMedia;
	}

	public void AbortAnalyze()
	{
		// Stops nothing by itself: it sets the public AbortingAnalyze flag and flags a property
		// update for the next tick.
		this.AbortingAnalyze = true;
		this.NeedUpdateProperties = true;
	}

	public void SetDefaultProfile(Guid profile)
	{
		// Writes DefaultProfile and flags a property update, so the new default is picked up on
		// the next tick.
		this.DefaultProfile = profile;
		this.NeedUpdateProperties = true;
	}

	public void SetDefaultRollingShutterMode(Guid profile)
	{
		this.DefaultRollingShutterMode = profile;
		this.NeedUpdateProperties = true;
	}

	public unsafe void SetOperationEnabled([MarshalAs(UnmanagedType.U1)] bool value)
	{
		// The whole call, refresh flag included, is skipped while no native object exists.
		// SetVideoSharpIntensity differs here and flags its refresh anyway.
		if ((IntPtr) this.mDeshaker != IntPtr.Zero)
		{
			this.NeedUpdateProperties = true;
			CDeshaker_SetOperationEnabled(this.mDeshaker, value);
		}
		GC.KeepAlive(this);
	}

	public unsafe void SetVideoSharpIntensity(float value)
	{
		if ((IntPtr) this.mDeshaker != IntPtr.Zero)
			CDeshaker_SetVideoSharpIntensity(this.mDeshaker, value);
		// The refresh is flagged even without a native object. The VideoSharpIntensity property is
		// not written here; it changes only through its private setter.
		this.NeedUpdateProperties = true;
	}

	public void ResetCurrentCameraIntrinsic()
	{
		// Resets both sides together: each presence flag is true and each id is Guid.Empty,
		// recorded under the reset undo text.
		this.SetCurrentCameraIntrinsic(true, Guid.Empty, true, Guid.Empty, MercalliParam.UndoText_SetCameraIntrinsic, Medulla.UndoText_Reset, (string) null);
	}

	public unsafe void SetSuperLoupeEnabled([MarshalAs(UnmanagedType.U1)] bool v)
	{
		// The managed flag is set first, so SuperLoupeEnabledChanged is raised before the native
		// side is told. Without a native object only the managed flag changes.
		this.SuperLoupeEnabled = v;
		if ((IntPtr) this.mDeshaker != IntPtr.Zero)
			CDeshaker_SetSuperLoupe(this.mDeshaker, v);
		GC.KeepAlive(this);
	}

	public unsafe void AddZAxisRotationOffset(float deltaRad, [MarshalAs(UnmanagedType.U1)] bool quadrant)
	{
		// Passes the radian delta and the quadrant flag through unchanged. The managed
		// ZAxisRotationOffset is not written here, and, as in SetZAxisRotationOffset, the change
		// is counted directly in SettingsChangeCount.
		if ((IntPtr) this.mDeshaker != IntPtr.Zero)
			CDeshaker_AddZAxisRotationOffset(this.mDeshaker, deltaRad, quadrant);
		this.NeedUpdateProperties = true;
		this.SettingsChangeCount++;
	}

	public unsafe void SetZAxisRotationOffset(float rad)
	{
		if ((IntPtr) this.mDeshaker != IntPtr.Zero)
			CDeshaker_SetZAxisRotationOffset(this.mDeshaker, rad);
		this.NeedUpdateProperties = true;
		this.SettingsChangeCount++;
	}

	public unsafe int GetAnalyzedFieldCount()
	{
		int count = 0;
		// Returns 0 in design mode and without a native object. A negative native result is also
		// reported as 0: for example, -1 gives 0 and 250 gives 250.
		if ((IntPtr) this.mDeshaker != IntPtr.Zero && !this.DesignMode)
		{
			int analyzed = CDeshaker_GetAnalyzedFieldCount(this.mDeshaker);
			count = analyzed < 0 ? count : analyzed;
		}
		GC.KeepAlive(this);
		return count;
	}

	public ISuperVidFrame GetAnalyzingPreviewFrame(Size preferedSize)
	{
		// Returns the last frame pushed through the internal AnalyzingPreviewFrame setter, or null
		// if none has been pushed yet.
		ISuperVidFrame analyzingPreviewFrame = this.mAnalyzingPreviewFrame;
		return analyzingPreviewFrame;
	}

	public ISuperVidFrame GetAnalyzingInfoFrame(Size preferedSize)
	{
		ISuperVidFrame analyzingInfoFrame = this.mAnalyzingInfoFrame;
		return analyzingInfoFrame;
	}

	public DeshakeFrameInfo GetDeshakeFrameInfoAt(double time)
	{
		// Converts seconds with TimeCode.FromSeconds. Unlike GetCurrentDeshakeFrameInfo, the
		// result is not cached.
		TimeCode timeCode = TimeCode.FromSeconds(time);
		DeshakeFrameInfo deshakeFrameInfoAt = this.GetDeshakeFrameInfoAt(timeCode);
		GC.KeepAlive(this);
		return deshakeFrameInfoAt;
	}

	public DeshakeFrameInfo GetCurrentDeshakeFrameInfo()
	{
		// Cached per position: the first call after a time, playing or media-property change
		// queries the current time code, and later calls return the same object until a handler
		// clears it.
		if (this.CurrentDeshakeFrameInfo == null)
		{
			TimeCode timeCodePosition = this.TimeCodePosition;
			this.CurrentDeshakeFrameInfo = this.GetDeshakeFrameInfoAt(timeCodePosition);
		}
		return this.CurrentDeshakeFrameInfo;
	}

	public DeshakeFrameInfo GetPredDeshakeFrameInfo()
	{
		TimeCode codePosition = this.TimeCodePosition;
		// Steps the local time code back by its own Step and queries that position, without
		// caching. For example, Value 1000 with Step 40 queries Value 960.
		codePosition.Value -= codePosition.Step;
		GC.KeepAlive(this);
		return this.GetDeshakeFrameInfoAt(codePosition);
	}

	public UnjelloFrameInfo GetUnjelloFrameInfo()
	{
		// Cached the same way as GetCurrentDeshakeFrameInfo and cleared by the same handlers.
		if (this.CurrentUnjelloFrameInfo == null)
		{
			TimeCode timeCodePosition = this.TimeCodePosition;
			this.CurrentUnjelloFrameInfo = this.GetUnjelloFrameInfoAt(timeCodePosition);
		}
		return this.CurrentUnjelloFrameInfo;
	}

	public UnjelloFrameInfo GetUnjelloFrameInfo(double time)
	{
		TimeCode timeCode = TimeCode.FromSeconds(time);
		UnjelloFrameInfo unjelloFrameInfoAt = this.GetUnjelloFrameInfoAt(timeCode);
		GC.KeepAlive(this);
		return unjelloFrameInfoAt;
	}

	public void FrameForward()
	{
		// Playback is stopped first so the step lands on a still position, then a property update
		// is flagged. With no media property, only the stop and the flag happen.
		if (this.MediaPlayback != null)
			this.MediaPlayback.Stop();
		if (this.MediaProperty != null)
			this.MediaProperty.FrameForward();
		this.NeedUpdateProperties = true;
	}

	public void FrameBackward()
	{
		if (this.MediaPlayback != null)
			this.MediaPlayback.Stop();
		if (this.MediaProperty != null)
			this.MediaProperty.FrameBackward();
		this.NeedUpdateProperties = true;
	}

	public void ResetStatusProperties()
	{
		NeedUpdateProperties = true;
		// Writing 0 straight into the field bypasses the setter, so AnalysisRequiredChanged is not
		// raised; the AnalysisRequired setter shows how 0 differs from -1.
		this.mAnalysisRequired = 0;
	}

	public void LoadSettings()
	{
		// When Medulla.EnvReadable is false nothing is loaded, the registry-based values included.
		// Loading order is the profile with its smoothing flag, then camera intrinsics, then the
		// rolling shutter, then the 10-bit flag, which falls back to false when nothing is stored.
		if (!Medulla.EnvReadable)
			return;
		LoadVirtCamProfile();
		LoadCameraIntrinsic();
		LoadRollingShutterMode();
		bool outValue;
		Medulla.PersistentEnvarcGetBool(Envarc_Location.eEnvarcLocate_SettingsDir, MercalliParam.AppOption_ShadowVideoYUV10Bit, out outValue, false);
		this.ShadowVideoYUV10Bit = outValue;
	}

	public void SaveSettings()
	{
		// Persists only ShadowVideoYUV10Bit; the registry-backed choices have their own Save
		// methods.
		if (Medulla.Envwriteable)
			Medulla.PersistentEnvarcSetBool(Envarc_Location.eEnvarcLocate_SettingsDir, MercalliParam.AppOption_ShadowVideoYUV10Bit, this.ShadowVideoYUV10Bit);
		GC.KeepAlive(this);
	}

	public void LoadVirtCamProfile()
	{
		try
		{
			// Application.UserAppDataRegistry opens a per-user key under the application's name,
			// and CreateSubKey opens the MercalliMediaServiceComponent subkey or creates it if
			// absent. A missing value leaves the current setting untouched. A malformed Guid
			// string or a VirtCamEnabled that is not a DWORD throws and is logged, and whatever
			// was applied before the throw stays applied.
			using RegistryKey registryKey = Application.UserAppDataRegistry.CreateSubKey("MercalliMediaServiceComponent");
			object value = registryKey.GetValue("VirtCam", null);
			if (value != null)
				this.SetProfile(new Guid((string) value));
			value = registryKey.GetValue("VirtCamEnabled", null);
			if (value != null)
				this.SetCameraSmoothEnabled((int) value != 0);
		}
		catch (Exception ex)
		{
			Medulla.VerboseException(ex);
		}
		GC.KeepAlive(this);
	}

	public void SaveVirtCamProfile()
	{
		try
		{
			using RegistryKey registryKey = Application.UserAppDataRegistry.CreateSubKey("MercalliMediaServiceComponent");
			// Writes the profile as its Guid string and CameraSmoothEnabled as a DWORD 1 or 0, the
			// format LoadVirtCamProfile reads back.
			registryKey.SetValue("VirtCam", (object) this.Profile.ToString());
			int value = this.CameraSmoothEnabled ? 1 : 0;
			registryKey.SetValue("VirtCamEnabled", value, RegistryValueKind.DWord);
		}
		catch (Exception ex)
		{
			Medulla.VerboseException(ex);
		}
		GC.KeepAlive(this);
	}

	public void ResetVirtCamProfile()
	{
		try
		{
			using RegistryKey registryKey = Application.UserAppDataRegistry.CreateSubKey("MercalliMediaServiceComponent");
			// DeleteValue with false ignores values that do not exist, so a reset with nothing
			// saved does not throw. The live settings return to Profile_Universal2D with smoothing
			// on, the same pair GetVirtCamProfileSaveStatus treats as the default.
			registryKey.DeleteValue("VirtCam", false);
			registryKey.DeleteValue("VirtCamEnabled", false);
			this.SetProfile(MercalliParam.Profile_Universal2D);
			this.SetCameraSmoothEnabled(true);
		}
		catch (Exception ex)
		{
			Medulla.VerboseException(ex);
		}
		GC.KeepAlive(this);
	}

	public void GetVirtCamProfileSaveStatus(ref bool saveNeeded, ref bool resetNeeded)
	{
		// Both outputs start false and stay false if the registry read throws. With nothing saved,
		// a save is offered only when the live state differs from the reset defaults. With a
		// profile saved, a reset is offered, and a save only when the live profile differs from
		// the saved one; VirtCamEnabled is not compared. For example, saved Universal2D and live
		// Universal2D with smoothing off gives resetNeeded true and saveNeeded false.
		saveNeeded = false;
		resetNeeded = false;
		try
		{
			using RegistryKey registryKey = Application.UserAppDataRegistry.CreateSubKey("MercalliMediaServiceComponent");
			object value = registryKey.GetValue("VirtCam", null);
			if (value == null)
			{
				if (!this.CameraSmoothEnabled || this.Profile != MercalliParam.Profile_Universal2D)
					saveNeeded = true;
			}
			else
			{
				resetNeeded = true;
				Guid savedProfile = new Guid((string) value);
				saveNeeded = this.Profile != savedProfile;
			}
		}
		catch (Exception ex)
		{
			Medulla.VerboseException(ex);
		}
		GC.KeepAlive(this);
	}

	public void LoadCameraIntrinsic()
	{
		try
		{
			using RegistryKey registryKey = Application.UserAppDataRegistry.CreateSubKey("MercalliMediaServiceComponent");
			Guid sourceId = Guid.Empty;
			Guid targetId = Guid.Empty;
			bool hasSource = false;
			bool hasTarget = false;
			// Each id is read separately and flagged as present. SetCurrentCameraIntrinsic is
			// called once, with the presence flags telling it which sides to change, and not at
			// all when neither value is stored.
			object value = registryKey.GetValue("SourceCameraIntrinsic", null);
			if (value != null)
			{
				sourceId = new Guid((string) value);
				hasSource = true;
			}
			value = registryKey.GetValue("TargetCameraIntrinsic", null);
			if (value != null)
			{
				targetId = new Guid((string) value);
				hasTarget = true;
			}
			if (hasSource || hasTarget)
			{
				this.SetCurrentCameraIntrinsic(hasSource, sourceId, hasTarget, targetId, MercalliParam.UndoText_SetCameraIntrinsic, Guid.Empty, (string) null);
			}
		}
		catch (Exception ex)
		{
			Medulla.VerboseException(ex);
		}
		GC.KeepAlive(this);
	}

	public void SaveCameraIntrinsic()
	{
		try
		{
			using RegistryKey registryKey = Application.UserAppDataRegistry.CreateSubKey("MercalliMediaServiceComponent");
			// Writes both current ids as Guid strings, even when only one of them was changed.
			registryKey.SetValue("SourceCameraIntrinsic", (object) this.CurrentSourceCameraIntrinsicID.ToString());
			registryKey.SetValue("TargetCameraIntrinsic", (object) this.CurrentTargetCameraIntrinsicID.ToString());
		}
		catch (Exception ex)
		{
			Medulla.VerboseException(ex);
		}
		GC.KeepAlive(this);
	}

	public void ResetCameraIntrinsic()
	{
		try
		{
			using RegistryKey registryKey = Application.UserAppDataRegistry.CreateSubKey("MercalliMediaServiceComponent");
			registryKey.DeleteValue("SourceCameraIntrinsic", false);
			registryKey.DeleteValue("TargetCameraIntrinsic", false);
			// After both values are deleted, the live choice goes through
			// ResetCurrentCameraIntrinsic, so the reset is recorded with the reset undo text.
			this.ResetCurrentCameraIntrinsic();
		}
		catch (Exception ex)
		{
			Medulla.VerboseException(ex);
		}
		GC.KeepAlive(this);
	}

	public void GetCameraIntrinsicSaveStatus(ref bool saveNeeded, ref bool resetNeeded)
	{
		saveNeeded = false;
		resetNeeded = false;
		try
		{
			using RegistryKey registryKey = Application.UserAppDataRegistry.CreateSubKey("MercalliMediaServiceComponent");
			object sourceValue = registryKey.GetValue("SourceCameraIntrinsic", null);
			object targetValue = registryKey.GetValue("TargetCameraIntrinsic", null);
			// Stored ids count only when both values exist, and then any mismatch with the live
			// ids requests a save. When either value is missing, a save is requested as soon as
			// either live id differs from Guid.Empty, the value ResetCurrentCameraIntrinsic sets.
			if (sourceValue != null && targetValue != null)
			{
				resetNeeded = true;
				Guid savedSource = new Guid((string) sourceValue);
				if (this.CurrentSourceCameraIntrinsicID != savedSource)
					saveNeeded = true;
				Guid savedTarget = new Guid((string) targetValue);
				if (this.CurrentTargetCameraIntrinsicID != savedTarget)
					saveNeeded = true;
			}
			else
			{
				if (this.CurrentSourceCameraIntrinsicID != Guid.Empty || this.CurrentTargetCameraIntrinsicID != Guid.Empty)
					saveNeeded = true;
			}
		}
		catch (Exception ex)
		{
			Medulla.VerboseException(ex);
		}
		GC.KeepAlive(this);
	}

	public void LoadRollingShutterMode()
	{
		try
		{
			using RegistryKey registryKey = Application.UserAppDataRegistry.CreateSubKey("MercalliMediaServiceComponent");
			// Same pattern as LoadVirtCamProfile: the mode and the enabled flag are each optional
			// and applied only when present.
			object value = registryKey.GetValue("RollingShutterMode", null);
			if (value != null)
				this.SetRollingShutterMode(new Guid((string) value));
			value = registryKey.GetValue("RollingShutterEnabled", null);
			if (value != null)
				this.SetRollingShutterCompenstationEnabled((int) value != 0);
		}
		catch (Exception ex)
		{
			Medulla.VerboseException(ex);
		}
		GC.KeepAlive(this);
	}

	public void SaveRollingShutterMode()
	{
		try
		{
			using RegistryKey registryKey = Application.UserAppDataRegistry.CreateSubKey("MercalliMediaServiceComponent");
			// Stores RollingShutterMode as its Guid string and the compensation flag as a
			// DWORD 1 or 0.
			registryKey.SetValue("RollingShutterMode", (object) this.RollingShutterMode.ToString());
			int value = this.RollingShutterCompenstationEnabled ? 1 : 0;
			registryKey.SetValue("RollingShutterEnabled", value, RegistryValueKind.DWord);
		}
		catch (Exception ex)
		{
			Medulla.VerboseException(ex);
		}
		GC.KeepAlive(this);
	}

	public void ResetRollingShutterMode()
	{
		try
		{
			using RegistryKey registryKey = Application.UserAppDataRegistry.CreateSubKey("MercalliMediaServiceComponent");
			registryKey.DeleteValue("RollingShutterMode", false);
			registryKey.DeleteValue("RollingShutterEnabled", false);
			// Live settings return to RollingShutter_RS with compensation on, the pair
			// GetRollingShutterModeSaveStatus compares against when nothing is saved.
			this.SetRollingShutterMode(MercalliParam.RollingShutter_RS);
			this.SetRollingShutterCompenstationEnabled(true);
		}
		catch (Exception ex)
		{
			Medulla.VerboseException(ex);
		}
		GC.KeepAlive(this);
	}

	public void GetRollingShutterModeSaveStatus(ref bool saveNeeded, ref bool resetNeeded)
	{
		saveNeeded = false;
		resetNeeded = false;
		try
		{
			// Mirrors GetVirtCamProfileSaveStatus for the rolling-shutter pair. With no saved
			// mode, a save is offered when the live state differs from the reset defaults. With a
			// saved mode, a reset is offered, and a save only when the live RollingShutterMode
			// differs from the saved one.
			using RegistryKey registryKey = Application.UserAppDataRegistry.CreateSubKey("MercalliMediaServiceComponent");
			object value = registryKey.GetValue("RollingShutterMode", null);
			if (value == null)
			{
				if (!this.RollingShutterCompenstationEnabled || this.RollingShutterMode != MercalliParam.RollingShutter_RS)
					saveNeeded = true;
			}
			else
			{
				resetNeeded = true;
				Guid savedMode = new Guid((string) value);
				saveNeeded = this.RollingShutterMode != savedMode;
			}
		}
		catch (Exception ex)
		{
			Medulla.VerboseException(ex);
		}
		GC.KeepAlive(this);
	}

	public ComObject CreatePreset(ComObject filter)
	{
		// Serializes through a binary writer. SavePreset writes the settings chosen by filter,
		// CommitFinished completes the stream, and only then is it turned into a ComObject, so
		// these three calls must run in this order.
		using MedullaSerialization serialization = MedullaSerialization.CreateBinaryWriter();
		this.SavePreset(filter, serialization);
		serialization.CommitFinished();
		ComObject comObject = serialization.SaveToObject();
		GC.KeepAlive(this);
		return comObject;
	}

	public void ApplyPreset(ComObject preset)
	{
		this.ApplyPreset(preset, (string) null);
	}

	public void ApplyPreset(ComObject preset, string presetName)
	{
		using MedullaSerialization serialization = MedullaSerialization.BinaryLoadFromObject(preset);
		// With an undo service, the preset is applied inside one undo section named after
		// presetName, so a single undo reverts all of it. An exception is logged and the section
		// discarded instead of committed, and the caller sees no error. Without an undo service,
		// exceptions from applying propagate.
		if (this.UndoService == null)
		{
			this.ApplyPreset(serialization);
		}
		else
		{
			try
			{
				this.UndoService.BeginSection(presetName);
				this.UndoService.AddTextCmd(Medulla.UndoText_ApplyPreset, presetName);
				this.ApplyPreset(serialization);
				this.UndoService.CommitSection();
			}
			catch (Exception ex)
			{
				Medulla.VerboseException(ex);
				this.UndoService.DiscardSection();
			}
		}
		GC.KeepAlive(this);
	}

	public void ApplyPreset(ClipboardValueSetData preset)
	{
		// Applies every entry of the clipboard value set in enumeration order. Each goes through
		// ApplyPreset(ComObject) and so gets its own undo section, and entries without a Data
		// value are skipped. A null preset, a null value set or an empty set returns without doing
		// anything.
		if (preset == null)
			return;
		ValueSet valueSet = preset.ToValueSet();
		if (valueSet == null)
			return;
		MedullaEnumeratorGuidClr enumeratorGuid = valueSet.GetEnumeratorGuid();
		// The first MoveNext doubles as the empty check, which is why the loop below is a
		// do/while.
		if (!enumeratorGuid.MoveNext())
			return;
		do
		{
			Guid current = enumeratorGuid.Current;
			ValueSet entry = valueSet.GetValueSet(current);
			if (entry != null)
			{
				ComObject data = entry.GetValue(Medulla.ValueKey_Data);
				if (data != null)
					this.ApplyPreset(data);
			}
		} while (enumeratorGuid.MoveNext());
	}

	public void TouchProject()
	{
		if (this.ProjectService != null)
			this.ProjectService.TouchProject();
		GC.KeepAlive(this);
	}

	public void Undo()
	{
		// Undo and Redo do nothing without an undo service. A failure inside the service is logged
		// rather than thrown to the caller.
		if (this.UndoService != null)
		{
			try
			{
				this.UndoService.Undo();
			}
			catch (Exception ex)
			{
				Medulla.VerboseException(ex);
			}
		}
		GC.KeepAlive(this);
	}

	public void Redo()
	{
		if (this.UndoService != null)
		{
			try
			{
				this.UndoService.Redo();
			}
			catch (Exception ex)
			{
				Medulla.VerboseException(ex);
			}
		}
		GC.KeepAlive(this);
	}

	public void EnableNotifing()
	{
		// Lifts the suspension without running a refresh, so pending flags wait for the next timer
		// tick.
		this.DisableTimerUpdate = false;
	}

	public void EnableNotifingAndSync([MarshalAs(UnmanagedType.U1)] bool ignoreProjectModifyStatus)
	{
		// Acts only when notifications were suspended: it lifts the suspension and refreshes at
		// once instead of waiting up to 100 ms for the timer.
		if (!this.DisableTimerUpdate)
			return;
		this.DisableTimerUpdate = false;
		this.TriggerPropertyChangedTimer();
	}

	public void DisableNotifing()
	{
		this.DisableTimerUpdate = true;
	}

	public CameraIntrinsicInfo FindOwnCameraIntrinsicInfo(Guid id)
	{
		// Loads the list again on every call through LoadOwnCameraIntrinsicInfos. It returns the
		// first entry whose ID matches, or null when none matches or nothing was loaded.
		CameraIntrinsicInfo[] cameraIntrinsicInfos = this.LoadOwnCameraIntrinsicInfos();
		if (cameraIntrinsicInfos != null)
		{
			foreach (CameraIntrinsicInfo cameraIntrinsicInfo in cameraIntrinsicInfos)
			{
				if (cameraIntrinsicInfo.ID == id)
				{
					return cameraIntrinsicInfo;
				}
			}
		}
		GC.KeepAlive(this);
		return (CameraIntrinsicInfo) null;
	}

	public void TriggerPropertyChangedTimer()
	{
		// Runs at most one refresh pass at a time: it returns when notifications are suspended or
		// a pass is already running. A new RedrawModifiedCounter value raises RedrawRequired and
		// forces both refreshes. Each flag is cleared only after its update returns, so if
		// UpdateProperties throws, the flag stays set and the next tick retries, while the finally
		// block still releases the guard.
		if (this.DisableTimerUpdate || this.TriggerTimerUpdateNestCount != 0)
			return;
		try
		{
			this.TriggerTimerUpdateNestCount++;
			uint redrawModifiedCounter = this.RedrawModifiedCounter;
			if (redrawModifiedCounter != this.LastRedrawModifiedCounter)
			{
				this.LastRedrawModifiedCounter = redrawModifiedCounter;
				this.OnRedrawRequired(EventArgs.Empty);
				this.NeedUpdateProperties = true;
				this.NeedUpdateText = true;
			}
			if (this.NeedUpdateProperties)
			{
				this.UpdateProperties();
				this.NeedUpdateProperties = false;
			}
			if (this.NeedUpdateText)
			{
				this.UpdateText();
				this.NeedUpdateText = false;
			}
		}
		finally
		{
			this.TriggerTimerUpdateNestCount--;
		}
	}

	public void InvalidateProperties()
	{
		// Drops every cached result (the analysis state, motion compensation info, frame infos and
		// the pathology refresh count) and flags both refreshes, so the next tick recomputes
		// everything.
		this.ResetStatusProperties();
		this.NeedUpdateProperties = true;
		this.NeedUpdateText = true;
		this.SettingsChangeCount++;
		this.mMotionCompensationInfo = (MotionCompensationInfo) null;
		this.CurrentDeshakeFrameInfo = (DeshakeFrameInfo) null;
		this.CurrentUnjelloFrameInfo = (UnjelloFrameInfo) null;
		this.mLastRefreshPathologyCompModifiredCount = 0;
	}

	private void UpdateText()
	{
		// Fills the display texts from the media's VideoStreamInfo. For example, a 1920x1080
		// square-pixel stream at 29.97 fps with a variable rate gives "1920x1080 : 1.000" and
		// "~29.970" followed by FpsUnitText. The decimal separator follows the current culture.
		// With no media every text is emptied, but a media whose VideoStreamInf is null leaves the
		// previous texts in place.
		this.NeedUpdateText = false;
		try
		{
			++this.UpdatePropertiesNestCount;
			if (this.Media != null && this.Media.Media != null)
			{
				VideoStreamInfo videoStreamInf = this.Media.VideoStreamInf;
				if (videoStreamInf != null)
				{
					this.VideoFormatText = string.Format("{0}x{1} : {2:0.000}", videoStreamInf.Size.Width, videoStreamInf.Size.Height, videoStreamInf.PixelAspectRatio.Rate);
					string ratePrefix = videoStreamInf.VariableRate ? "~" : "";
					this.VideoRateText = string.Format("{0}{1:0.000} {2}", ratePrefix, videoStreamInf.FrameRate.Rate, this.FpsUnitText);
					this.MediaDurationText = this.TimeText(videoStreamInf.Duration.Time);
					if (!videoStreamInf.Interlaced)
						this.FieldOrderText = this.ProgressiveText;
					else
						this.FieldOrderText = videoStreamInf.TopFieldFirst ? this.TopFieldFirstText : this.BottomFieldFirstText;
					// Cut texts need a linked media property. Without one they are emptied while
					// the stream texts stay filled.
					if (this.MediaProperty == null)
					{
						this.CutInTimeText = "";
						this.CutOutTimeText = "";
						this.CutInOutDurationText = "";
					}
					else
					{
						TimeCode cutIn = this.MediaProperty.MediaCutInTimeCode;
						this.CutInTimeText = MedullaMedia.SmpteTimeCodeTextFrom(cutIn);
						TimeCode cutOut = this.MediaProperty.MediaCutOutTimeCode;
						this.CutOutTimeText = MedullaMedia.SmpteTimeCodeTextFrom(cutOut);
						// The duration is cut-out minus cut-in in seconds. If cut-out lies before
						// cut-in, the difference is negative and TimeText shows it in the seconds
						// form.
						this.CutInOutDurationText = this.TimeText(cutOut.Time - cutIn.Time);
					}
				}
			}
			else
			{
				this.VideoFormatText = "";
				this.VideoRateText = "";
				this.MediaDurationText = "";
				this.FieldOrderText = "";
				this.CutInTimeText = "";
				this.CutOutTimeText = "";
				this.CutInOutDurationText = "";
				// RequiredViewScaleText is cleared only here; the media branch above leaves it as
				// it was.
				this.RequiredViewScaleText = "";
			}
		}
		finally
		{
			--this.UpdatePropertiesNestCount;
		}
	}

	private string TimeText(double timeValue)
	{
		// Splits the seconds into hours and minutes by integer division of the truncated value,
		// then picks the shortest form. For example, 3725.5 gives "1h 2m 5.50s", 75.25 gives "1m
		// 15.25s", and 4.5 gives "4.500" followed by SecondUnitText. Negative values truncate
		// toward zero, so -2.5 takes the seconds form as "-2.500".
		int hours = (int) timeValue / 3600;
		timeValue -= (double) (hours * 3600);
		int minutes = (int) timeValue / 60;
		timeValue -= (double) (minutes * 60);
		if (hours > 0)
		{
			string str = string.Format("{0}h {1}m {2:0.00}s", (object) hours, (object) minutes, (object) timeValue);
			GC.KeepAlive(this);
			return str;
		}
		if (minutes > 0)
		{
			string str = string.Format("{0}m {1:0.00}s", (object) minutes, (object) timeValue);
			GC.KeepAlive(this);
			return str;
		}
		string str1 = string.Format("{0:0.000} {1}", (object) timeValue, (object) this.SecondUnitText);
		GC.KeepAlive(this);
		return str1;
	}

	private Dictionary<CameraIntrinsicInfo, Guid> GetIntrinsicToGuidDict()
	{
		// Builds the map on first use. If building yields no entries, the dictionary stays empty
		// and every later call builds it again.
		if (this.mIntrinsicToGuidDict.Count == 0)
			this.BuildIntrinsicToGuidDict();
		return this.mIntrinsicToGuidDict;
	}

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.propertyChangedTimer = new System.Windows.Forms.Timer(this.components);
		this.propertyChangedTimer.Interval = 100;
		this.propertyChangedTimer.Tick += new System.EventHandler(this.propertyChangedTimer_Tick);
		GC.KeepAlive(this);
	}

	private void propertyChangedTimer_Tick(object sender, EventArgs e)
	{
		// Each tick sets IdleTimerMarked and runs a refresh pass; application_Idle clears the mark
		// again.
		this.IdleTimerMarked = true;
		this.TriggerPropertyChangedTimer();
	}

	private void application_Idle(object sender, EventArgs e)
	{
		if (!this.Initialized || this.Disposing)
			return;
		this.IdleTimerMarked = false;
	}

	private void GlobPropertyChanged(object sender, EventArgs e)
	{
		// Ignored before EndInit and during disposal; otherwise it refreshes the external
		// split-screen settings.
		if (!this.Initialized || this.Disposing)
			return;
		this.UpdateExternalSplitscreenSettings();
	}

	/// <summary>
	/// Disposing of this instance (Clean out the nest)
	/// </summary>
	/// <param name="disposing">Disposing under way</param>
	/// <filterpriority>1</filterpriority>
	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// The disposing path runs DisposeCore and then, through the finally, always
		// base.Dispose(true). The return inside the try still runs that finally and skips the
		// finalizer path below. The finalizer path runs FinalizeCore and then base.Dispose(false).
		if (disposing)
		{
			try
			{
				this.DisposeCore();
				return;
			}
			finally
			{
				base.Dispose(true);
			}
		}
		try
		{
			this.FinalizeCore();
		}
		finally
		{
			base.Dispose(false);
		}
	}

	/// <summary>
	/// Creates the native deshaker (working on a fresh unit until SetMercalliUnit), its effect value
	/// editors and the empty pathology, and at run time starts the refresh timer and the idle
	/// handler.
	/// </summary>
	private unsafe void Init()
	{
		this.mPathology = new MercalliPathology();
		this.mDeshaker = CDeshaker_Create();
		this.CreateEffectEditors();
		if (!this.DesignMode)
		{
			Application.Idle += new EventHandler(this.application_Idle);
			this.propertyChangedTimer.Enabled = true;
		}
	}

	/// <summary>
	/// Stops the timer and the idle handler and releases the effect value editors and the native
	/// deshaker; the unit stays with its owner (the project extension).
	/// </summary>
	private unsafe void Cleanup()
	{
		Application.Idle -= new EventHandler(this.application_Idle);
		if (this.propertyChangedTimer != null)
			this.propertyChangedTimer.Enabled = false;
		this.ReleaseEffectEditors();
		CDeshakerV4* deshaker = this.mDeshaker;
		this.mDeshaker = null;
		if (deshaker != null)
			CDeshaker_Release(deshaker);
		CCameraIntrinsicService* intrinsics = this.mCameraIntrinsicService;
		this.mCameraIntrinsicService = null;
		if (intrinsics != null)
			CCameraIntrinsicService_Release(intrinsics);
	}

	/// <summary>
	/// A new unit: the stabilization settings and analysis data of one clip.
	/// </summary>
	public static object NewUnit()
	{
		return CDeshaker_NewUnit();
	}

	/// <summary>
	/// Lets the service work on unit (null: on a fresh one). Every cached result is dropped, so
	/// the next tick reads the unit's state; MercalliUnitChanged follows through the property.
	/// </summary>
	public unsafe void SetMercalliUnit(object unit)
	{
		if (this.mMercalliUnit == unit)
			return;
		if (this.mDeshaker != null)
			CDeshaker_SetUnit(this.mDeshaker, unit);
		this.InvalidateProperties();
		this.MercalliUnit = unit;
	}

	/// <summary>
	/// Stores a stabilization setting on the current unit; the property and its change event
	/// follow at once through TriggerPropertyChangedTimer (on the next tick while notifications are
	/// held or a refresh pass runs), so a caller reads the new value after setting it.
	/// </summary>
	private unsafe void SetUnitValue(string name, object value)
	{
		if ((IntPtr) this.mDeshaker == IntPtr.Zero)
			return;
		CDeshaker_SetValue(this.mDeshaker, name, value);
		this.SettingsChangeCount++;
		this.NeedUpdateProperties = true;
		this.TriggerPropertyChangedTimer();
		GC.KeepAlive(this);
	}

	/// <summary>
	/// SetUnitValue as one undo step labelled undoText, with the line paramText where it is not
	/// empty (ChangeUnitSettings), when the unit is a clip's and the value differs from the unit's
	/// (the fresh unit of no clip is dropped with the next SetMercalliUnit, so its settings have
	/// nothing to undo).
	/// </summary>
	private unsafe void SetUnitValue(string name, object value, Guid undoText, Guid paramText)
	{
		if (this.mMercalliUnit == null || (IntPtr) this.mDeshaker == IntPtr.Zero ||
			object.Equals(CDeshaker_GetValue(this.mDeshaker, name), value))
			this.SetUnitValue(name, value);
		else
			this.ChangeUnitSettings(undoText, paramText, null, () => this.SetUnitValue(name, value));
	}

	/// <summary>
	/// The current unit's setting; fallback while it was never set (or no deshaker exists).
	/// </summary>
	private unsafe T UnitValue<T>(string name, T fallback)
	{
		if ((IntPtr) this.mDeshaker == IntPtr.Zero)
			return fallback;
		object value = CDeshaker_GetValue(this.mDeshaker, name);
		return value is T typed ? typed : fallback;
	}

	public void SetProfile(Guid value) { this.SetUnitValue("Profile", value, MercalliParam.UndoText_VirtStabiCam, Guid.Empty); }
	public void SetRollingShutterMode(Guid value) { this.SetUnitValue("RollingShutterMode", value, MercalliParam.UndoText_SetRollingShutterMode, value); }
	public void SetRollingShutterCompenstationEnabled([MarshalAs(UnmanagedType.U1)] bool value) { this.SetUnitValue("RollingShutterCompenstationEnabled", value, MercalliParam.UndoText_SetRollingShutterMode, value ? Medulla.UndoText_On : Medulla.UndoText_Off); }
	public void SetCameraSmoothEnabled([MarshalAs(UnmanagedType.U1)] bool value) { this.SetUnitValue("CameraSmoothEnabled", value, MercalliParam.UndoText_SetCameraSmoothMode, value ? Medulla.UndoText_On : Medulla.UndoText_Off); }
	public void SetDynamicCameraEnabled([MarshalAs(UnmanagedType.U1)] bool value) { this.SetUnitValue("DynamicCameraEnabled", value, MercalliParam.UndoText_SetDynamicCamera, value ? Medulla.UndoText_On : Medulla.UndoText_Off); }
	public void SetZoomSmoothingEnabled([MarshalAs(UnmanagedType.U1)] bool value) { this.SetUnitValue("ZoomSmoothingEnabled", value, MercalliParam.UndoText_SetZoomSmoothing, value ? Medulla.UndoText_On : Medulla.UndoText_Off); }
	public void SetXRotationSmoothingEnabled([MarshalAs(UnmanagedType.U1)] bool value) { this.SetUnitValue("XRotationSmoothingEnabled", value, MercalliParam.UndoText_SetXRotationSmoothing, value ? Medulla.UndoText_On : Medulla.UndoText_Off); }
	public void SetYRotationSmoothingEnabled([MarshalAs(UnmanagedType.U1)] bool value) { this.SetUnitValue("YRotationSmoothingEnabled", value, MercalliParam.UndoText_SetYRotationSmoothing, value ? Medulla.UndoText_On : Medulla.UndoText_Off); }
	public void SetZRotationSmoothingEnabled([MarshalAs(UnmanagedType.U1)] bool value) { this.SetUnitValue("ZRotationSmoothingEnabled", value, MercalliParam.UndoText_SetZRotationSmoothing, value ? Medulla.UndoText_On : Medulla.UndoText_Off); }
	public void SetSuppressEnabled([MarshalAs(UnmanagedType.U1)] bool value) { this.SetUnitValue("SuppressEnabled", value); }
	public void SetVideoColorFilling([MarshalAs(UnmanagedType.U1)] bool value) { this.SetUnitValue("VideoColorFilling", value); }
	public void SetUnjelloSensible([MarshalAs(UnmanagedType.U1)] bool value) { this.SetUnitValue("UnjelloSensible", value, MercalliParam.UndoText_UnjelloSensible, value ? Medulla.UndoText_On : Medulla.UndoText_Off); }
	public void SetViewScale(float value) { this.SetUnitValue("ViewScale", value, MercalliParam.UndoText_SetViewScale, Guid.Empty); }
	public void SetTranslationSmoothing(float value) { this.SetUnitValue("TranslationSmoothing", value, MercalliParam.UndoText_SetTranslationSmoothing, Guid.Empty); }
	public void SetZoomSmoothing(float value) { this.SetUnitValue("ZoomSmoothing", value, MercalliParam.UndoText_SetZoomSmoothing, Guid.Empty); }
	public void SetXRotationSmoothing(float value) { this.SetUnitValue("XRotationSmoothing", value, MercalliParam.UndoText_SetXRotationSmoothing, Guid.Empty); }
	public void SetYRotationSmoothing(float value) { this.SetUnitValue("YRotationSmoothing", value, MercalliParam.UndoText_SetYRotationSmoothing, Guid.Empty); }
	public void SetZRotationSmoothing(float value) { this.SetUnitValue("ZRotationSmoothing", value, MercalliParam.UndoText_SetZRotationSmoothing, Guid.Empty); }
	public void SetDynScaleFactor(float value) { this.SetUnitValue("DynScaleFactor", value, MercalliParam.UndoText_SetDynScaleFactor, Guid.Empty); }
	public void SetBorder(BorderMode value) { this.SetUnitValue("Border", value, MercalliParam.UndoText_SetBorderMode, Guid.Empty); }
	public void SetColorEnhancer(ColorEnhancerMode value) { this.SetUnitValue("ColorEnhancer", value, MediaParam.UndoText_ColorEnhancer,
		value == ColorEnhancerMode.Disabled ? Medulla.UndoText_Off : value == ColorEnhancerMode.Intensive ? Medulla.UndoText_LevelStrong : Medulla.UndoText_LevelMedium); }
	public void SetUnjelloTRemoveWaves(UnjelloTRemoveWavesMode value) { this.SetUnitValue("UnjelloTRemoveWaves", value, MercalliParam.UndoText_UnjelloTRemoveWavesMode, Guid.Empty); }
	public void SetUnjelloTRemoveVibration(UnjelloTRemoveVibrationMode value) { this.SetUnitValue("UnjelloTRemoveVibration", value, MercalliParam.UndoText_UnjelloTRemoveVibration, Guid.Empty); }
	/// <summary>The view's split-screen mode, one for every clip: the target view is drawn again in it.</summary>
	public void SetSplitscreenMode(Guid value) { this.SplitscreenMode = value; this.OnRedrawRequired(EventArgs.Empty); }

	/// <summary>
	/// Mirrors the current unit into the properties (each raises its own change event). A setting
	/// the unit never got reads as the service default (profile, rolling-shutter mode and
	/// compensation), as 1 for the view scale, and as the type's zero otherwise. A clip with media
	/// whose unit holds no analysis requires one; a change of the unit's counter raises
	/// PathologyChanged. Processing needs a media, processed frames also its analysis; colour
	/// filling needs processing and a border that is not avoided. A position moved while paused
	/// (mMediaTimeModified) raises TimePositionChanged once.
	/// </summary>
	internal unsafe void UpdateProperties()
	{
		this.Profile = this.UnitValue("Profile", this.DefaultProfile);
		this.RollingShutterMode = this.UnitValue("RollingShutterMode", this.DefaultRollingShutterMode);
		this.RollingShutterCompenstationEnabled = this.UnitValue("RollingShutterCompenstationEnabled", this.DefaultRollingShutterCompenstationEnabled == InheritBool.Okay);
		this.CameraSmoothEnabled = this.UnitValue("CameraSmoothEnabled", false);
		this.DynamicCameraEnabled = this.UnitValue("DynamicCameraEnabled", false);
		this.ZoomSmoothingEnabled = this.UnitValue("ZoomSmoothingEnabled", false);
		this.XRotationSmoothingEnabled = this.UnitValue("XRotationSmoothingEnabled", false);
		this.YRotationSmoothingEnabled = this.UnitValue("YRotationSmoothingEnabled", false);
		this.ZRotationSmoothingEnabled = this.UnitValue("ZRotationSmoothingEnabled", false);
		this.SuppressEnabled = this.UnitValue("SuppressEnabled", false);
		this.VideoColorFilling = this.UnitValue("VideoColorFilling", false);
		this.UnjelloSensible = this.UnitValue("UnjelloSensible", false);
		this.ViewScale = this.UnitValue("ViewScale", 1.0f);
		this.TranslationSmoothing = this.UnitValue("TranslationSmoothing", 0.0f);
		this.ZoomSmoothing = this.UnitValue("ZoomSmoothing", 0.0f);
		this.XRotationSmoothing = this.UnitValue("XRotationSmoothing", 0.0f);
		this.YRotationSmoothing = this.UnitValue("YRotationSmoothing", 0.0f);
		this.ZRotationSmoothing = this.UnitValue("ZRotationSmoothing", 0.0f);
		this.DynScaleFactor = this.UnitValue("DynScaleFactor", 0.0f);
		this.Border = this.UnitValue("Border", BorderMode.None);
		// ColorEnhancerEnabled raises no event of its own: it is set before ColorEnhancer raises one.
		this.ColorEnhancerEnabled = this.UnitValue("ColorEnhancer", ColorEnhancerMode.Disabled) != ColorEnhancerMode.Disabled;
		this.ColorEnhancer = this.UnitValue("ColorEnhancer", ColorEnhancerMode.Disabled);
		this.UnjelloTRemoveWaves = this.UnitValue("UnjelloTRemoveWaves", UnjelloTRemoveWavesMode.MEDIUM);
		this.UnjelloTRemoveVibration = this.UnitValue("UnjelloTRemoveVibration", UnjelloTRemoveVibrationMode.LOW);
		this.CurrentSourceCameraIntrinsicID = this.UnitValue("SourceCameraIntrinsicID", Guid.Empty);
		this.CurrentTargetCameraIntrinsicID = this.UnitValue("TargetCameraIntrinsicID", Guid.Empty);
		this.UpdateAutoSettings();
		if ((IntPtr) this.mDeshaker != IntPtr.Zero)
		{
			this.OperationEnabled = CDeshaker_GetOperationEnabled(this.mDeshaker);
			this.AnalysisRequired = this.Media != null && CDeshaker_GetAnalyzedFieldCount(this.mDeshaker) == 0;
			this.ProcessingEnabled = this.Media != null;
			this.ProcessingRenderEnabled = this.ProcessingEnabled && CDeshaker_GetAnalyzedFieldCount(this.mDeshaker) > 0;
			this.VideoColorFillingEnabled = this.ProcessingEnabled && this.Border != BorderMode.Avoid;
			// A changed analysis or setting is announced once per change of the unit's counter.
			int counter = (int) CDeshaker_GetMercalliCompModifiedCounter(this.mDeshaker);
			if (counter != this.mLastEventPathologyCompModifiredCount)
			{
				this.mLastEventPathologyCompModifiredCount = counter;
				if (this.Initialized && !this.DesignMode && !this.Disposing)
					this.OnPathologyChanged(EventArgs.Empty);
			}
		}
		if (this.mMediaTimeModified)
		{
			this.mMediaTimeModified = false;
			this.OnTimePositionChanged(EventArgs.Empty);
		}
		GC.KeepAlive(this);
	}

	/// <summary>
	/// Rebuilds the pathology from the unit's analysis: one entry per analysed frame, its time
	/// taken from the analysis start and the stream's frame rate (25 fps without stream info),
	/// its translation the correction the engine applies to that frame.
	/// </summary>
	private unsafe void RefreshPathology()
	{
		if ((IntPtr) this.mDeshaker == IntPtr.Zero)
			return;
		this.mLastRefreshPathologyCompModifiredCount = (int) CDeshaker_GetMercalliCompModifiedCounter(this.mDeshaker);
		int count = CDeshaker_GetAnalyzedFieldCount(this.mDeshaker);
		long rateNum = 25;
		long rateDen = 1;
		VideoStreamInfo info = this.mVideoStreamInfo;
		if (info != null && info.FrameRate.Num > 0 && info.FrameRate.Den > 0)
		{
			rateNum = info.FrameRate.Num;
			rateDen = info.FrameRate.Den;
		}
		double start = CDeshaker_GetAnalysisStart(this.mDeshaker);
		TimeCode[] timeCodes = new TimeCode[count];
		DeshakeFrameInfo[] frameInfos = new DeshakeFrameInfo[count];
		for (int i = 0; i < count; i++)
		{
			timeCodes[i] = TimeCode.FromRoundSeconds(start + (double) i * rateDen / rateNum, rateDen, rateNum);
			CDeshaker_GetFrameCorrection(this.mDeshaker, i, out float cx, out float cy);
			frameInfos[i] = new DeshakeFrameInfo { XTranslate = cx, YTranslate = cy, InRange = true };
		}
		this.mPathology.Set(timeCodes, frameInfos);
		GC.KeepAlive(this);
	}

	/// <summary>
	/// The unit's change counter: every setting or analysis change asks for a redraw.
	/// </summary>
	private unsafe uint RedrawModifiedCounter
	{
		get
		{
			if ((IntPtr) this.mDeshaker == IntPtr.Zero)
				return 0u;
			uint counter = CDeshaker_GetMercalliCompModifiedCounter(this.mDeshaker);
			GC.KeepAlive(this);
			return counter;
		}
	}

	/// <summary>
	/// Runs after Media took a new value: the cached frame infos belonged to the old media, and
	/// listeners hear of the new one through MediaChanged.
	/// </summary>
	private void OnSuperMediaExchanged()
	{
		this.CurrentDeshakeFrameInfo = (DeshakeFrameInfo) null;
		this.CurrentUnjelloFrameInfo = (UnjelloFrameInfo) null;
		this.OnMediaChanged(EventArgs.Empty);
	}

	/// <summary>
	/// Handler for the source bin list view's SelectionChanged: flags both refreshes for the next
	/// tick.
	/// </summary>
	private void OnSourceBinListViewSelectionChanged(object sender, EventArgs e)
	{
		this.NeedUpdateProperties = true;
		this.NeedUpdateText = true;
	}

	/// <summary>
	/// The motion measured for analysed frame index, before any smoothing; the stand-in engine
	/// measures the image translation only, so the other axes read 0.
	/// </summary>
	public unsafe AnalyzeFrameInfo GetAnalyzedRawMotionFrameInfo(int index)
	{
		AnalyzeFrameInfo info = new AnalyzeFrameInfo();
		if ((IntPtr) this.mDeshaker != IntPtr.Zero)
		{
			CDeshaker_GetFrameShift(this.mDeshaker, index, out float dx, out float dy);
			info.XTranslate = dx;
			info.YTranslate = dy;
		}
		GC.KeepAlive(this);
		return info;
	}

	/// <summary>
	/// The analysed frame shown at tc, the one whose interval holds it (times from the analysis
	/// start and the stream's frame rate, 25 fps without stream info, as in the pathology); -1
	/// outside the analysis.
	/// </summary>
	private unsafe int AnalyzedFrameIndexAt(TimeCode tc)
	{
		if ((IntPtr) this.mDeshaker == IntPtr.Zero || TimeCode.IsDisabledOrInvalid(tc))
			return -1;
		double rate = 25.0;
		VideoStreamInfo info = this.mVideoStreamInfo;
		if (info != null && !Rational.IsDisabledOrInvalid(info.FrameRate))
			rate = info.FrameRate.Rate;
		int index = (int) Math.Floor((tc.Time - CDeshaker_GetAnalysisStart(this.mDeshaker)) * rate + 1e-6);
		int count = CDeshaker_GetAnalyzedFieldCount(this.mDeshaker);
		GC.KeepAlive(this);
		return index >= 0 && index < count ? index : -1;
	}

	/// <summary>
	/// The stabilization of the frame at tc: the correction the engine applies to it; null while
	/// tc lies outside the analysis.
	/// </summary>
	public unsafe DeshakeFrameInfo GetDeshakeFrameInfoAt(TimeCode tc)
	{
		int index = this.AnalyzedFrameIndexAt(tc);
		if (index < 0)
			return (DeshakeFrameInfo) null;
		CDeshaker_GetFrameCorrection(this.mDeshaker, index, out float cx, out float cy);
		GC.KeepAlive(this);
		return new DeshakeFrameInfo { XTranslate = cx, YTranslate = cy, InRange = true };
	}

	/// <summary>
	/// The rolling-shutter repair of the frame at tc; null outside the analysis or when the
	/// engine holds no repair for that frame.
	/// </summary>
	public unsafe UnjelloFrameInfo GetUnjelloFrameInfoAt(TimeCode tc)
	{
		int index = this.AnalyzedFrameIndexAt(tc);
		if (index < 0 || !CDeshaker_GetUnjelloFrame(this.mDeshaker, index, out float meanError, out int iterations))
			return (UnjelloFrameInfo) null;
		GC.KeepAlive(this);
		return new UnjelloFrameInfo { MeanError = meanError, Iterations = iterations };
	}
}
