/*
 * Handles the main form's UI plumbing: the bottom overlay on the frame view, undocking the frame
 * view into its own tool window, saving and restoring which workspace pages are visible, text
 * arguments, palette styling, and the load and close handlers. UpdateTimer_Tick drives the
 * overlay, rebuilding it through UpdateFrameViewOverlay and SetOverlayControl whenever
 * Need_UpdateFrameViewOverlay is set. DisableUpdateTimerCount works as a nesting counter that the
 * tick and the closing handlers raise to stop the tick from doing work. Load restores the
 * workspace, settings and presets unless Shift is held, and closing asks the project manager to
 * save before the project and media service are closed.
 */
using System;
using System.Windows.Forms;

using melveLia.MedullaClr;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MercalliUI;

namespace ProdrenalinApplication
{
  public partial class FormProdrenalin : ComponentFactory.Krypton.Toolkit.KryptonForm
  {
    #region GPU

    /// <summary>
    /// GpuCheched lets the warning appear at most once per form instance; it is set before the
    /// check, so a run that finds a GPU also marks the check as done.
    /// </summary>
    void GpuCheck()
    {
      if (!GpuCheched)
      {
        GpuCheched = true;
        if (!MercalliService.GPUAvalable)
        {
          MessageBox.Show(Localize.Dialog_NoGpu_35C26AAD21B04674A2D1C6B204916368, AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
      }
    }

    #endregion GPU

    #region Layout Workaround

    private void LayoutCameraOptionControl()
    {
      // workaround, because KryptonRibbonGroupCustomControl 
      // updates the layout if the parent KryptonRibbonGroup 
      // is displayed

      kryptonRibbon.SuspendLayout();

      // Visible is toggled off and on only when AdjustLayout returns true, which makes the custom
      // control lay itself out again as the workaround above describes.
      if (groupOptionProfileAndRS.AdjustLayout())
      {
        cameraRibbonGroupCustomControl.Visible = false;
        cameraRibbonGroupCustomControl.Visible = true;

      }

      kryptonRibbon.ResumeLayout();

      kryptonRibbon.CheckPerformLayout();
    }

    private void LayoutWorkaround()
    {
      LayoutCameraOptionControl();
    }
    #endregion Layout Workaround

    #region No-Media Overlay

    /// <summary>
    /// The overlay is detached from frameView before it is disposed and the field is cleared, so
    /// every open path can call this first without leaving a stale overlay behind.
    /// </summary>
    private void CloseFrameViewOverlayControl()
    { 
      if (mFrameViewOverlayControl != null)
      {
        frameView.Controls.Remove(mFrameViewOverlayControl);
        mFrameViewOverlayControl.Dispose();
        mFrameViewOverlayControl = null;
      }
    }

    private void OpenFrameViewNoMediaOverlay()
    {
      CloseFrameViewOverlayControl();

      mFrameViewOverlayControl = ribbonMediaTranscodeUIGrear.CreateImportMediaOverlayButton();
      mFrameViewOverlayControl.Dock = DockStyle.Bottom;
      frameView.Controls.Add(mFrameViewOverlayControl);
    }

    /// <summary>
    /// firstAnalyszePass chooses only the comment text; the button text, the image and the
    /// PerformMediaAnalyze_Click handler are the same in both cases.
    /// </summary>
    private void OpenFrameViewAnalyzeOverlay(bool firstAnalyszePass)
    {
      var overlay = new OverlayButtonControl();

      CloseFrameViewOverlayControl();

      mFrameViewOverlayControl = overlay;
      overlay.Dock = DockStyle.Bottom;

      if (firstAnalyszePass)
        overlay.CommentText = Localize.Status_VideoMustAnalyzed_C53ECA6E0AD0444B99B02F9525AAAE90;
      else
        overlay.CommentText = Localize.Status_ReAnalyseVideo_4A1EF90E3E2F409EA349F38A0342CCA6;

      overlay.ButtonText = Localize.Button_ClickToAnalyzeVideo_0195E2A4162B46D8B004D89639C4B6CD;
      overlay.ButtonImage = GroupOptionStabilizeCompactControl.StabilizeImage32;

      frameView.Controls.Add(mFrameViewOverlayControl);
      // The click handler is attached only to this new control, because the previous overlay was
      // already disposed by CloseFrameViewOverlayControl above.
      mFrameViewOverlayControl.Click += PerformMediaAnalyze_Click;
    }

    private void SetOverlayControl(OverlayControlType type)
    {
      // The overlay is rebuilt only when the type changes or no overlay exists. For None the field
      // stays null, so every None call passes this test again, but it only closes nothing and
      // reassigns the type.
      if (OverlayControl != type || mFrameViewOverlayControl == null)
      {
        CloseFrameViewOverlayControl();
        OverlayControl = type;

        switch (OverlayControl)
        {
          case OverlayControlType.None:
            break;

          case OverlayControlType.NoMedia:
            OpenFrameViewNoMediaOverlay();
            break;

          case OverlayControlType.AnalyzeRequiredFirst:
            OpenFrameViewAnalyzeOverlay(true);
            break;

          case OverlayControlType.NeedReAnalyze:
            OpenFrameViewAnalyzeOverlay(false);
            break;
        }
      }
    }

    private void UpdateFrameViewOverlay()
    {
      // An empty or null bin gives NoMedia. Otherwise, an analysis that is pending and not running
      // gives NeedReAnalyze when render processing is already on, and AnalyzeRequiredFirst when it
      // is not. Anything else, including a running analysis, gives None.
      if (sourceMediaBin.BinClips == null || sourceMediaBin.BinClips.Count == 0)
        SetOverlayControl(OverlayControlType.NoMedia);
      else
      {
        if  (mercalliMediaService.AnalysisRequired && !mercalliMediaService.Analyzing)
        { 
          if (mercalliMediaService.ProcessingRenderEnabled)
            SetOverlayControl(OverlayControlType.NeedReAnalyze);
          else
            SetOverlayControl(OverlayControlType.AnalyzeRequiredFirst);
        }
        else
          SetOverlayControl(OverlayControlType.None);
      }
    }

    #endregion No-Media Overlay

    #region ToolWindow

    /// <summary>
    /// Only the frame view window ID is recognized; any other ID yields null.
    /// </summary>
    private Form CreateToolWindow(Guid windowID)
    {
      Form result = null;
      if (windowID == ToolWindowID_FrameView)
        result = CreateToolWindowFrameView();

      return result;
    }

    private void ShowToolWindow(Guid windowID, bool show)
    {
      if (show)
        toolWindowManager.OpenWindow(windowID);
      else
        toolWindowManager.CloseWindow(windowID);
    }

    private void ShowToolWindowFrameView(bool show)
    {
      ShowToolWindow(ToolWindowID_FrameView, show);

      // Focus moves to the frame view only when opening, after the tool window manager has been
      // asked to open the window.
      if (show)
        frameView.Focus();
    }

    private Form CreateToolWindowFrameView()
    {
      // The frame view control is moved out of its current parent into the new sizable tool
      // window. The split container's first panel is collapsed, and FrameViewForm_FormClosing
      // later puts the control back there.
      UndockFrameViewForm = new FormTabProperties();
      UndockFrameViewForm.WindowID = ToolWindowID_FrameView;
      UndockFrameViewForm.SetupSizableToolWindow();

      frameView.Parent.Controls.Remove(frameView);
      frameView.Dock = DockStyle.Fill;

      UndockFrameViewForm.SetAlternativeContentControl(frameView);
      UndockFrameViewForm.AddContextMenuTitelButton(FrameViewForm_ContextMenu);

      UndockFrameViewForm.FormClosing += FrameViewForm_FormClosing;
      UndockFrameViewForm.FormClosed += FrameViewForm_FormClosed;

      editSplitContainer.Panel1Collapsed = true;
      frameViewFormButtonSpecNavigator.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowDown;

      // The focus handlers are added here and removed in FrameViewForm_FormClosed, so repeated
      // undock and close cycles do not stack them.
      frameView.GotFocus += FrameView_GotFocus;
      frameView.LostFocus += FrameView_LostFocus;

      UpdateViewerLabel();

      return UndockFrameViewForm;
    }

    private void FrameViewForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      frameView.GotFocus -= FrameView_GotFocus;
      frameView.LostFocus -= FrameView_LostFocus;

      UndockFrameViewForm = null;
    }

    /// <summary>
    /// Losing focus hands the joystick input back to the main form, and gaining focus points it at
    /// the undocked form; each switch restarts the device.
    /// </summary>
    private void FrameView_LostFocus(object sender, EventArgs e)
    {
      mediaJoystickInputDevice.MainForm = this;
      mediaJoystickInputDevice.Restart();
    }

    private void FrameView_GotFocus(object sender, EventArgs e)
    {
      mediaJoystickInputDevice.MainForm = UndockFrameViewForm;
      mediaJoystickInputDevice.Restart();
    }

    private void FrameViewForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Closing reverses the undock: the frame view goes back into the split container's first
      // panel, the panel is shown again and the navigator arrow points up instead of down.
      frameView.Parent.Controls.Remove(frameView);
      frameView.Dock = DockStyle.Fill;

      editSplitContainer.Panel1.Controls.Add(frameView);
      editSplitContainer.Panel1Collapsed = false;

      frameViewFormButtonSpecNavigator.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowUp;
    }

