/*
 * A WinForms user control that shows one video frame of a media object, handles playback state and
 * forwards changes to the components linked to it. Each linking property's setter detaches its
 * handlers from the old component and attaches them to the new one. Events from those components
 * then lead to StopPlayThread, UpdateMedia, RefreshFrame, ReadTimeValues or a change to the
 * playback thread. Two shared flags gate most of this work: Initialized is false between the
 * designer's BeginInit and EndInit, and Disposing is true once PrvDispose has started. While
 * PlaybackThread is set, the setters and time-code handlers skip their own refreshes, invalidation
 * and DisplayFrameChanged notifications.
 */
namespace melveLia.MedullaClr.MediaClr.FormControls
{
	#region Usings
	using System;
    using System.Drawing;
	using System.ComponentModel;
    using System.Diagnostics;
	using System.Windows.Forms;
    using System.Runtime.InteropServices;

    using melveLia.pSystemClr;
    using melveLia.MedullaClr;
    using melveLia.MedullaClr.MediaClr;
    using melveLia.MedullaClr.MediaClr.Service;
	#endregion

    /// <summary>
    /// Steuerelement zur Displaydarstellung eines ISuperVidFrame innerhalb eines ISuperMedia-Objektes.
    /// </summary>
	public partial class FrameViewControl : UserControl, ISupportInitialize, IAppKeyCodeHandler
	{
		#region Fields

        private object CS = new object();
		/// <summary>
		/// PrvDispose sets this first. From then on, the property setters and event handlers that
		/// PrvDispose triggers skip reloading, refreshing and invalidating.
		/// </summary>
		private bool Disposing;
		/// <summary>
		/// This starts as true, so a control created in code without ISupportInitialize reacts at
		/// once. Only the designer's BeginInit clears it, and EndInit sets it again.
		/// </summary>
		private bool Initialized = true;
		private bool CtrlLoaded;
        private bool RedawRequired;
        private bool IgnoreNextOpenContextMenu;
        private bool NeedUpdateSliders;
        private bool NeedUpdateDisplayFrameStatus;
        private bool NeedShowDirectMsg;
        private int RefreshAfterTimeSlideEnableCount = RefreshAfterTimeSlideEnableCountDefault;
        private string InternalErrorText;
        private double RenderFrameStartTime;
        private double PlaybackExtraScale0;
        private double PlaybackExtraScale1;
        private int DisableTimerEvent;
        private int DisableNotifyCount;
        private int RefreshFrameEnterCount;
        private DisplayOption LastDisplayOption;
        private Point LastMouseDownLocation0;
        private Point LastMouseDownLocation1;
        private double LastMouseDownTime0;
        private double LastMouseDownTime1;
        private double LastDoubleClickTime;
        private MouseButtons LastMouseDownButtons;
        private EditorCollection mEditors = new EditorCollection();
        private MediaDisplayClr MediaDisplay;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer refreshTimer;
        private System.Windows.Forms.Timer AsyncFrameProgessTimer;

        #region Debug

        private bool DbgPrintMouseEvents;
        private bool DbgPrintGraphics;

		#endregion

		MediaInputDeviceEventItem MidiHrzScroll = null;
		MediaInputDeviceEventItem MidiVrtScroll = null;

        MediaInputDeviceEventItem MidiZoom = null;
        MediaInputDeviceEventItem MidiZeroParallaxDepth = null;
        string LowPlaybackRateText;

        private bool Playing;
		/// <summary>
		/// PlayTimeBounds starts as Disabled. PlaybackStartTimeCode, PlaybackEndTimeCode,
		/// PlaybackLastTimeCode and PlaybackDurationTime all read from it.
		/// </summary>
		TimeBounds PlayTimeBounds = TimeBounds.Disabled;
		float mPlaybackFrameStep;
		int[] mPlaybackFrameStepArray = new int[48];
		int PlaybackDeleteUnusedFrameCount = 0;
		int MaxPlayFrameCount = 6;
		double MaxForcastTime = 1;
		double PlaybackPredDisplayFrameTime;
		double PlaybackCurrDisplayFrameTime;
		long PlaybackPredDisplayFrameNumber;
		long PlaybackCurrDisplayFrameNumber;
		double PlaybackAvgRenderFrameTime = 0;
		double PlaybackAvgDisplayFrameTime = 0;
        TimeCode PlaybackTimeCode;
        Rational PlaybackRate;
		double PlaybackRateTime;
		double PlaybackFrameTime;
        double PlaybackSysTime;
		/// <summary>
		/// These lists hold buffered playback frames. ClearPlayFrames runs on dispose and whenever
		/// the playback speed changes while threaded playback is active.
		/// </summary>
		System.Collections.Generic.List<PlayFrame> PlayFrames = new System.Collections.Generic.List<PlayFrame>();
		System.Collections.Generic.List<PlayFrame> DelPlayFrames = new System.Collections.Generic.List<PlayFrame>();
		/// <summary>
		/// While this thread reference is non-null, time-code changes and new display frames do not
		/// trigger RefreshFrame. The FrameBitmap setter also skips Invalidate.
		/// </summary>
		System.Threading.Thread PlaybackThread;
		System.Threading.Thread PlaybackTriggerThread = null;
        ComObject ThreadMedia;
        PlayFrame PlaybackDisplayPFrame = null;
        double PlaybackLastDisplayedFrameTime;
        VideoStreamInfo PlaybackVideoInfo = null;
        bool PlaybackIsRealtime = false;
        Size PlaybackRenderSize = new Size(0, 0);

