/*
 * Lets the user pick one item from a keyed item collection and stores the chosen item's Guid key
 * through the base keyframe control. The drop button shows the selected item's text, or
 * ItemDefaultText when nothing is selected. While its menu is closed, the menu holds at most one
 * blank placeholder entry. Each drop-down rebuilds the menu with checked entries from Items.
 * Choosing an entry or pressing reset sets SelectedItem, writes its key with ApplyGuid, and
 * recomputes Neutralized against NeutralValue, while OnUpdate reads the stored Guid back into a
 * selection.
 */
using melveLia.MedullaClr.MediaClr.Krypton;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.KryptonEx
{
  public class InstantKeyframeOptionControl : InstantKeyframeBaseControl
  {
    private bool mHideFirstRow;
    private string mItemDefaultText = "-?-";
    private readonly pSystemClr.ContainerClr.CommonItemCollection mItems;
    private pSystemClr.ContainerClr.CommonItem mSelectedItem;
    private Guid mNeutralValue = Guid.Empty;
    /// <summary>
    /// True between the menu's Opened and Closed events, so that Items_Modifiled does not swap the
    /// live entries for the placeholder.
    /// </summary>
    private bool mContextMenuOpened;

    public InstantKeyframeOptionControl()
    {
      mItems = new pSystemClr.ContainerClr.CommonItemCollection();

      InitializeComponent();

      mItems.Modifiled += Items_Modifiled;
    }

    protected override void PrvDispose()
    {
      if (mItems != null)
      {
        mItems.Modifiled -= Items_Modifiled;
        // The handler is detached first, so this Clear does not trigger a menu rebuild.
        mItems.Clear();
      }

      base.PrvDispose();
    }

    [Category("Config"), DefaultValue("Text")]
    public string LabelText
    {
      get { return titleLabel.Text; }
      set { titleLabel.Text = value; }
    }

    [Category("Config"), DefaultValue(false)]
    public bool HideFirstRow
    {
      get { return mHideFirstRow; }
      set
      {
        if (mHideFirstRow != value)
        {
          mHideFirstRow = value;

          // These three share the first table row with the title; hiding them collapses that row.
          // The reset button is shown only while the row is visible and neutralize is supported.
          resetButton.Visible = !value && NeutralizeSupported;
          titleLabel.Visible = !value;
          instantKeyframeGadget.Visible = !value;
        }
      }
    }

    [Category("Config"), DefaultValue(typeof(System.Drawing.Image), "null")]
    public System.Drawing.Image LabelImage
    {
      get { return titleLabel.Values.Image; }
      set { titleLabel.Values.Image = value; }
    }

    [Category("Config"), DefaultValue(typeof(Guid), "00000000-0000-0000-0000-000000000000")]
    public Guid NeutralValue
    {
      get { return mNeutralValue; }
      set { mNeutralValue = value; }
    }

    [Category("Config"), DefaultValue("-?-")]
    public string ItemDefaultText
    {
      get { return mItemDefaultText; }
      set { mItemDefaultText = value; }
    }

    [Category("Config"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public pSystemClr.ContainerClr.CommonItemCollection Items
    {
      get { return mItems; }
    }
    private pSystemClr.ContainerClr.CommonItem SelectedItem
    {
      get { return mSelectedItem; }
      set
      {
        if (mSelectedItem != value)
        {
          mSelectedItem = value;

          // Before initialization, and in the designer, the button text is left alone;
          // OnInitControl sets it once.
          if (Initialized && !DesignMode)
          {
            UpdateOptionButtonContent();
          }
        }
      }
    }
    private bool ContextMenuOpened
    {
      get { return mContextMenuOpened; }
      set { mContextMenuOpened = value; }
    }
    private void UpdateOptionButtonContent()
    {
      if (SelectedItem == null)
      {
        optionDropButton.Values.Text = ItemDefaultText;
      }
      else
      {
        optionDropButton.Values.Text = SelectedItem.Text;
      }
    }
    /// <summary>
    /// Adds one empty-text placeholder when Items has entries and leaves the menu empty otherwise;
    /// the real entries are only built in BuildActiveContextMenu.
    /// </summary>
    private void BuildInactiveContextMenu()
    {
      if ((Items != null) && (Items.Count > 0))
      {
        if (optionContextMenuItems.Items.Count == 0)
        {
          optionContextMenuItems.Items.Add(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem(""));
        }
      }
      else
      {
        if (optionContextMenuItems.Items.Count != 0)
        {
          optionContextMenuItems.Items.Clear();
        }
      }
    }
    private void BuildActiveContextMenu()
    {
      // The builder is disposed after Make, and its ItemState handler supplies each entry's check
      // state and click handler.
      using (CommonItemContextMenuBuilder builder = new CommonItemContextMenuBuilder())
      {
        builder.ItemState += CommonItemContextMenuBuilder_ItemState;

        optionContextMenuItems.Items.Clear();

        builder.Make(optionContextMenuItems.Items, Items);
      }
    }

    private void UpdateNeutralState()
    {
      // True only when neutralize is supported and a selected item's key differs from
      // NeutralValue. For example, a NeutralValue of Guid.Empty with a selected key of Guid.Empty
      // gives False, and no selection also gives False.
      bool neutralized = NeutralizeSupported ? (SelectedItem != null) && (SelectedItem.Key != NeutralValue) : false;

      Neutralized = neutralized ? pSystemClr.TripleBoolean.True : pSystemClr.TripleBoolean.False;
    }
    private void ApplyValue()
    {
      // With no selection, Guid.Empty is written.
      ApplyGuid(SelectedItem == null ? Guid.Empty : SelectedItem.Key);
    }
    /// <summary>
    /// Freezes the control at its preferred height: a preferred size of 229x70 gives both limits
    /// (0, 70), where width 0 leaves width unconstrained. AutoSize is then turned off.
    /// </summary>
    private void ReplaceAutoSize()
    {
      if (AutoSize)
      {
        System.Drawing.Size ps = PreferredSize;

        System.Drawing.Size ms = new System.Drawing.Size(0, ps.Height);

        MaximumSize = ms;
        MinimumSize = ms;

        AutoSize = false;
      }
    }
    /// <summary>
    /// The gadget is handed to the base class first; the button text, placeholder menu and neutral
    /// state are then set from the current selection.
    /// </summary>
    public override void OnInitControl()
    {
      SetInstantKeyframeGadget(instantKeyframeGadget);

      ReplaceAutoSize();

      UpdateOptionButtonContent();

      BuildInactiveContextMenu();

      UpdateNeutralState();
    }
    public override void OnUpdate()
    {
      // Nothing changes when the read fails. An unknown key falls back to the neutral item, and if
      // that is also absent the selection becomes null and the default text shows.
      if (TryReadGuid(out Guid xguid))
      {
        var item = Items.FindKey(xguid);

        if (item == null)
        {
          item = Items.FindKey(NeutralValue);
        }

        SelectedItem = item;

        UpdateNeutralState();
      }
    }
    public override void OnReset()
    {
      // FindKey can give null here, in which case ApplyValue writes Guid.Empty.
      SelectedItem = Items.FindKey(NeutralValue);

      ApplyValue();

      UpdateNeutralState();
    }

    public override void OnNeutralizedChanged()
    {
      UpdateResetButtonNeutralizedStyle(resetButton);

      UpdateControlNeutralizedStyle(optionDropButton);
      UpdateControlNeutralizedStyle(titleLabel);
    }
    public override void OnStyleChanged()
    {
      SetupControlStyle(optionDropButton);
    }
    public override void OnNeutralizeSupportedChanged()
    {
      // Uses the same rule as the HideFirstRow setter, so either change keeps the reset button
      // consistent.
      resetButton.Visible = NeutralizeSupported && !HideFirstRow;
    }
    public override void OnControlEnabledChanged()
    {
      UpdateResetButtonEnabledStyle(resetButton);

      UpdateControlEnabledStyle(optionDropButton);
    }

    private void Items_Modifiled(object sender, EventArgs e)
    {
      // Skipped while the menu is open, because OptionContextMenu_Closed rebuilds the placeholder
      // anyway.
      if (Initialized && !DesignMode && !ContextMenuOpened)
      {
        BuildInactiveContextMenu();
      }
    }
    private void CommonItemContextMenuBuilder_ItemState(object sender, CommonItemContextMenuBuilderItemStateEventArgs e)
    {
      // Only the entry that is the current SelectedItem, compared by reference, is checked.
      e.CheckState = e.Item == SelectedItem ? CheckState.Checked : CheckState.Unchecked;
      e.Click = ContextMenuItem_Click;
    }
    private void ContextMenuItem_Click(object sender, CommonItemContextMenuEventArgs e)
    {
      // The setter also refreshes the button text when the item differs.
      SelectedItem = e.Item;

      ApplyValue();

      UpdateNeutralState();
    }
    private void ResetButton_Click(object sender, EventArgs e)
    {
      Reset();
    }
    private void OptionContextMenu_Opened(object sender, EventArgs e)
    {
      ContextMenuOpened = true;
    }
    private void OptionContextMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
    {
      ContextMenuOpened = false;

      // The active entries are dropped and the single placeholder is restored for the next
      // drop-down.
      optionContextMenuItems.Items.Clear();

      BuildInactiveContextMenu();
    }
    private void OptionDropButton_DropDown(object sender, ComponentFactory.Krypton.Toolkit.ContextPositionMenuArgs e)
    {
      // The menu is rebuilt on every drop-down, so its entries and check marks match the current
      // Items and selection.
      BuildActiveContextMenu();
    }

    private IContainer components;
    private TableLayoutPanel tableLayoutPanel1;
    private InstantKeyframeGadgetControl instantKeyframeGadget;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel titleLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonButton resetButton;
    private ComponentFactory.Krypton.Toolkit.KryptonDropButton optionDropButton;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenu optionContextMenu;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems optionContextMenuItems;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Reset button, title and gadget sit in row 0; the drop button sits in row 1, spanning columns
    /// 1 and 2, and its menu is optionContextMenu.
    /// </summary>
    private void InitializeComponent()
    {
      components = new Container();
      tableLayoutPanel1 = new TableLayoutPanel();
      resetButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
      titleLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      instantKeyframeGadget = new InstantKeyframeGadgetControl();
      optionDropButton = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
      optionContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu(components);
      optionContextMenuItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
      tableLayoutPanel1.SuspendLayout();
      ((ISupportInitialize)instantKeyframeGadget).BeginInit();
      ((ISupportInitialize)this).BeginInit();
      SuspendLayout();

      tableLayoutPanel1.AutoSize = true;
      tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      tableLayoutPanel1.ColumnCount = 3;
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
      tableLayoutPanel1.Controls.Add(resetButton, 0, 0);
      tableLayoutPanel1.Controls.Add(titleLabel, 1, 0);
      tableLayoutPanel1.Controls.Add(instantKeyframeGadget, 2, 0);
      tableLayoutPanel1.Controls.Add(optionDropButton, 1, 1);
      tableLayoutPanel1.Dock = DockStyle.Fill;
      tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      tableLayoutPanel1.Name = "tableLayoutPanel1";
      tableLayoutPanel1.Padding = new Padding(1);
      tableLayoutPanel1.RowCount = 2;
      tableLayoutPanel1.RowStyles.Add(new RowStyle());
      tableLayoutPanel1.RowStyles.Add(new RowStyle());
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
      tableLayoutPanel1.Size = new System.Drawing.Size(229, 70);
      tableLayoutPanel1.TabIndex = 0;

      resetButton.Anchor = AnchorStyles.None;
      resetButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
      resetButton.CanFocus = false;
      resetButton.Location = new System.Drawing.Point(1, 6);
      resetButton.Margin = new Padding(0);
      resetButton.Name = "resetButton";
      resetButton.Size = new System.Drawing.Size(22, 26);
      resetButton.TabIndex = 4;
      resetButton.Values.Image = Properties.Resources.Flat_Clear_s12;
      resetButton.Values.Text = "";
      resetButton.Click += ResetButton_Click;

      titleLabel.Anchor = AnchorStyles.Left;
      titleLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
      titleLabel.Location = new System.Drawing.Point(26, 9);
      titleLabel.Name = "titleLabel";
      titleLabel.Size = new System.Drawing.Size(36, 21);
      titleLabel.TabIndex = 1;
      titleLabel.Values.Text = "Text";

      instantKeyframeGadget.AutoSize = true;
      instantKeyframeGadget.Dock = DockStyle.Top;
      instantKeyframeGadget.Location = new System.Drawing.Point(129, 4);
      instantKeyframeGadget.MinimumSize = new System.Drawing.Size(96, 31);
      instantKeyframeGadget.Name = "instantKeyframeGadget";
      instantKeyframeGadget.Size = new System.Drawing.Size(96, 31);
      instantKeyframeGadget.TabIndex = 0;

      optionDropButton.AutoSize = true;
      tableLayoutPanel1.SetColumnSpan(optionDropButton, 2);
      optionDropButton.Dock = DockStyle.Top;
      optionDropButton.KryptonContextMenu = optionContextMenu;
      optionDropButton.Location = new System.Drawing.Point(26, 41);
      optionDropButton.Name = "optionDropButton";
      optionDropButton.Size = new System.Drawing.Size(199, 25);
      optionDropButton.Splitter = false;
      optionDropButton.TabIndex = 5;
      optionDropButton.Values.Text = "?";
      optionDropButton.DropDown += OptionDropButton_DropDown;

      optionContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] { optionContextMenuItems });
      optionContextMenu.Opened += OptionContextMenu_Opened;
      optionContextMenu.Closed += OptionContextMenu_Closed;

      AutoScaleMode = AutoScaleMode.None;
      Controls.Add(tableLayoutPanel1);
      Margin = new Padding(0, 0, 0, 1);
      Name = "InstantKeyframeOptionControl";
      Size = new System.Drawing.Size(229, 70);
      tableLayoutPanel1.ResumeLayout(false);
      tableLayoutPanel1.PerformLayout();
      ((ISupportInitialize)instantKeyframeGadget).EndInit();
      ((ISupportInitialize)this).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
