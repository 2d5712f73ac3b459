/*
 * Shows a linked service's media texts in a two-column table of caption and value labels, plus the
 * analysis time code while an analysis runs. The constructor builds nine rows in a fixed order and
 * keeps the row indices of the rows that can be hidden. Every subscribed service event and EndInit
 * lead to UpdateTexts, which re-reads all texts at once rather than only the one that changed.
 * Whether a row is shown is kept in its labels' Visible state, and FixLayout freezes the current
 * size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;

namespace melveLia.MercalliUI
{
  /// <summary>
  /// Caption and value pairs of the service's media texts (format, field order, rate, duration,
  /// cut points, range, required view scale) and of the position being analysed. The Visible
  /// properties show or hide single rows; FixLayout keeps the size the control has now.
  /// </summary>
  public class InformationControl :
    UserControl, ISupportInitialize
  {
    /// <summary>
    /// The linked service; its events stay subscribed until Service is set to another value or to
    /// null, which Dispose does.
    /// </summary>
    private MercalliMediaServiceComponent mService;
    private readonly TableLayoutPanel table;
    private readonly Label videoFormatValue, fieldOrderValue, rateValue, durationValue,
      cutInValue, cutOutValue, rangeValue, viewScaleValue, analyzeTimeValue;
    /// <summary>
    /// Row indices used by the Visible properties; AddRow numbers rows from 0 in construction
    /// order, so duration is 3, cut-in 4, cut-out 5, range 6 and analysis time 8.
    /// </summary>
    private readonly int durationRow, cutInRow, cutOutRow, rangeRow, analyzeTimeRow;
    /// <summary>
    /// Set between BeginInit and EndInit so the designer's property settings do not each refill the
    /// labels; it is a flag, not a counter, so the first EndInit ends it.
    /// </summary>
    private bool IsInitializing;

    public InformationControl()
    {
      table = new TableLayoutPanel();
      table.ColumnCount = 2;
      // Captions take their natural width and the value column gets all the remaining width.
      table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
      table.Dock = DockStyle.Fill;
      table.BackColor = Color.Transparent;

      // Rows that are never hidden discard their row index.
      videoFormatValue = AddRow(Localize.Status_Video_60FC82C9018647CDABE68F0E2D490F1B, out _);
      fieldOrderValue = AddRow(Localize.Status_ScanMode_6169F786FA38415BAC004A4D65A5F3D6, out _);
      rateValue = AddRow(Localize.Status_Rate_1E374B277DB2444DAB1D7D603B22F9A1, out _);
      durationValue = AddRow(Localize.Status_Duration_C9E927C6141C4D2EAE29EC1E5A431888, out durationRow);
      cutInValue = AddRow(Localize.Status_CutIn_21D24A5643A749AA8D99F25D0490445B, out cutInRow);
      cutOutValue = AddRow(Localize.Status_CutOut_788B2384E756456480D5579D4236E5EA, out cutOutRow);
      rangeValue = AddRow(Localize.Status_Range_2B65AA649A0C40B78336AC0E73AB6C3E, out rangeRow);
      viewScaleValue = AddRow(Localize.Status_ViewScale_D80633F2FEEA4A28A9B3A559689B9630, out _);
      analyzeTimeValue = AddRow(Localize.Status_VideoAnalyzing_BDEC8EF99B7C4C53A760944491AE002B, out analyzeTimeRow);

      Controls.Add(table);
      UpdateTexts();
    }

    private Label AddRow(string caption, out int row)
    {
      // The current row count is the new row's index, so each call appends after the previous one
      // and grows RowCount by one.
      row = table.RowCount;
      table.RowCount = row + 1;
      table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
      table.Controls.Add(new Label { Text = caption + ":", AutoSize = true, BackColor = Color.Transparent }, 0, row);
      var value = new Label { AutoSize = true, BackColor = Color.Transparent };
      table.Controls.Add(value, 1, row);
      return value;
    }

    protected override void Dispose(bool disposing)
    {
      // Detaching the service removes this control's handlers from it, so the service no longer
      // references or calls into the disposed control.
      if (disposing)
        Service = null;
      base.Dispose(disposing);
    }

    #region ISupportInitialize
    void ISupportInitialize.BeginInit()
    {
      IsInitializing = true;
    }

    void ISupportInitialize.EndInit()
    {
      IsInitializing = false;
      // Applies the final service state once, after all designer settings are in.
      UpdateTexts();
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
            // The old service's handlers are removed before switching, otherwise it would keep
            // refreshing this control.
            mService.VideoFormatTextChanged -= Service_TextChanged;
            mService.VideoRateTextChanged -= Service_TextChanged;
            mService.FieldOrderTextChanged -= Service_TextChanged;
            mService.MediaDurationTextChanged -= Service_TextChanged;
            mService.CutInOutTextChanged -= Service_TextChanged;
            mService.CutInOutDurationTextChanged -= Service_TextChanged;
            mService.RequiredViewScaleTextChanged -= Service_TextChanged;
            mService.AnalyzingProgressChanged -= Service_TextChanged;
          }
          mService = value;
          if (mService != null)
          {
            mService.VideoFormatTextChanged += Service_TextChanged;
            mService.VideoRateTextChanged += Service_TextChanged;
            mService.FieldOrderTextChanged += Service_TextChanged;
            mService.MediaDurationTextChanged += Service_TextChanged;
            mService.CutInOutTextChanged += Service_TextChanged;
            mService.CutInOutDurationTextChanged += Service_TextChanged;
            mService.RequiredViewScaleTextChanged += Service_TextChanged;
            mService.AnalyzingProgressChanged += Service_TextChanged;
          }
          // Refreshes at once, so the labels show the new service's texts, or blanks after it is
          // set to null.
          UpdateTexts();
        }
      }
    }

    [Category("Behavior"), DefaultValue(true)]
    public bool MediaDurationVisible
    {
      // Reads the value label's visibility; a row without a value label counts as visible.
      get { return RowVisible(durationRow); }
      set { SetRowVisible(durationRow, value); }
    }

    /// <summary>Shows or hides the cut-in and the cut-out row together.</summary>
    [Category("Behavior"), DefaultValue(true)]
    public bool CutInTimeVisible
    {
      get { return RowVisible(cutInRow); }
      set { SetRowVisible(cutInRow, value); SetRowVisible(cutOutRow, value); }
    }

    [Category("Behavior"), DefaultValue(true)]
    public bool CutInOutDurationVisible
    {
      get { return RowVisible(rangeRow); }
      set { SetRowVisible(rangeRow, value); }
    }

    [Category("Behavior"), DefaultValue(true)]
    public bool AnalyzeTimeVisible
    {
      get { return RowVisible(analyzeTimeRow); }
      set { SetRowVisible(analyzeTimeRow, value); }
    }
    #endregion

    private bool RowVisible(int row)
    {
      Control c = table.GetControlFromPosition(1, row);
      // Only the value cell in column 1 is checked, since SetRowVisible always changes caption and
      // value together.
      return c == null || c.Visible;
    }

    private void SetRowVisible(int row, bool visible)
    {
      // Both cells of the row, caption and value, are hidden or shown.
      for (int column = 0; column < 2; column++)
      {
        Control c = table.GetControlFromPosition(column, row);
        if (c != null)
          c.Visible = visible;
      }
    }

    /// <summary>
    /// Keeps the present size: later text changes no longer resize the control.
    /// </summary>
    public void FixLayout()
    {
      // The size is read before AutoSize is turned off; equal minimum and maximum sizes then stop
      // later layout from growing or shrinking the control.
      Size size = Size;
      AutoSize = false;
      MinimumSize = size;
      MaximumSize = size;
    }

    private void Service_TextChanged(object sender, EventArgs e)
    {
      // All subscribed events share this handler, so any change refreshes every row.
      UpdateTexts();
    }

    private void UpdateTexts()
    {
      // Skipped during initialization; EndInit makes the deferred call.
      if (IsInitializing)
        return;
      MercalliMediaServiceComponent s = mService;
      // Without a service every value is blank.
      videoFormatValue.Text = s != null ? s.VideoFormatText : "";
      fieldOrderValue.Text = s != null ? s.FieldOrderText : "";
      rateValue.Text = s != null ? s.VideoRateText : "";
      durationValue.Text = s != null ? s.MediaDurationText : "";
      cutInValue.Text = s != null ? s.CutInTimeText : "";
      cutOutValue.Text = s != null ? s.CutOutTimeText : "";
      rangeValue.Text = s != null ? s.CutInOutDurationText : "";
      viewScaleValue.Text = s != null ? s.RequiredViewScaleText : "";
      // Shown only while analyzing, as hours, minutes and whole seconds: 3725.4 s gives 01:02:05,
      // and a negative time is raised to 0 and shows 00:00:00.
      analyzeTimeValue.Text = (s != null && s.Analyzing)
        ? TimeSpan.FromSeconds(Math.Max(0.0, s.AnalyzingTimeCode.Time)).ToString(@"hh\:mm\:ss")
        : "";
    }
  }
}
