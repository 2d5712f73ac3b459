/*
 * Ribbon and button-bar events of the main form are routed here to the form's own actions. Most
 * handlers log their name through Medulla.VerboseEvent and then call one form method, such as
 * PerformAnalyze, PerformAppProperties or the media bin's orientation change. The transcode
 * component's events select the source bin page, refresh the viewer, run configuration setup and
 * reapply the saved workspace. The rotation handlers share the form's DisableNotifyCount guard
 * with the rest of the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Krypton;

using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;

using Color = System.Drawing.Color;

namespace ProdrenalinApplication
{
  public partial class FormProdrenalin : ComponentFactory.Krypton.Toolkit.KryptonForm
  {
    #region Ribbon

    /// <summary>
    /// Rebuilds the recent-projects list every time the menu opens, so it always matches the
    /// project manager.
    /// </summary>
    private void Ribbon_AppButtonMenuOpening(object sender, CancelEventArgs e)
    {
      // Before initialization the existing list is left untouched.
      if (Initialized)
      { 
        // Clearing first keeps entries from piling up when the menu is opened more than once.
        kryptonRibbon.RibbonAppButton.AppButtonRecentDocs.Clear();
        foreach (string name in projectManager.RecentNames)
        {
          KryptonRibbonRecentDoc doc = new KryptonRibbonRecentDoc();
          doc.Text = name;
          doc.Click += Document_Click;
          kryptonRibbon.RibbonAppButton.AppButtonRecentDocs.Add(doc);
        }
      }
    }
    #endregion Ribbon

    private void FrameViewFormButtonSpecNavigator_Click(object sender, EventArgs e)
    {
      // The arrow shows the state: up means docked, so a click floats the viewer, and down docks
      // it back.
      ShowToolWindowFrameView(frameViewFormButtonSpecNavigator.Type == PaletteButtonSpecStyle.ArrowUp);
    }

    private void PerformMediaAnalyze_Click(object sender, EventArgs e)
    {
      // This handler is also attached to the analyze overlay's Click event, so both routes log the
      // same name.
      Medulla.VerboseEvent("PerformMediaAnalyze_Click");
      PerformAnalyze();
    }

    #region View-90Rot
      private void View90RotRightRibbonGroupButton_Click(object sender, EventArgs e)
      {
        // Skipped while notifications are disabled, so state changes made by code do not act as
        // user clicks.
        if (DisableNotifyCount == 0)
        {
          Medulla.VerboseEvent("view90RotRightRibbonGroupButton_Click");
          // The second argument picks the direction: false turns right, and the left handler
          // passes true; both act on the caret clip.
          sourceMediaBin.SetNextDisplayOrientation(mediaProperty.CaretClip, false);
        }
      }

      private void View90RotLeftRibbonGroupButton_Click(object sender, EventArgs e)
      {
        // Same guard as the right rotation, for the same reason.
        if (DisableNotifyCount == 0)
        {
          Medulla.VerboseEvent("view90RotLeftRibbonGroupButton_Click");
          sourceMediaBin.SetNextDisplayOrientation(mediaProperty.CaretClip, true);
        }
      }

      #endregion View-90Rot

      #region AppProperty
      private void SettingsButtonSpecAppMenu_Click(object sender, EventArgs e)
      {
        Medulla.VerboseEvent("settingsButtonSpecAppMenu_Click");
        // Default falls to the dialog's default branch, which opens on the user customize page.
        PerformAppProperties(AppPropID.Default);
      }
      #endregion AppProperty

      #region ColorEnhancer

      private void EnhancerStdRibbonGroupButton_Click(object sender, EventArgs e)
      {
        Medulla.VerboseEvent("enhancerStdRibbonGroupButton_Click");
        // The standard button selects the service's Advanced mode, and the ribbon state is then
        // refreshed to match it.
        mercalliMediaService.SetColorEnhancer(ColorEnhancerMode.Advanced);
        UpdateEnhancerControlState();
      }
      #endregion ColorEnhancer

      #region ImportMedia

      private void RibbonMediaTranscodeUIGrear_SceneDetectionStarted(object sender, EventArgs e)
      {
        inspectorWorkspaceCell.SelectedPage = sourceMediaBinPage;
      }

      private void RibbonMediaTranscodeUIGrear_RefreshCanvasVideo(object sender, EventArgs e)
      {
        frameView.RefreshAfterTimeSlide();
      }

      private void RibbonMediaTranscodeUIGrear_Load(object sender, EventArgs e)
      {
        // Configuration is set up when the transcode component loads; the form's own Load handler
        // does not call it.
        InitConfiguration();
      }

      /// <summary>
      /// A configuration change reapplies the saved panel visibility.
      /// </summary>
      private void RibbonMediaTranscodeUIGrear_UIConfigChanged(object sender, EventArgs e)
      {
        LoadWorkspace();
      }

    #endregion ImportMedia

  }
}
