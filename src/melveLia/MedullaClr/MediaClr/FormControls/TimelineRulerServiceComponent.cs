/*
 * Keeps a timeline ruler, an optional second ruler (Slave1), a scroll-and-zoom bar and a
 * MediaPropertyComponent in step, so zoom, scroll position and display start time agree. Media
 * events (range, mark range, trimming, slicing, time) and bar events (position, zoom) run into
 * UpdateTimeLevel, SyncDisplayMetric, PerformDeltaZoom, UpdateMetric and UpdateScroll. These push
 * NoniusScale, the bar's End, Content and Position, and DisplayStartTime to the linked parts.
 * DisableNotifyCount is raised around each push, and the handlers act only while it is zero. The
 * time measure is shared through MediaSingletonComponent.Singleton: EndInit subscribes to it
 * outside design mode, and Dispose detaches. Registering with AppKeysComponent makes shortcuts
 * under SuperAppKey drive zoom, frame stepping and jumps to in/out.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
    #region TimelineRulerServiceComponent
    /// <summary>
    /// Simple binding
    /// </summary>
    public class TimelineRulerServiceComponent : Component, System.ComponentModel.ISupportInitialize, IAppKeyCodeHandler
    {
        /// <summary>
        /// True unless BeginInit has run without EndInit, so events that arrive during designer
        /// initialization are ignored.
        /// </summary>
        private bool									Initialized								= true;
        /// <summary>
        /// Re-entrancy counter, raised in try/finally by each method that writes into linked parts.
        /// Most handlers act only at zero. Singleton_PropertyChanged acts at exactly one, which is
        /// its own increment.
        /// </summary>
        private int										DisableNotifyCount;
        /// <summary>
        /// Clipped level whose start/end and cut-in/out codes feed MediaStartTime and
        /// MediaDurationTime; UpdateTimeLevel refreshes it.
        /// </summary>
        MediaPropertyComponent.TimeLevel				TimeLevel								= new MediaPropertyComponent.TimeLevel(0);
        Keys											mSuperAppKey							= Keys.T;
        /// <summary>
        /// Raw zoom. In Auto measure it is the TimelineScale itself, and 1 makes the scroll range
        /// equal the ruler width, so the whole duration is visible.
        /// </summary>
        double											mTimelineScale							= 1;
        /// <summary>
        /// The measure the zoom was last set up for; the singleton's own value may already have
        /// moved on when its PropertyChanged arrives.
        /// </summary>
        TimeMeasureType									mMeasure;
        /// <summary>
        /// Set by MediaChanged. The next MediaRangeChanged applies PerformDeltaZoom(1) once and
        /// clears it.
        /// </summary>
        bool											MediaChangedWorkaround;
        ITimeRulerMetrics								mRuler;
        ITimeRulerMetrics								mSlave1;
        /// <summary>
        /// Source whose DisplayPixelPerSecound / NoniusScale is copied to Ruler and Slave1, and
        /// which non-Auto TimelineScale reads.
        /// </summary>
        ITimeRulerMetrics								mSyncDisplayMetricsFrom;
        Control											mRulerControl;
        IScrollAndZoomBar								mTimeScrollbar;
        MediaPropertyComponent							mMediaProperty;
        AppKeysComponent								mAppKeys;
        bool											mSnapping								= false;
        private System.ComponentModel.IContainer		components;

        public TimelineRulerServiceComponent()
        {
            InitializeComponent();

            PrvInit();
        }

        public TimelineRulerServiceComponent(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();

            PrvInit();
        }

        private void PrvInit()
        {
        }

        private void PrvDispose()
        {
            // Pairs with the subscription made in EndInit.
            MediaSingletonComponent.Singleton.PropertyChanged								-=new EventHandler(Singleton_PropertyChanged);

            // Setting each link to null through its setter removes every event handler and
            // unregisters the key handler.
            MetricModeChanged				= null;
            SnappingChanged					= null;
            MediaProperty					= null;
            RulerControl					= null;
            TimeScrollbar					= null;
            Ruler							= null;
            Slave1							= null;
            SyncDisplayMetricsFrom			= null;
            AppKeys							= null;
        }

        public void BeginInit()
        {
            Initialized						= false;
        }

        public void EndInit()
        {
            Initialized						= true;
            // In the designer there is no singleton subscription, and no metric, scroll or
            // time-level setup.
            if(DesignMode==false && Medulla.IsInDesigner==false)
            {
                MediaSingletonComponent.Singleton.PropertyChanged	+=new EventHandler(Singleton_PropertyChanged);
                // Local snapshot so CoreSetMeasure can detect a change even if the singleton
                // already holds the new value.
                mMeasure						= MediaSingletonComponent.Singleton.TimeMeasure;
                // Time level first so durations are current, then scale and scroll, then
                // pixel-per-second sync.
                UpdateTimeLevel();
                UpdateMetric();
                SyncDisplayMetric();
            }
        }

        private void Singleton_PropertyChanged(object sender, EventArgs e)
        {
            // Always raises MetricModeChanged. The measure is applied only when no other method
            // holds the counter; otherwise the count exceeds one and CoreSetMeasure is skipped.
            try
            {
                DisableNotifyCount++;
                OnMetricModeChanged(EventArgs.Empty);
                if(DisableNotifyCount == 1)
                {
                    CoreSetMeasure(MediaSingletonComponent.Singleton.TimeMeasure);
                }
            }
            finally
            {
                DisableNotifyCount--;
            }
        }

        public event EventHandler				MetricModeChanged;
        public event EventHandler				SnappingChanged;

        public void OnSnappingChanged(EventArgs e)
        {
            if(SnappingChanged != null)
            {
                SnappingChanged(this, e);
            }
        }

        public void OnMetricModeChanged(EventArgs e)
        {
            if(MetricModeChanged != null)
            {
                MetricModeChanged(this, e);
            }
        }

        /// <summary>
        /// Set the MC to which all pixel navigation settings are synced
        /// </summary>
        [Category("Linking"), System.ComponentModel.Description("Ruler Control")]
        public ITimeRulerMetrics				Ruler
        {
            get
            {
                return mRuler;
            }
            set
            {
                // Nothing is subscribed here; the update methods only read and write Ruler.
                if(mRuler != value)
                {
                    mRuler			= value;
                }
            }
        }

        [Category("Linking"), Description("Optional")]
        public ITimeRulerMetrics				Slave1
        {
            get
            {
                return mSlave1;
            }
            set
            {
                if(mSlave1 != value)
                {
                    mSlave1			= value;
                }
            }
        }

        [Category("Linking"), Description("Notify any metric change of this control")]
        public ITimeRulerMetrics				SyncDisplayMetricsFrom
        {
            get
            {
                return mSyncDisplayMetricsFrom;
            }
            set
            {
                if(mSyncDisplayMetricsFrom != value)
                {
                    if(mSyncDisplayMetricsFrom != null)
                    {
                        // The handler moves from the old source to the new one, so only one source
                        // drives sync at a time.
                        mSyncDisplayMetricsFrom.DisplayMetricChanged				-=new EventHandler(mSyncDisplayMetricsFrom_DisplayMetricChanged);
                    }
                    mSyncDisplayMetricsFrom			= value;
                    if(mSyncDisplayMetricsFrom != null)
                    {
                        mSyncDisplayMetricsFrom.DisplayMetricChanged				+=new EventHandler(mSyncDisplayMetricsFrom_DisplayMetricChanged);
                    }
                }
            }
        }

        private void mSyncDisplayMetricsFrom_DisplayMetricChanged(object sender, EventArgs e)
        {
            // A pixel-density change alters non-Auto TimelineScale, so the scale is recomputed and
            // then propagated to both rulers.
            if(Initialized && DisableNotifyCount==0 && DesignMode==false)
            {
                UpdateMetric();
                SyncDisplayMetric();
            }
        }

        [Category("Linking")]
        public Control							RulerControl
        {
            get
            {
                return mRulerControl;
            }
            set
            {
                if(mRulerControl != value)
                {
                    if(mRulerControl != null)
                    {
                        mRulerControl.SizeChanged			-=new EventHandler(mRulerControl_SizeChanged);
                    }
                    mRulerControl			= value;
                    if(mRulerControl != null)
                    {
                        mRulerControl.SizeChanged			+=new EventHandler(mRulerControl_SizeChanged);
                    }
                }
            }
        }

        private void mRulerControl_SizeChanged(object sender, EventArgs e)
        {
            // The width feeds ScrollbarRangeEnd. UpdateMetric(1) recomputes the range and centres
            // on the current time, and this handler does not check DisableNotifyCount.
            if(Initialized && DesignMode==false)
            {
                UpdateMetric(1);
            }
        }

        [Category("Linking")]
        public IScrollAndZoomBar				TimeScrollbar
        {
            get
            {
                return mTimeScrollbar;
            }
            set
            {
                if(mTimeScrollbar != value)
                {
                    if(mTimeScrollbar != null)
                    {
                        mTimeScrollbar.PositionChanged			-=new EventHandler(mTimeScrollbar_PositionChanged);
                        mTimeScrollbar.ZoomChanged				-=new EventHandler<ZoomBarEventArgs>(mTimeScrollbar_ZoomChanged);
                    }
                    mTimeScrollbar			= value;
                    if(mTimeScrollbar != null)
                    {
                        mTimeScrollbar.PositionChanged			+=new EventHandler(mTimeScrollbar_PositionChanged);
                        mTimeScrollbar.ZoomChanged				+=new EventHandler<ZoomBarEventArgs>(mTimeScrollbar_ZoomChanged);
                    }
                }
            }
        }

        private void mTimeScrollbar_ZoomChanged(object sender, ZoomBarEventArgs e)
        {
            if(Initialized && DisableNotifyCount==0 && DesignMode==false)
            {
                // e.Zoom is a relative factor multiplied into the current raw zoom.
                PerformDeltaZoom(e.Zoom);
            }
        }

        private void mTimeScrollbar_PositionChanged(object sender, EventArgs e)
        {
            if(Initialized && DisableNotifyCount==0 && DesignMode==false)
            {
                // Rulers follow the bar's new position without any write back to the bar.
                UpdateDisplayStartTimeFromScrollbar();
            }
        }

        [Category("Linking")]
        public MediaPropertyComponent			MediaProperty
        {
            get
            {
                return mMediaProperty;
            }
            set
            {
                if(mMediaProperty != value)
                {
                    if(mMediaProperty != null)
                    {
                        mMediaProperty.MediaTimeChanged						-=new EventHandler(mMediaProperty_MediaTimeChanged);
                        mMediaProperty.MediaRangeChanged					-=new EventHandler(mMediaProperty_MediaRangeChanged);
                        // Mark-range changes share the media-range handler.
                        mMediaProperty.MarkRangeChanged						-=new EventHandler(mMediaProperty_MediaRangeChanged);
                        mMediaProperty.TrimmingChanged						-=new EventHandler(mMediaProperty_TrimmingChanged);
                        mMediaProperty.MediaChanged							-=new EventHandler(mMediaProperty_MediaChanged);
                        mMediaProperty.SlicedChanged						-=new EventHandler(mMediaProperty_SlicedChanged);
                    }
                    mMediaProperty		= value;
                    if(mMediaProperty != null)
                    {
                        mMediaProperty.MediaTimeChanged						+=new EventHandler(mMediaProperty_MediaTimeChanged);
                        mMediaProperty.MediaRangeChanged					+=new EventHandler(mMediaProperty_MediaRangeChanged);
                        mMediaProperty.MarkRangeChanged						+=new EventHandler(mMediaProperty_MediaRangeChanged);
                        mMediaProperty.TrimmingChanged						+=new EventHandler(mMediaProperty_TrimmingChanged);
                        mMediaProperty.SlicedChanged						+=new EventHandler(mMediaProperty_SlicedChanged);
                        mMediaProperty.MediaChanged							+=new EventHandler(mMediaProperty_MediaChanged);
                    }
                }
            }
        }

        private void mMediaProperty_MediaChanged(object sender, EventArgs e)
        {
            if(Initialized && DisableNotifyCount==0)
            {
                // Only sets a flag; the zoom reapply waits for the next MediaRangeChanged, after
                // the time level has been refreshed.
                MediaChangedWorkaround			= true;
            }
        }

        private void mMediaProperty_TrimmingChanged(object sender, EventArgs e)
        {
            if(Initialized && DisableNotifyCount==0)
            {
                // Trimming changes which span defines start and duration. Zoom is reapplied at
                // factor 1 to recompute the range at the same raw scale, then the view is centred.
                UpdateTimeLevel();
                SyncDisplayMetric();
                PerformDeltaZoom(1);
                UpdateScroll(true);
            }
        }

        private void mMediaProperty_SlicedChanged(object sender, EventArgs e)
        {
            if(Initialized && DisableNotifyCount==0)
            {
                // Slicing switches between slice and standard levels, so the same refresh as
                // trimming follows.
                UpdateTimeLevel();
                SyncDisplayMetric();
                PerformDeltaZoom(1);
                UpdateScroll(true);
            }
        }


        private void mMediaProperty_MediaRangeChanged(object sender, EventArgs e)
        {
            if(Initialized && DisableNotifyCount==0)
            {
                // The view stays put unless the current time has left it; zoom is reapplied only
                // after a media change.
                UpdateTimeLevel();
                SyncDisplayMetric();
                if(MediaChangedWorkaround)
                {
                    PerformDeltaZoom(1);
                    MediaChangedWorkaround							= false;
                }
                UpdateScroll(false);
            }
        }

        private void mMediaProperty_MediaTimeChanged(object sender, EventArgs e)
        {
            if(Initialized && DisableNotifyCount==0)
            {
                // A time move scrolls the view only when the pointer leaves the shown range.
                UpdateScroll(false);
            }
        }

        [Category("Linking"), DefaultValue(null)]
        public AppKeysComponent					AppKeys
        {
            get
            {
                return mAppKeys;
            }
            set
            {
                if(mAppKeys != value)
                {
                    if(mAppKeys != null)
                    {
                        // The handler moves to the new AppKeysComponent, so shortcuts are never
                        // handled by both.
                        mAppKeys.UnregisterCtrlKeyHandler(this);
                    }
                    mAppKeys			= value;
                    if(mAppKeys != null)
                    {
                        mAppKeys.RegisterCtrlKeyHandler(this);
                    }
                }
            }
        }

        [Category("Config"), DefaultValue(Keys.T)]
        public Keys								SuperAppKey
        {
            get
            {
                return mSuperAppKey;
            }
            set
            {
                mSuperAppKey			= value;
            }
        }

        [Category("Param"), DefaultValue(TimeMeasureType.Auto)]
        public TimeMeasureType					Measure
        {
            // Reads the shared singleton, not mMeasure, so it reflects changes made by other
            // components.
            get
            {
                return MediaSingletonComponent.Singleton.TimeMeasure;
            }
            set
            {
                CoreSetMeasure(value);
            }
        }

        [Category("Param"), DefaultValue(false)]
        public bool								Snapping
        {
            get
            {
                return mSnapping;
            }
            set
            {
                if(mSnapping != value)
                {
                    mSnapping		= value;
                    // Changes made during initialization or nested updates are stored without
                    // raising SnappingChanged.
                    if(Initialized && DisableNotifyCount==0)
                    {
                        OnSnappingChanged(EventArgs.Empty);
                    }
                }
            }
        }


        #region INTERNAL HELPERS
        /// <summary>
        /// Auto returns the raw zoom. Other measures turn it into a factor based on the source's
        /// pixel density: raw × NoniusScale / DisplayPixelPerSecound × unit. Example: raw 1, 100
        /// px/s, nonius 1, text width 80, Seconds gives 0.8. Without a source it returns 1. The
        /// setter only stores the raw value, so reading back can differ.
        /// </summary>
        private double							TimelineScale
        {
            get
            {
                if(Measure == TimeMeasureType.Auto)
                {
                    return mTimelineScale;
                }
                ITimeRulerMetrics		metrics		=SyncDisplayMetricsFrom;
                if(metrics == null)
                {
                    return 1;
                }

                double		scale					= Ruler.TimeCodeTextDisplayWidth;
                // The source's pixels per second with its own nonius zoom factored out.
                double		denominator				= metrics.DisplayPixelPerSecound / metrics.NoniusScale;
                double		zoom					= mTimelineScale / denominator;
                switch(Measure)
                {
                    case TimeMeasureType.Seconds:
                        zoom						*= scale;
                        break;
                    case TimeMeasureType.Minutes:
                        // Per-minute and per-hour units divide the text width by 60 and 3600, e.g.
                        // width 80 in Minutes gives 80/60.
                        zoom						*= scale / 60;
                        break;
                    case TimeMeasureType.Hours:
                        zoom						*= scale / 3600;
                        break;
                    default:
                        // Frame and any other measure: half the text width times frames per
                        // second, e.g. width 80 at 25 fps gives 1000.
                        zoom						*= (scale / 2) * MediaFrameRate;
                        break;
                }
                return zoom;
            }
            set
            {
                if(mTimelineScale != value)
                {
                    mTimelineScale			= value;
                }
            }
        }

        private double							MediaDurationTime
        {
            get
            {
                // Unlinked or offline gives 1, so the pixel/time factors keep a nonzero divisor.
                if(MediaProperty == null || MediaProperty.Online==false)
                {
                    return 1;
                }
                // When trimming, the full media span is used; otherwise the cut-in to cut-out
                // span.
                if(MediaProperty.Trimming)
                {
                    return (TimeLevel.MediaEndTimeCode-TimeLevel.MediaStartTimeCode).Time;
                }
                return (TimeLevel.CutOutTimeCode-TimeLevel.CutInTimeCode).Time;
            }
        }

        private double							MediaStartTime
        {
            get
            {
                if(MediaProperty == null || MediaProperty.Online==false)
                {
                    return 0;
                }
                // Same origin choice as MediaDurationTime, so scroll offsets line up with it.
                if(MediaProperty.Trimming)
                {
                    return TimeLevel.MediaStartTimeCode.Time;
                }
                return TimeLevel.CutInTimeCode.Time;
            }
        }

        private double							MediaCurrentTime
        {
            get
            {
                if(MediaProperty == null)
                {
                    return 0;
                }
                return MediaProperty.MediaTime;
            }
        }

        private double							MediaFrameRate
        {
            get
            {
                if(MediaProperty == null || MediaProperty.Online==false)
                {
                    // 30 fps fallback used by the frame unit of TimelineScale when offline.
                    return 30;
                }
                return MediaProperty.FrameRate.ToDouble();
            }
        }

        private double							ScrollbarTimeOffset
        {
            get
            {
                if(TimeScrollbar == null)
                {
                    return 0;
                }
                // Bar position in pixels, converted to time past MediaStartTime.
                return TimeScrollbar.Position * PixelToTimeFactor;
            }
        }

        /// <summary>
        /// Time-Base for MediaTime offsets to Scrollbar...
        /// </summary>
        private double							PixelToTimeFactor
        {
            get
            {
                // Time per scroll pixel, e.g. duration 120 over a range end of 1200 gives 0.1.
                return MediaDurationTime / ScrollbarRangeEnd;
            }
        }

        private double							TimeToPixelFactor
        {
            get
            {
                return ScrollbarRangeEnd / MediaDurationTime;
            }
        }

        private double							ScrollbarRangeEnd
        {
            get
            {
                // Total scroll pixels, e.g. scale 2 with width 600 gives 1200: twice the visible
                // width, so half the media is shown.
                return TimelineScale * RulerDisplayWidth;
            }
        }

        private int								RulerDisplayWidth
        {
            get
            {
                if(RulerControl != null)
                {
                    return RulerControl.Width;
                }
                // Width used when no ruler control is linked.
                return 10;
            }
        }
        #endregion //INTERNAL HELPERS

        #region ACTIONS
        private void							CoreSetMeasure(TimeMeasureType mode)
        {
            try
            {
                // Acts if either the local snapshot or the singleton differs from mode. It resets
                // the raw zoom to 1, stores the mode in both places, and recomputes metrics with
                // mode 0, which scrolls only if the pointer is out of view.
                DisableNotifyCount++;

                if(mMeasure != mode || MediaSingletonComponent.Singleton.TimeMeasure != mode)
                {
                    double	zoom;
                    zoom								= 1;
                    mTimelineScale						= zoom;

                    mMeasure							= mode;
                    MediaSingletonComponent.Singleton.TimeMeasure						= mode;

                    UpdateMetric();
                }
            }
            finally
            {
                DisableNotifyCount--;
            }
        }

        private void							UpdateTimeLevel()
        {
            if(MediaProperty != null)
            {
                // Sliced media uses the clipped slice level; otherwise the clipped standard level.
                TimeLevel			= MediaProperty.Sliced ? MediaProperty.ClippedSliceLevel : MediaProperty.ClippedStdLevel;
            }
        }

        private void							UpdateMetric(int updateMode)
        {
            // updateMode: negative skips scrolling, 0 scrolls only if the pointer leaves the view,
            // positive centres on it.
            try
            {
                DisableNotifyCount++;

                double			zoom				= TimelineScale;

                if(TimeScrollbar != null)
                {
                    // End is the truncated scroll range and Content the visible width, so End -
                    // Content is the largest valid position.
                    TimeScrollbar.End				= (long)ScrollbarRangeEnd;
                    TimeScrollbar.Content			= RulerDisplayWidth;
                }
                if(Ruler != null)
                {
                    // Ruler and Slave1 get the same scale so their ticks match.
                    Ruler.NoniusScale				= zoom;
                }
                if(Slave1 != null)
                {
                    Slave1.NoniusScale				= zoom;
                }

                if(updateMode >= 0)
                {
                    UpdateScroll(updateMode>0);
                }
            }
            finally
            {
                DisableNotifyCount--;
            }
        }

        private void							UpdateMetric()
        {
            UpdateMetric(0);
        }
        
        private void							UpdateScroll(bool center)
        {
            // Nothing to scroll without both a media component and a bar; in that case rulers keep
            // their start time too.
            if(MediaProperty == null || TimeScrollbar == null)
            {
                return;
            }
            try
            {
                DisableNotifyCount++;

                var				trimming			= MediaProperty.Trimming;
                double			cur					= MediaCurrentTime;
                double			dur					= MediaDurationTime;
                double			off					= MediaStartTime;
                double			start				= off + ScrollbarTimeOffset;
                // Visible time span: duration 120 at scale 2 shows 60, so start 0 gives end 60.
                double			half				= dur / TimelineScale;
                double			end					= start + half;

                if(dur <= 0)
                {
                    // Zero or negative duration pins the bar to the left.
                    TimeScrollbar.Position			= 0;
                }
                else
                {
                    long		xTS;

                    if(center)
                    {
                        // Centres the pointer, e.g. cur 90 with span 60 gives start 60.
                        start						= cur - half * 0.5d;
                    }
                    else
                    {
                        // Move view when time-pointer is out of shown range
                        bool		perform			= false;
                        double		quart			= half * 0.25d;
                        double		inn				= MediaProperty.ClippedInTimeCode.Time;
                        double		outn			= MediaProperty.ClippedOutTimeCode.Time;
                        double		move			= 0;
                        var			visible			= cur>=inn && cur<outn;

                        if(cur <= start)
                        {
                            // Pointer before the view: shift so it sits a quarter span from the
                            // left. Start 30, cur 20, span 60 gives move -25 and new start 5.
                            move				= cur - quart - start;
                            perform				= true;
                        }
                        else if(cur >= end)
                        {
                            // Pointer past the view: shift so it sits a quarter span from the
                            // right. Start 30, cur 100, span 60 gives move 25, view 55–115.
                            move				= cur - half + quart - start;
                            perform				= true;
                        }
                        if(perform)
                        {
                            // While the left or right mouse button is held, step by ten scroll
                            // pixels of time in the move's direction instead of jumping.
                            if((Control.MouseButtons & (MouseButtons.Left|MouseButtons.Right)) != 0)
                            {
                                // dragging...
                                move			= Math.Sign(move) * 10 * PixelToTimeFactor;
                            }
                            start				+= move;
                            end					+= move;
                            move				= 0;
                        }

                        // Move view when in-out is in-visible
                        if(perform && visible)
                        {
                            // Only after a jump and with the pointer inside the clipped in/out. If
                            // in/out fits in the view, it is centred: view 0–60 with in/out 10–30
                            // moves by -10. Otherwise the view start is aligned to in, or the view
                            // end to out.
                            if(inn >= start && outn <= end)
                            {
                                move			= inn - ((end - start - (outn - inn)) / 2);
                                move			-= start;
                            }
                            else if(inn > start)
                            {
                                move			= inn - start;
                            }
                            else if(outn < end)
                            {
                                move			= outn - end;
                            }
                            start				+= move;
                            end					+= move;
                        }
                    }
                    // Back to pixels from the media origin, then clamped to [0, End - Content].
                    // Max runs last, so 0 wins when End is below Content.
                    xTS							=(long)((start - off)*TimeToPixelFactor);
                    xTS							=Math.Min(TimeScrollbar.End-TimeScrollbar.Content,xTS);
                    xTS							=Math.Max(0L,xTS);
                    // Differences of one pixel or less leave the bar alone, so rounding does not
                    // nudge it.
                    if(Math.Abs(TimeScrollbar.Position-xTS)>1L)
                    {
                        TimeScrollbar.Position	= xTS;
                    }
                }

                // Runs even when the position was not changed, so rulers always match the bar.
                UpdateDisplayStartTimeFromScrollbar();
            }
            finally
            {
                DisableNotifyCount--;
            }
        }

        private void							UpdateDisplayStartTimeFromScrollbar()
        {
            // Reads the bar's actual, clamped position back, so rulers start where the bar shows.
            double			tStart							= MediaStartTime + ScrollbarTimeOffset;
            if(Ruler != null)
            {
                Ruler.DisplayStartTime						= tStart;
            }
            if(Slave1 != null)
            {
                Slave1.DisplayStartTime						= tStart;
            }
        }

        private void							SyncDisplayMetric()
        {
            // Copies the source's density, minus its nonius zoom, to the other rulers. The source
            // itself is never written, so it cannot feed back into its own value.
            ITimeRulerMetrics		metrics		= SyncDisplayMetricsFrom;
            if(metrics != null)
            {
                double			pps					= metrics.DisplayPixelPerSecound / metrics.NoniusScale;
                if(Ruler != null && Ruler != metrics)
                {
                    Ruler.DisplayPixelPerSecound		= pps;
                }
                if(Slave1 != null && Slave1 != metrics)
                {
                    Slave1.DisplayPixelPerSecound		= pps;
                }
            }
        }
        #endregion // ACTIONS

        #region MOUSE
        private void							PerformDeltaZoom(double zoom)
        {
            try
            {
                DisableNotifyCount++;

                // Multiplies the raw zoom, e.g. 2 × 1.5 gives 3. Auto never goes below 1, which
                // would show more than the whole media.
                double		z			= zoom * mTimelineScale;

                if(Measure == TimeMeasureType.Auto)
                {
                    z						= Math.Max(1, z);
                }
                TimelineScale			= z;

                if(TimeScrollbar != null)
                {
                    TimeScrollbar.End		= (long)ScrollbarRangeEnd;
                }

                // Recomputes metrics and centres the view on the current time.
                UpdateMetric(1);
            }
            finally
            {
                DisableNotifyCount--;
            }
        }

        private void							InternalApplyZoom(double Scale)
        {
            // Outside Auto, dropping below 1 moves Measure to the next enum value toward Hours and
            // restarts at 15. Reaching 15 moves it back one value and restarts at 1. Each Measure
            // assignment runs CoreSetMeasure before the new raw zoom is stored.
            if(Measure != TimeMeasureType.Auto)
            {
                if(Scale < 1)
                {
                    if(Measure < TimeMeasureType.Hours)
                    {
                        Measure				+= 1;
                        Scale				= 15;
                    }
                }
                else if(Scale >= 15)
                {
                    if(Measure > TimeMeasureType.Auto)
                    {
                        Measure				-= 1;
                        Scale				= 1;
                    }
                }
            }
            // Every path leaves the raw zoom at 1 or more.
            TimelineScale		= Math.Max(1, Scale);
        }

        private void							IncZoom(int dir)
        {
            // Steps of ×1.5 or ÷1.5, so 1 → 1.5 → 2.25. Zooming out from 1 gives 0.667, which Auto
            // clamps to 1 and other measures turn into a measure change.
            double		left			= mTimelineScale;
            if(dir > 0)
            {
                left						= left * 1.5;
            }
            else if(dir < 0)
            {
                left						= left / 1.5;
            }

            InternalApplyZoom(left);

            UpdateMetric(1);
        }
        #endregion // MOUSE

        #region SHORTKEYS
        public void								OnKeyCode(AppKeyCodeEventArgs args)
        {
            // Only keys in this component's SuperAppKey group count. Measure keys are tried before
            // the instance keys.
            if(args.SuperGroup == SuperAppKey)
            {
                if(PerformStaticShortKey(args.Code) || PerformShortKey(args.Code))
                {
                    args.Handled	= true;
                }
            }
        }

        private bool							PerformShortKey(Keys code)
        {
            bool		handled			= false;
            switch(code)
            {
                case Keys.V:
                case Keys.Oemplus:
                    ZoomIn();
                    handled			= true;
                    break;
                case Keys.J:
                case Keys.OemMinus:
                    ZoomOut();
                    handled			= true;
                    break;
                case Keys.Left:
                    FrameBackward();
                    handled			= true;
                    break;
                case Keys.Right:
                    FrameForward();
                    handled			= true;
                    break;
                case Keys.Home:
                    GoToIn();
                    handled			= true;
                    break;
                case Keys.End:
                    GoToOut();
                    handled			= true;
                    break;
            }
            return handled;
        }

        static private bool						PerformStaticShortKey(Keys code)
        {
            // Works only on the singleton, so every component sharing it sees the measure change.
            bool					handled					= false;
            TimeMeasureType			tm						= TimeMeasureType.Auto;
            switch(code)
            {
                case Keys.D0:
                    // D0 ends at Auto, passing through Seconds first when already Auto, so the
                    // last assignment follows a different value.
                    if(MediaSingletonComponent.Singleton.TimeMeasure == TimeMeasureType.Auto)
                    {
                        MediaSingletonComponent.Singleton.TimeMeasure	= TimeMeasureType.Seconds;
                    }
                    MediaSingletonComponent.Singleton.TimeMeasure	= TimeMeasureType.Auto;
                    handled				= true;
                    break;
                case Keys.D1:
                    tm					= TimeMeasureType.Frame;
                    handled				= true;
                    break;
                case Keys.D2:
                    tm					= TimeMeasureType.Seconds;
                    handled				= true;
                    break;
                case Keys.D3:
                    tm					= TimeMeasureType.Minutes;
                    handled				= true;
                    break;
                case Keys.D4:
                    tm					= TimeMeasureType.Hours;
                    handled				= true;
                    break;
            }
            if(tm != TimeMeasureType.Auto)
            {
                // Passing through Auto first means the target is always assigned after a different
                // value, even if it was already current.
                MediaSingletonComponent.Singleton.TimeMeasure	= TimeMeasureType.Auto;
                MediaSingletonComponent.Singleton.TimeMeasure	= tm;
            }
            return handled;
        }
        
        public static bool						PerformKeyDown(KeyEventArgs e)
        {
            // Lets a host form route Ctrl+digit measure keys without an instance. Events that are
            // already handled are left as they are.
            if(e.Control && e.Handled==false && PerformStaticShortKey(e.KeyCode))
            {
                e.Handled			= true;
            }
            return e.Handled;
        }
        #endregion // SHORTKEYS

        public void								ResetZoom()
        {
            // Does nothing at raw zoom 1; otherwise it resets and centres on the current time.
            if(mTimelineScale != 1)
            {
                TimelineScale		= 1;
                UpdateMetric(1);
            }
        }

        public void								ZoomIn()
        {
            IncZoom(1);
        }

        public void								ZoomOut()
        {
            IncZoom(-1);
        }

        public void								FrameForward()
        {
            if(MediaProperty != null)
            {
                MediaProperty.FrameForward();
            }
        }

        public void								FrameBackward()
        {
            if(MediaProperty != null)
            {
                MediaProperty.FrameBackward();
            }
        }

        public void								GoToIn()
        {
            if(MediaProperty != null)
            {
                MediaProperty.GotoIn();
            }
        }

        public void								GoToOut()
        {
            if(MediaProperty != null)
            {
                MediaProperty.GotoOut();
            }
        }

        #region PROTECTED
        protected override void					Dispose(bool disposing)
        {
            if(disposing)
            {
                PrvDispose();
            }
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void							InitializeComponent()
        {
            components			= new System.ComponentModel.Container();
        }
    }
    #endregion // TimelineRulerServiceComponent
}
