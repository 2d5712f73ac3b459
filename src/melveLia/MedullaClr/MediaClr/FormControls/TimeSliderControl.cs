/*
 * Wraps a TrackBar that shows and sets the frame position of the media linked through
 * MediaProperty. Assigning the property moves the three event subscriptions from the old component
 * to the new one, then refreshes the slider range and its enabled state. Media or time changes set
 * Maximum to the frame count minus one and Value to the current frame. User scrolling turns the
 * frame back into seconds by dividing by the frame rate. DisableNotifyCount stops a time-change
 * notification from calling UpdateSlider again while the control is itself writing the slider or
 * MediaTime.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
  public class TimeSliderControl : UserControl
  {
    private IContainer components;

    private TrackBar trackBar;

    private int DisableNotifyCount = 0;

    private MediaPropertyComponent mMediaProperty = null;

    /// <summary>
    /// Frames per second of the current video stream, used to turn a frame index into seconds;
    /// starts at 1.0 until a stream is read.
    /// </summary>
    private double FrameRate = 1.0;

    public TimeSliderControl()
    {
      InitializeComponent();

      // Stays disabled until a linked media property reports Online.
      trackBar.Enabled = false;
    }

    private void PrvDispose()
    {
      // Goes through the setter so the handlers on the linked component are detached.
      MediaProperty = null;
    }

    [Category("Linking")]
    public MediaPropertyComponent MediaProperty
    {
      get
      {
        return mMediaProperty;
      }
      set
      {
        if (mMediaProperty != value)
        {
          if (mMediaProperty != null)
          {
            mMediaProperty.OnlineChanged -= MediaProperty_OnlineChanged;
            mMediaProperty.MediaChanged -= MediaProperty_MediaChanged;
            mMediaProperty.MediaTimeChanged -= MediaProperty_MediaTimeCodeChanged;
          }
          mMediaProperty = value;
          if (mMediaProperty != null)
          {
            mMediaProperty.OnlineChanged += MediaProperty_OnlineChanged;
            mMediaProperty.MediaChanged += MediaProperty_MediaChanged;
            mMediaProperty.MediaTimeChanged += MediaProperty_MediaTimeCodeChanged;
          }
          // Runs even when the new value is null; the slider then keeps its range but is disabled.
          UpdateSlider();
          MediaProperty_OnlineChanged(this, EventArgs.Empty);
        }
      }
    }

    private void MediaProperty_MediaTimeCodeChanged(object sender, EventArgs e)
    {
      if (DisableNotifyCount == 0)
      {
        UpdateSlider();
      }
    }

    private void MediaProperty_MediaChanged(object sender, EventArgs e)
    {
      UpdateSlider();
    }

    private void MediaProperty_OnlineChanged(object sender, EventArgs e)
    {
      trackBar.Enabled = (MediaProperty != null) && MediaProperty.Online;
    }

    private void UpdateSlider()
    {
      DisableNotifyCount++;
      if ((MediaProperty != null) && (MediaProperty.VideoStreamInf != null))
      {
        var videoStreamInf = MediaProperty.VideoStreamInf;
        FrameRate = videoStreamInf.FrameRate.Rate;
        // Example: a 250-frame stream gives Maximum 249, the last valid frame index.
        trackBar.Maximum = (int)(videoStreamInf.Duration.FrameNumber - 1);
        // Clamp so a timecode past the last frame cannot push Value beyond Maximum, which TrackBar
        // rejects.
        trackBar.Value = Math.Min(trackBar.Maximum, (int)MediaProperty.MediaTimeCode.FrameNumber);
        // One tick per second of video: 29.97 fps rounds to 30.
        trackBar.TickFrequency = (int)(FrameRate + 0.5);
      }
      DisableNotifyCount--;
    }

    private void trackBar_Scroll(object sender, EventArgs e)
    {
      if (DisableNotifyCount == 0)
      {
        DisableNotifyCount++;
        if (MediaProperty != null)
        {
          // Frame index to seconds: frame 75 at 25 fps gives 3.0.
          MediaProperty.MediaTime = trackBar.Value / FrameRate;
        }
        DisableNotifyCount--;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        PrvDispose();
      }

      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      trackBar = new TrackBar();
      ((ISupportInitialize)trackBar).BeginInit();
      SuspendLayout();
      // 
      // trackBar
      // 
      trackBar.Dock = DockStyle.Fill;
      trackBar.Location = new System.Drawing.Point(0, 0);
      trackBar.Name = "trackBar";
      trackBar.Size = new System.Drawing.Size(668, 150);
      trackBar.TabIndex = 0;
      trackBar.TickStyle = TickStyle.Both;
      trackBar.Scroll += new EventHandler(trackBar_Scroll);
      // 
      // TimeSliderControl
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(trackBar);
      Name = "TimeSliderControl";
      Size = new System.Drawing.Size(668, 150);
      ((ISupportInitialize)trackBar).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