		#endregion

		#region Delegates

        /// <summary>
        /// These are public delegate fields that callers can plug in. PrvDispose sets them to null,
        /// and a non-null CreateMedia makes PrvDispose close the current Media.
        /// </summary>
        public FrameToBitmapCall FrameToBitmap;

        public GetFrameCall GetFrame;

        public DrawBitmapCall DrawBitmap;

        public CreateMediaCall CreateMedia;

		#endregion

		#region Service components

        /// <summary>
        /// Each of these is the backing field of a linking property. Its setter keeps event
        /// subscriptions in step with the assigned instance.
        /// </summary>
        MediaServiceComponent mMediaService;
        MediaServiceComponent mMediaServiceForEventNotify;
        MediaServiceComponent mMediaServiceTarget;
        MediaPropertyComponent mMediaProperty;
        MediaPropertyComponent mMediaRealtimeProperty;
        MediaBinComponent mMediaBinService;
        MediaPlaybackComponent mMediaPlayback;
        AppKeysComponent mAppKeys;
        MediaInputDeviceComponent mMidiInputDevice;
        /// <summary>
        /// The FrameBitmap setter owns this bitmap and disposes the previous one whenever a
        /// different bitmap is assigned.
        /// </summary>
        Bitmap mFrameBitmap;
        double mDisplayFrameTimeCode;
        SmartMetric mMetric;

        VideoStreamInfo VideoStreamInf;

        #endregion

        #region CustomProperty

        ISuperMedia mMedia;
        ISuperVidFrame mDisplayFrame;
        IAsyncProgress mAsyncFrameProgess;
        DisplayFrameStatusType mDisplayFrameStatus;
        Color mEmptyBackgroundForeColor = Color.Gray;
        Color mEmptyBackgroundColor = Color.Black;
        Color mBorderColor = Color.Orange;
        System.Drawing.Drawing2D.HatchStyle mBorderHatchStyle = System.Drawing.Drawing2D.HatchStyle.BackwardDiagonal;
        Color mExtraTextFgColor = Color.Silver;
        EditorBase mFocusedEditor;
        Overlay mCurrentOverlay;
        Overlay mExtraOverlay;
        int mBorderSize = 0;
        string mNoMediaText;
        Point mScrollOffset = new Point();
        Point mSphericalOffset = Point.Empty;
        /// <summary>
        /// With the default false, the Media setter drops the old media without closing it and
        /// leaves DisplayFrame unchanged.
        /// </summary>
        bool mAutoCloseMedia = false;
        bool mPlayDetailsViewVisible;
        InvalidateModeType mInvalidateMode;
        bool mAutoDetectImageSequence;
        bool mUseDisplaySizeAtPlaybackEnabled;
        bool mReducePlaybackFrameSizeAtLowSpeedEnabled;
        bool mUseHighPlaybackRateEnabled = false;
        bool mNonePlaybackLatency = false;
        bool mReduceEditFrameSize;
        bool mImageZoomViaDecoder;
        bool mPaintEditorsOnPlayback = false;
        Point mBackgroundImageOffset = Point.Empty;
        float mBackgroundImageOpacity = 1.0F;
        float mBackgroundImageScale = 1.0F;
        float mBackgroundImageColors = 1.0F;
        RefreshBehave mDisplayFrameRefresh;
        bool mRefreshFrameOnTimeRangeChanged;
        float mDisplayScale = 1.0F;
        bool mMediaDisplayAllowed = false;
        bool mShowSphereOverlayGrid = false;
        Padding mScrollEnlargement = new Padding(0);
        Guid mDisplayType = Guid.Empty;
        float mZeroParallaxDepth = 1.0F;
        bool mShowDefaultNoMediaText = true;
        /// <summary>
        /// When true, a media change from MediaService is followed by an immediate RefreshFrame.
        /// </summary>
        bool mAutoMedia = true;
        /// <summary>
        /// With the default true, the DisplayFrame setter does not call RefreshFrame or a
        /// synchronous Refresh itself.
        /// </summary>
        bool mAsynRefresh = true;
        MedullaMedia.DeinterlaceModeType mDisplayFieldType = MedullaMedia.DeinterlaceModeType.None;
        /// <summary>
        /// Only when this is enabled does a PlayingChanged event to playing start the playback
        /// thread. Otherwise playback state changes just stop the thread and refresh.
        /// </summary>
        bool mPlayThreadEnabled = true;
        bool mLowPlaybackWarningEnabled = true;
        float mMaximumPlaybackRenderScale = 1f;
        float mMaximumPauseRenderScale = 1f;
        double mRenderFrameTime = 0;
        bool mFireDisplayFrameEventOnPlayback = true;

