/*
 * Shows the undo service's flat memento list in a virtual-mode ListView and lets the user jump to
 * an undo position by selecting a row. Row 0 is a placeholder before the first memento, so row r
 * stands for memento r-1 and for CurrentPosition r-1. Service events resize the list or move the
 * highlight. A user selection is only flagged at first, then acted on in the NavigationChanged or
 * Idle handler, which sets CurrentID and snaps the highlight to wherever the service settles.
 * DisableNotifyCount marks programmatic changes so they are not taken as user picks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
  public class UndoProtocolListViewControl : UserControl, ISupportInitialize
  {
    /// <summary>
    /// Source of indentation: three spaces per indent level, capped at this string's length.
    /// </summary>
    private static readonly string Space = "                             ";

    /// <summary>
    /// Set once teardown starts, so late service or Idle events are ignored.
    /// </summary>
    private bool PrvDisposing = false;

    /// <summary>
    /// Nonzero during programmatic updates; while raised, selection changes are not flagged as user
    /// picks and the service handlers skip work.
    /// </summary>
    private int DisableNotifyCount = 0;

    /// <summary>
    /// Pending user selection, consumed by AutoPerformSelectionChanged.
    /// </summary>
    private bool SelectedIndexChanged = false;

    /// <summary>
    /// Last selected row, or -1 for none; kept in step with the list by
    /// listView_SelectedIndexChanged.
    /// </summary>
    private int SelectedIndex = -1;

    private IContainer components;

    private ListView listView;

    private ColumnHeader columnHeader1;

    private ColumnHeader columnHeader2;

    private ColumnHeader columnHeader3;
    private ColumnHeader columnHeader4;
    private ColumnHeader columnHeader5;

    /// <summary>
    /// False between BeginInit and EndInit; the service and Idle handlers do nothing until it is
    /// true again.
    /// </summary>
    private bool Initialized = true;

    public UndoProtocolListViewControl()
    {
      this.InitializeComponent();
    }

    private void PrvDispose()
    {
      PrvDisposing = true;
      // Idle is a static event, so without unsubscribing it would keep this control reachable
      // after disposal.
      MedullaSingletonComponentClr.Idle -= MedullaSingletonComponentClr_Idle;
      this.UndoService = null;
    }

    public void BeginInit()
    {
      Initialized = false;
    }

    public void EndInit()
    {
      Initialized = true;
      if (!DesignMode)
      {

        // Subscribed here rather than in the constructor, so instances in the designer never get
        // Idle calls.
        MedullaSingletonComponentClr.Idle += MedullaSingletonComponentClr_Idle;

        columnHeader3.Text = Localize.Txt_Standard_Action_B9AC41BBA4A04828962B0BD91CC1E407;
        columnHeader4.Text = Localize.Txt_Standard_Parameter_27C394A11E8844B79AD0297DA5FE3B18;
        columnHeader5.Text = Localize.Txt_Standard_TimeStamp_B466181097E9459DAE70D2CAD6F7F6A1;
      }
    }

    private MedullaUndoServiceComponentClr mUndoService = null;

    [Category("Linking")]
    public MedullaUndoServiceComponentClr UndoService
    {
      get
      {
        return this.mUndoService;
      }
      set
      {
        // Assigning does not refill the list; the next Idle call with no selection runs
        // UpdateSelection, which sizes it.
        if (this.mUndoService != value)
        {
          if (this.mUndoService != null)
          {
            this.mUndoService.MementosChanged -= this.mUndoService_MementosChanged;
            this.mUndoService.NavigationChanged -= this.mUndoService_NavigationChanged;
          }
          this.mUndoService = value;
          if (this.mUndoService != null)
          {
            this.mUndoService.MementosChanged += this.mUndoService_MementosChanged;
            this.mUndoService.NavigationChanged += this.mUndoService_NavigationChanged;
          }
        }
      }
    }

    private void mUndoService_NavigationChanged(object sender, EventArgs e)
    {
      if (Initialized && !PrvDisposing)
      {
        if (DisableNotifyCount == 0)
        {
          // Apply any pending user pick first, then move the highlight to the service's current
          // position.
          this.AutoPerformSelectionChanged();
          this.UpdateSelection();
        }
      }
    }

    private void mUndoService_MementosChanged(object sender, EventArgs e)
    {
      if (Initialized && !PrvDisposing)
      {
        if (DisableNotifyCount == 0)
        {
          this.UpdateMementos();
        }
      }
    }

    public ListView ListView
    {
      get
      {
        return listView;
      }
    }

    private void UpdateMementos()
    {
      try
      {
        this.DisableNotifyCount++;

        // One extra row for the placeholder at index 0; Invalidate makes the visible rows query
        // RetrieveVirtualItem again.
        listView.VirtualListSize = this.UndoService.FlatMementos.Count + 1;
        listView.Invalidate();
      }
      finally
      {
        this.DisableNotifyCount--;
      }
    }

    private void UpdateSelection()
    {
      try
      {
        this.DisableNotifyCount++;

        // Shift by one for the placeholder row: CurrentPosition 4 becomes row 5, and -1 becomes
        // row 0.
        var index = this.UndoService.FlatMementos.CurrentPosition + 1;

        listView.VirtualListSize = this.UndoService.FlatMementos.Count + 1;

        // Skip when that row is already selected, which avoids a redundant selection event and
        // scroll.
        if (SelectedIndex != index)
        {
          // These changes raise SelectedIndexChanged; the raised counter keeps them from being
          // flagged, while SelectedIndex still follows.
          listView.SelectedIndices.Clear();

          if (index < listView.VirtualListSize)
          {
            listView.SelectedIndices.Add(index);

            listView.EnsureVisible(index);
          }
        }
      }
      finally
      {
        this.DisableNotifyCount--;
      }
    }

    private void PerformSelectionChanged()
    {
      try
      {
        var count = this.UndoService.FlatMementos.Count;
        // There are count + 1 rows, so valid rows are 0 through count.
        if ((SelectedIndex >= 0) && (SelectedIndex < count + 1))
        {
          // Row r asks for the ID at memento index r-1; row 0 passes -1.
          var id = this.UndoService.FlatMementos.FindUndoableIDAt(SelectedIndex - 1);
          this.UndoService.FlatMementos.CurrentID = id;

          var currentPosition = this.UndoService.FlatMementos.CurrentPosition + 1;
          // If the position the service now reports differs from the chosen row, move the
          // highlight there without flagging a new pick.
          if (currentPosition != SelectedIndex)
          {
            if (currentPosition < listView.VirtualListSize)
            {
              DisableNotifyCount++;
              listView.SelectedIndices.Clear();
              listView.SelectedIndices.Add(currentPosition);
              SelectedIndex = currentPosition;
              DisableNotifyCount--;
            }
          }
        }
      }
      catch (Exception exc)
      {
        // Errors are reported and swallowed, so they never leave the event handler that triggered
        // the pick.
        Medulla.DebugException(exc);
      }
    }

    private void AutoPerformSelectionChanged()
    {
      if (SelectedIndexChanged)
      {
        SelectedIndexChanged = false;
        this.PerformSelectionChanged();
      }
    }

    /// <summary>
    /// The item's own text stays empty for the '!' column, and the added sub-items fill '#', name,
    /// parameter and time. A null memento gives a row that shows only its index.
    /// </summary>
    private ListViewItem MakeLVI(MedullaUndoServiceComponentClr.Memento memento, int index)
    {
      ListViewItem result = new ListViewItem();
      string sTimeStamp = "";
      string sName = "";
      string sParameter = "";
      int nIndent = 0;

      if (memento == null)
      {
        sName = "";
      }
      else
      {

        var time = memento.LocalTime;
        var name = memento.Text;
        nIndent = memento.Indent;

        // Entries from today show only the time; older ones show the date as well.
        if (DateTime.Today == time.Date)
        {
          sTimeStamp = time.ToLongTimeString();
        }
        else
        {
          sTimeStamp = time.ToShortDateString() + " " + time.ToLongTimeString();
        }

        if (String.IsNullOrEmpty(name))
        {
          name = memento.Name;
        }
        // Example: 'Move {x=3}' gives the name 'Move ' and the parameter 'x=3', and with no '}'
        // the parameter runs to the end. nB is clamped to 0 because IndexOf rejects a start of -1.
        var nB = name.IndexOf('{');
        var nE = name.IndexOf('}', Math.Max(nB, 0));

        if (nB < 0)
        {
          sName = name;
        }
        else
        {
          sName = name.Substring(0, nB);
          // Newlines become two spaces so the cell stays on one line.
          sParameter = name.Substring(nB + 1, (nE < 0 ? name.Length : nE) - nB - 1).Replace("\n", "  ");
        }
      }


      if (nIndent > 0)
      {
        // Indent 2 adds six spaces.
        sName = Space.Substring(0, Math.Min(Space.Length, nIndent * 3)) + sName;
      }

      // Only top-level entries show their row number.
      result.SubItems.Add(nIndent == 0 ? index.ToString() : "");
      result.SubItems.Add(sName);
      result.SubItems.Add(sParameter);

      result.SubItems.Add(sTimeStamp);

      // Nested entries and mementos without an action are drawn in grey.
      if ((nIndent > 0) || ((memento != null) && !memento.HasAction))
      {
        result.ForeColor = Color.FromArgb(108, 108, 108);
      }

      return result;
    }

    protected override void OnEnabledChanged(EventArgs e)
    {
      base.OnEnabledChanged(e);
      // While disabled, a dark panel replaces the list and fills the control; re-enabling swaps
      // the list back and disposes the panel.
      if (this.Enabled)
      {
        if (!this.Controls.Contains(listView))
        {
          this.Controls.Add(listView);
          this.Controls.Remove(DisabledPanel);
          DisabledPanel.Dispose();
          DisabledPanel = null;
        }
      }
      else
      {
        if (DisabledPanel == null)
        {
          DisabledPanel = new Panel();
          DisabledPanel.BackColor = Color.FromArgb(16, 16, 16);
          DisabledPanel.Dock = DockStyle.Fill;
        }
        if (this.Controls.Contains(listView))
        {
          this.Controls.Add(DisabledPanel);
          this.Controls.Remove(listView);
        }
      }
    }

    private Panel DisabledPanel;

    /// <summary>
    /// Catches up during idle time: if nothing is selected yet it selects the current position,
    /// then it applies any pending user pick, with the counter raised so these selections are not
    /// flagged again.
    /// </summary>
    private void MedullaSingletonComponentClr_Idle(object sender, EventArgs e)
    {
      if (Initialized && !PrvDisposing)
      {
        if ((DisableNotifyCount == 0) && (this.UndoService != null))
        {
          try
          {
            DisableNotifyCount++;
            if (SelectedIndex < 0)
            {
              UpdateSelection();
            }
            this.AutoPerformSelectionChanged();
          }
          finally
          {
            DisableNotifyCount--;
          }
        }
      }
    }

    private void listView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
    {
      try
      {
        var fm = UndoService.FlatMementos;
        // Row 0 and any row beyond the memento count are rendered as empty placeholders.
        if ((e.ItemIndex == 0) || (e.ItemIndex > fm.Count))
        {
          e.Item = MakeLVI(null, e.ItemIndex);
        }
        else
        {
          e.Item = MakeLVI(fm.MementoAt(e.ItemIndex - 1), e.ItemIndex);
        }
      }
      catch (Exception exc)
      {
        Medulla.DebugException(exc);
        // A failed row shows an error marker instead of its data.
        e.Item = new ListViewItem("*err*");
      }
    }

    private void listView_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Only selections made while no programmatic update is running are flagged, but
      // SelectedIndex is updated for every change.
      if (DisableNotifyCount == 0)
      {
        SelectedIndexChanged = true;
      }
      SelectedIndex = listView.SelectedIndices.Count == 0 ? -1 : listView.SelectedIndices[0];
    }

    private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
    {
      e.DrawDefault = true;
    }


    private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
    {
      e.DrawDefault = true;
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
      listView = new ListView();
      columnHeader1 = new ColumnHeader();
      columnHeader2 = new ColumnHeader();
      columnHeader3 = new ColumnHeader();
      columnHeader4 = new ColumnHeader();
      columnHeader5 = new ColumnHeader();
      SuspendLayout();
      // 
      // listView
      // 
      listView.BackColor = Color.DimGray;
      listView.BorderStyle = BorderStyle.None;
      listView.Columns.AddRange(new ColumnHeader[] {
        columnHeader1,
        columnHeader2,
        columnHeader3,
        columnHeader4,
        columnHeader5});
      listView.Dock = DockStyle.Fill;
      listView.ForeColor = Color.White;
      listView.FullRowSelect = true;
      listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
      listView.HideSelection = false;
      listView.Location = new Point(0, 0);
      listView.MultiSelect = false;
      listView.Name = "listView";
      listView.Size = new Size(685, 159);
      listView.TabIndex = 0;
      listView.UseCompatibleStateImageBehavior = false;
      listView.View = View.Details;
      listView.VirtualMode = true;
      listView.DrawItem += new DrawListViewItemEventHandler(listView_DrawItem);
      listView.DrawSubItem += new DrawListViewSubItemEventHandler(listView_DrawSubItem);
      listView.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(listView_RetrieveVirtualItem);
      listView.SelectedIndexChanged += new EventHandler(listView_SelectedIndexChanged);
      // 
      // columnHeader1
      // 
      columnHeader1.Text = "!";
      columnHeader1.Width = 20;
      // 
      // columnHeader2
      // 
      columnHeader2.Text = "#";
      columnHeader2.TextAlign = HorizontalAlignment.Right;
      columnHeader2.Width = 40;
      // 
      // columnHeader3
      // 
      columnHeader3.Text = "Name";
      columnHeader3.Width = 200;
      // 
      // columnHeader4
      // 
      columnHeader4.Text = "Parameter";
      columnHeader4.Width = 280;
      // 
      // columnHeader5
      // 
      columnHeader5.Text = "Time";
      columnHeader5.Width = 120;
      // 
      // UndoProtocolListViewControl
      // 
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(listView);
      Name = "UndoProtocolListViewControl";
      Size = new Size(685, 159);
      ResumeLayout(false);
    }
  }
}