    private void FrameViewForm_ContextMenu(object sender, EventArgs e)
    {
      frameViewOptionMenu.OpenContextMenu();
    }

    #endregion ToolWindow

    #region TimelineRuler

    private void ResetTimelineZoom()
    {
      timelineRulerService.ResetZoom();
    }

    #endregion TimelineRuler

    private void CreateDefaultProject()
    {
      // The current project is deleted before the fresh MercalliProject is opened, and the source
      // bin is cleared afterwards.
      MercalliProject defaultProject = new MercalliProject();
      projectManager.DeleteProject();
      projectManager.OpenProject(defaultProject);
      sourceMediaBin.ClearBin();
    }

    private void SaveWorkspace()
    {
      // Each page's visibility is stored at the HKCU location under its own workspace ID;
      // LoadWorkspace reads the same five IDs back, in a different order.
      Medulla.PersistentEnvarcSetBool(Envarc_Location.HKCU, Medulla.WorkspaceID_ImageMediaBin, sourceIconMediaBinPage.Visible);
      Medulla.PersistentEnvarcSetBool(Envarc_Location.HKCU, Medulla.WorkspaceID_PresetTreeView, presetsPage.Visible);
      Medulla.PersistentEnvarcSetBool(Envarc_Location.HKCU, Medulla.WorkspaceID_Logging, protocolPage.Visible);
      Medulla.PersistentEnvarcSetBool(Envarc_Location.HKCU, Medulla.WorkspaceID_Histogram, videoScopePage.Visible);
      Medulla.PersistentEnvarcSetBool(Envarc_Location.HKCU, Medulla.WorkspaceID_MediaDevice, inputDevicePage.Visible);
    }