		#endregion

        #region Debugs

        /// <summary>
        /// Bits zum Ein/Ausschalten von Debug-Ausgaben.
        /// </summary>
        public VerboseFlagsType VerboseFlags = VerboseFlagsType.Default;

        #endregion

		#region Constructor and dispose

        /// <summary>
        /// Konstruktor der Klasse.
        /// </summary>
		public FrameViewControl()
		{
            // AllPaintingInWmPaint, UserPaint and OptimizedDoubleBuffer together route all
            // painting through the control's own double-buffered paint code. ResizeRedraw repaints
            // the whole client area after each resize.
            SetStyle( ControlStyles.AllPaintingInWmPaint, true );
            SetStyle( ControlStyles.UserPaint, true );
            SetStyle( ControlStyles.ResizeRedraw, true );
            SetStyle( ControlStyles.OptimizedDoubleBuffer, true );
            SetStyle( ControlStyles.StandardClick, true );
            // StandardClick stays on, but WinForms will not raise DoubleClick or MouseDoubleClick
            // for this control.
            SetStyle( ControlStyles.StandardDoubleClick, false );
			InitializeComponent();
			ResetPlaybackParms();
			// The Metric setter disposes any metric it replaces. At construction no metric exists
			// yet, so this simply installs the normal metric.
			Metric = new NormalMetric( this );
            // This builds a composite format string from two localized texts. Its single {0}
            // placeholder is meant to take a numeric playback rate.
            LowPlaybackRateText = Localize.Txt_Status_PreviewPlayback_AF486C9C7976476B8361C3E336988867 + ": {0} " + Localize.Txt_Unit_ShortFps_230AB11961204AB98A3C794A47E61755;

            // These subscriptions to the editor collection are removed again in PrvDispose before
            // the collection is cleared and disposed.
            mEditors.Modifiled += Editors_Modifiled;
            mEditors.ItemRemoved += Editors_ItemRemoved;
		}

