/*
 * Runs frame-view playback: a background render thread decodes frames ahead of a wall-clock
 * playback clock into the shared PlayFrames queue, and a separate trigger thread is started next
 * to it. UpdatePlaybackTime sets the clock's anchor, reduced frame rate and queue limit, and
 * GetCurrentPlaybackTimeCode turns elapsed system time into a timecode. The renderer adapts to
 * load by raising the frame step and shrinking the decode size. StartPlayThread and StopPlayThread
 * pause and resume the 50 ms refresh timer that handles still frames. The file also holds key and
 * MIDI handlers, settings persistence, timer and idle handlers, and disposal.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;


using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pSystemClr.ContainerClr;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
  public partial class FrameViewControl : UserControl, System.ComponentModel.ISupportInitialize, IAppKeyCodeHandler
  {
    /// <summary>
    /// Render-thread loop that runs until Playing turns false. LastTC is the next timecode to
    /// decode, kept ahead of the clock time RealTC. Each pass resyncs or clamps LastTC, decodes it
    /// if no queued frame is close enough, advances LastTC by the adaptive frame step, disposes
    /// frames the display side has retired, and every 100 ms or more recomputes mPlaybackFrameStep.
    /// </summary>
    private void PlaybackRenderThreadFunc()
    {
      // The decoder comes from ThreadMedia, which StartPlayThread creates together with this
      // thread and StopPlayThread releases.
      ComObject cVidFrameDecoder = MedullaMedia.GetVidCpuFrameDecoderFromMedia(ThreadMedia);
      List<PlayFrame> DelFrames = new List<PlayFrame>();

      int RenderedFrames = 0;
      int EmptyListCnt = 0;
      // Counts down once per decode pass that finishes without an exception; below zero it forces
      // a collection. Starting at 10, the first forced collection comes after 11 such passes, and
      // later ones after 21.
      int CleanupCountDown = 10;

      // Start of the current 100 ms window for recomputing the frame step.
      double LastSysTime = SystemTime;

      TimeCode LastRenderedTC = TimeCode.Disabled;

      TimeCode LastTC = GetCurrentPlaybackTimeCode();

      double frameTime = PlaybackFrameTime;

      while (Playing)
      {
        TimeCode PlaybackStartTC = PlaybackStartTimeCode;
        TimeCode PlaybackLatestTC = PlaybackLastTimeCode;
        double PlaybackSpeed = MediaPlayback == null ? 1 : MediaPlayback.PlaybackSpeed;

        double BoundedPlaybackSpeed = Math.Max(1, PlaybackSpeed);

        TimeCode RealTC = GetCurrentPlaybackTimeCode();
        RoundPlaybackTC(ref RealTC);
        RoundPlaybackTC(ref LastTC);

        // Drift resync only runs when a frame lasts under one second.
        if (frameTime < 1)
        {
          double diff = RealTC.Time - LastTC.Time;
          // Resync when decoding lags the clock by more than one second times the speed (never
          // less than one second), when it runs MaxForcastTime or more ahead, or when it has
          // passed the latest allowed timecode. For example, at speed 2 a lag of 2.5 s triggers
          // it, but a lag of 1.5 s does not.
          if (diff > 1 * BoundedPlaybackSpeed || diff <= -MaxForcastTime || LastTC > PlaybackLatestTC)
          {
            if (Medulla.Verbose && (VerboseFlags & VerboseFlagsType.SyncRender) == VerboseFlagsType.SyncRender)
            {
              Medulla.VerboseWriteLine("PlaybackRenderThreadFunc: Sync with Playtimer PlayTC:" + MedullaMedia.SmpteTimeCodeTextFrom(LastTC) + " RealTC:" + MedullaMedia.SmpteTimeCodeTextFrom(RealTC));
            }

            UpdatePlaybackTime();
            RealTC = GetCurrentPlaybackTimeCode();
            LastTC = RealTC;
            RoundPlaybackTC(ref LastTC);
          }
        }

        // Passing the latest timecode rebases the clock, and decoding restarts from the rebased
        // current time.
        if (LastTC > PlaybackLatestTC)
        {
          UpdatePlaybackTime();
          LastTC = GetCurrentPlaybackTimeCode();
        }

        int cnt = PlayFrames.Count;
        // An empty queue means the display side consumed everything, so decoding restarts at the
        // current clock time and the last-rendered marker is cleared, so that this time gets
        // decoded.
        if (cnt == 0)
        {
          LastRenderedTC = TimeCode.Disabled;
          LastTC = GetCurrentPlaybackTimeCode();
          if (Medulla.Verbose && (VerboseFlags & VerboseFlagsType.SyncRender) == VerboseFlagsType.SyncRender)
          {
            Medulla.VerboseWriteLine("PlaybackRenderThreadFunc Empty-List sync at:" + MedullaMedia.SmpteTimeCodeTextFrom(LastTC));
          }
        }

        if (LastTC > PlaybackLatestTC)
        {
          LastTC = PlaybackLatestTC;
        }

        RoundPlaybackTC(ref LastTC);


        if (cnt < 2)
        {
          EmptyListCnt = 0;
        }
        else
        {
          EmptyListCnt++;
        }

        double t;
        bool found;

        // Queue full: decoding is skipped and LastTC does not advance. The thread waits 10 ms, or
        // forces a collection if few decode passes remain before the next cleanup.
        if (cnt > MaxPlayFrameCount)
        {
          if (CleanupCountDown <= 2)
          {
            GC.Collect();
            CleanupCountDown = 20;
          }
          else
            Thread.Sleep(10);
        }
        else
        {
          // Each timecode is looked at only once. LastRenderedTC is set after the attempt even if
          // a frame was found or decoding failed, so a failed time is not retried while LastTC
          // stays there.
          if (TimeCode.IsDisabledOrInvalid(LastRenderedTC) || LastRenderedTC != LastTC)
          {
            t = LastTC.Time;

            found = false;
            lock (CS)
            {
              // The newest frames are searched first. The match tolerance is half a frame time
              // times the speed: at 25 fps (0.04 s) and speed 1, a queued frame within 0.02 s
              // counts as already rendered.
              for (int i = PlayFrames.Count - 1; i >= 0; i--)
              {
                if (Math.Abs(PlayFrames[i].Time - t) < frameTime * PlaybackSpeed / 2)
                {
                  found = true;
                  break;
                }
              }
            }

            if (!found)
            {
              double LastSpan = SystemTime;

              ComObject cVidFrame = null;
              // Frames are decoded as BGR, except with no MediaDisplay in merge-deinterlace mode,
              // which uses BGRA.
              Guid mediaFormat = MediaParam.MediaFormat_BGR_UNIT8;

              if (MediaDisplay == null && DisplayFieldType == MedullaMedia.DeinterlaceModeType.DeinterlaceMerge)
              {
                mediaFormat = MediaParam.MediaFormat_BGRA_UNIT8;
              }

              try
              {
                if (UseDisplaySizeAtPlaybackEnabled)
                {
                  bool fullDisplayFrame = true;
                  double extraScale = 1;
                  double minScale = 1;

                  if (ReducePlaybackFrameSizeAtLowSpeedEnabled)
                  {
                    // mPlaybackFrameStep stays between 1.01 and 16 (see the recomputation below),
                    // so its square root is between about 1 and 4.
                    double PlaybackStep = mPlaybackFrameStep;

                    // The render average is divided by the last minScale stored in
                    // PlaybackExtraScale1, and the load term is capped at 0.5 s. Example: render
                    // 0.06 s, display 0.02 s, scale1 1 gives 0.06; at 25 fps that makes
                    // playTimeRatio max(1, 0.1 + 1.5) = 1.6.
                    double extraTimeRatio = Math.Min(0.5, Math.Max(this.PlaybackAvgDisplayFrameTime, this.PlaybackAvgRenderFrameTime / PlaybackExtraScale1));

                    double playTimeRatio = Math.Max(1, 0.1 + extraTimeRatio / PlaybackFrameTime);
                    if (PlaybackSpeed < 1)
                    {
                      playTimeRatio *= PlaybackSpeed;
                    }

                    // Continuing the example: extraScale = 1/1.6 = 0.625. With step 1 the square
                    // root changes nothing, and the result is then clamped to [0.2, 1].
                    extraScale /= playTimeRatio;


                    extraScale /= Math.Sqrt(PlaybackStep);
                    extraScale = Math.Min(1, extraScale);
                    extraScale = Math.Max(0.20, extraScale);

                    double f = 0.1;

                    // correct extra scale
                    extraScale = Math.Exp(Math.Log(PlaybackExtraScale0) * (1 - f) + Math.Log(extraScale) * f);

                    // correct min scale
                    minScale = PlaybackExtraScale0;
                    // Rounds up to a multiple of 1/16: 0.933 × 16 = 14.93, which becomes 15/16 =
                    // 0.9375. The floor is 0.1.
                    minScale = Math.Ceiling(minScale * 16) / 16;
                    minScale = Math.Max(0.1, minScale);

                    PlaybackExtraScale0 = extraScale;
                    PlaybackExtraScale1 = minScale;
                  }

                  // Uninterlaced display of an interlaced source asks GetOptimalDisplayFrameSize
                  // for a size that is not the full display frame.
                  if (DisplayFieldType == MedullaMedia.DeinterlaceModeType.DeinterlaceNone && PlaybackVideoInfo.Interlaced)
                  {
                    fullDisplayFrame = false;
                  }
                  Size sz = GetOptimalDisplayFrameSize(PlaybackVideoInfo, minScale, fullDisplayFrame);
                  cVidFrame = MedullaMedia.GetVideoFrameFormDecoder(cVidFrameDecoder, LastTC.Time, mediaFormat, MediaParam.MediaPurpose_Playback, sz, S3DEyeMask);

                  // Records the size actually requested for this decode.
                  PlaybackRenderSize = sz;
                }
                else
                {
                  cVidFrame = MedullaMedia.GetVideoFrameFormDecoder(cVidFrameDecoder, LastTC.Time, mediaFormat, MediaParam.MediaPurpose_Playback, S3DEyeMask);
                }

                MedullaMedia.TryLockUnlockFrame(cVidFrame);

                // With editors painted on playback, the render-time property is moved to this
                // frame, and editors draw onto a bitmap made from the decoded frame before it is
                // queued.
                if (PaintEditorsOnPlayback)
                {
                  if (MediaRenderTimeProperty != null)
                  {
                    MediaRenderTimeProperty.MediaTimeCode = LastTC;
                  }

                  using (SuperDisplayVidFrame superVidFrame = new SuperDisplayVidFrame(cVidFrame))
                  using (Bitmap CodoBitmap = ((ISuperVidFrame)superVidFrame).CreateBitmap(MedullaMedia.DeinterlaceModeType.DeinterlaceNone))
                  using (Graphics g = Graphics.FromImage(CodoBitmap))
                  {
                    EditorPaint(new SmartGraphics(g));
                  }
                }



                // Only reached when no exception was thrown above, so failed decodes do not count
                // toward cleanup.
                CleanupCountDown--;
              }
              catch (Exception e)
              {
                Medulla.VerboseException(e);
              }

              // A frame can be non-null here even when an exception came later in the try block,
              // and it is still timed and queued.
              if (cVidFrame != null)
              {
                LastSpan = SystemTime - LastSpan;

                if (RenderedFrames == 0)
                {
                  PlaybackAvgRenderFrameTime = LastSpan;
                }
                else
                {
                  // Exponential average with weight 1/16. The first sample is taken as it is.
                  // Example: avg 0.04 s and new 0.08 s give (0.6 + 0.08)/16 = 0.0425 s.
                  PlaybackAvgRenderFrameTime = (PlaybackAvgRenderFrameTime * 15.0 + LastSpan) / 16.0;
                }

                {
                  RenderedFrames++;
                }

                if (Medulla.Verbose && (VerboseFlags & VerboseFlagsType.FrameRendered) == VerboseFlagsType.FrameRendered)
                {
                  Medulla.VerboseWriteLine("PlaybackRenderThreadFunc New Rendered Frame:" + MedullaMedia.SmpteTimeCodeTextFrom(LastTC) + " ElapsTime:" + Math.Round(LastSpan, 5) + " RealTC:" + MedullaMedia.SmpteTimeCodeTextFrom(RealTC));
                }

                {
                  PlayFrame playframe = new PlayFrame(LastTC, cVidFrame);

                  lock (CS)
                  {
                    // The queue is shared with the display side, so appends are made inside lock
                    // (CS).
                    PlayFrames.Add(playframe);
                  }
                }
              }
            }

            LastRenderedTC = LastTC;
          }

          // Skips ahead by the whole part of the adaptive step, from 1 to 16 frames: a step of 2.5
          // advances 2 frames.
          LastTC.Value += LastTC.Step * (int)mPlaybackFrameStep;
          if (PlaybackSpeed > 1)
          {
            // Above normal speed, the value is rounded up to the next multiple of Step × speed.
            // Example: Step 1, speed 2, Value 5 gives remainder 1, adds (2 − 1) % 2 = 1, and
            // reaches 6. A value already aligned gains (2 − 0) % 2 = 0.
            long speedStep = (long)(LastTC.Step * PlaybackSpeed);
            LastTC.Value += (speedStep - LastTC.Value % speedStep) % speedStep;
          }
        }

        // Retired frames are moved to a local list inside the lock and disposed after it, so
        // disposal does not hold the lock.
        if (DelPlayFrames.Count > 0)
        {
          lock (CS)
          {
            PlaybackDeleteUnusedFrameCount = DelPlayFrames.Count;
            DelFrames.AddRange(DelPlayFrames);
            DelPlayFrames.Clear();
          }
        }

        foreach (PlayFrame frame in DelFrames)
        {
          frame.Dispose();
        }
        DelFrames.Clear();


        if (CleanupCountDown < 0)
        {
          GC.Collect();
          CleanupCountDown = 20;
        }

        // Recomputes the frame step at most every 100 ms, and only after at least one frame has
        // been decoded.
        if (((SystemTime - LastSysTime) > 0.100) && RenderedFrames > 0)
        {
          int RealCnt = PlayFrames.Count;

          int HalfCnt = MaxPlayFrameCount / 2;


          float prevStep = mPlaybackFrameStep;

          double extraTimeRatio = Math.Min(0.5, Math.Max(this.PlaybackAvgDisplayFrameTime, this.PlaybackAvgRenderFrameTime));
          // Load in frames: for example, a 0.06 s render at 25 fps and speed 1 gives 0.1 + 1.5 =
          // 1.6.
          double playTimeRatio = 0.1 + extraTimeRatio / PlaybackFrameTime * PlaybackSpeed;

          // When the queue is nearly drained, 0.85 is added. With MaxPlayFrameCount set to 2 or 8
          // by UpdatePlaybackTime, only the 8 case has HalfCnt above 3.
          if (HalfCnt > 3 && RealCnt <= 3)
          {
            playTimeRatio += 0.850;
          }


          // Moves a quarter of the way toward the new ratio: from 1.01 toward 1.6 gives (3.03 +
          // 1.6)/4 ≈ 1.16. The result is clamped to [1.01, 16].
          mPlaybackFrameStep = (3 * prevStep + (float)playTimeRatio) / 4f;

          mPlaybackFrameStep = Math.Max(1.01f, mPlaybackFrameStep);
          mPlaybackFrameStep = Math.Min(16f, mPlaybackFrameStep);


          if (Medulla.Verbose && (VerboseFlags & VerboseFlagsType.PlaybackFrameStep) == VerboseFlagsType.PlaybackFrameStep)
          {
            Medulla.VerboseWriteLine(string.Format("PlaybackRenderThreadFunc ReCalc PlaybackFrameStep {0:0.0} -> {1:0.0} ({2:0.000}) AvgDisplay:{3:0.000}s AvgRender:{4:0.000}s F:{5}", prevStep, mPlaybackFrameStep, playTimeRatio, PlaybackAvgDisplayFrameTime, PlaybackAvgRenderFrameTime, RealCnt));
          }
          LastSysTime = SystemTime;
        }
      }

    }

    /// <summary>
    /// A failure in the trigger thread clears Playing, which also ends the render loop. A failure
    /// in the render thread is only logged.
    /// </summary>
    private void PlaybackTriggerThreadCallFunc() { try { PlaybackTriggerThreadFunc(); } catch (Exception e) { Playing = false; Medulla.VerboseException(e); } }
    private void PlaybackRenderThreadCallFunc() { try { PlaybackRenderThreadFunc(); } catch (Exception e) { Medulla.VerboseException(e); } }

    /// <summary>
    /// Restores the adaptive state to one frame per step with no measured render or display time.
    /// </summary>
    private void ResetPlaybackParms()
    {
      mPlaybackFrameStep = 1;
      PlaybackAvgRenderFrameTime = 0;
      PlaybackAvgDisplayFrameTime = 0;
    }

    /// <summary>
    /// Threads are waited on for up to one second each, and their references are dropped even if
    /// they have not finished. After that the thread's media reference, the display frame and all
    /// queued frames are released, and the still-frame refresh timer runs again.
    /// </summary>
    private void StopPlayThread()
    {
      Playing = false;

      if (PlaybackTriggerThread != null)
      {
        if (PlaybackTriggerThread.IsAlive)
        {
          PlaybackTriggerThread.Join(1000);
        }
        PlaybackTriggerThread = null;
      }
      if (PlaybackThread != null)
      {
        if (PlaybackThread.IsAlive)
        {
          PlaybackThread.Join(1000);
        }
        PlaybackThread = null;
      }

      if (ThreadMedia != null)
      {
        ThreadMedia.Release();
        ThreadMedia = null;
      }

      if (PlaybackDisplayPFrame != null)
      {
        PlaybackDisplayPFrame.Dispose();
        PlaybackDisplayPFrame = null;
      }

      ClearPlayFrames();
      refreshTimer.Start();
    }

    private void StartPlayThread()
    {
      refreshTimer.Stop();
      // The refresh timer is stopped first so it does not fetch still frames while playback runs.
      ResetPlayingDisplayFrameState();

      Playing = true;

      PlaybackPredDisplayFrameTime = SystemTime;
      PlaybackCurrDisplayFrameTime = SystemTime;
      PlaybackLastDisplayedFrameTime = -1;

      PlaybackExtraScale0 = 1;
      PlaybackExtraScale1 = 1;

      // Finished threads cannot be restarted, so their references are dropped so that new threads
      // get created.
      if (PlaybackTriggerThread != null && !PlaybackTriggerThread.IsAlive) PlaybackTriggerThread = null;
      if (PlaybackThread != null && !PlaybackThread.IsAlive) PlaybackThread = null;

      if (PlaybackTriggerThread == null)
      {
        PlaybackTriggerThread = new Thread(this.PlaybackTriggerThreadCallFunc);
        PlaybackTriggerThread.IsBackground = true;
        PlaybackTriggerThread.Priority = ThreadPriority.Highest;
      }

      if (PlaybackThread == null)
      {
        PlaybackThread = new Thread(this.PlaybackRenderThreadCallFunc);
        PlaybackThread.IsBackground = true;
        PlaybackThread.Priority = ThreadPriority.AboveNormal;

        // A new media reference is made for each new render thread, paired with the Release in
        // StopPlayThread.
        ThreadMedia = ComObject.FromIUnknown(Media.Media, typeof(melveLia.Medulla.IMedia).GUID);
      }

      if (PlaybackThread != null)
      {
        PlaybackVideoInfo = Media.VideoStreamInf;
        PlaybackIsRealtime = true;

        FrameBitmap = null;
        DisplayFrame = null;

        // Both threads are started only if neither is running, so a second call while playing
        // starts nothing.
        if (!PlaybackThread.IsAlive && !PlaybackTriggerThread.IsAlive)
        {
          UpdatePlaybackTime();
          PlaybackThread.Start();

          // wait to render first frame
          int remainCount = 20;
          // Waits up to 20 × 50 ms = 1 s for the first decoded frame, checking the queue inside
          // the lock.
          while (--remainCount >= 0)
          {
            lock (CS)
            {
              if (PlayFrames.Count > 0)
              {
                break;
              }
            }
            Thread.Sleep(50);
          }

          // The clock is re-anchored just before the trigger thread starts, so the time spent
          // waiting for the first frame is not counted as elapsed playback.
          UpdatePlaybackTime();
          PlaybackTriggerThread.Start();
        }
      }
    }

    private void StartPlayThreadIfGood()
    {
      // Threaded playback needs media, none of FrameToBitmap, DrawBitmap or GetFrame set, and more
      // than one processor.
      if (Media != null && Media.Media != null &&
               FrameToBitmap == null && DrawBitmap == null && GetFrame == null &&
               Environment.ProcessorCount > 1)
      {
        VideoStreamInfo vsi = Media.VideoStreamInf;

        long camsz = 256 * 1024 * 1024;
        long pavblen = vsi.Size.Width * vsi.Size.Height * 4;
        // 256 MiB must hold more than two 4-byte-per-pixel frames. For 1920 × 1080 that is
        // 268,435,456 / 8,294,400 ≈ 32, so playback starts. A frame of 8192 × 4096 gives exactly 2
        // and does not start.
        if ((int)(camsz / pavblen) > 2)
        {
          StartPlayThread();
        }
      }
    }

    /// <summary>
    /// Disposes and empties both the live queue and the retired queue inside the lock.
    /// </summary>
    private void ClearPlayFrames()
    {
      lock (CS)
      {
        foreach (PlayFrame playFrame in PlayFrames)
        {
          playFrame.Dispose();
        }

        PlayFrames.Clear();

        foreach (PlayFrame playFrame in DelPlayFrames)
        {
          playFrame.Dispose();
        }

        DelPlayFrames.Clear();
      }
    }

    /// <summary>
    /// Anchors the playback clock at the media's current timecode and now. Any frame rate above the
    /// system limit is lowered by growing its denominator. The limit is 30 or 60 per second and is
    /// raised for slow speeds: at speed 0.5, 30 becomes 60.
    /// </summary>
    private void UpdatePlaybackTime()
    {
      lock (CS)
      {
        double maxSystemRate = UseHighPlaybackRateEnabled ? 60 : 30;
        double PlaybackSpeed = MediaPlayback == null ? 1 : MediaPlayback.PlaybackSpeed;

        PlaybackTimeCode = MediaProperty.MediaTimeCode;
        PlaybackSysTime = SystemTime;

        PlaybackRate = MediaProperty.FrameRate;
        if (PlaybackSpeed < 1)
        {
          maxSystemRate /= PlaybackSpeed;
        }

        int length = (int)Math.Ceiling((PlaybackRate.Rate / maxSystemRate));

        // Examples with a limit of 30: 120/1 gets length ceil(4) = 4, so Den becomes 4, a rate of
        // 30, and the loop stops. 100/1 gets length 4 and a rate of 25. 60000/1001 gets length 2,
        // so Den becomes 2002, a rate of about 29.97.
        while (PlaybackRate.Rate > maxSystemRate)
        {
          PlaybackTimeCode = MediaProperty.MediaTimeCode;
          PlaybackRate.Den *= length;
          length++;
        }


        // The start timecode is moved to the reduced timebase, rounding to the nearest tick, so
        // clock ticks match the reduced rate.
        PlaybackTimeCode = TimeCode.ChangeTimebase(PlaybackTimeCode, PlaybackRate.Inverse, TimeCode.TimeCodeRound.ToNearest);

        // Moving the anchor back by IRate makes GetCurrentPlaybackTimeCode report that much more
        // elapsed time.
        PlaybackSysTime -= PlaybackRate.IRate;

        PlaybackRateTime = PlaybackRate.Rate;
        PlaybackFrameTime = 1 / PlaybackRateTime;

        // The queue limit used by the render loop: 2 frames when latency must be avoided, 8
        // otherwise.
        MaxPlayFrameCount = UseNonePlaybackLatency ? 2 : 8;
      }
    }

    /// <summary>
    /// Re-anchors the clock to tc at the current time and keeps the rate from the last
    /// UpdatePlaybackTime.
    /// </summary>
    private void UpdatePlaybackTimeTo(TimeCode tc)
    {
      PlaybackTimeCode = tc;
      PlaybackSysTime = SystemTime;
    }

    private TimeCode GetCurrentPlaybackTimeCode()
    {
      double span = SystemTime - this.PlaybackSysTime;

      double playbackSpeed = MediaPlayback == null ? 1 : MediaPlayback.PlaybackSpeed;

      // Elapsed ticks are seconds × reduced rate × speed. Example: 0.5 s at 25 fps and speed 2
      // gives 25 ticks.
      long elapsTick = (long)(span * PlaybackRateTime * playbackSpeed);
      if (playbackSpeed > 1)
      {
        // Above speed 1, ticks are rounded down to a multiple of the whole speed: 25 becomes 24 at
        // speed 2.
        elapsTick -= elapsTick % (int)playbackSpeed;
      }

      return new TimeCode((elapsTick * this.PlaybackTimeCode.Step) + this.PlaybackTimeCode.Value, this.PlaybackTimeCode.Step, this.PlaybackTimeCode.Scale);
    }

    private string PlaybackSmpteTimeCodeTextFromTime(double tm)
    {
      // The seconds are scaled by Num into a timecode with step Den and scale Num at the playback
      // rate. At 25/1, 2 s becomes a value of 50.
      return MedullaMedia.SmpteTimeCodeTextFrom(new TimeCode((long)(tm * PlaybackRate.Num), PlaybackRate.Den, PlaybackRate.Num));
    }

    private string PlaybackSmpteTimeCodeTextFromTime(TimeCode tm)
    {
      return MedullaMedia.SmpteTimeCodeTextFrom(tm);
    }

    public void OnKeyCode(AppKeyCodeEventArgs args)
    {
      // Only keys in the Keys.C super-group are handled. Keys not listed are left unhandled for
      // other handlers.
      if (args.SuperGroup == Keys.C)
      {
        switch (args.Code)
        {
          case Keys.PageUp:
            this.AddDisplayZoom();
            args.Handled = true;
            break;
          case Keys.PageDown:
            this.SubDisplayZoom();
            args.Handled = true;
            break;
          case Keys.Left:
            this.ScrollLeft();
            args.Handled = true;
            break;
          case Keys.Right:
            this.ScrollRight();
            args.Handled = true;
            break;
          case Keys.Up:
            this.ScrollUp();
            args.Handled = true;
            break;
          case Keys.Down:
            this.ScrollDown();
            args.Handled = true;
            break;
          case Keys.A:
            this.DisplayType = MediaParam.MediaDisplayType_AnaglpyhRC;
            args.Handled = true;
            break;
          case Keys.L:
            this.DisplayType = MediaParam.MediaDisplayType_OnlyLeftEye;
            args.Handled = true;
            break;
          case Keys.R:
            this.DisplayType = MediaParam.MediaDisplayType_OnlyRightEye;
            args.Handled = true;
            break;
          case Keys.D:
            this.DisplayType = MediaParam.MediaDisplayType_AnaglpyhContrast;
            args.Handled = true;
            break;
          case Keys.N:
            this.AddZeroParallaxDepth();
            args.Handled = true;
            break;
          case Keys.M:
            this.SubZeroParallaxDepth();
            args.Handled = true;
            break;
        }
      }
    }


    /// <summary>
    /// Unregisters each MIDI event item that exists and clears its field, so SetupMIDI can create
    /// them again.
    /// </summary>
    private void CleanupMIDI()
    {
      if (MidiInputDevice != null)
      {
        if (MidiHrzScroll != null)
        {
          MidiInputDevice.RemoveEventItem(MidiHrzScroll);
          MidiHrzScroll = null;
        }
        if (MidiVrtScroll != null)
        {
          MidiInputDevice.RemoveEventItem(MidiVrtScroll);
          MidiVrtScroll = null;
        }
        if (MidiZoom != null)
        {
          MidiInputDevice.RemoveEventItem(MidiZoom);
          MidiZoom = null;
        }
        if (MidiZeroParallaxDepth != null)
        {
          MidiInputDevice.RemoveEventItem(MidiZeroParallaxDepth);
          MidiZeroParallaxDepth = null;
        }
      }
    }

    /// <summary>
    /// Creates, names and subscribes the four MIDI controls. Nothing happens without a MIDI input
    /// device.
    /// </summary>
    private void SetupMIDI()
    {
      if (MidiInputDevice != null)
      {
        MidiHrzScroll = MidiInputDevice.CreateEventItem(MIDI_HrzScroll_ID);
        MidiVrtScroll = MidiInputDevice.CreateEventItem(MIDI_VrtScroll_ID);
        MidiZoom = MidiInputDevice.CreateEventItem(MIDI_Zoom_ID);
        MidiZeroParallaxDepth = MidiInputDevice.CreateEventItem(MIDI_ZeroParallaxDepth_ID);

        MidiHrzScroll.Name = Localize.Txt_ListOption_DisplayHorizontalScroll_EAD3C3ED59584E5F8AFC33321A8A863C;
        MidiVrtScroll.Name = Localize.Txt_ListOption_DisplayVerticalScroll_D2D277B32A714B19A2C016005D263EC9;
        MidiZoom.Name = Localize.Txt_ListOption_DisplayZoom_F65F104D50AF4254AD3FFEE06F8ADDF2;
        MidiZeroParallaxDepth.Name = Localize.Txt_ListOption_Display3DZeroDepth_B3B48A1EA13749978EAF0F5072CF0733;

        MidiHrzScroll.Changed += new EventHandler(MidiHrzScroll_Changed);
        MidiVrtScroll.Changed += new EventHandler(MidiVrtScroll_Changed);
        MidiZoom.Changed += new EventHandler(MidiZoom_Changed);
        MidiZeroParallaxDepth.Changed += new EventHandler(MidiZeroParallaxDepth_Changed);
      }
    }

    private void MidiHrzScroll_Changed(object sender, EventArgs e)
    {
      MediaInputDeviceEventItem item = (MediaInputDeviceEventItem)sender;
      // Each unit of controller delta scrolls by 8.
      ScrollView(item.Delta * 8, 0);
    }

    private void MidiVrtScroll_Changed(object sender, EventArgs e)
    {
      MediaInputDeviceEventItem item = (MediaInputDeviceEventItem)sender;
      ScrollView(0, item.Delta * 8);
    }

    private void MidiZoom_Changed(object sender, EventArgs e)
    {
      MediaInputDeviceEventItem item = (MediaInputDeviceEventItem)sender;
      // The zoom factor is 1 plus 1% per delta unit: a delta of 5 multiplies by 1.05, and −5 by
      // 0.95.
      AddDisplayZoom(1.00f + item.Delta * 0.01f);
    }

    private void MidiZeroParallaxDepth_Changed(object sender, EventArgs e)
    {
      MediaInputDeviceEventItem item = (MediaInputDeviceEventItem)sender;
      // The step grows as |delta|^1.5 and keeps the sign: a delta of 4 gives 4 × 2 × 0.005 = 0.04,
      // and −1 gives −0.005.
      float scale = (float)Math.Sqrt(Math.Abs(item.Delta));
      AddZeroParallaxDepth(item.Delta * scale * 0.005f, true);
    }


    #region Serialize & Deserialize

    public void Serialize(MedullaSerialization writer)
    {
      MedullaSerialization wrt = new MedullaSerialization();

      wrt.CreateEnum(writer, ID_FrameViewSettings);
      this.Serialize(writer.ObtainElements());
      wrt.CommitFinished();
    }

    /// <summary>
    /// Writes the six persisted view settings under their IDs.
    /// </summary>
    public void Serialize(ValueSet Elements)
    {
      Elements.SetFLOAT32(ID_MaximumPauseRenderScale, MaximumPauseRenderScale);
      Elements.SetFLOAT32(ID_MaximumPlaybackRenderScale, MaximumPlaybackRenderScale);
      Elements.SetBool(ID_PlayDetailsViewVisible, PlayDetailsViewVisible);
      Elements.SetBool(ID_ReducePlaybackFrameSizeAtLowSpeedEnabled, ReducePlaybackFrameSizeAtLowSpeedEnabled);
      Elements.SetBool(ID_UseHighPlaybackRateEnabled, UseHighPlaybackRateEnabled);
      Elements.SetBool(ID_ShowSphereOverlayGrid, ShowSphereOverlayGrid);
    }

    public void Deserialize(MedullaSerialization reader)
    {
      try
      {
        // Notifications are suppressed while loading, which for example mutes
        // FrameViewControl_Scroll. The finally block restores the count even when loading fails.
        this.DisableNotifyCount++;

        MedullaSerialization rd = new MedullaSerialization();
        if (rd.OpenIfExist(reader, ID_FrameViewSettings))
        {
          this.Deserialize(reader.ObtainElements());
        }
      }
      catch (Exception err)
      {
        Medulla.VerboseException(err);
      }
      finally
      {
        this.DisableNotifyCount--;
      }
    }

    /// <summary>
    /// Keys that are missing keep their current values, so older or partial settings load without
    /// error.
    /// </summary>
    public void Deserialize(ValueSet Elements)
    {
      if (Elements.ContainsFLOAT32(ID_MaximumPauseRenderScale))
      {
        this.MaximumPauseRenderScale = Elements.GetFLOAT32(ID_MaximumPauseRenderScale);
      }
      if (Elements.ContainsFLOAT32(ID_MaximumPlaybackRenderScale))
      {
        this.MaximumPlaybackRenderScale = Elements.GetFLOAT32(ID_MaximumPlaybackRenderScale);
      }
      if (Elements.ContainsBool(ID_PlayDetailsViewVisible))
      {
        this.PlayDetailsViewVisible = Elements.GetBool(ID_PlayDetailsViewVisible);
      }
      if (Elements.ContainsBool(ID_ReducePlaybackFrameSizeAtLowSpeedEnabled))
      {
        this.ReducePlaybackFrameSizeAtLowSpeedEnabled = Elements.GetBool(ID_ReducePlaybackFrameSizeAtLowSpeedEnabled);
      }
      if (Elements.ContainsBool(ID_UseHighPlaybackRateEnabled))
      {
        this.UseHighPlaybackRateEnabled = Elements.GetBool(ID_UseHighPlaybackRateEnabled);
      }
      if (Elements.ContainsBool(ID_ShowSphereOverlayGrid))
      {
        this.ShowSphereOverlayGrid = Elements.GetBool(ID_ShowSphereOverlayGrid);
      }
    }

    /// <summary>
    /// Saves only when the environment is writable. Failures are logged as debug exceptions and not
    /// raised.
    /// </summary>
    public void SaveSettings()
    {
      try
      {
        if (Medulla.Envwriteable)
        {
          using (ValueSet values = Medulla.PersistentEnvarc(Envarc_Location.Default))
          {
            this.Serialize(values);
          }
        }
      }
      catch (Exception e)
      {
        Medulla.DebugException(e);
      }
    }

    public void LoadSettings()
    {
      try
      {
        if (Medulla.EnvReadable)
        {
          using (ValueSet values = Medulla.PersistentEnvarc(Envarc_Location.Default))
          {
            this.Deserialize(values);
          }
        }
      }
      catch (Exception e)
      {
        Medulla.DebugException(e);
      }
    }

    private void FrameViewControl_Load(object sender, EventArgs e)
    {
      // The control counts as loaded only after initialization and outside the designer.
      if (Initialized && !this.DesignMode)
      {
        CtrlLoaded = true;
      }
    }

    #endregion

    private void Application_Idle(object sender, EventArgs e)
    {
      // Every idle pass resets the refresh counter to its default, then runs the deferred slider
      // and status updates.
      RefreshAfterTimeSlideEnableCount = RefreshAfterTimeSlideEnableCountDefault;

      if (NeedUpdateSliders)
      {
        ExtraUpdateSliders();
      }

      if (NeedUpdateDisplayFrameStatus)
      {
        UpdateDisplayFrameStatus();
      }

      // The direct message waits until the control has focus, and the flag is cleared before
      // showing so it appears only once.
      if (NeedShowDirectMsg && this.Focused)
      {
        NeedShowDirectMsg = false;
        ShowDirectMsg();
      }
    }

    private void refreshTimer_Tick(object sender, EventArgs e)
    {
      // DisableTimerEvent works as a reentrancy guard shared with AsyncFrameProgessTimer_Tick, so
      // neither handler runs while the other, or itself, is busy.
      if (this.DesignMode || !this.AsynRefresh || this.DisableTimerEvent != 0)
      {
        return;
      }
      try
      {
        this.DisableTimerEvent++;

        if (MediaService == null || Media == null || Media.Media == null || MediaProperty == null)
        {
          this.DisplayFrame = null;
        }
        else
        {
          if (this.Visible)
          {
            double tc = MediaProperty.FrameRate.IRate * 0.5;

            // A still frame is fetched again only when none is shown or when the shown timecode
            // differs from the current one by more than half of IRate.
            if (this.DisplayFrame == null || Math.Abs(this.DisplayFrameTimeCode - this.CurrentTimeCode) > tc)
            {
              this.RedawRequired = true;

              this.DisplayFrameTimeCode = this.CurrentTimeCode;
              this.InternalErrorText = null;
              this.DisplayFrame = this.GetNormalFrame(this.DisplayFrameTimeCode);

              if (this.DisplayFrame == null)
              {
                this.FrameBitmap = null;
                this.InternalErrorText = Localize.Txt_Dialog_VidFrameCouldNotRead_EB9A074B15C9463EAFDF151FF027E776;
              }
              else
              {
                this.UpdateBitmapFromDisplayFrame();
              }
              // A collection is forced after every still-frame fetch.
              GC.Collect();
            }
          }
        }

        // Repaint requests from anywhere in the control are combined and served by one Invalidate
        // per tick.
        if (this.RedawRequired)
        {
          this.RedawRequired = false;
          this.Invalidate();
        }
      }
      catch (Exception err)
      {
        Medulla.VerboseException(err);
      }
      finally
      {
        this.DisableTimerEvent--;
      }
    }

    private void AsyncFrameProgessTimer_Tick(object sender, EventArgs e)
    {
      if (!this.DesignMode && this.DisableTimerEvent == 0)
      {
        try
        {
          this.DisableTimerEvent++;

          this.UpdateDisplayFrameStatus();
        }
        catch (Exception err)
        {
          Medulla.VerboseException(err);
        }
        finally
        {
          this.DisableTimerEvent--;
        }
      }
    }

    private void FrameViewControl_Scroll(object sender, ScrollEventArgs e)
    {
      if (this.Initialized)
      {
        // Scroll changes reach the metric only when notifications are not suppressed, for example
        // during Deserialize.
        if (this.DisableNotifyCount == 0)
        {
          this.Metric.OnScrollSliders(e);
          this.OnDisplayPropertyChanged();
        }
      }
    }

    private void Editors_Modifiled(object sender, EventArgs e)
    {
      this.Invalidate();
    }

    private void Editors_ItemRemoved(object sender, ContainerCollectionItemEventArgs<EditorBase> e)
    {
      // Clears the focus if the removed editor was the focused one, so the removed editor is no
      // longer referenced.
      if (object.ReferenceEquals(e.Item, FocusedEditor))
      {
        FocusedEditor = null;
      }
    }
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // Private cleanup runs only on explicit disposal and before the designer components are
        // disposed.
        this.PrvDispose();
      }
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// The refresh timer is created enabled at a 50 ms interval, so still-frame refresh runs from
    /// the start until StartPlayThread stops it.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.refreshTimer = new System.Windows.Forms.Timer(this.components);
      this.AsyncFrameProgessTimer = new System.Windows.Forms.Timer(this.components);
      this.SuspendLayout();
      // 
      // refreshTimer
      // 
      this.refreshTimer.Enabled = true;
      this.refreshTimer.Interval = 50;
      this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
      // 
      // AsyncFrameProgessTimer
      // 
      this.AsyncFrameProgessTimer.Tick += new System.EventHandler(this.AsyncFrameProgessTimer_Tick);
      // 
      // FrameViewControl
      // 
      this.AllowDrop = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.Black;
      this.ForeColor = System.Drawing.Color.White;
      this.Name = "FrameViewControl";
      this.Load += new System.EventHandler(this.FrameViewControl_Load);
      this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.FrameViewControl_Scroll);
      this.ResumeLayout(false);

    }
  }
}