    /// <summary>
    /// LoadWorkspace runs on every load outside design mode, also when Shift is held, unlike the
    /// settings and preset loads.
    /// </summary>
    void LoadWorkspace()
    {
      bool value;

      Medulla.PersistentEnvarcGetBool(Envarc_Location.HKCU, Medulla.WorkspaceID_ImageMediaBin, out value, false);
      WorkspaceUtils.SetPageVisible(kryptonWorkspace.Root, sourceIconMediaBinPage, value);

      Medulla.PersistentEnvarcGetBool(Envarc_Location.HKCU, Medulla.WorkspaceID_PresetTreeView, out value, false);
      WorkspaceUtils.SetPageVisible(kryptonWorkspace.Root, presetsPage, value);

      Medulla.PersistentEnvarcGetBool(Envarc_Location.HKCU, Medulla.WorkspaceID_Histogram, out value, false);
      WorkspaceUtils.SetPageVisible(kryptonWorkspace.Root, videoScopePage, value);

      Medulla.PersistentEnvarcGetBool(Envarc_Location.HKCU, Medulla.WorkspaceID_MediaDevice, out value, false);
      WorkspaceUtils.SetPageVisible(kryptonWorkspace.Root, inputDevicePage, value);

      Medulla.PersistentEnvarcGetBool(Envarc_Location.HKCU, Medulla.WorkspaceID_Logging, out value, false);
      WorkspaceUtils.SetPageVisible(kryptonWorkspace.Root, protocolPage, value);
    }

    void SelectRibbonStartTab()
    {
      kryptonRibbon.SelectedTab = startRibbonTab;
    }