        /// <summary>
        /// This tears the control down. Disposing is set first so that the null assignments below
        /// go through their setters without reloading media or repainting.
        /// </summary>
        private void PrvDispose()
		{
            Disposing = true;
			// Playback is stopped and its frame buffers are cleared before any linked component or
			// media is released.
			Playing = false;
            StopPlayThread();
            ClearPlayFrames();
            ReleaseAsyncFrameProgess();

            if ( mEditors != null )
			{
				mEditors.Modifiled -= Editors_Modifiled;
                mEditors.ItemRemoved -= Editors_ItemRemoved;
				mEditors.Clear();
				mEditors.Dispose();
			}
            if ( MediaDisplay != null )
            {
                MediaDisplay.Close();
            }
            // The media is closed here only when it came through the CreateMedia delegate or
            // AutoMedia is off. Otherwise the reference is just dropped at the later Media = null.
            // Assigning null here also goes through the Media setter, which calls Close(false) and
            // then OpenMedia(null) on MediaServiceTarget, because that link is still set at this
            // point.
            if (Media != null)
			{
                if ( CreateMedia != null || !AutoMedia )
				{
					Media.Close();
					Media = null;
				}
			}

			// Setting each link to null runs its setter, which unsubscribes this control's
			// handlers. The MediaService setter skips StopPlayThread, UpdateMedia and RefreshFrame
			// because Disposing is already true.
			MediaService = null;
            MediaServiceForEventNotify = null;
            MediaServiceTarget = null;

            MediaProperty = null;
            MediaRenderTimeProperty = null;
            MediaBinService = null;

            // The FrameBitmap setter disposes the current bitmap. The DisplayFrame setter does not
            // release async progress during disposal, which is why ReleaseAsyncFrameProgess was
            // called earlier.
            FrameBitmap = null;
            DisplayFrame = null;
            Media = null;
            MediaPlayback = null;

            // The Metric setter disposes the metric. The AppKeys setter unregisters this key
            // handler, and the MidiInputDevice setter calls CleanupMIDI when the control is
            // initialized.
            Metric = null;
            AppKeys = null;
            MidiInputDevice = null;

            // This undoes the Idle subscription made in EndInit.
            Application.Idle -= Application_Idle;

            // Clearing the delegate fields and the event backing fields drops every reference this
            // control holds to handler targets.
            FrameToBitmap = null;
			GetFrame = null;
			DrawBitmap = null;
			CreateMedia = null;

			RenderFrameTimeChanged = null;
			DisplayFieldTypeChanged = null;
			AddMedia = null;

			DisplayFrameChanged = null;
			DisplayScaleChanged = null;
            DisplayFrameStatusChanged = null;
			PreFrameDisplayFrame = null;

            ExtraDragOver = null;
            ExtraDragDrop = null;
			PropertyChanged = null;

			SaveImageHandler = null;

			// This forces a full collection and then blocks until all pending finalizers have run.
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

        /// <summary>
        /// Die vom Designer aufgerufene Suspend-Methode.
        /// </summary>
		void ISupportInitialize.BeginInit()
        {
			// While Initialized is false, the MidiInputDevice setter neither cleans up nor sets up
			// MIDI. The DisplayFrame and FrameBitmap setters skip refresh and invalidation.
			Initialized = false;
        }

        /// <summary>
        /// Die vom Designer aufgerufene Revive-Methode.
        /// </summary>
		void ISupportInitialize.EndInit()
        {
            // The Idle hook and MIDI setup are made only at runtime. A MIDI device assigned
            // between BeginInit and EndInit is therefore set up here.
            Initialized = true;
			if ( !DesignMode )
            {
                Application.Idle += Application_Idle;
                SetupMIDI();
            }
        }

		#endregion

        #region Events

        public event EventHandler<PropertyEventArgs> PropertyChanged;

        public event EventHandler RenderFrameTimeChanged;

        public event EventHandler DisplayFieldTypeChanged;

        public event EventHandler<AddMediaEventArgs> AddMedia;

        public event EventHandler PreFrameDisplayFrame;

        public event EventHandler<DisplayFrameEventArgs> DisplayFrameChanged;

        public event EventHandler DisplayScaleChanged;

        public event EventHandler DisplayFrameStatusChanged;

        public event EventHandler<DragValueEventArgs> ExtraDragOver;

        public event EventHandler<DragValueEventArgs> ExtraDragDrop;

        public event EventHandler<melveLia.MedullaClr.MediaClr.Service.MSSaveImage.ImageEventArgs> SaveImageHandler;

        /// <summary>
        /// Event für das Speichern von Bild/Sequenz.
        /// </summary>
        public void OnSaveImageHandler(melveLia.MedullaClr.MediaClr.Service.MSSaveImage.ImageEventArgs e)
        {
            if (SaveImageHandler != null)
            {
                SaveImageHandler(this, e);
            }
        }

		public void OnDisplayScaleChanged( EventArgs e )
		{
			if ( DisplayScaleChanged != null )
			{
				DisplayScaleChanged( this, e );
			}
		}

        public void OnDisplayFrameStatusChanged(EventArgs e)
        {
            if ( DisplayFrameStatusChanged != null )
            {
                DisplayFrameStatusChanged( this, e );
            }
        }

        public void OnDisplayFieldTypeChanged( EventArgs e )
		{
			if ( DisplayFieldTypeChanged != null )
			{
				DisplayFieldTypeChanged(this, e);
			}
		}

        public void OnRenderFrameTimeChanged( EventArgs e )
		{
			if ( RenderFrameTimeChanged != null )
			{
				RenderFrameTimeChanged( this, e );
			}
		}

        public void OnAddMedia( AddMediaEventArgs e )
		{
			if ( AddMedia != null )
			{
				AddMedia( this, e );
			}
		}

        public void OnDisplayFrameChanged( DisplayFrameEventArgs e )
		{
			if ( DisplayFrameChanged != null )
			{
				// Exceptions thrown by subscribers are logged through DebugException and not
				// passed on. A failing handler therefore cannot abort the DisplayFrame setter that
				// raises this event.
				try
				{
					DisplayFrameChanged( this, e );
				}
				catch ( Exception exc )
				{
					melveLia.MedullaClr.Medulla.DebugException( exc );
				}
			}
		}

        /// <summary>
        /// This wraps the frame together with CurrentTC in event args and raises
        /// DisplayFrameChanged through the public overload.
        /// </summary>
        void OnDisplayFrameChanged( ISuperVidFrame frame )
		{
			OnDisplayFrameChanged( new DisplayFrameEventArgs( frame, CurrentTC ) );
		}

        public void OnPreFrameDisplayFrame( EventArgs e )
		{
			if ( PreFrameDisplayFrame != null )
			{
				PreFrameDisplayFrame( this, e );
			}
		}

        void OnExtraDragOver( DragValueEventArgs e )
		{
			if ( ExtraDragOver != null )
			{
				ExtraDragOver( this, e );
			}
		}

        void OnExtraDragDrop( DragValueEventArgs e )
		{
			if ( ExtraDragDrop != null )
			{
				ExtraDragDrop( this, e );
			}
		}

        void OnPropertyChanged( PropertyEventArgs e )
		{
			if ( PropertyChanged != null )
			{
				PropertyChanged( this, e );
			}
		}

		#endregion

        #region Linking

        [CategoryAttribute( "Linking" )]
        [DefaultValueAttribute( typeof( MediaBinComponent ), "null" )]
        public MediaServiceComponent MediaService
        {
            get { return mMediaService; }
            set
            {
                // Assigning the same instance again does nothing. It does not trigger a reload.
                if ( mMediaService != value )
                {
                    if ( mMediaService != null )
                    {
                        mMediaService.MediaChanged -=
							mMediaService_MediaChanged;
                        mMediaService.ErrorTextChanged -=
							mMediaService_ErrorTextChanged;
                    }

                    mMediaService = value;

                    if ( mMediaService != null )
                    {
                        mMediaService.MediaChanged +=
							mMediaService_MediaChanged;
                        mMediaService.ErrorTextChanged +=
							mMediaService_ErrorTextChanged;
                    }

                    // Stopping the playback thread comes before UpdateMedia so that playback is
                    // halted before the media is re-read. Nothing is reloaded in the designer or
                    // during disposal.
                    if ( !Disposing && !DesignMode && !melveLia.MedullaClr.Medulla.IsInDesigner )
                    {
                        StopPlayThread();
                        UpdateMedia();
                        RefreshFrame();
                    }
                }
            }
        }

        /// <summary>
        /// The same handler also receives ErrorTextChanged from MediaServiceForEventNotify, so the
        /// sender can be either component. The singleton check comes first and throws even when the
        /// error text is only being cleared.
        /// </summary>
        private void mMediaService_ErrorTextChanged( object sender, EventArgs e )
        {
            if ( MediaSingletonComponent.Singleton == null )
            {
                throw new NullReferenceException( "MediaSingletonComponent.Singleton" );
            }

            MediaServiceComponent cp = (MediaServiceComponent)sender;
            // An empty or null error text removes the displayed text. Any other text becomes an
            // error overlay that replaces CurrentOverlay.
            if ( string.IsNullOrEmpty( cp.ErrorText ) )
            {
                ClearDisplayText();
            }
            else
            {
                Overlay overlay = new Overlay( cp.ErrorText, StyleType.Error );
                UpdateScrollSliders( null );
                // Only the InstallRecommendedCodecs extension makes the overlay clickable. A click
                // then asks the media singleton to install codecs.
                if ( cp.ErrorExtension == MediaServiceComponent.ErrorExtensionType.InstallRecommendedCodecs )
                {
                    overlay.Click += OverlayClick_InstallRecommendedCodecs;
                }
                CurrentOverlay = overlay;
            }
        }

        void OverlayClick_InstallRecommendedCodecs( object sender, EventArgs e )
        {
            MediaSingletonComponent.Singleton.PerformInstallRecommendedCodecs();
        }

        /// <summary>
        /// The order is: stop playback, read the new media, and repaint the frame only when
        /// AutoMedia is on.
        /// </summary>
        void mMediaService_MediaChanged( object sender, EventArgs e )
        {
            StopPlayThread();
            UpdateMedia();
            if ( AutoMedia )
            {
                RefreshFrame();
            }
        }

        /// <summary>
        /// Only ErrorTextChanged is subscribed here, not MediaChanged. This second component
        /// therefore contributes error overlays but never reloads media.
        /// </summary>
        [CategoryAttribute( "Linking" )]
        [DescriptionAttribute( "Zweite Instanz, um bei Source/Target-Trennung auch auf ErrorTextChanged reagieren zu können.\r\nIn diesem Fall wird hier Source verwendet." )]
        [DefaultValueAttribute(typeof(MediaBinComponent), "null")]
        public MediaServiceComponent MediaServiceForEventNotify
        {
            [DebuggerStepThrough]
            get { return mMediaServiceForEventNotify; }
            set
            {
                if ( mMediaServiceForEventNotify != value )
                {
                    if ( mMediaServiceForEventNotify != null )
                    {
                        mMediaServiceForEventNotify.ErrorTextChanged -=
							mMediaService_ErrorTextChanged;
                    }

                    mMediaServiceForEventNotify = value;

                    if ( mMediaServiceForEventNotify != null )
                    {
                        mMediaServiceForEventNotify.ErrorTextChanged +=
							mMediaService_ErrorTextChanged;
                    }
                }
            }
        }

        /// <summary>
        /// This is stored without any subscription. The Media setter closes it before a media
        /// switch and then hands it the new media.
        /// </summary>
        [CategoryAttribute( "Linking" )]
        [DescriptionAttribute( "Weiterleitung von hier zugewiesenen Media-Instanzen, um z.B. den Ruler mit erweiterten Daten (wie CacheTimeRegion) zu versorgen." )]
        [DefaultValueAttribute(typeof(MediaBinComponent), "null")]
        public MediaServiceComponent MediaServiceTarget
        {
            [DebuggerStepThrough]
            get { return mMediaServiceTarget; }
            set
            {
                if ( mMediaServiceTarget != value )
                {
                    mMediaServiceTarget = value;
                }
            }
        }

        [CategoryAttribute( "Linking" )]
        [DefaultValueAttribute( typeof( MediaBinComponent ), "null" )]
        public MediaPropertyComponent MediaProperty
        {
            [DebuggerStepThrough]
            get
            {
                return mMediaProperty;
            }
            set
            {
                // The five handlers are moved from the old property component to the new one
                // before the new value is examined.
                if ( mMediaProperty != value )
                {
                    if ( mMediaProperty != null )
                    {
                        mMediaProperty.MediaTimeChanged -= mMediaProperty_MediaTimeCodeChanged;
                        mMediaProperty.PlayingChanged -= mMediaProperty_PlayingChanged;
                        mMediaProperty.MediaRangeChanged -= mMediaProperty_MediaRangeChanged;
                        mMediaProperty.EditTimeRangeChanged -= mMediaProperty_EditTimeRangeChanged;
                        mMediaProperty.MediaChanged -= mMediaProperty_MediaChanged;
                    }

                    mMediaProperty = value;

                    if ( mMediaProperty != null )
                    {
                        mMediaProperty.MediaTimeChanged += mMediaProperty_MediaTimeCodeChanged;
                        mMediaProperty.PlayingChanged += mMediaProperty_PlayingChanged;
                        mMediaProperty.MediaRangeChanged += mMediaProperty_MediaRangeChanged;
                        mMediaProperty.EditTimeRangeChanged += mMediaProperty_EditTimeRangeChanged;
                        mMediaProperty.MediaChanged += mMediaProperty_MediaChanged;
                    }

                    // A new component that has a MediaService also takes over the MediaService
                    // link, which reloads the media. A new component without one leaves
                    // MediaService unchanged. Assigning null clears MediaService as well.
                    if ( mMediaProperty != null )
                    {
                        if ( mMediaProperty.MediaService != null )
                        {
                            MediaService = mMediaProperty.MediaService;
                            return;
                        }
                    }
                    else
                    {
                        MediaService = null;
                    }
                }
            }
        }

        /// <summary>
        /// Both a media change and an edit-range change re-read the time values, but only at
        /// runtime.
        /// </summary>
        void mMediaProperty_MediaChanged( object sender, EventArgs e )
        {
            if ( DesignMode == false )
            {
                ReadTimeValues();
            }
        }

        void mMediaProperty_EditTimeRangeChanged( object sender, EventArgs e )
        {
            if ( DesignMode == false )
            {
                ReadTimeValues();
            }
        }

        void mMediaProperty_MediaRangeChanged( object sender, EventArgs e )
        {
            // A range change repaints only when RefreshFrameOnTimeRangeChanged is on and the
            // property is not playing. During playback the range change alone does not force a
            // repaint.
            if ( Initialized && !Disposing && RefreshFrameOnTimeRangeChanged && !MediaProperty.Playing )
            {
                RefreshFrame();
            }
        }

        /// <summary>
        /// NeedUpdateDisplayFrameStatus is set on every transition. Starting playback only starts
        /// the thread when PlayThreadEnabled is on. Stopping playback, or playing with the thread
        /// disabled, stops the thread, copies the playback time code into MediaRenderTimeProperty
        /// and repaints.
        /// </summary>
        void mMediaProperty_PlayingChanged( object sender, EventArgs e )
        {
            if ( Initialized && !Disposing )
            {
                NeedUpdateDisplayFrameStatus = true;
                if ( PlayThreadEnabled && MediaProperty.Playing )
                {
                    StartPlayThreadIfGood();
                }
                else
                {
                    StopPlayThread();
                    if ( MediaRenderTimeProperty != null )
                    {
                        MediaRenderTimeProperty.MediaTimeCode = MediaPlayback.MediaTimeCode;
                    }
                    RefreshFrame();
                }
                // MediaRenderTimeProperty mirrors the playing state of MediaPlayback. Editors are
                // notified after the thread has been started or stopped.
                if ( MediaRenderTimeProperty != null )
                {
                    MediaRenderTimeProperty.Playing = MediaPlayback.Playing;
                }
                EditorPlayingChanged( EventArgs.Empty );
            }
        }

        void mMediaProperty_MediaTimeCodeChanged( object sender, EventArgs e )
        {
            if ( Initialized && !Disposing )
            {
                // When a playback thread is running, that thread is responsible for the displayed
                // frame, so no RefreshFrame is made here. MediaRenderTimeProperty follows the
                // playback time code only while the internal Playing flag is false.
                if ( PlaybackThread == null )
                {
                    RefreshFrame();
                }
                if ( !Playing )
                {
                    if ( MediaRenderTimeProperty != null )
                    {
                        MediaRenderTimeProperty.MediaTimeCode = MediaPlayback.MediaTimeCode;
                    }
                }
            }
        }

        /// <summary>
        /// This is a plain reference with no event subscription. PlayingChanged and time-code
        /// changes write its Playing flag and MediaTimeCode.
        /// </summary>
        [CategoryAttribute( "Linking" )]
        [DescriptionAttribute( "Berechnung TC während dem Playback)" )]
        [DefaultValueAttribute(typeof(MediaBinComponent), "null")]
        public MediaPropertyComponent MediaRenderTimeProperty
        {
            [DebuggerStepThrough]
            get { return mMediaRealtimeProperty; }
            set { mMediaRealtimeProperty = value; }
        }

        [CategoryAttribute( "Linking" )]
        [DefaultValueAttribute( typeof( MediaBinComponent ), "null" )]
        public MediaBinComponent MediaBinService
        {
            [DebuggerStepThrough]
            get
            {
                return mMediaBinService;
            }
            set
            {
                if ( mMediaBinService != value )
                {
                    if ( mMediaBinService != null )
                    {
                        mMediaBinService.ClipPropertyChanged -=
							mMediaBinService_ClipPropertyChanged;
                    }

                    mMediaBinService = value;

                    if ( mMediaBinService != null )
                    {
                        mMediaBinService.ClipPropertyChanged +=
							mMediaBinService_ClipPropertyChanged;
                    }
                }
            }
        }

        void mMediaBinService_ClipPropertyChanged( object sender, MediaClipEventArgs e )
        {
            // Only the clip property of kind ClipProperty_Properties counts. It refreshes the
            // stream info, then the media display, then raises the display-property notification.
            if ( Initialized && e.PropertyName == MediaBinComponent.ClipProperty_Properties )
            {
                UpdateVideoStreamInf();
                UpdateMediaDisplay();
                OnDisplayPropertyChanged();
            }
        }

        [CategoryAttribute( "Linking" )]
        [DefaultValueAttribute(typeof(MediaPlaybackComponent), "null")]
        public MediaPlaybackComponent MediaPlayback
        {
            [DebuggerStepThrough]
            get
            {
                return mMediaPlayback;
            }
            set
            {
                if ( mMediaPlayback != value )
                {
                    if ( mMediaPlayback != null )
                    {
                        mMediaPlayback.PlaybackSpeedChanged -=
							mMediaPlayback_PlaybackSpeedChanged;
                    }

                    mMediaPlayback = value;

                    // Only speed changes are observed on the playback component.
                    if ( mMediaPlayback != null )
                    {
                        mMediaPlayback.PlaybackSpeedChanged +=
							mMediaPlayback_PlaybackSpeedChanged;
                    }
                }
            }
        }

        void mMediaPlayback_PlaybackSpeedChanged( object sender, EventArgs e )
        {
            // A speed change during threaded playback resets the playback parameters and
            // recomputes the playback time. It then discards the buffered frames, which were
            // prepared for the old speed.
            if ( PlayThreadEnabled && MediaProperty.Playing )
            {
                ResetPlaybackParms();
                UpdatePlaybackTime();
                ClearPlayFrames();
            }
        }

        [CategoryAttribute( "Linking" )]
        [DefaultValueAttribute( typeof( AppKeysComponent ), "null" )]
        public AppKeysComponent AppKeys
        {
            [DebuggerStepThrough]
            get
            {
                return mAppKeys;
            }
            set
            {
                // Registering passes this control as the IAppKeyCodeHandler. Replacing the
                // component unregisters it from the old one first.
                if ( mAppKeys != value )
                {
                    if ( mAppKeys != null )
                    {
                        mAppKeys.UnregisterCtrlKeyHandler( this );
                    }

                    mAppKeys = value;

                    if ( mAppKeys != null )
                    {
                        mAppKeys.RegisterCtrlKeyHandler( this );
                    }
                }
            }
        }

        [CategoryAttribute( "Linking" )]
        [DefaultValueAttribute( typeof( MediaInputDeviceComponent ), "null" )]
        public MediaInputDeviceComponent MidiInputDevice
        {
            [DebuggerStepThrough]
            get
            {
                return mMidiInputDevice;
            }
            set
            {
                if ( mMidiInputDevice != value )
                {
                    // Cleanup and setup run only when the control is initialized. During designer
                    // initialization the new device is simply stored, and EndInit sets it up.
                    if ( Initialized )
                    {
                        CleanupMIDI();
                    }

                    mMidiInputDevice = value;

                    if ( Initialized && !DesignMode )
                    {
                        SetupMIDI();
                    }
                }
            }
        }
        #endregion

        #region Internal properties

        Bitmap FrameBitmap
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mFrameBitmap; }
            // Assigning a different bitmap disposes the previous one, so a bitmap must not be used
            // elsewhere once it has been replaced here. Invalidate is skipped while a playback
            // thread runs or during setup, disposal or design mode.
            set
            {
                if ( mFrameBitmap != value )
                {
                    if ( mFrameBitmap != null )
                    {
                        mFrameBitmap.Dispose();
                    }
                    mFrameBitmap = value;

                    if ( Initialized && !Disposing && !DesignMode && PlaybackThread == null )
                    {
                        Invalidate();
                    }
                }
            }
        }

