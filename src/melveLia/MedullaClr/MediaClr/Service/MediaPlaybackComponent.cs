/*
 * Drives media playback by moving a linked MediaPropertyComponent's media time from a 100 ms Forms
 * timer. Playing anchors a system-clock origin, StartPlaySystemTime, to the current media time.
 * Each tick derives the new position from elapsed performance time times PlaybackSpeed, wraps or
 * stops it at the edit time range, and rounds it to frames. Writes back to the service happen
 * while DisableNotifyCount is raised, so the service's change events are ignored during them.
 * External media, time or online changes stop playback or reload the range. Each change to
 * Playing, PlaybackPossible, PlayEnabled, StopEnabled, PlaybackSpeed and Repeating raises its
 * event.
 */
using System;
using System.ComponentModel;
using melveLia.pSystemClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
  public partial class MediaPlaybackComponent : Component
  {
    readonly DateTime InitialSystemTime = DateTime.Now;
    /// <summary>
    /// Nesting counter, not a flag: every write to the service increments it and decrements it in a
    /// finally block. The service event handlers return early while it is above zero, so the
    /// component's own time updates do not stop playback.
    /// </summary>
    int DisableNotifyCount = 0;

    /// <summary>
    /// Edit range copied from the service by ReadTimeValues; UpdateMediaTime reads its start and
    /// duration on every tick.
    /// </summary>
    TimeBounds PlayTimeBounds = TimeBounds.Disabled;
    /// <summary>
    /// Performance-clock value at which media time 0 would have played at the current speed.
    /// Position is computed as (SystemTime - StartPlaySystemTime) * PlaybackSpeed.
    /// </summary>
    double StartPlaySystemTime = 0;

    bool mPlaying = false;
    bool mRepeating = true;
    bool mPlaybackPossible = false;
    bool mPlayEnabled = false;
    bool mStopEnabled = false;
    double mPlaybackSpeed = 1.0;

    public MediaPlaybackComponent()
    {
      InitializeComponent();
    }

    public MediaPlaybackComponent(IContainer container)
    {
      container.Add(this);
      InitializeComponent();
      // Publishes the initial PlaybackPossible, PlayEnabled and StopEnabled once the timer exists;
      // with no linked service, all three are false.
      PrvInit();
    }

    private void PrvInit()
    {
      UpdatePlayStatus();
    }

    private void PrvDispose()
    {
      // Clears Playing while the handlers are still attached, so PlayingChanged can still fire
      // here. Setting MediaPropertyService to null then detaches from the service's events.
      Playing = false;
      PlayingChanged   = null;
      PlayStatusChanged = null;
      PlaybackSpeedChanged = null;
      RepeatingChanged = null;
      MediaPropertyService = null;
    }

    [Description("Property 'Playing' changed")]
    public event EventHandler PlayingChanged;
    [Description("Property 'PlaybackPossible', 'PlayEnabled' or 'StopEnabled' changed")]
    public event EventHandler PlayStatusChanged;
    [Description("Property 'PlaybackSpeed' changed")]
    public event EventHandler PlaybackSpeedChanged;
    [Description("Property 'Repeating' changed")]
    public event EventHandler RepeatingChanged;

    public void OnPlayStatusChanged(EventArgs e)
    {
      if (PlayStatusChanged != null)
        PlayStatusChanged(this, e);
    }
    public void OnPlayingChanged(EventArgs e)
    {
      if (PlayingChanged != null)
        PlayingChanged(this, e);
    }
    public void OnPlaybackSpeedChanged(EventArgs e)
    {
      if (PlaybackSpeedChanged != null)
        PlaybackSpeedChanged(this, e);
    }
    public void OnRepeatingChanged(EventArgs e)
    {
      if (RepeatingChanged != null)
        RepeatingChanged(this, e);
    }

    #region linking /////////////////////
    MediaPropertyComponent mMediaPropertyService = null;
    [Category("Linking")]
    public MediaPropertyComponent MediaPropertyService
    {
      get { return mMediaPropertyService; }
      set
      {
        if (mMediaPropertyService != value)
        {
          // Unsubscribing from the old service before subscribing to the new one keeps each
          // handler attached to exactly one service, once.
          if (mMediaPropertyService != null)
          {
            mMediaPropertyService.MediaChanged -= mMediaPropertyService_MediaChanged;
            mMediaPropertyService.MediaTimeChanged -= mMediaPropertyService_MediaTimeChanged;
            mMediaPropertyService.OnlineChanged -= mMediaPropertyService_OnlineChanged;
            mMediaPropertyService.EditTimeRangeChanged -= mMediaPropertyService_EditTimeRangeChanged;
          }


          mMediaPropertyService = value;


          if (mMediaPropertyService != null)
          {
            mMediaPropertyService.MediaChanged += mMediaPropertyService_MediaChanged;
            mMediaPropertyService.MediaTimeChanged += mMediaPropertyService_MediaTimeChanged;
            mMediaPropertyService.OnlineChanged += mMediaPropertyService_OnlineChanged;
            mMediaPropertyService.EditTimeRangeChanged += mMediaPropertyService_EditTimeRangeChanged;
          }

          // Bounds are loaded only when a service is present, because ReadTimeValues reads it
          // without a null check.
          if (!DesignMode && mMediaPropertyService != null)
            ReadTimeValues();
          if (!DesignMode)
            UpdatePlayStatus();
        }
      }
    }

    void mMediaPropertyService_EditTimeRangeChanged(object sender, EventArgs e)
    {
      // Only refreshes the range; it is not gated by DisableNotifyCount and does not stop
      // playback.
      if (!DesignMode)
        ReadTimeValues();
    }
    void mMediaPropertyService_OnlineChanged(object sender, EventArgs e)
    {
      if (DesignMode) return;
      if (DisableNotifyCount > 0) return;
      // A time or online change that did not come from this component ends playback, then the
      // buttons' enabled state is recomputed.
      InternalStop();
      UpdatePlayStatus();
    }
    void mMediaPropertyService_MediaTimeChanged(object sender, EventArgs e)
    {
      if (DesignMode) return;
      if (DisableNotifyCount > 0) return;
      InternalStop();
      UpdatePlayStatus();
    }
    void mMediaPropertyService_MediaChanged(object sender, EventArgs e)
    {
      if (DesignMode) return;
      if (DisableNotifyCount > 0) return;
      // New media brings a new edit range, so the bounds are reloaded before the status is
      // recomputed.
      ReadTimeValues();
      UpdatePlayStatus();
    }

    #endregion

    #region local properties /////////////////////

    [Category("Status"), DefaultValue(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool Playing
    {
      get { return mPlaying; }
      // Private: Playing changes only through InternalStart and InternalStop, and the event fires
      // only on a real change.
      private set
      {
        if (mPlaying != value)
        {
          mPlaying = value;
          OnPlayingChanged(EventArgs.Empty);
        }
      }
    }

    [Category("Status"), DefaultValue(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool Repeating
    {
      get { return mRepeating; }
      set
      {
        if (mRepeating != value)
        {
          mRepeating = value;
          OnRepeatingChanged(EventArgs.Empty);
        }
      }
    }

    [Category("Status"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool PlaybackPossible
    {
      get { return mPlaybackPossible; }
      private set
      {
        if (mPlaybackPossible != value)
        {
          mPlaybackPossible = value;
          OnPlayStatusChanged(EventArgs.Empty);
        }
      }
    }

    [Category("Status"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool PlayEnabled
    {
      get { return mPlayEnabled; }
      private set
      {
        if (mPlayEnabled != value)
        {
          mPlayEnabled = value;
          OnPlayStatusChanged(EventArgs.Empty);
        }
      }
    }

    [Category("Status"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool StopEnabled
    {
      get { return mStopEnabled; }
      private set
      {
        if (mStopEnabled != value)
        {
          mStopEnabled = value;
          OnPlayStatusChanged(EventArgs.Empty);
        }
      }
    }

    [Category("Media"), TypeConverter(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TimeCode MediaTimeCode
    {
      get
      {
        if (MediaPropertyService != null)
          return MediaPropertyService.MediaTimeCode;
        else
          return TimeCode.Ntsc2997Frame0;
      }
      set
      {

        // Seeking while playing re-anchors StartPlaySystemTime on the new time, so playback
        // continues from the seek point instead of jumping back.
        if (MediaPropertyService != null)
        try
        {
          DisableNotifyCount++;
          MediaPropertyService.MediaTimeCode = value;
            if (Playing)
              StartPlaySystemTime = GetSystemTimeForTC(MediaPropertyService.MediaTime);
        }
        finally
        {
          DisableNotifyCount--;
        }
      }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public double PlaybackSpeed
    {
      get { return mPlaybackSpeed; }
      set
      {
        // Clamped to the range 0.000001 to 1000000, so GetSystemTimeForTC never divides by zero or
        // a negative value.
        value = Math.Max(0.000001, value);
	      value = Math.Min(1000000.0, value);
	      if (mPlaybackSpeed != value)
        {
          mPlaybackSpeed = value;
          // Re-anchoring on the current media time keeps the position continuous and changes only
          // the rate from here on.
          if (Playing)
          {
            StartPlaySystemTime = GetSystemTimeForTC(MediaPropertyService.MediaTime);
            UpdateMediaTime();
          }
          OnPlaybackSpeedChanged(EventArgs.Empty);
        }
      }
    }

    #endregion

    #region helper /////////////////////

    double SystemTime
    {
      get
      {
        return Performence.PerformanceTime();
      }
    }
    double FrameRate
    {
      // Falls back to 25 when no service is linked.
      get { return MediaPropertyService == null ? 25 : MediaPropertyService.FrameRate.Rate; }
    }
    bool Trimming
    {
      get { return MediaPropertyService.Trimming; }
    }
    double PlaybackDurationTime
    {
      get
      {
        return PlayTimeBounds.Duration.Time;
      }
    }
    double PlaybackStartTime
    {
      get
      {
        return PlayTimeBounds.Start.Time;
      }
    }
    double PlaybackEndTime
    {
      get
      {
        return PlayTimeBounds.End.Time;
      }
    }

    void ReadTimeValues()
    {
      PlayTimeBounds = MediaPropertyService.EditTimeRange;
    }
    /// <summary>
    /// Inverse of the position formula: at speed 2, media time 10 s and system time 100 this gives
    /// 95. One second later, (101 - 95) * 2 = 12 s.
    /// </summary>
    double GetSystemTimeForTC(double time)
    {
      return SystemTime - time / PlaybackSpeed;
    }
    #endregion

    #region play operations /////////////////////
    void UpdatePlayStatus()
    {
      // PlayEnabled and StopEnabled are mutually exclusive while playback is possible, and both
      // are false without media. Each setter raises PlayStatusChanged on its own, so one call can
      // raise it up to three times.
      PlaybackPossible = MediaPropertyService != null && MediaPropertyService.Media != null;
      PlayEnabled = PlaybackPossible && !Playing;
      StopEnabled = PlaybackPossible && Playing;
    }

    void InternalStop()
    {
      // The timer stops first, so no further tick moves the time once Playing is false.
      playbackTimer.Stop();

      Playing = false;
      
      // flag MediaPropertyService as not playing
      if (MediaPropertyService != null)
        MediaPropertyService.Playing = false;
    }
    void InternalStart()
    {
      // The guard makes a repeated Play a no-op and refuses to start without a service and media.
      if (PlaybackPossible && !Playing)
      {
        playbackTimer.Interval = 100;
        playbackTimer.Start();

        Playing = true;

        // flag MediaPropertyService as playing
        if (MediaPropertyService != null)
          MediaPropertyService.Playing = true;

        // Anchors on the current media time, so playback resumes where the position already is.
        StartPlaySystemTime = GetSystemTimeForTC(MediaPropertyService.MediaTime);
      }
    }

    /// <summary>
    /// Returns true only if it actually wrote a new time to the service. The tick loop uses this to
    /// stop repeating once the position no longer advances.
    /// </summary>
    bool UpdateMediaTime()
    {
      bool changed = false;

      if (MediaPropertyService == null)
        return false;

      // rate above which the time is rounded to whole frames
      int dont_care_about_fractions_above_this_rate = 5; 

      bool restart_play = false;
      double frame_rate = MediaPropertyService.FrameRate.Rate;
      double duration_time = PlaybackDurationTime;
      // Elapsed time scaled by speed gives the absolute media time, and subtracting the range
      // start makes it relative to the edit range.
      double sys_time = SystemTime - StartPlaySystemTime;
      double start_time = PlaybackStartTime;

      // adjust for speed
      sys_time *= PlaybackSpeed;      

      sys_time -= start_time;

      // outside of the playback range: stop if not repeating and restart at the beginning
      if (sys_time < 0 || sys_time >= duration_time)
      {
        // Running past the end stops only when Repeating is false. Either way the position falls
        // back to the range start, and a time before the start also lands there.
        if (sys_time >= duration_time && !Repeating)
          Stop();

        restart_play = true;
        sys_time = 0;
        StartPlaySystemTime = GetSystemTimeForTC(start_time);
      }

      // Rates above 5 snap to the nearest frame. At 25 fps, 1.23 s becomes 30.75 + 0.5 = 31.25,
      // truncated to 31 frames, which is 1.24 s. The result is clamped to the last frame, 9.96 s
      // for a 10 s range.
      if (frame_rate > dont_care_about_fractions_above_this_rate)
      {
        // round to whole frames
        sys_time = (long)(sys_time * frame_rate + 0.5) / frame_rate;
        sys_time = Math.Min(duration_time - 1.0 / frame_rate, sys_time);
      }
      

      // restore start time to sys_time
      sys_time += start_time;

      try
      {
        DisableNotifyCount++;

        // Rates above 5 write MediaTime directly. Lower rates go through TimeCode.FromRoundSeconds
        // and write MediaTimeCode instead. Either way the write happens only when the value
        // differs.
        if (frame_rate > dont_care_about_fractions_above_this_rate)
        {
          if (MediaPropertyService.MediaTime != sys_time)
          {
            changed = true;
            MediaPropertyService.MediaTime = sys_time;
          }
        }
        else
        {
          // timecode based...
          TimeCode new_time = TimeCode.FromRoundSeconds(sys_time, 1, dont_care_about_fractions_above_this_rate);
          if (MediaPropertyService.MediaTimeCode != new_time)
          {
            changed = true;
            MediaPropertyService.MediaTimeCode = new_time;
          }
        }

        // Re-anchors again after the write, so the clock restarts from the range start at the
        // moment the wrapped position was applied.
        if (restart_play)
          StartPlaySystemTime = GetSystemTimeForTC(start_time);
      }
      finally
      {
        DisableNotifyCount--;
      }
      return changed;
    }

    public void Stop()
    {
      try
      {
        // Exceptions are passed to Medulla.VerboseException instead of reaching the caller; Play
        // does the same.
        InternalStop();
        UpdatePlayStatus();
      }
      catch (Exception e)
      {
        Medulla.VerboseException(e);
      }
    }
    public void Play()
    {
      try
      {
        InternalStart();
        UpdatePlayStatus();
      }
      catch (Exception e)
      {
        Medulla.VerboseException(e);
      }
    }

    public void TogglePlayback()
    {
      if (Playing)
        Stop();
      else
        Play();
    }

    public void SetNextPlaybackSpeed(bool forward)
    {
      // Fixed speed ladder that is stepped through, wrapping at both ends.
      double[] speeds = { 0.03125, 0.0625, 0.125, 0.25, 0.5, 1.0, 2.0, 4.0, 6.0, 8.0, 16.0 };
      double epsilon = 0.01;

      int i = 0;
      for (i = 0; i < speeds.Length; i++)
      {
        // Picks the first step at or above the current speed minus 0.01. For 1.0 that is index 5,
        // so forward gives 2.0. For 3.0 it is 4.0 at index 7, so forward gives 6.0 and backward
        // gives 2.0.
        if (speeds[i] >= PlaybackSpeed - epsilon)
          break;
      }
      if (forward)
        i++;
      else
        i--;
      

      // Wraps around: backward from 0.03125 gives 16.0, and forward from 16.0 gives 0.03125. A
      // speed above 16.01 leaves i at 11, so forward wraps to 0.03125 and backward gives 16.0.
      if (i < 0)
        i = speeds.Length - 1;
      else if (i >= speeds.Length)
        i = 0;

      PlaybackSpeed = speeds[i];
    }

    #endregion

    private void playbackTimer_Tick(object sender, EventArgs e)
    {
      if (DesignMode)
        return;

      // Runs UpdateMediaTime up to four times per 100 ms tick, stopping early as soon as one call
      // leaves the time unchanged.
      if (PlaybackPossible)
      {
        // update a few times - a bit frame accurate in fast clocks
        int n = 4;
        while (--n >= 0)
        {
          if (!UpdateMediaTime())
            break;
        }
      }
    }

  }
}
