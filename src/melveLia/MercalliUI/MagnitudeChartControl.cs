/*
 * Stacks a collection of MagnitudeChart items vertically inside this control, giving each chart a
 * share of the height in proportion to its LayoutWeight, and paints them all itself. Inserting,
 * removing, clearing or reordering charts links or unlinks each chart's Control and marks the
 * layout as stale. Size and margin changes mark it stale as well. The layout is worked out lazily
 * on the next OnPaint, which places the charts, paints every chart background and then every
 * chart's content. While the designer is initializing, RelayoutCharts only marks the layout stale,
 * and EndInit triggers the repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveLia.pSystemClr.ContainerClr;

namespace melveLia.MercalliUI
{

  public class MagnitudeChartControl:
    UserControl, ISupportInitialize
  {
    private ContainerCollection<MagnitudeChart> mCharts;
    private Padding mChartMargin = new Padding(0);
    /// <summary>
    /// Set by anything that can move the charts and cleared only in LayoutCharts, which runs from
    /// OnPaint, so a stale layout is corrected on the next paint.
    /// </summary>
    private bool NeedLayouting;
    private bool IsInitializing;
    private decimal mTimeOffset;
    private IContainer components;

    #region Constructor/Destructor
    public MagnitudeChartControl()
    {
      SetStyle(ControlStyles.ResizeRedraw, true);
      SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
      SetStyle(ControlStyles.AllPaintingInWmPaint, true);

      mCharts = new ContainerCollection<MagnitudeChart>();
      mCharts.Clearing += mCharts_Clearing;
      mCharts.ItemInserted += mCharts_Inserting;
      mCharts.ItemRemoving += mCharts_Removing;
      mCharts.Reordered += mCharts_Reordered;

      InitializeComponent();
    }

    private void PrvDispose()
    {
      // Unsubscribing first means the Clear below runs none of this control's handlers, so no
      // Invalidate is queued while the control is disposing.
      mCharts.Clearing -= mCharts_Clearing;
      mCharts.ItemInserted -= mCharts_Inserting;
      mCharts.ItemRemoving -= mCharts_Removing;
      mCharts.Reordered -= mCharts_Reordered;

      mCharts.Clear();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        PrvDispose();
      }
      if (disposing && components != null)
      {
        components.Dispose();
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

    #region Properties
    [Category("Behavior"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public ContainerCollection<MagnitudeChart> Charts { [System.Diagnostics.DebuggerStepThrough] get { return mCharts; } }

    [Category("Behavior"), DefaultValue(typeof(Padding), "0,0,0,0")]
    public Padding ChartMargin { [System.Diagnostics.DebuggerStepThrough] get { return this.mChartMargin; } set { if (mChartMargin != value) { mChartMargin = value; RelayoutCharts(); } } } // byVal

    [Category("Behavior"), Browsable(true), DefaultValue(typeof(decimal), "0")]
    public decimal TimeOffset { [System.Diagnostics.DebuggerStepThrough] get { return this.mTimeOffset; } set { if (mTimeOffset != value) { mTimeOffset = value; Invalidate(); } } } // byVal
    #endregion

    private Rectangle PrintBounds
    {
      get
      {
        // Insets the client area by one pixel on each side; a 200x100 client area gives (1, 1,
        // 198, 98).
        return new Rectangle(1, 1, ClientRectangle.Width - 2, ClientRectangle.Height - 2);
      }
    }

    #region Layout
    public void RelayoutCharts()
    {
      NeedLayouting = true;
      if (!IsInitializing)
      {
        Invalidate();
      }
    }

    public void ClearValues()
    {
      foreach (MagnitudeChart chart in Charts)
      {
        chart.ClearValues();
      }
    }

    private void LayoutCharts(Rectangle bounds)
    {
      // Each top comes from the running weight total, so one chart's bottom is exactly the next
      // chart's top and rounding leaves no gaps. Weights 1 and 3 with top 1 and height 98 give a
      // total of 4: chart 0 spans 1 to (int)25.5 = 25, and chart 1 spans 25 to 99.
      NeedLayouting = false;

      float totalWeight = 0f;
      foreach (MagnitudeChart chart in Charts)
      {
        totalWeight += chart.LayoutWeight;
      }

      float accWeight = 0f;
      for (int i = 0; i < Charts.Count; ++i)
      {
        int top = (int)(bounds.Top + bounds.Height * accWeight / totalWeight);
        accWeight += Charts[i].LayoutWeight;
        int bottom = (int)(bounds.Top + bounds.Height * accWeight / totalWeight);
        // With zero margin, x is shifted one pixel left and the width grows by one, so the right
        // edge stays at bounds.Right. The height grows by two, so each chart overlaps the slot
        // below it.
        Charts[i].Bounds = new Rectangle(bounds.Left + ChartMargin.Left - 1, top + ChartMargin.Top, bounds.Width - ChartMargin.Horizontal + 1, bottom - top - ChartMargin.Vertical + 2);
      }
    }

    protected override void OnSizeChanged(EventArgs e)
    {
      // Only marks the layout; the ResizeRedraw style set in the constructor causes the repaint
      // that performs it.
      NeedLayouting = true;

      base.OnSizeChanged(e);
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
      // Do not paint background to avoid flickering
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      // The background is cleared here because the OnPaintBackground override is empty; this keeps
      // the clearing inside the double-buffered paint.
      base.OnPaintBackground(e);

      Rectangle r = PrintBounds;
      if (NeedLayouting)
      {
        LayoutCharts(r);
      }

      // All backgrounds go first so that, where chart bounds overlap, a later chart's background
      // cannot cover an earlier chart's content.
      foreach (MagnitudeChart chart in Charts)
      {
        chart.PaintBackground(e);
      }

      foreach (MagnitudeChart chart in Charts)
      {
        chart.Paint(e);
      }
    }

    #endregion

    #region Event Handler
    private void mCharts_Reordered(object sender, EventArgs e)
    {
      NeedLayouting = true;
      Invalidate();
    }

    private void mCharts_Removing(object sender, ContainerCollectionItemEventArgs<MagnitudeChart> e)
    {
      e.Item.Control = null;
      NeedLayouting = true;
      Invalidate();
    }

    private void mCharts_Inserting(object sender, ContainerCollectionItemEventArgs<MagnitudeChart> e)
    {
      // Linking the chart back to this control; removal and clearing set it to null again.
      e.Item.Control = this;
      NeedLayouting = true;
      Invalidate();
    }

    private void mCharts_Clearing(object sender, EventArgs e)
    {
      foreach (MagnitudeChart chart in Charts)
      {
        chart.Control = null;
      }
      NeedLayouting = true;
      Invalidate();
    }
    #endregion

    #region Component Designer generated code
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BorderStyle = System.Windows.Forms.BorderStyle.None;
    }
    #endregion
  }
}