        private double DisplayFrameTimeCode
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return mDisplayFrameTimeCode;
            }
            set
            {
                mDisplayFrameTimeCode = value;
            }
        }

        SmartMetric Metric
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mMetric; }
            // The metric is owned by the control: replacing it or setting null disposes the old
            // one.
            set
            {
                if ( mMetric != value )
                {
                    if ( mMetric != null )
                    {
                        mMetric.Dispose();
                    }
                    mMetric = value;
                }
            }
        }

        private double SystemTime
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return Performence.PerformanceTime();
            }
        }

        TimeCode PlaybackStartTimeCode
        {
            get
            {
                return PlayTimeBounds.Start;
            }
        }

        TimeCode PlaybackEndTimeCode
        {
            get
            {
                return PlayTimeBounds.End;
            }
        }

        TimeCode PlaybackLastTimeCode
        {
            get
            {
                // Instead of using PlayTimeBounds.End directly, this returns the time code that
                // MediaProperty.PredTimeCode derives from it.
                return MediaProperty.PredTimeCode( PlayTimeBounds.End );
            }
        }
        double PlaybackDurationTime
        {
            get
            {
                return PlayTimeBounds.Duration.Time;
            }
        }

        PointF MaximumSphericalRotationRAD
        {
            [DebuggerStepThrough]
            get
            {
                // Without a MediaProperty the limits are a full turn horizontally and half a turn
                // vertically, in radians. Otherwise they come from the capture metric's longitude
                // and latitude.
                if ( MediaProperty == null )
                {
                    return new PointF( (float)Math.PI * 2, (float)Math.PI );
                }
                SphericalVideoCaptureMetric SVCM = MediaProperty.SVCM;
                return new PointF( SVCM.Longitude, SVCM.Latitude );
            }
        }
        float SphericalSliderScale
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // DisplayScale is raised to at least 1 and then multiplied by 4. For example,
                // scale 0.5 gives 4 and scale 2.5 gives 10.
                return Math.Max( 1, DisplayScale ) * 4;
            }
        }
        #endregion

        #region Media

        /// <summary>
        /// Zielmedia (ISuperMedia)
        /// </summary>
        [BrowsableAttribute( false )]
        [DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Hidden )]
        public ISuperMedia Media
        {
            get
            {
                return mMedia;
            }
            set
            {
                // The target link is closed before the switch and opened with the new value
                // afterwards. With AutoCloseMedia, DisplayFrame is cleared before the old media is
                // closed.
                if ( mMedia != value )
                {
                    if ( MediaServiceTarget != null )
                    {
                        MediaServiceTarget.Close( false );
                    }
                    if ( AutoCloseMedia )
                    {
                        DisplayFrame = null;
                        if ( mMedia != null )
                        {
                            mMedia.Close();
                        }
                    }

                    mMedia = value;

                    if ( MediaServiceTarget != null )
                    {
                        MediaServiceTarget.OpenMedia( value );
                    }
                }

                // These two updates also run when the same media is assigned again. Reassigning
                // the current media is therefore a way to refresh the stream info and the display.
                UpdateVideoStreamInf();
                UpdateMediaDisplay();
            }
        }

        [BrowsableAttribute( false )]
        [DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Hidden )]
        public ISuperVidFrame DisplayFrame
        {
            get
            {
                return mDisplayFrame;
            }
            set
            {
                // This is captured once, before the value changes, so that release and begin of
                // the async progress use the same decision.
                bool HaveInitialized = Initialized && !Disposing;
                if ( mDisplayFrame != value )
                {
                    try
                    {
                        // Progress tracking of the previous frame is released before the new
                        // frame's progress is started. During setup or disposal no tracking is
                        // changed.
                        if ( HaveInitialized )
                        {
                            ReleaseAsyncFrameProgess();
                        }

                        mDisplayFrame = value;

                        if ( !Disposing )
                        {
                            if ( HaveInitialized )
                            {
                                if ( mDisplayFrame != null )
                                {
                                    BeginAsyncFrameProgess( mDisplayFrame.AsyncProgress );
                                }
                            }

                            if ( HaveInitialized && !DesignMode && PlaybackThread == null )
                            {
                                // Because && evaluates left to right, RefreshFrame is called only
                                // when AsynRefresh is off. A synchronous Refresh follows only if
                                // RefreshFrame returns true and DisplayFrameRefresh is Always.
                                if ( !AsynRefresh && RefreshFrame() && DisplayFrameRefresh == RefreshBehave.Always )
                                {
                                    Refresh();
                                }

                                OnDisplayFrameChanged( mDisplayFrame );
                            }
                        }
                    }
                    catch ( Exception exc )
                    {
                        melveLia.MedullaClr.Medulla.DebugException( exc );
                    }
                }
            }
        }
        #endregion
	}
}
