/*
 * Plots, for each frame of the linked service's pathology, the values ChartValues picks for the
 * chosen chart, one coloured line per value around a dotted zero axis. Service events, Chart and
 * the three display metrics only request a repaint, and OnPaint rebuilds the whole picture each
 * time from the current state. Metric changes also raise DisplayMetricChanged and chart changes
 * raise ChartChanged. RequestPaint holds back every repaint while BeginInit is in effect, and
 * EndInit makes up for it with one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MercalliUI
{
  /// <summary>
  /// Draws one measure of the service's pathology (the per-frame stabilization results) over
  /// time, on the time scale the time ruler sets through ITimeRulerMetrics, with the current
  /// position as a vertical line. Chart selects the measure; None draws no curve, InterestImage
  /// (the chart a new or opened project starts with) the shake.
  /// </summary>
  public class PathologyChartControl :
    UserControl, ISupportInitialize, ITimeRulerMetrics
  {
    private MercalliMediaServiceComponent mService;
    private PathologyChartType mChart = PathologyChartType.None;
    /// <summary>
    /// Time in seconds at the left edge of the plot area.
    /// </summary>
    private double mDisplayStartTime;
    /// <summary>
    /// Passed unchanged to TimeMetric.TimeToPixelPosition for every x position.
    /// </summary>
    private double mNoniusScale = 1.0;
    /// <summary>
    /// Pixels per second; together with the plot width it sets the end time of the visible range.
    /// </summary>
    private double mDisplayPixelPerSecound = 100.0;
    private bool IsInitializing;

    /// <summary>
    /// Series colours by curve index, repeated if a chart has more curves.
    /// </summary>
    private static readonly Color[] SeriesColors = { Color.OrangeRed, Color.DodgerBlue };

    #region Constructor/Destructor
    public PathologyChartControl()
    {
      // The whole plot depends on the size, so a resize redraws all of it; double buffering keeps
      // the frequent repaints from flickering.
      SetStyle(ControlStyles.ResizeRedraw, true);
      SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
      SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      // Selectable lets the chart take focus on a click and draw a focus rectangle.
      SetStyle(ControlStyles.Selectable, true);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // Removes this control's handlers from the service.
        Service = null;
      }
      base.Dispose(disposing);
    }
    #endregion

    #region ISupportInitialize
    void ISupportInitialize.BeginInit()
    {
      IsInitializing = true;
    }

    void ISupportInitialize.EndInit()
    {
      IsInitializing = false;
      Invalidate();
    }
    #endregion

    #region Events
    public event EventHandler ChartChanged;
    public virtual void OnChartChanged(EventArgs e)
    {
      if (ChartChanged != null)
        ChartChanged(this, e);
    }

    public event EventHandler DisplayMetricChanged;
    public virtual void OnDisplayMetricChanged(EventArgs e)
    {
      if (DisplayMetricChanged != null)
        DisplayMetricChanged(this, e);
    }
    #endregion

    #region Properties
    [Category("Linking"), DefaultValue(typeof(MercalliMediaServiceComponent), "null")]
    public MercalliMediaServiceComponent Service
    {
      get { return mService; }
      set
      {
        if (mService != value)
        {
          if (mService != null)
          {
            // Unsubscribes from the old service so it no longer repaints this control.
            mService.PathologyChanged -= Service_Changed;
            mService.TimePositionChanged -= Service_Changed;
            mService.MediaChanged -= Service_Changed;
          }
          mService = value;
          if (mService != null)
          {
            mService.PathologyChanged += Service_Changed;
            mService.TimePositionChanged += Service_Changed;
            mService.MediaChanged += Service_Changed;
          }
          RequestPaint();
        }
      }
    }

    [Category("Behavior"), DefaultValue(typeof(PathologyChartType), "None")]
    public PathologyChartType Chart
    {
      get { return mChart; }
      set
      {
        if (mChart != value)
        {
          mChart = value;
          // The repaint is requested first, then listeners hear of the new chart.
          RequestPaint();
          OnChartChanged(EventArgs.Empty);
        }
      }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public double DisplayStartTime
    {
      get { return mDisplayStartTime; }
      // Only a real change repaints and raises DisplayMetricChanged; the same holds for the two
      // metrics below.
      set { if (mDisplayStartTime != value) { mDisplayStartTime = value; DisplayMetricModified(); } }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public double NoniusScale
    {
      get { return mNoniusScale; }
      set { if (mNoniusScale != value) { mNoniusScale = value; DisplayMetricModified(); } }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public double DisplayPixelPerSecound
    {
      get { return mDisplayPixelPerSecound; }
      set { if (mDisplayPixelPerSecound != value) { mDisplayPixelPerSecound = value; DisplayMetricModified(); } }
    }

    /// <summary>
    /// The chart writes no time code texts, so it asks the ruler for no room.
    /// </summary>
    [Browsable(false)]
    public float TimeCodeTextDisplayWidth
    {
      get { return 0f; }
    }
    #endregion

    private void Service_Changed(object sender, EventArgs e)
    {
      // Any service change redraws the whole chart from the current data.
      RequestPaint();
    }

    private void DisplayMetricModified()
    {
      RequestPaint();
      OnDisplayMetricChanged(EventArgs.Empty);
    }

    private void RequestPaint()
    {
      if (!IsInitializing)
        Invalidate();
    }

    /// <summary>
    /// The values a chart draws for one frame, one per curve. Correction charts and their plain
    /// counterparts show the same fields of the frame result.
    /// </summary>
    internal static float[] ChartValues(PathologyChartType chart, DeshakeFrameInfo fi)
    {
      // The array length is the number of curves, which OnPaint takes from a blank frame, so it
      // depends on the chart alone.
      switch (chart)
      {
        case PathologyChartType.TranslationXY:
        case PathologyChartType.TranslationXYCorrection:
          return new[] { fi.XTranslate, fi.YTranslate };
        case PathologyChartType.TranslationZ:
        case PathologyChartType.TranslationZCorrection:
          return new[] { fi.ZTranslate };
        case PathologyChartType.RotationXY:
        case PathologyChartType.RotationXYCorrection:
          return new[] { fi.XRotation, fi.YRotation };
        case PathologyChartType.RotationZ:
        case PathologyChartType.RotationZCorrection:
          return new[] { fi.ZRotation };
        case PathologyChartType.ZoomIn:
        case PathologyChartType.ZoomInCorrection:
          return new[] { fi.ZoomIn, fi.RequiredZoomIn };
        case PathologyChartType.RollingShutter:
        case PathologyChartType.RollershutterCorrection:
          return new[] { fi.RSTranslateX, fi.RSTranslateY };
        // One curve: the length of the X/Y translation, e.g. translations of 3 and 4 give 5.
        case PathologyChartType.Shake:
        case PathologyChartType.InterestImage:
          // Length of the image motion in the picture plane.
          return new[] { (float)Math.Sqrt(fi.XTranslate * fi.XTranslate + fi.YTranslate * fi.YTranslate) };
        default:
          // None and any unlisted chart give no values and so draw no curve.
          return new float[0];
      }
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      // Clicking gives the chart focus, which OnPaint shows with a focus rectangle.
      Focus();
      base.OnMouseDown(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      // The plot area leaves one pixel on each side; a client area of 4 pixels or less in either
      // direction draws nothing, not even the axis.
      Rectangle bounds = new Rectangle(1, 1, ClientRectangle.Width - 2, ClientRectangle.Height - 2);
      if (bounds.Width <= 2 || bounds.Height <= 2)
        return;

      Graphics g = e.Graphics;
      int centerY = bounds.Y + bounds.Height / 2;
      // Time at the right edge; the divisor is kept at least 1e-9 so a zero or negative scale
      // cannot divide by zero. A plot 498 pixels wide starting at 10 s with 100 px/s ends at 14.98
      // s.
      double endTime = mDisplayStartTime + bounds.Width / Math.Max(1e-9, mDisplayPixelPerSecound);

      // Zero line, dotted in a faint ForeColor (alpha 80).
      using (var axisPen = new Pen(Color.FromArgb(80, ForeColor)))
      {
        axisPen.DashStyle = DashStyle.Dot;
        g.DrawLine(axisPen, bounds.Left, centerY, bounds.Right, centerY);
      }

      MercalliPathology pathology = mService != null ? mService.Pathology : null;
      int count = pathology != null ? pathology.Count : 0;
      // Count and FrameInfos can differ in length; only frames covered by both are read.
      if (count > 0 && pathology.FrameInfos != null)
      {
        int frames = Math.Min(count, pathology.FrameInfos.Length);
        float[][] values = new float[frames][];
        float maxAbs = 0f;
        // First pass collects every frame's values and the largest magnitude over all curves, so
        // every curve shares one y scale.
        for (int i = 0; i < frames; i++)
        {
          DeshakeFrameInfo fi = pathology.GetFrameInfoAt(i);
          values[i] = fi != null ? ChartValues(mChart, fi) : null;
          if (values[i] != null)
            foreach (float v in values[i])
              maxAbs = Math.Max(maxAbs, Math.Abs(v));
        }

        // The largest value found reaches half the height, so every curve fits.
        float yScale = maxAbs > 0f ? 0.5f * (bounds.Height - 2) / maxAbs : 0f;
        // With a plot 100 high (centerY 51) and a largest magnitude of 4, the scale is 0.5 * 98 /
        // 4 = 12.25, so -4 plots at y 100 and 4 at y 2; positive values go up. With all values 0
        // the scale is 0 and the curves lie on the axis.
        int series = ChartValues(mChart, new DeshakeFrameInfo()).Length;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        for (int s = 0; s < series; s++)
        {
          using (var pen = new Pen(SeriesColors[s % SeriesColors.Length]))
          {
            // Reset to null at a frame without values, so the line breaks there instead of
            // bridging the gap; a frame with no neighbours on either side draws nothing.
            PointF? last = null;
            for (int i = 0; i < frames; i++)
            {
              if (values[i] == null || values[i].Length <= s)
              {
                last = null;
                continue;
              }
              // Frames are placed by their own time code, not by their index.
              double time = pathology.GetTimeCodeAt(i).Time;
              float x = TimeMetric.TimeToPixelPosition(time, mDisplayStartTime, endTime, bounds.Left, bounds.Right, mNoniusScale, 0.0);
              var p = new PointF(x, centerY - values[i][s] * yScale);
              if (last.HasValue)
                g.DrawLine(pen, last.Value, p);
              last = p;
            }
          }
        }
      }

      // The position line is drawn after the curves so it stays on top.
      if (mService != null)
      {
        float px = TimeMetric.TimeToPixelPosition(mService.TimePosition, mDisplayStartTime, endTime, bounds.Left, bounds.Right, mNoniusScale, 0.0);
        using (var posPen = new Pen(ForeColor))
          g.DrawLine(posPen, px, bounds.Top, px, bounds.Bottom);
      }

      // The focus rectangle is drawn last, over everything else.
      if (Focused)
        ControlPaint.DrawFocusRectangle(g, ClientRectangle);
    }
  }
}
