/*
 * Opens two modal settings dialogs from the main form. PerformAppProperties builds four property
 * pages and wraps each one in a CommonItem that carries the page in its Properties. It lists them
 * in one FormCommonItemProperties dialog, disposes the pages once the dialog closes and then saves
 * the workspace if the environment is writeable. PerformCameraIntrinsicProperties shows the
 * intrinsic page of mercalliMediaService in a tab dialog, or only beeps when processing is
 * disabled.
 */
using System;
using System.Windows.Forms;

using melveLia.MedullaClr;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.pSystemClr.ContainerClr;
using melveLia.pProject;
using melveLia.MedullaClr.MediaClr.Krypton;



namespace ProdrenalinApplication
{
  public partial class FormProdrenalin : ComponentFactory.Krypton.Toolkit.KryptonForm
  {
    #region Project Property

      /// <summary>
      /// The id only picks the page shown first: AppPropID.Device opens on the input device page,
      /// and any other value opens on the user customize page.
      /// </summary>
      private void PerformAppProperties(AppPropID id)
      {
        var IProjectPage = new melveLia.MedullaClr.MediaClr.Krypton.PropPageMediaProject();
        var projectPageItem = new CommonItem(Localize.Standard_TimeCode_F6F41AFEF0964495A907753D4C5CDC55);
        // Each of the four items carries its page under the same key, the GUID of the
        // IPropertryPage interface type.
        projectPageItem.Properties[typeof(melveLia.MedullaClr.MediaClr.Service.IPropertryPage).GUID] = IProjectPage;
        IProjectPage.EditTimecodeFormat = true;

        // This is a second PropPageMediaProject instance; it gets the project manager and has
        // autosave and backup editing switched on instead of timecode format editing.
        var IProjectAutoSavePage = new melveLia.MedullaClr.MediaClr.Krypton.PropPageMediaProject();
        var projectAutoSavePageItem = new CommonItem(Localize.Standard_ProjectAutosave_C6911F6328CA44C9B8BAE2F3470CDA21);
        projectAutoSavePageItem.Properties[typeof(melveLia.MedullaClr.MediaClr.Service.IPropertryPage).GUID] = IProjectAutoSavePage;
        IProjectAutoSavePage.ProjectManager = projectManager;
        IProjectAutoSavePage.EditProjectAutoSave = true;
        IProjectAutoSavePage.EditProjectBackup = true;

        var IUserCustomizePage = new melveLia.MedullaClr.MediaClr.Krypton.PropPageUserCustomize();
        var userCustomizeItem = new CommonItem(IUserCustomizePage.Text);
        userCustomizeItem.Properties[typeof(melveLia.MedullaClr.MediaClr.Service.IPropertryPage).GUID] = IUserCustomizePage;

        IUserCustomizePage.EditMouseWheelForward = true;
        IUserCustomizePage.EditNumBlockNavigation = true;
        IUserCustomizePage.EditShowTimeSpan = true;
        IUserCustomizePage.EditShowForensicDetails = true;
        IUserCustomizePage.EditSaveLogginPDF = true;

        var IDeviceInputPage = new melveLia.MedullaClr.MediaClr.Krypton.PropPageMediaCtrlDeviceCustomize();
        var deviceInputItem = new CommonItem(Localize.Standard_InputDevice_AA0D180C082841DEB482CE1C4B36C479);
        deviceInputItem.Properties[typeof(melveLia.MedullaClr.MediaClr.Service.IPropertryPage).GUID] = IDeviceInputPage;
        IDeviceInputPage.MediaInputDevice = mediaJoystickInputDevice;
        IDeviceInputPage.RibbonMediaTranscodeUIGrear = ribbonMediaTranscodeUIGrear;

        using (FormCommonItemProperties formPages = new melveLia.MedullaClr.MediaClr.Krypton.FormCommonItemProperties())
        {
          formPages.Text = Localize.Standard_ProjectSettings_37C81F9F1B0649D1AC555DF592153337;
          formPages.WindowID = new Guid("{75A792A9-5CB4-4541-A7EB-67A91CC5B59B}");

          formPages.ShowApplyButton = true;
          formPages.CustomPalette = kryptonCustomPalette;
          formPages.Items.Add(projectAutoSavePageItem);
          formPages.Items.Add(projectPageItem);
          formPages.Items.Add(userCustomizeItem);
          formPages.Items.Add(deviceInputItem);

          switch (id)
          {
            case AppPropID.Device:
              // SelectItem selects the device page directly, while the default case only sets
              // DefaultSelectedItem.
              formPages.SelectItem(deviceInputItem);
              break;

            default:
              formPages.DefaultSelectedItem = userCustomizeItem;
              break;
          }

          formPages.ShowDialog(this);
          // The pages are disposed explicitly after the modal dialog returns, because the using
          // block covers only the dialog itself.
          IProjectPage.Dispose();
          IProjectAutoSavePage.Dispose();
          IUserCustomizePage.Dispose();
          IDeviceInputPage.Dispose();
        }

        // This runs after the dialog is disposed, and only when Medulla.Envwriteable is true; it
        // stores the visibility of the workspace pages.
        if (Medulla.Envwriteable)
          SaveWorkspace();
      }

    #endregion Project Property

    #region Camera Intrinsic Properties
      private void PerformCameraIntrinsicProperties()
      {
        // Without processing enabled no dialog opens, and the user only hears a system beep.
        if (mercalliMediaService.ProcessingEnabled)
        {
          // The nested using blocks dispose the form first and then the page, once the modal
          // dialog returns.
          using (var page = new melveLia.MercalliUI.PropPageIntrinsic())
          {
            page.MercalliService = mercalliMediaService;
            page.Text = Localize.Title_IntrinsicProperties_233F7F66D1614D6A87774368ED2A6BB0;
            using (var formPages = new FormTabProperties())
            {
              formPages.Text = Localize.Title_IntrinsicProperties_233F7F66D1614D6A87774368ED2A6BB0;
              formPages.WindowID = new Guid("{A8124391-2A92-4c37-B02A-61A5C8E7A010}");

              formPages.ShowUndoButton = true;
              formPages.Pages.Add(page);
              formPages.ShowDialog(this);
            }
          }
        }
        else
          MercalliMediaServiceComponent.SystemSound_Beep();
      }
    #endregion Camera Intrinsic Properties
  }
}
