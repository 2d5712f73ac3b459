/*
 * Edits a camera intrinsic through six number boxes, a fisheye parameter box and a check box,
 * keeping its own copy in mIntrinsic. Data moves along two paths: ShowIntrinsic copies mIntrinsic
 * into the controls with notifications muted, and Field_Changed copies every control back into it
 * after a user edit and raises Modified. DisableNotifyCount is the shared mute, raised by
 * ShowIntrinsic and by BeginInit. UpdateEnabling runs after each path and whenever Enabled or
 * DisableIfNeutral change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;

namespace melveLia.MercalliUI
{
  /// <summary>
  /// Editor of one camera intrinsic: resolution, focal length, principal point, fisheye
  /// projection and its parameter. Edits by the user raise Modified; setting Intrinsic does not.
  /// With DisableIfNeutral a neutral intrinsic is shown with its fields disabled.
  /// </summary>
  public class IntrinsicControl :
    UserControl, ISupportInitialize
  {
    private readonly TableLayoutPanel table;
    private readonly NumericUpDown widthUpDown, heightUpDown, fxUpDown, fyUpDown, pxUpDown, pyUpDown, k0UpDown;
    private readonly CheckBox noFisheyeCheckBox;
    /// <summary>
    /// Never null: the setter replaces null by a neutral intrinsic, and both accessors work on
    /// copies.
    /// </summary>
    private CameraIntrinsicInfo mIntrinsic = CameraIntrinsicInfo.Neutral();
    private bool mDisableIfNeutral;
    /// <summary>
    /// A counter, not a flag, so BeginInit and ShowIntrinsic can both mute notifications without
    /// undoing each other; Field_Changed acts only while it is zero.
    /// </summary>
    private int DisableNotifyCount;

    public IntrinsicControl()
    {
      table = new TableLayoutPanel();
      table.ColumnCount = 3;
      table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      // Captions size to fit; the two value columns share the rest equally.
      table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
      table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
      table.Dock = DockStyle.Fill;
      table.BackColor = Color.Transparent;

      // These ranges bound what can be shown; Clamp cuts larger intrinsic values to them.
      widthUpDown = NewUpDown(0, 16384, 0);
      heightUpDown = NewUpDown(0, 16384, 0);
      AddRow(Localize.Standard_Resolution_0A42003AF8CC4661A4DF75D606C6F79D, widthUpDown, heightUpDown);
      fxUpDown = NewUpDown(0, 100000, 2);
      fyUpDown = NewUpDown(0, 100000, 2);
      AddRow(Localize.Standard_FocalLength_37C11E90461F41C1B432603B99CE61F9, fxUpDown, fyUpDown);
      pxUpDown = NewUpDown(-100000, 100000, 1);
      pyUpDown = NewUpDown(-100000, 100000, 1);
      AddRow(Localize.Standard_PrincipalPoint_E811C969D35448A1BE6CD5D116379E5B, pxUpDown, pyUpDown);
      k0UpDown = NewUpDown(0, 10, 6);
      AddRow(Localize.Standard_Parameter_27C394A11E8844B79AD0297DA5FE3B18, k0UpDown, null);
      noFisheyeCheckBox = new CheckBox { Text = Localize.Checkbox_NoFisheye_6F59ED73CF7B4862B9076EE85759EBB5, AutoSize = true, BackColor = Color.Transparent };
      noFisheyeCheckBox.CheckedChanged += Field_Changed;
      // The check box gets its own last row, spanning all three columns.
      int row = table.RowCount++;
      table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
      table.Controls.Add(noFisheyeCheckBox, 0, row);
      table.SetColumnSpan(noFisheyeCheckBox, 3);

      Controls.Add(table);
      ShowIntrinsic();
    }

    private NumericUpDown NewUpDown(decimal min, decimal max, int decimals)
    {
      var c = new NumericUpDown { Minimum = min, Maximum = max, DecimalPlaces = decimals, Dock = DockStyle.Fill };
      // Whole-number boxes keep the default step; one or two decimals step by 1, six decimals (the
      // fisheye parameter) by 0.01.
      if (decimals > 0)
        c.Increment = decimals >= 6 ? 0.01m : 1m;
      c.ValueChanged += Field_Changed;
      return c;
    }

    private void AddRow(string caption, Control first, Control second)
    {
      // Appends a row: the current count is the new index and RowCount grows by one.
      int row = table.RowCount++;
      table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
      table.Controls.Add(new Label { Text = caption + ":", AutoSize = true, BackColor = Color.Transparent, Anchor = AnchorStyles.Left }, 0, row);
      table.Controls.Add(first, 1, row);
      if (second != null)
        table.Controls.Add(second, 2, row);
    }

    #region ISupportInitialize
    void ISupportInitialize.BeginInit()
    {
      ++DisableNotifyCount;
    }

    void ISupportInitialize.EndInit()
    {
      --DisableNotifyCount;
      // Only enabling is refreshed; the values were already shown by ShowIntrinsic.
      UpdateEnabling();
    }
    #endregion

    public event EventHandler Modified;
    public virtual void OnModified(EventArgs e)
    {
      if (Modified != null)
        Modified(this, e);
    }

    #region Properties
    /// <summary>
    /// A copy of the edited intrinsic. Setting null shows the neutral intrinsic.
    /// </summary>
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CameraIntrinsicInfo Intrinsic
    {
      get { return mIntrinsic.Clone(); }
      set
      {
        // Cloning the incoming value keeps later changes by the caller from reaching the edited
        // copy.
        mIntrinsic = value != null ? value.Clone() : CameraIntrinsicInfo.Neutral();
        ShowIntrinsic();
      }
    }

    /// <summary>
    /// True when the edited intrinsic changes nothing (see CameraIntrinsicInfo.IsNop).
    /// </summary>
    [Browsable(false)]
    public bool Neutral
    {
      get { return mIntrinsic.IsNop(); }
    }

    [Category("Behavior"), DefaultValue(false)]
    public bool DisableIfNeutral
    {
      get { return mDisableIfNeutral; }
      set
      {
        if (mDisableIfNeutral != value)
        {
          mDisableIfNeutral = value;
          // Enabling depends on this flag, so it is re-evaluated at once.
          UpdateEnabling();
        }
      }
    }
    #endregion

    /// <summary>
    /// One line with the edited values, e.g. "1920x1080 f=800.00/800.00 c=960.0/540.0 k=0.000000".
    /// </summary>
    public string GetParamsText()
    {
      CameraIntrinsicInfo i = mIntrinsic;
      // Invariant culture keeps '.' as the decimal separator whatever the user's locale.
      return string.Format(CultureInfo.InvariantCulture, "{0}x{1} f={2:0.00}/{3:0.00} c={4:0.0}/{5:0.0} k={6:0.000000}",
        i.Width, i.Height, i.Fx, i.Fy, i.Px, i.Py, i.K0);
    }

    protected override void OnEnabledChanged(EventArgs e)
    {
      base.OnEnabledChanged(e);
      // Enabled is one input of UpdateEnabling, so the fields follow the control's own state.
      UpdateEnabling();
    }

    private static decimal Clamp(NumericUpDown c, double v)
    {
      // NaN becomes 0 and any other value, infinities included, is clamped into the box's range
      // before the decimal cast; an Fx of 250000 shows as 100000. mIntrinsic keeps 250000 until
      // the next user edit writes back the clamped control values.
      decimal d = double.IsNaN(v) ? 0m : (decimal)Math.Max((double)c.Minimum, Math.Min((double)c.Maximum, v));
      return d;
    }

    private void ShowIntrinsic()
    {
      // Each assignment below fires ValueChanged; unmuted, Field_Changed would copy the boxes back
      // while only some were updated, overwriting the later fields of mIntrinsic with the old
      // values still shown.
      ++DisableNotifyCount;
      try
      {
        widthUpDown.Value = Clamp(widthUpDown, mIntrinsic.Width);
        heightUpDown.Value = Clamp(heightUpDown, mIntrinsic.Height);
        fxUpDown.Value = Clamp(fxUpDown, mIntrinsic.Fx);
        fyUpDown.Value = Clamp(fyUpDown, mIntrinsic.Fy);
        pxUpDown.Value = Clamp(pxUpDown, mIntrinsic.Px);
        pyUpDown.Value = Clamp(pyUpDown, mIntrinsic.Py);
        k0UpDown.Value = Clamp(k0UpDown, mIntrinsic.K0);
        // Projection 1 is the plain (neutral) lens, any other one a fisheye.
        noFisheyeCheckBox.Checked = mIntrinsic.Projection == 1;
      }
      finally
      {
        // Restored in finally so a failing assignment cannot leave notifications muted for good.
        --DisableNotifyCount;
      }
      UpdateEnabling();
    }

    private void UpdateEnabling()
    {
      // The number boxes are disabled when the control is, or when DisableIfNeutral is set and the
      // intrinsic is neutral; the check box is not in this list and keeps its own state.
      bool fields = Enabled && !(mDisableIfNeutral && Neutral);
      foreach (Control c in new Control[] { widthUpDown, heightUpDown, fxUpDown, fyUpDown, pxUpDown, pyUpDown, k0UpDown })
        c.Enabled = fields;
      // The fisheye parameter is disabled as well while a plain lens is chosen.
      k0UpDown.Enabled = fields && !noFisheyeCheckBox.Checked;
    }

    private void Field_Changed(object sender, EventArgs e)
    {
      // Ignores changes made by ShowIntrinsic or during designer initialization.
      if (DisableNotifyCount != 0)
        return;
      // One edit writes back every field, so all of mIntrinsic matches the controls afterwards.
      mIntrinsic.Width = (int)widthUpDown.Value;
      mIntrinsic.Height = (int)heightUpDown.Value;
      mIntrinsic.Fx = (float)fxUpDown.Value;
      mIntrinsic.Fy = (float)fyUpDown.Value;
      mIntrinsic.Px = (float)pxUpDown.Value;
      mIntrinsic.Py = (float)pyUpDown.Value;
      // Unchecked writes projection 2, the only fisheye projection this control sets.
      mIntrinsic.Projection = noFisheyeCheckBox.Checked ? 1 : 2;
      // A plain lens has no fisheye parameter.
      mIntrinsic.K0 = noFisheyeCheckBox.Checked ? 0.0 : (double)k0UpDown.Value;
      // Enabling is refreshed before Modified is raised, so handlers find the fisheye parameter
      // box already enabled or disabled to match the check box.
      UpdateEnabling();
      OnModified(EventArgs.Empty);
    }
  }
}