    bool ExecuteArgs(string[] args)
    {
      bool result = false;
      try
      {
        // The first argument is matched case-insensitively after ToLower. An empty or null array
        // makes this access throw, and the catch below turns that into a true result.
        switch (args[0].ToLower())
        {
          case "startanalysis":
            result = true;
            // The properties are refreshed before AnalysisRequired is read, and the command counts
            // as handled whether or not an analysis starts.
            mercalliMediaService.UpdateProperties();

            if (mercalliMediaService.AnalysisRequired)
              PerformAnalyze();
            break;

          case "viewchart":
            // Only a two-element array is accepted. Once it is, any second argument counts as
            // handled, even one that matches no case and leaves the chart unchanged. Example:
            // {"viewchart", "Z"} lowercases to "z" and selects TranslationZ.
            if (args.Length == 2)
            { 
              result = true;
              switch (args[1].ToLower())
              { 
                case "p":
                case "translationxy":
                  pathologyChart.Chart = PathologyChartType.TranslationXY;
                  break;

                case "z":
                case "translationz":
                  pathologyChart.Chart = PathologyChartType.TranslationZ;
                  break;

                case "t":
                case "rotationxy":
                  pathologyChart.Chart = PathologyChartType.RotationXY;
                  break;

                case "r":
                case "rotationz":
                  pathologyChart.Chart = PathologyChartType.RotationZ;
                  break;

                case "s":
                case "zoomin":
                  pathologyChart.Chart = PathologyChartType.ZoomIn;
                  break;

                case "c":
                case "rollershutter":
                  pathologyChart.Chart = PathologyChartType.RollingShutter;
                  break;
              }
            }
            break;
        }
      }
      catch (Exception ex)
      {
        // An exception is logged and still reported as handled, so
        // RibbonMediaTranscodeUIGrear_ExecuteArgs marks the event Handled.
        Medulla.VerboseException(ex);
        result = true;
      }

      return result;
    }

    /// <summary>
    /// Registers the ribbon, the list views, the tree view and both frame views with the custom
    /// palette, and hands the palette to the other styled controls. LoadXmlAndActivate runs last,
    /// after all of them are attached.
    /// </summary>
    void InitStyle()
    {
      kryptonCustomPalette.AddStyleControl(kryptonRibbon);
      kryptonCustomPalette.AddStyleControl(sourceMediaBinListView.ListView);
      kryptonCustomPalette.AddStyleControl(targetMediaBinListView.ListView);
      kryptonCustomPalette.AddStyleControl(sourceIconMediaBinListView.ListView);
      kryptonCustomPalette.AddStyleControl(undoProtocolListView.ListView);
      kryptonCustomPalette.AddStyleControl(presetTreeView.TreeView);

      kryptonCustomPalette.AddPaletteShell(new melveLia.MedullaClr.MediaClr.Krypton.PaletteShells.FrameViewPaletteShell(videoScopeView.InnerFrameView, melveLia.MedullaClr.MediaClr.Krypton.PaletteShells.FrameViewPaletteShell.StyleType.VideoScope));
      kryptonCustomPalette.AddPaletteShell(new melveLia.MedullaClr.MediaClr.Krypton.PaletteShells.FrameViewPaletteShell(frameView.FrameView, melveLia.MedullaClr.MediaClr.Krypton.PaletteShells.FrameViewPaletteShell.StyleType.NormalFrameView));

      timeRuler.CustomPalette = kryptonCustomPalette;
      timeCodeEdit.CustomPalette = kryptonCustomPalette;
      playCtrl.CustomPalette = kryptonCustomPalette;
      mediaInfoTable.CustomPalette = kryptonCustomPalette;
      groupOptionProfileAndRS.CustomPalette = kryptonCustomPalette;

      kryptonCustomPalette.LoadXmlAndActivate();
    }

    private void OpenStyleForm()
    {
      // One style form is created lazily and reused, and its palette is reassigned each time it
      // opens.
      if (StyleForm == null)
        StyleForm = new FormKryptonCustomStyle();

      StyleForm.Palette = kryptonCustomPalette;
      StyleForm.Show(this);
    }
    #region AppStart

      private void FormProdrenalin_Load(object sender, EventArgs e)
      {
        // Holding Shift at load gives the reduced startup: settings and presets are not loaded,
        // while the workspace layout still is. Settings also need Medulla.EnvReadable to be true.
        bool shift = ((Control.ModifierKeys & Keys.Shift) != 0);

        Medulla.VerboseEvent("App_Load " + (shift ? "Reduced-Startup" : ""));
        LayoutWorkaround();
        UpdateViewerLabel();
        UpdateAppWindowTitle();

        if (!this.DesignMode)
        {
          melveLia.MedullaClr.MediaClr.Service.MediaUndoText.SetupLocalizedText(medullaUndoService);
          melveLia.MercalliUI.MercalliUndoText.SetupLocalizedText(medullaUndoService);
          EffectSettingsControl.SetupUndoLocalizeText(mercalliMediaService);

          LoadWorkspace();
          if (Medulla.EnvReadable && !shift)
          {
            mercalliMediaService.LoadSettings();
            frameView.FrameView.LoadSettings();
            projectManager.LoadSettings();
            projectManager.LoadRecentName();
          }

          InitFeatureSupportedControlState();
          InitializeDisplayEvents();
          UpdateViewModeControlState();
          UpdateEnhancerControlState();
          SuperLoupeControlState();
          UpdateDisplayType();
          Update3DControlState();
          UpdateZeroParallax();

          presetService.AutoMasterPresetFileName();

          if (!shift)
            PerformLoadPresets();

          updateTimer.Start();
          mediaJoystickInputDevice.AutoStart();
          GpuCheck();
        }
      }
    #endregion AppStart

