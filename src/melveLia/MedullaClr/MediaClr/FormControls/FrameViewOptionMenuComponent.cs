/*
 * Provides a right-click menu for a FrameViewControl that shows and changes the view's deinterlace
 * field mode, its playback options, and its playback and still-image render scales. Assigning
 * FrameView hands the menu strip to the view and subscribes to its DisplayFieldTypeChanged event.
 * Clearing FrameView, or disposing the component, undoes both. Each time the menu opens,
 * UpdateContextMenuItems reads the view's settings into item texts, check marks and enabled
 * states, and the click handlers write the user's choices back to the view. The Initialized and
 * DisableNotifyCount fields are checked by the field-change handler and by the field and toggle
 * click handlers, so designer setup and the refresh's own writes are not taken as user input.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;

using static melveLia.MedullaClr.MediaClr.MedullaMedia;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
  /// <summary>
  /// Owns a context menu and attaches it to the linked FrameViewControl. It keeps the menu items in
  /// step with the view's settings and writes user choices back to the view.
  /// </summary>
  public class FrameViewOptionMenuComponent : Component, ISupportInitialize
  {
    /// <summary>
    /// Starts true, so a component created in code without BeginInit and EndInit reacts to clicks
    /// at once. It is false only between those two calls.
    /// </summary>
    private bool Initialized = true;
    /// <summary>
    /// Zero means clicks and field changes are acted on. Any positive value means a refresh is
    /// under way, and the guarded handlers do nothing.
    /// </summary>
    private Int32 DisableNotifyCount = 0;
    /// <summary>
    /// Backing field for FrameView. While it is null, a refresh leaves every item as it was.
    /// </summary>
    private FrameViewControl mFrameView = null;

    /// <summary>
    /// With no container to dispose it, the owner has to call Dispose itself to unlink the view.
    /// </summary>
    public FrameViewOptionMenuComponent()
    {
      InitializeComponent();
    }
    public FrameViewOptionMenuComponent(IContainer container)
    {
      // Registering with the container lets the container dispose this component along with the
      // form.
      container.Add(this);

      InitializeComponent();
    }

    private void PrvInit()
    {
    }
    private void PrvDispose()
    {
      // Unlinking the view on dispose detaches the menu and the event handler from it.
      FrameView = null;
    }

    /// <summary>
    /// Between BeginInit and EndInit, clicks and field changes are ignored while the designer sets
    /// properties.
    /// </summary>
    void ISupportInitialize.BeginInit()
    {
      Initialized = false;
    }
    void ISupportInitialize.EndInit()
    {
      Initialized = true;
    }

    /// <summary>
    /// Groups the property under Linking in the designer's property grid.
    /// </summary>
    [Category("Linking")]
    public FrameViewControl FrameView
    {
      // Lets the debugger step over this trivial getter.
      [DebuggerStepThrough]
      get { return mFrameView; }
      set
      {
        // Reassigning the same view does nothing, so the event handler is never attached twice.
        if (mFrameView != value)
        {
          if(mFrameView != null)
          {
            // The old view gives up the menu and the event subscription before the new one is
            // attached, so a view that is no longer linked neither shows this menu nor calls back
            // into it.
            mFrameView.ContextMenuStrip = null;
            mFrameView.DisplayFieldTypeChanged -= 
              new EventHandler(FrameView_DisplayFieldTypeChanged);
          }

          mFrameView = value;

          if(mFrameView != null)
          {
            // The view receives a reference to this component's strip, so the items this component
            // refreshes are the ones the view shows.
            mFrameView.ContextMenuStrip = contextMenuStrip;
            mFrameView.DisplayFieldTypeChanged += 
              new EventHandler(FrameView_DisplayFieldTypeChanged);
          }
        }
      }
    }

    /// <summary>
    /// The sender is the linked view and is not used, because the refresh reads FrameView directly.
    /// </summary>
    private void FrameView_DisplayFieldTypeChanged(Object sender, EventArgs e)
    {
      // Skips refreshing during designer initialization and while UpdateContextMenuItems is
      // already running, so a field change caused from inside the refresh does not re-enter it.
      if (Initialized && DisableNotifyCount == 0)
      {
        UpdateContextMenuItems();
      }
    }

    /// <summary>
    /// Copies the view's state into the items in a fixed order: localized texts, then check marks,
    /// then enabled states, then the two render-scale groups.
    /// </summary>
    private void UpdateContextMenuItems()
    {
      // The counter is raised while the items are rewritten so that click and field-change
      // handlers ignore the updates this method makes itself. It must be lowered again on every
      // path, so any early return added here has to decrement it as well.
      DisableNotifyCount++;

      if (FrameView != null)
      {
        // Reassigned on every refresh, which replaces the English defaults from
        // InitializeComponent with the localized strings.
        interlaceMenuItem.Text = Localize.Txt_Standard_InterlaceOptions_CE42F07A034C4560A1164E43B4B25DAA;
        topFieldToolStripMenuItem.Text = Localize.Txt_ListOption_OnlyTopField_C45F0840129C45408D34CADA02BDF8EE;
        bottomFieldToolStripMenuItem.Text = Localize.Txt_ListOption_OnlyBottomField_26F9EB502BE64C2BA34110EAD274C9EA;
        frameToolStripMenuItem.Text = Localize.Txt_ListOption_BothFields_E465A07EC58643D0BA0E8C1D223BB79A;

        playbackOptionsMenuItem.Text = Localize.Txt_Standard_PlaybackOptions_6CB29176E4B54F0A8DF3A3636BFCF92F;
        // The frequency suffix is appended outside the localized text, so it is the same in every
        // language.
        highPlaybackRateMenuItem.Text =
          Localize.Txt_Button_HighRate_7E9CE20FF4034E7B9E84FC75EA1511FF + " (max. 60Hz)";
        highPlaybackRateMenuItem.ToolTipText =
          Localize.Txt_ToolTip_HighRate_8D4D7C3B9DCA4395B09213C7E3EE99FD;
        realTimeByDynFrameSizeMenuItem.Text =
          Localize.Txt_Button_SmallerResolutionPermitted_76C3DA2314674FDFBBFD74E23CF4AA40;
        realTimeByDynFrameSizeMenuItem.ToolTipText =
          Localize.Txt_ToolTip_SmallerResolutionPermitted_CAB05B0E123B4E2FBC9016860ECED674;
        nonePlaybackLatencyMenuItem.Text = Localize.Txt_Button_LowLatency_ACD09884A79A4AD995B94C5A0290F9C2;
        nonePlaybackLatencyMenuItem.ToolTipText =
          Localize.Txt_ToolTip_LowLatency_73E564A7B93D4A35863F2A331E3ACF8E;
        playbackStatMenuItem.Text = Localize.Txt_Button_PlaybackShowDetails_E6EEE0EE53164B6AABF1FB53681D0F46;

        playbackSizeToolStripMenuItem.Text =
          Localize.Txt_Status_PlaybackImageSize_C0BC0F9F2B154C17AA3AA148C3475344;
        pauseSizeToolStripMenuItem.Text =
          Localize.Txt_Status_PauseImageSize_A6098D93CB0E459EB37F216CCCC3C6A1;

        // Exactly one of the three field items is checked when DisplayFieldType is one of these
        // three values.
        topFieldToolStripMenuItem.Checked =
          FrameView.DisplayFieldType == DeinterlaceModeType.DeMix_Field_1;
        bottomFieldToolStripMenuItem.Checked =
          FrameView.DisplayFieldType == DeinterlaceModeType.DeMix_Field_2;
        frameToolStripMenuItem.Checked =
          FrameView.DisplayFieldType == DeinterlaceModeType.DeMix_Frame;

        playbackStatMenuItem.Checked = FrameView.PlayDetailsViewVisible;
        highPlaybackRateMenuItem.Checked = FrameView.UseHighPlaybackRateEnabled;
        realTimeByDynFrameSizeMenuItem.Checked = FrameView.ReducePlaybackFrameSizeAtLowSpeedEnabled;
        nonePlaybackLatencyMenuItem.Checked = FrameView.UseNonePlaybackLatency;

        // Playback options depend on the play thread. Without it they stay visible but cannot be
        // chosen.
        playbackStatMenuItem.Enabled = FrameView.PlayThreadEnabled;
        highPlaybackRateMenuItem.Enabled = FrameView.PlayThreadEnabled;
        nonePlaybackLatencyMenuItem.Enabled = FrameView.PlayThreadEnabled;
        // Reducing the size at low speed is only offered when the play thread runs and the display
        // size is used for playback.
        realTimeByDynFrameSizeMenuItem.Enabled =
          FrameView.PlayThreadEnabled && FrameView.UseDisplaySizeAtPlaybackEnabled;

        // The two size submenus are greyed out rather than hidden, and their check marks below are
        // still updated while they are disabled.
        pauseSizeToolStripMenuItem.Enabled = FrameView.ReduceEditFrameSize;
        playbackSizeToolStripMenuItem.Enabled = FrameView.UseDisplaySizeAtPlaybackEnabled;
        
        // Playback scale is shown as its reciprocal divisor, e.g. 0.5 gives 1/0.5 = 2 and checks
        // "1/2", and 0.3333 rounds to 3. A scale not near 1, 1/2, 1/3 or 1/4 leaves all four items
        // unchecked.
        Int32 size = 
          (Int32)System.Math.Round(1.0 / FrameView.MaximumPlaybackRenderScale);
        playbackSize11ToolStripMenuItem.Checked = size == 1;
        playbackSize12ToolStripMenuItem.Checked = size == 2;
        playbackSize13ToolStripMenuItem.Checked = size == 3;
        playbackSize14ToolStripMenuItem.Checked = size == 4;
        
        // The still-image scale uses the same mapping. For example, 0.25 gives 1/0.25 = 4 and
        // checks "1/4".
        size =
          (Int32)System.Math.Round(1.0 / FrameView.MaximumPauseRenderScale);
        pauseSize11ToolStripMenuItem.Checked = size == 1;
        pauseSize12ToolStripMenuItem.Checked = size == 2;
        pauseSize13ToolStripMenuItem.Checked = size == 3;
        pauseSize14ToolStripMenuItem.Checked = size == 4;
      }

      // When FrameView is null the counter is still raised and lowered here, so the call changes
      // nothing.
      DisableNotifyCount--;
    }

    /// <summary>
    /// Shows the menu at the cursor in screen coordinates. The strip's Opening event still fires,
    /// so the items are refreshed before they appear.
    /// </summary>
    public void OpenContextMenu()
    {
      contextMenuStrip.Show(Control.MousePosition);
    }

    private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
    {
      Medulla.VerboseEvent("FrameViewOptionMenuComponent Opening Context-Menu");

      // Refreshes the texts, checks and enabled states from the view each time the menu opens, so
      // they reflect changes made elsewhere.
      UpdateContextMenuItems();
    }

    /// <summary>
    /// The three field items have no CheckOnClick, so only UpdateContextMenuItems sets their check
    /// marks.
    /// </summary>
    private void topFieldToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (Initialized && DisableNotifyCount == 0)
      {
        Medulla.VerboseEvent("FrameViewOptionMenuComponent Top-Field");

        FrameView.DisplayFieldType = DeinterlaceModeType.DeMix_Field_1;
      }

    }

    private void bottomFieldToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (Initialized && DisableNotifyCount == 0)
      {
        Medulla.VerboseEvent("FrameViewOptionMenuComponent Bottom-Field");

        FrameView.DisplayFieldType = DeinterlaceModeType.DeMix_Field_2;
      }
    }

    private void frameToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (Initialized && DisableNotifyCount == 0)
      {
        FrameView.DisplayFieldType = DeinterlaceModeType.DeMix_Frame;
      }
    }

    /// <summary>
    /// The logged Checked value is that of the sender, which for this handler is
    /// playbackStatMenuItem itself.
    /// </summary>
    private void playbackStatMenuItem_Click(object sender, EventArgs e)
    {
      if (Initialized && DisableNotifyCount == 0)
      {
        Medulla.VerboseEvent("FrameViewOptionMenuComponent Playback-Stat " +
          ((ToolStripMenuItem)sender).Checked.ToString());

        // Items with CheckOnClick have already toggled Checked before Click fires, so the new
        // state is read here.
        FrameView.PlayDetailsViewVisible = playbackStatMenuItem.Checked;
      }
    }

    private void highPlaybackRateMenuItem_Click(object sender, EventArgs e)
    {
      if (Initialized && DisableNotifyCount == 0)
      {
        Medulla.VerboseEvent("FrameViewOptionMenuComponent HighPlaybackRate " +
          ((ToolStripMenuItem)sender).Checked.ToString());

        FrameView.UseHighPlaybackRateEnabled = highPlaybackRateMenuItem.Checked;
      }
    }

    /// <summary>
    /// A disabled item raises no Click from the user, so in practice this runs only when the play
    /// thread is enabled and the display size is used at playback.
    /// </summary>
    private void realTimeByDynFrameSizeMenuItem_Click(object sender, EventArgs e)
    {
      if (Initialized && DisableNotifyCount == 0)
      {
        Medulla.VerboseEvent("FrameViewOptionMenuComponent ReducePlaybackSize " +
          ((ToolStripMenuItem)sender).Checked.ToString());

        FrameView.ReducePlaybackFrameSizeAtLowSpeedEnabled = 
          realTimeByDynFrameSizeMenuItem.Checked;
      }
    }

    /// <summary>
    /// Like the other CheckOnClick handlers, this writes the already toggled check state to the
    /// view as the new setting.
    /// </summary>
    private void nonePlaybackLatencyMenuItem_Click(object sender, EventArgs e)
    {
      if (Initialized && DisableNotifyCount == 0)
      {
        Medulla.VerboseEvent("FrameViewOptionMenuComponent NonePlaybackLatence " +
          ((ToolStripMenuItem)sender).Checked.ToString());

        FrameView.UseNonePlaybackLatency =
          nonePlaybackLatencyMenuItem.Checked;
      }
    }

    /// <summary>
    /// Unlike the other click handlers this one runs without the Initialized and DisableNotifyCount
    /// guard and without a null check on FrameView.
    /// </summary>
    private void playbackSizeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // The four playback size items share this handler. The sender identifies which one was
      // clicked, and its Tag carries the divisor.
      ToolStripMenuItem item = (ToolStripMenuItem) sender;

      Medulla.VerboseEvent("FrameViewOptionMenuComponent PlaybackSize " + (String)item.Tag);

      // The Tag strings "1" to "4" set in InitializeComponent are parsed as the divisor. A new
      // size item needs a numeric Tag, or Int32.Parse throws.
      Int32 size = Int32.Parse((String)item.Tag);
      
      // Stores the scale as 1/divisor, e.g. Tag "3" gives 0.3333, which the refresh turns back
      // into 3 by rounding.
      FrameView.MaximumPlaybackRenderScale =
        1.0f /  (Single)size;
    }

    /// <summary>
    /// Works like the playback size handler but for the still-image scale, and is shared by the
    /// four pause size items through their Tag values.
    /// </summary>
    private void pauseSizeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem item = (ToolStripMenuItem)sender;

      Medulla.VerboseEvent("FrameViewOptionMenuComponent PauseSize " + (String)item.Tag);

      Int32 size = Int32.Parse((String)item.Tag);

      FrameView.MaximumPauseRenderScale =
        1.0f / (Single)size;

      // Forces a repaint so the new still-image scale shows at once.
      FrameView.Invalidate();
    }

    /// <summary>
    /// PrvDispose runs before components is disposed, so the view stops referring to
    /// contextMenuStrip before the strip itself is disposed.
    /// </summary>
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

    /// <summary>
    /// Builds the menu tree and wires the Opening and Click handlers. The top level holds the
    /// playback size, playback options, pause size and interlace submenus, split by separators. The
    /// strip is created with the components container, so disposing components also disposes the
    /// strip. Menu order comes from the AddRange calls, not from the order of the field
    /// declarations.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.playbackSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.playbackSize11ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.playbackSize12ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.playbackSize13ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.playbackSize14ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.playbackOptionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.highPlaybackRateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.realTimeByDynFrameSizeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.nonePlaybackLatencyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.playbackStatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.pauseSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.pauseSize11ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.pauseSize12ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.pauseSize13ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.pauseSize14ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.interlaceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.topFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.bottomFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.frameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.contextMenuStrip.SuspendLayout();
      // 
      // contextMenuStrip
      // 
      this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.playbackSizeToolStripMenuItem,
            this.playbackOptionsMenuItem,
            this.toolStripSeparator2,
            this.pauseSizeToolStripMenuItem,
            this.toolStripSeparator3,
            this.interlaceMenuItem});
      this.contextMenuStrip.Name = "contextMenuStrip";
      this.contextMenuStrip.Size = new System.Drawing.Size(167, 82);
      this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
      // 
      // playbackSizeToolStripMenuItem
      // 
      this.playbackSizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.playbackSize11ToolStripMenuItem,
            this.playbackSize12ToolStripMenuItem,
            this.playbackSize13ToolStripMenuItem,
            this.playbackSize14ToolStripMenuItem});
      this.playbackSizeToolStripMenuItem.Name = "playbackSizeToolStripMenuItem";
      this.playbackSizeToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
      this.playbackSizeToolStripMenuItem.Text = "Playback Size";
      // 
      // playbackSize11ToolStripMenuItem
      // 
      this.playbackSize11ToolStripMenuItem.Name = "playbackSize11ToolStripMenuItem";
      this.playbackSize11ToolStripMenuItem.Size = new System.Drawing.Size(91, 22);
      this.playbackSize11ToolStripMenuItem.Tag = "1";
      this.playbackSize11ToolStripMenuItem.Text = "1/1";
      this.playbackSize11ToolStripMenuItem.Click += new System.EventHandler(this.playbackSizeToolStripMenuItem_Click);
      // 
      // playbackSize12ToolStripMenuItem
      // 
      this.playbackSize12ToolStripMenuItem.Name = "playbackSize12ToolStripMenuItem";
      this.playbackSize12ToolStripMenuItem.Size = new System.Drawing.Size(91, 22);
      this.playbackSize12ToolStripMenuItem.Tag = "2";
      this.playbackSize12ToolStripMenuItem.Text = "1/2";
      this.playbackSize12ToolStripMenuItem.Click += new System.EventHandler(this.playbackSizeToolStripMenuItem_Click);
      // 
      // playbackSize13ToolStripMenuItem
      // 
      this.playbackSize13ToolStripMenuItem.Name = "playbackSize13ToolStripMenuItem";
      this.playbackSize13ToolStripMenuItem.Size = new System.Drawing.Size(91, 22);
      this.playbackSize13ToolStripMenuItem.Tag = "3";
      this.playbackSize13ToolStripMenuItem.Text = "1/3";
      this.playbackSize13ToolStripMenuItem.Click += new System.EventHandler(this.playbackSizeToolStripMenuItem_Click);
      // 
      // playbackSize14ToolStripMenuItem
      // 
      this.playbackSize14ToolStripMenuItem.Name = "playbackSize14ToolStripMenuItem";
      this.playbackSize14ToolStripMenuItem.Size = new System.Drawing.Size(91, 22);
      this.playbackSize14ToolStripMenuItem.Tag = "4";
      this.playbackSize14ToolStripMenuItem.Text = "1/4";
      this.playbackSize14ToolStripMenuItem.Click += new System.EventHandler(this.playbackSizeToolStripMenuItem_Click);
      // 
      // playbackOptionsMenuItem
      // 
      this.playbackOptionsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.highPlaybackRateMenuItem,
            this.realTimeByDynFrameSizeMenuItem,
            this.nonePlaybackLatencyMenuItem,
            this.toolStripSeparator1,
            this.playbackStatMenuItem});
      this.playbackOptionsMenuItem.Name = "playbackOptionsMenuItem";
      this.playbackOptionsMenuItem.Size = new System.Drawing.Size(166, 22);
      this.playbackOptionsMenuItem.Text = "Playback Options";
      // 
      // highPlaybackRateMenuItem
      // 
      this.highPlaybackRateMenuItem.CheckOnClick = true;
      this.highPlaybackRateMenuItem.Name = "highPlaybackRateMenuItem";
      this.highPlaybackRateMenuItem.Size = new System.Drawing.Size(204, 22);
      this.highPlaybackRateMenuItem.Text = "High Rate (max. 60Hz)";
      this.highPlaybackRateMenuItem.ToolTipText = "Use a higher playback rate if the video has it.\r\nThis is a extrem render intensiv" +
    "e process!";
      this.highPlaybackRateMenuItem.Click += new System.EventHandler(this.highPlaybackRateMenuItem_Click);
      // 
      // realTimeByDynFrameSizeMenuItem
      // 
      this.realTimeByDynFrameSizeMenuItem.CheckOnClick = true;
      this.realTimeByDynFrameSizeMenuItem.Name = "realTimeByDynFrameSizeMenuItem";
      this.realTimeByDynFrameSizeMenuItem.Size = new System.Drawing.Size(204, 22);
      this.realTimeByDynFrameSizeMenuItem.Text = "Allow smaller Resolution";
      this.realTimeByDynFrameSizeMenuItem.ToolTipText = "Reduce the resolution if the render-speed is to slow. \r\nRealtime-Playback was for" +
    "ced! ";
      this.realTimeByDynFrameSizeMenuItem.Click += new System.EventHandler(this.realTimeByDynFrameSizeMenuItem_Click);
      // 
      // nonePlaybackLatencyMenuItem
      // 
      this.nonePlaybackLatencyMenuItem.CheckOnClick = true;
      this.nonePlaybackLatencyMenuItem.Name = "nonePlaybackLatencyMenuItem";
      this.nonePlaybackLatencyMenuItem.Size = new System.Drawing.Size(204, 22);
      this.nonePlaybackLatencyMenuItem.Text = "Low Latency";
      this.nonePlaybackLatencyMenuItem.ToolTipText = "Use a very small/short buffering Technik for a very fast response.  \r\nThe effect " +
    "of a parameter change is displayed just even.\r\n\r\nThis option could breaks the  real-time playback.";
      this.nonePlaybackLatencyMenuItem.Click += new System.EventHandler(this.nonePlaybackLatencyMenuItem_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(201, 6);
      // 
      // playbackStatMenuItem
      // 
      this.playbackStatMenuItem.CheckOnClick = true;
      this.playbackStatMenuItem.Name = "playbackStatMenuItem";
      this.playbackStatMenuItem.Size = new System.Drawing.Size(204, 22);
      this.playbackStatMenuItem.Text = "Show Timing Details";
      this.playbackStatMenuItem.Click += new System.EventHandler(this.playbackStatMenuItem_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(163, 6);
      // 
      // pauseSizeToolStripMenuItem
      // 
      this.pauseSizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pauseSize11ToolStripMenuItem,
            this.pauseSize12ToolStripMenuItem,
            this.pauseSize13ToolStripMenuItem,
            this.pauseSize14ToolStripMenuItem});
      this.pauseSizeToolStripMenuItem.Name = "pauseSizeToolStripMenuItem";
      this.pauseSizeToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
      this.pauseSizeToolStripMenuItem.Text = "Image Render Size";
      // 
      // pauseSize11ToolStripMenuItem
      // 
      this.pauseSize11ToolStripMenuItem.Name = "pauseSize11ToolStripMenuItem";
      this.pauseSize11ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.pauseSize11ToolStripMenuItem.Tag = "1";
      this.pauseSize11ToolStripMenuItem.Text = "1/1";
      this.pauseSize11ToolStripMenuItem.Click += new System.EventHandler(this.pauseSizeToolStripMenuItem_Click);
      // 
      // pauseSize12ToolStripMenuItem
      // 
      this.pauseSize12ToolStripMenuItem.Name = "pauseSize12ToolStripMenuItem";
      this.pauseSize12ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.pauseSize12ToolStripMenuItem.Tag = "2";
      this.pauseSize12ToolStripMenuItem.Text = "1/2";
      this.pauseSize12ToolStripMenuItem.Click += new System.EventHandler(this.pauseSizeToolStripMenuItem_Click);
      // 
      // pauseSize13ToolStripMenuItem
      // 
      this.pauseSize13ToolStripMenuItem.Name = "pauseSize13ToolStripMenuItem";
      this.pauseSize13ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.pauseSize13ToolStripMenuItem.Tag = "3";
      this.pauseSize13ToolStripMenuItem.Text = "1/3";
      this.pauseSize13ToolStripMenuItem.Click += new System.EventHandler(this.pauseSizeToolStripMenuItem_Click);
      // 
      // pauseSize14ToolStripMenuItem
      // 
      this.pauseSize14ToolStripMenuItem.Name = "pauseSize14ToolStripMenuItem";
      this.pauseSize14ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.pauseSize14ToolStripMenuItem.Tag = "4";
      this.pauseSize14ToolStripMenuItem.Text = "1/4";
      this.pauseSize14ToolStripMenuItem.Click += new System.EventHandler(this.pauseSizeToolStripMenuItem_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(163, 6);
      // 
      // interlaceMenuItem
      // 
      this.interlaceMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.topFieldToolStripMenuItem,
            this.bottomFieldToolStripMenuItem,
            this.frameToolStripMenuItem});
      this.interlaceMenuItem.Name = "interlaceMenuItem";
      this.interlaceMenuItem.Size = new System.Drawing.Size(166, 22);
      this.interlaceMenuItem.Text = "Interlace Options";
      // 
      // topFieldToolStripMenuItem
      // 
      this.topFieldToolStripMenuItem.Name = "topFieldToolStripMenuItem";
      this.topFieldToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
      this.topFieldToolStripMenuItem.Text = "Top Field";
      this.topFieldToolStripMenuItem.Click += new System.EventHandler(this.topFieldToolStripMenuItem_Click);
      // 
      // bottomFieldToolStripMenuItem
      // 
      this.bottomFieldToolStripMenuItem.Name = "bottomFieldToolStripMenuItem";
      this.bottomFieldToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
      this.bottomFieldToolStripMenuItem.Text = "Bottom Field";
      this.bottomFieldToolStripMenuItem.Click += new System.EventHandler(this.bottomFieldToolStripMenuItem_Click);
      // 
      // frameToolStripMenuItem
      // 
      this.frameToolStripMenuItem.Name = "frameToolStripMenuItem";
      this.frameToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
      this.frameToolStripMenuItem.Text = "Frame";
      this.frameToolStripMenuItem.Click += new System.EventHandler(this.frameToolStripMenuItem_Click);
      this.contextMenuStrip.ResumeLayout(false);

    }

    /// <summary>
    /// Owns contextMenuStrip and is disposed in Dispose when disposing is true.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private ContextMenuStrip contextMenuStrip;
    private ToolStripMenuItem interlaceMenuItem;
    private ToolStripMenuItem topFieldToolStripMenuItem;
    private ToolStripMenuItem bottomFieldToolStripMenuItem;
    private ToolStripMenuItem frameToolStripMenuItem;
    private ToolStripMenuItem playbackOptionsMenuItem;
    private ToolStripMenuItem highPlaybackRateMenuItem;
    private ToolStripMenuItem realTimeByDynFrameSizeMenuItem;
    private ToolStripMenuItem nonePlaybackLatencyMenuItem;
    private ToolStripMenuItem playbackStatMenuItem;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem playbackSizeToolStripMenuItem;
    private ToolStripMenuItem playbackSize11ToolStripMenuItem;
    private ToolStripMenuItem playbackSize12ToolStripMenuItem;
    private ToolStripMenuItem playbackSize14ToolStripMenuItem;
    private ToolStripMenuItem playbackSize13ToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripMenuItem pauseSizeToolStripMenuItem;
    private ToolStripMenuItem pauseSize11ToolStripMenuItem;
    private ToolStripMenuItem pauseSize12ToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripMenuItem pauseSize13ToolStripMenuItem;
    private ToolStripMenuItem pauseSize14ToolStripMenuItem;
  }
}