    #region AppClose
      private void FormProfApp_FormClosing(object sender, FormClosingEventArgs e)
      {
        if (!this.DesignMode)
        {
          try
          {
            // Both counters stay raised while closing is in progress, which keeps UpdateTimer_Tick
            // from doing work. The finally block lowers them again even if a call throws.
            DisableUpdateTimerCount++;
            DisableNotifyCount++;

            Medulla.VerboseEvent("FormClosing");
            frameView.FrameView.SaveSettings();

            // A Windows shutdown is passed to the project manager as true. A false return cancels
            // the close and leaves the project and the media service open.
            if (!projectManager.InteractiveSaveProjectOnExit(e.CloseReason == CloseReason.WindowsShutDown))
            { 
              Medulla.VerboseEvent("FormClosing aborted");
              e.Cancel = true;
            }

            if (!e.Cancel)
            { 
              projectManager.CloseProject();
              mediaService.Close();
            }
          }
          finally
          {
            DisableUpdateTimerCount--;
            DisableNotifyCount--;
          }
        }

      }

      private void FormProdrenalin_FormClosed(object sender, FormClosedEventArgs e)
      {
        if (!this.DesignMode)
        {
          // These increments are not undone here, so every tick after the form has closed skips
          // its work.
          DisableUpdateTimerCount++;
          DisableNotifyCount++;
          mediaService.Close();

          // Presets are auto-saved only when AutoSaveChangedValues is set, after the media service
          // has been closed.
          if (presetService.AutoSaveChangedValues)
            presetService.AutoSave();
        }
      }
    #endregion AppClose

    private void KryptonWorkspace_ActiveCellChanged(object sender, ComponentFactory.Krypton.Workspace.ActiveCellChangedEventArgs e)
    { 
      // Every newly active cell loses its close button, and all cells except
      // inspectorWorkspaceCell also lose the context button. A null NewCell is ignored.
      if (e.NewCell != null)
      {
        e.NewCell.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
        if (e.NewCell != inspectorWorkspaceCell)
          e.NewCell.Button.ContextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
      }
    }

    private void UpdateTimer_Tick(object sender, EventArgs e)
    {
      // The counter guard skips a tick while closing code or this method itself has raised the
      // counter. The flag is cleared before the overlay update, so a request made during the
      // update survives until the next tick.
      if (DisableUpdateTimerCount == 0)
      {
        DisableUpdateTimerCount++;

        if (Need_UpdateFrameViewOverlay)
        { 
          Need_UpdateFrameViewOverlay = false;
          UpdateFrameViewOverlay();
        }

        DisableUpdateTimerCount--;
      }
    }

    #region Event Handler

    private void ClipRangeButton_ForwardFocus(object sender, EventArgs e)
    {
      timeRuler.Focus();
    }

    #region InstantMagnifier

      private void FrameView_InstantMagnifierEnabledChanged(object sender, EventArgs e)
      {
        InstantMagnifierRibbonGroupButton.Checked = frameView.InstantMagnifierEnabled;
      }

    #endregion InstantMagnifier

    private void JoystickDeviceMediaSpeedInfo_Setup(object sender, EventArgs e)
    {
      // Joystick setup opens the application properties directly on the input device page.
      PerformAppProperties(AppPropID.Device);
    }

      private void RibbonMediaTranscodeUIGrear_ExecuteArgs(object sender, RibbonMediaTranscodeUIGrearComponent.ExecuteEventArgs e)
      {
        // An event already handled elsewhere is left alone; otherwise ExecuteArgs decides, and a
        // true result marks the event handled.
        if (!e.Handled)
          e.Handled = ExecuteArgs(e.Args);
      }
    #endregion UI


  }
}
