/*
 * Builds and wires up the main ribbon window. The constructor keeps `Initialized` false while it
 * configures the services, frame view, ribbon texts, text localizer, inspector pages, DPI sizes
 * and style, and sets it true only at the end. The `Update…` and `…ControlState` methods read
 * service state and push it into ribbon buttons, the window title and the viewer label; all but
 * three return early until `Initialized` is true, and several raise the shared
 * `DisableNotifyCount` for the duration. The `Perform…` methods open modal dialogs for analysis
 * and clip properties and dispose their pages and forms when the dialogs close.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

/////////////////////////////////////////////////////////////////////////////////////////////////

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr.FormControls;
using System.IO;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;

/////////////////////////////////////////////////////////////////////////////////////////////////

namespace ProdrenalinApplication
{
    /// <summary>
    /// Mercalli application main frame.
    /// </summary>
    public partial class FormProdrenalin : ComponentFactory.Krypton.Toolkit.KryptonForm
    {

        #region Fields

        /// <summary>
        /// Read-only map from GUID-string keys to localized text. `InitializeLocalizer` fills it,
        /// and the same instance is handed to the preset tree view, so entries added later are in
        /// the object that view holds.
        /// </summary>
        private readonly TextLocalizer Localizer = new TextLocalizer();
        private bool Need_UpdateFrameViewOverlay = true;

        #endregion

        #region Construction

        /// <summary>
        /// Constructs the render frame.
        /// </summary>
        public FormProdrenalin()
            :base()
        {
            // Runs with the form before `InitializeComponent`, so whatever it sets on the form is
            // in place before the designer-created controls and components exist.
            melveLia.MedullaClr.MediaClr.Krypton.RibbonMediaTranscodeUIGrearComponent.ApplicationFormInitialize(this);

            // base initialization
            this.Initialized = false;
            // Creates the designer components (`paV2Service`, `mediaAnalyseTranscodeService`,
            // `frameView` and the rest). Every later step in the constructor dereferences them, so
            // nothing that touches a component may move above this call.
            this.InitializeComponent();

            // application icon
            this.Icon = Properties.Resources.MercalliSAL6Icon;

            // allow to deactivate
            this.paV2Service.Deactivateable = true;
            // Product identity values for `paV2Service` are plain constants set right after
            // `Deactivateable`. Nothing else in the constructor uses the service before they are
            // set.
            this.paV2Service.ProductID = 4;
            this.paV2Service.ProductName = "mercalliSAL";
            this.paV2Service.ProductVersion1000 = 6000;
            this.paV2Service.RegistryPath = @"Software\melveLia\Mercalli\6.0";

            // install analyse and transcode defaults
            this.mediaAnalyseTranscodeService.TryoutFileNameExtension = "mercalli";
            // The memory threshold is given in megabytes, here 3000.
            this.ribbonMediaTranscodeUIGrear.MinimumRequiredPhyMemoryMB = 3000;
            // The 64-bit setup path is a fixed string, while `DownloadPath` comes from the
            // application settings. `ConfigurationManager.AppSettings` yields null when the
            // "UpdateCheckDownloadPath" key is missing, so `DownloadPath` is null in that case.
            this.updateCheck.Setup64bitPath = "https://downloads.example/support/mercalli/mercalli-60-sal64bit.exe";
            // The version text is read from the place the program's configuration names.
            this.updateCheck.DownloadPath = System.Configuration.ConfigurationManager.AppSettings["UpdateCheckDownloadPath"];
            // Only the help file name is given here; it is not combined with a directory.
            this.ribbonMediaTranscodeUIGrear.HelpFileName = "Mercalli.chm";

            // load config file based tutorial list
            melveLia.MedullaClr.MediaClr.Krypton.FormTutorialList.LoadConfig = true;

            // application defaults
            this.mediaTranscodeService.NewFileNameExtension = this.mediaAnalyseTranscodeService.TryoutFileNameExtension;
            this.projectManager.ProjectFileDialogFilter = Localize.Standard_Project_6579A3CF10694AB8AF7183CF3841A230 + "|*." + this.mediaAnalyseTranscodeService.TryoutFileNameExtension;

            // frame view
            this.frameView.FrameView.MediaDisplayAllowed = true;
            // Display shows only the left-eye image of the media.
            this.frameView.FrameView.DisplayType = melveLia.MedullaClr.MediaClr.MediaParam.MediaDisplayType_OnlyLeftEye;
            // Frame view invalidation uses the `CacheRenderFrame` mode.
            this.frameView.FrameView.InvalidateMode = FrameViewControl.InvalidateModeType.CacheRenderFrame;

            // basic setup
            this.ribbonMediaTranscodeUIGrear.BasicSetup();

            // application title
            this.AppTitle = this.ribbonMediaTranscodeUIGrear.PublicAppName;
            FormUnlock.OfflineProductName = FormAbout.AssemblyTitle;
            FormUnlock.OfflineSupported = true;
            // Called after `BasicSetup`, so `PublicAppName` holds whatever `BasicSetup` left in it
            // when it is passed on here and copied into `AppTitle`.
            Medulla.SetSeatApplication(this.ribbonMediaTranscodeUIGrear.PublicAppName, FormAbout.AssemblyVersion);

            // ribbon extra buttons
            this.InitializeRibbonExtraButtons();

            // display buttons
            this.InitializeDisplayButtons();

            // translate all to current language
            this.InitializeLocalizer();

            // create a default project
            this.CreateDefaultProject();

            // frame view options
            this.frameViewOptionMenu.FrameView = this.frameView.FrameView;
            // The option menu and the video scope are given the same `FrameView` control instance
            // as the main viewer, so they act on the frame the user sees.
            this.videoScopeView.TriggerFrameView = this.frameView.FrameView;

            // translate menu
            this.kryptonRibbon.RibbonAppButton.AppButtonText = Localize.Standard_Project_6579A3CF10694AB8AF7183CF3841A230;
            // These ribbon and page texts are assigned after `InitializeLocalizer`, directly from
            // the resource class. Several resources are reused for more than one control (the
            // media bin title for the group, the page and the checkbox), so the related controls
            // show identical text.
            this.kryptonRibbonGroup5.TextLine1 = Localize.Title_ViewMode_C132DBAB88844B24A750E26902D98786;
            this.kryptonRibbonGroup1.TextLine1 = Localize.Title_MediaBin_FF358E8E9DAC4F2C9541E213EE7EE090;
            this.sourceIconMediaBinPage.Text = Localize.Title_MediaBin_FF358E8E9DAC4F2C9541E213EE7EE090;
            this.cameraRibbonGroup.TextLine1 = Localize.Title_Camera_5F4B0E615D534247AF8F851E7FB61B70;
            this.startRibbonTab.Text = Localize.Ribbon_Start_32A47C07C8954B778F499E331D8CC44B;
            this.analyseAllRibbonGroupButton.TextLine1 = Localize.Button_AnalyzeAllMedia_9728938DCA9B41FDA5A397BCA13ADDE4;
            this.analyseAllRibbonGroupButton.ToolTipBody = Localize.ToolTip_AnalyzeAllCheckedMedia_4D4BD750C06E4D9AB542B041D526C105;
            this.ccd90RibbonGroupClusterButton.ToolTipBody = Localize.ToolTip_Rotate90CCW_362EF02E16874E11A483960F45478D8C;
            this.cd90RibbonGroupClusterButton.ToolTipBody = Localize.ToolTip_Rotate90CW_DB8B95F468AA46FDBC73B0F646716BAD;
            this.presetsPage.Text = Localize.Standard_Presets_F8BF455BCDED4B7A925DF6C37B4186E7;
            this.videoScopePage.Text = Localize.Standard_Histogram_46441B742C0748DC903EACEEB1AAD3D6;
            this.effectMediaPage.Text = Localize.Standard_Effects_AD78B756754F41FEAAAF8EDBECBE3ADC;

            // Tab page captions here match the keys also added to the localizer. For example,
            // `Title_Stabilization` feeds both `stabiSettingsPage.Text` and the localizer entry
            // with the same GUID.
            this.stabiSettingsPage.Text = Localize.Title_Stabilization_7B0B18D5AE2B48BE8AE916A6E78CED7E;
            this.infoMediaPage.Text = Localize.Standard_Information_48E4A228109549079B216C24235CDBCB;
            this.inputDevicePage.Text = Localize.Standard_InputDevice_AA0D180C082841DEB482CE1C4B36C479;
            this.sourceMediaBinPage.Text = Localize.Standard_SourceMedia_C29D1A5AACA34F088AAAE66367DCFD30;
            this.targetMediaBinPage.Text = Localize.Standard_TargetMedia_3A3537D76BD54BD591614CBB0B7617F8;
            this.toolsRibbonGroup.TextLine1 = Localize.Standard_Tools_4228E5758EB445AB96855695B8A201A1;
            this.snapShotRibbonGroupButton.TextLine1 = Localize.Button_Snapshot_F91DE3AD6DE24A7CB14BA24810032007;
            this.snapShotRibbonGroupButton.ToolTipBody = Localize.ToolTip_Snapshot_5E271F10D78340FEAD26F6F61E9EA5BB;
            this.enhancementRibbon.TextLine1 = Localize.Standard_ColorEnhancers_61482708B28D41F98B936260494D8B8B;
            this.enhancerStdRibbonGroupButton.TextLine1 = Localize.Button_Activate_8DEA67D1E4464A17A44699485EC8EA31;
            this.enhancerStdRibbonGroupButton.ToolTipBody = Localize.ToolTip_ActivateColorEnhancer_125DBE9F593D40D8B049CCC3CE82B6D5;
            this.enhancerStrongRibbonGroupButton.TextLine1 = Localize.Button_Intensive_279E5FF38E194AB68C8C182D0AFD5C8B;
            this.enhancerStrongRibbonGroupButton.ToolTipBody = Localize.ToolTip_ActivateStrongerColorEnhancer_AFC0C39B0CC14DC1827BAF406F660B05;
            this.enhancerDisableRibbonGroupButton.TextLine1 = Localize.Button_Deactivate_98C93815431841B9A456FA72C997ADE7;
            this.enhancerDisableRibbonGroupButton.ToolTipBody = Localize.ToolTip_DeactivateColorEnhancer_D1118BE7147C481683D92BD314B31AAB;
            this.settingsButtonSpecAppMenu.Text = Localize.Standard_ProjectSettings_37C81F9F1B0649D1AC555DF592153337;
            this.InstantMagnifierRibbonGroupButton.TextLine1 = Localize.Button_Magnifier_11228E5F772340E68FB1A7B497941D9C;
            this.InstantMagnifierRibbonGroupButton.ToolTipBody = Localize.ToolTip_Magnifier_8811298116A54BCFA6A50D8C0CCE5202;
            this.superLoupeRibbonGroupButton.TextLine1 = Localize.Button_ImageDetails_403BCE0BF239448797AC1D0A7B9381D0;
            this.superLoupeRibbonGroupButton.ToolTipBody = Localize.ToolTip_ImageDetails_E542F82F85AE435A8873F3325284E8FC;
            this.protocolPage.Text = Localize.Standard_Logging_27A92865583F4171AF9DCC17866C5481;
            this.loggingContextMenuItem.Text = Localize.Standard_Logging_27A92865583F4171AF9DCC17866C5481;
            this.displayImageContextMenuItem.Text = Localize.Title_DisplayedImage_38BE73A187274990BCC5FA159B82CF68;
            // The trailing "..." is appended in code, so the localized resource itself carries no
            // ellipsis; the same holds for the print preview item two lines below.
            this.imageSaveSnapshotContextMenuItem.Text = Localize.Button_Save_37A3CBE1C41D4EE59F6C52672EEE1FFC + "...";
            this.printImageDialogContextMenuItem.Text = Localize.Button_Print_C06A6F1DF38942ED915DCE47B534658F;
            this.printImagePreviewContextMenuItem.Text = Localize.Button_PrintPreview_C0EF4F9E023C44778F773F7F2E281146 + "...";
            this.uiMediaBinRibbonGroupCheckBox.TextLine1 = Localize.Title_MediaBin_FF358E8E9DAC4F2C9541E213EE7EE090;
            this.uiPresetsRibbonGroupCheckBox.TextLine1 = Localize.Standard_Presets_F8BF455BCDED4B7A925DF6C37B4186E7;
            this.uiLoggingRibbonGroupCheckBox.TextLine1 = Localize.Standard_Logging_27A92865583F4171AF9DCC17866C5481;
            this.uiHistogramRibbonGroupCheckBox.TextLine1 = Localize.Standard_Histogram_46441B742C0748DC903EACEEB1AAD3D6;
            this.uiInputDeviceRibbonGroupCheckBox.TextLine1 = Localize.Standard_InputDevice_AA0D180C082841DEB482CE1C4B36C479;
            this.amaturesRibbonTab.Text = Localize.Standard_Armatures_162B01A8C58F4F25825D352475F722D5;

            // middleware defaults
            this.mercalliMediaService.SetDefaultProfile(MercalliParam.Profile_Universal2D);
            // Middleware defaults are set on the media service before any project media is
            // processed by this constructor: a universal 2D profile, a rolling shutter mode, and
            // camera smoothing plus rolling shutter compensation switched on.
            this.mercalliMediaService.SetDefaultRollingShutterMode(MercalliParam.RollingShutter_RS);
            this.mercalliMediaService.SetCameraSmoothEnabled(true);
            this.mercalliMediaService.SetRollingShutterCompenstationEnabled(true);

            // event binding...
            this.frameView.FrameView.PropertyChanged += new EventHandler<FrameViewControl.PropertyEventArgs>(FrameView_PropertyChanged);

            // load all desired inspector tab controls
            this.InitStabiInspectorPage();

            // by default show inspection page
            this.inspectorWorkspaceCell.SelectedPage = this.infoMediaPage;

            // select ribbon start group
            this.SelectRibbonStartTab();

            // setup high resolution display
            this.SuspendLayout();
            // Designer sizes are converted to pixel sizes for the current DPI. The three resizes
            // sit between `SuspendLayout` and `ResumeLayout(false)`, so layout is not recomputed
            // after each one and is not forced when layout resumes.
            this.playCtrl.Size = HighDpiSupport.ToPixelDisplay(this.playCtrl.Size);
            this.editToolTableLayoutPanel.Size = HighDpiSupport.ToPixelDisplay(this.editToolTableLayoutPanel.Size);
            this.clipRangeButton.Size = HighDpiSupport.ToPixelDisplay(this.clipRangeButton.Size);
            this.ResumeLayout(false);

            // style the application
            this.InitStyle();

            // the window is initialized
            this.Initialized = true;
        }

        #endregion

        #region Destruction

        /// <summary>
        /// Dispose objects and shutdown.
        /// </summary>
        private void PrvDispose()
        {
            // Only sets the `Disposing` flag; no objects are released here.
            this.Disposing = true;
        }

        #endregion

        #region Extra Ribbon Buttons...

        /// <summary>
        /// Adds an encode settings control to the export settings context menu, bound to the
        /// transcode service so its choices apply to `mediaTranscodeService`.
        /// </summary>
        private void InitializeRibbonExtraButtons()
        {
            // transcode export settings menu
            EncodeSettingsToolStripItem exportSettingsMenuItem = new EncodeSettingsToolStripItem()
            {
                TranscodeService = this.mediaTranscodeService
            };
            // `ConfigTypeA` is called before the control's visibility flags are set, so the
            // explicit settings on the following lines are applied after it.
            exportSettingsMenuItem.ConfigTypeA();
            exportSettingsMenuItem.Control.VideoFormatType = EncodeFormatCombobox.FormatType.Video;
            exportSettingsMenuItem.Control.AudioFormatType = EncodeFormatCombobox.FormatType.Audio;
            exportSettingsMenuItem.Control.PixelDepthVisible = true;
            exportSettingsMenuItem.Control.QualityVisible = true;
            // Keeps the pixel size aspect while pixel size, depth and quality fields are shown to
            // the user.
            exportSettingsMenuItem.Control.KeepPixelSizeAspect = true;
            exportSettingsMenuItem.Control.PixelSizeVisible = true;

            String sTempText = Localize.Title_Settings_EFF8F7F4404C48188C82016167BEC914;
            // The heading is added before the settings item, so it appears above it in the menu.
            exportSettingsContextMenuItems.Items.Add(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading(sTempText));
            exportSettingsContextMenuItems.Items.Add(exportSettingsMenuItem);
        }

        #endregion

        #region Init Display Buttons

        private void InitializeDisplayButtons()
        {
            // Each call adds another handler, so calling this method twice would run each rotation
            // handler twice per click.
            this.ccd90RibbonGroupClusterButton.Click += new EventHandler(View90RotLeftRibbonGroupButton_Click);
            this.cd90RibbonGroupClusterButton.Click += new EventHandler(View90RotRightRibbonGroupButton_Click);
        }

        #endregion

        #region Init Miss Events

        /// <summary>
        /// Hooks the frame view's extra drag events so items dropped on the display reach
        /// `FrameView_ExtraDragOver` and `FrameView_ExtraDragDrop`. As with the rotation buttons,
        /// repeat calls stack the handlers.
        /// </summary>
        private void InitializeDisplayEvents()
        {
            // drop onto display control support
            this.frameView.FrameView.ExtraDragOver += new EventHandler<FrameViewControl.DragValueEventArgs>(FrameView_ExtraDragOver);
            this.frameView.FrameView.ExtraDragDrop += new EventHandler<FrameViewControl.DragValueEventArgs>(FrameView_ExtraDragDrop);
        }

        #endregion

        #region Init Feature Supported

        private void InitFeatureSupportedControlState()
        {
            // The forensic group and the split-view buttons are mutually exclusive. When
            // `SuperLoupeSupported` is true the separator and triple group show and both split
            // buttons hide; when it is false the reverse holds. The value is read from the
            // service, so this must run after `InitConfiguration` has set it to reflect the
            // current mode.
            this.forensicViewRibbonGroupSeparator.Visible = this.mercalliMediaService.SuperLoupeSupported;
            this.forensicViewRibbonGroupTriple.Visible = this.mercalliMediaService.SuperLoupeSupported;

            this.viewVrtSplitRibbonGroupButton.Visible = !this.mercalliMediaService.SuperLoupeSupported;
            this.viewHrzSplitRibbonGroupButton.Visible = !this.mercalliMediaService.SuperLoupeSupported;
        }

        #endregion

        #region Localizer Text Bindings

        /// <summary>
        /// Each key is the hyphenated form of the GUID that ends the matching resource property
        /// name. For example, "4953A976-CD22-..." pairs with `Param_WhiteBalance_4953A976CD22...`,
        /// which keeps key and resource aligned when entries are added.
        /// </summary>
        private void InitializeLocalizer()
        {
            // translate main grid UI
            this.presetTreeView.TextLocalizer = this.Localizer;

            // basic titles
            this.Localizer.Add("24FDA80B-F8C0-4835-B450-C4456D874896", Localize.ParamTitle_Tint_24FDA80BF8C04835B450C4456D874896);
            // The `ParamTitle` entries translate parameter group titles; the commented entries
            // further down cover single labels and titles.
            this.Localizer.Add("BE2F651E-F188-44A6-B626-C6C2054308F5", Localize.ParamTitle_SplitToning_BE2F651EF18844A6B626C6C2054308F5);
            this.Localizer.Add("F230B126-85B5-44B3-9BF6-16E60FC12330", Localize.ParamTitle_Tune_F230B12685B544B39BF616E60FC12330);
            this.Localizer.Add("2F16B443-2490-4222-A77D-FE1608522782", Localize.ParamTitle_DenoiseSharpen_2F16B44324904222A77DFE1608522782);
            this.Localizer.Add("7AB31A4B-6FB4-4F97-A9C1-A0BAEF860015", Localize.ParamTitle_ToneCurve_7AB31A4B6FB44F97A9C1A0BAEF860015);
            this.Localizer.Add("9871325A-666B-4BAF-8EB6-763D57808FF1", Localize.ParamTitle_Layout_9871325A666B4BAF8EB6763D57808FF1);
            this.Localizer.Add("45D24A5D-5E95-45E3-BEDA-75E3742152DC", Localize.ParamTitle_Enhancer_45D24A5D5E9545E3BEDA75E3742152DC);
            this.Localizer.Add("F8ECAB6E-7119-4D9D-A96F-BBEC5575E0D9", Localize.ParamTitle_Channel_F8ECAB6E71194D9DA96FBBEC5575E0D9);
            this.Localizer.Add("54C50482-4DCE-441A-A9B9-0A0411635189", Localize.ParamTitle_Color_54C504824DCE441AA9B90A0411635189);
            this.Localizer.Add("4433389B-16CC-4B21-B1DE-D4EA9E3130A8", Localize.ParamTitle_Vignette_4433389B16CC4B21B1DED4EA9E3130A8);
            this.Localizer.Add("009E42B3-C324-426F-BD58-1F0FBE4F558E", Localize.ParamTitle_ColorEnhancers_009E42B3C324426FBD581F0FBE4F558E);
            this.Localizer.Add("B3DAEEB6-B1DC-44E1-A934-421BF700E321", Localize.ParamTitle_BasicColors_B3DAEEB6B1DC44E1A934421BF700E321);
            this.Localizer.Add("15C34ABB-EA1F-4B63-845A-D08933459618", Localize.ParamTitle_BasicValues_15C34ABBEA1F4B63845AD08933459618);
            this.Localizer.Add("0E0893D5-CEFA-4B7D-BA54-2F33E1E5B4FE", Localize.ParamTitle_Location_0E0893D5CEFA4B7DBA542F33E1E5B4FE);
            this.Localizer.Add("82D829E9-F92D-475C-82EA-9EDB301D2FBB", Localize.ParamTitle_Spotlight_82D829E9F92D475C82EA9EDB301D2FBB);
            // The values are read from the resources at call time, so the localizer stores the
            // text of the UI culture active while the constructor runs.
            this.Localizer.Add("4C1049EB-1418-450F-B01A-81410361EF99", Localize.ParamTitle_Optics_4C1049EB1418450FB01A81410361EF99);
            
            // RibbonTabEffect
            this.Localizer.Add("AD78B756-754F-41FE-AAAF-8EDBECBE3ADC", Localize.Standard_Effects_AD78B756754F41FEAAAF8EDBECBE3ADC);
            
            // TitleCamera
            this.Localizer.Add("5F4B0E61-5D53-4247-AF8F-851E7FB61B70", Localize.Title_Camera_5F4B0E615D534247AF8F851E7FB61B70);
            
            // LblWhiteBalance
            this.Localizer.Add("4953A976-CD22-459E-9444-D0ADB3A3448B", Localize.Param_WhiteBalance_4953A976CD22459E9444D0ADB3A3448B);
            
            // LblExposure
            this.Localizer.Add("3F528B79-5250-4406-A8D1-0FF55431AE7B", Localize.Param_Exposure_3F528B7952504406A8D10FF55431AE7B);
            
            // LblColorShift
            this.Localizer.Add("67C643A7-DF7D-4F02-B271-877089093661", Localize.Param_ColorShift_67C643A7DF7D4F02B271877089093661);
            
            // LblSaturation
            this.Localizer.Add("1F3ABEAD-7822-4E67-9DC1-BD6CAC2B1240", Localize.Param_Saturation_1F3ABEAD78224E679DC1BD6CAC2B1240);
            
            // LblBrightness
            this.Localizer.Add("9DBB18AF-8712-4D46-B79B-BBA25EF5A84D", Localize.Param_Brightness_9DBB18AF87124D46B79BBBA25EF5A84D);
            
            // LblSharpness
            this.Localizer.Add("45C383D1-B80F-487F-872C-E9FFAB30FEC8", Localize.Standard_Sharpness_45C383D1B80F487F872CE9FFAB30FEC8);
            
            // TitleStabilization
            this.Localizer.Add("7B0B18D5-AE2B-48BE-8AE9-16A6E78CED7E", Localize.Title_Stabilization_7B0B18D5AE2B48BE8AE916A6E78CED7E);
            
            // TitleCameraOptics
            this.Localizer.Add("80E1ECEF-A727-4D87-BE27-94FDF458088A", Localize.Title_CameraOptics_80E1ECEFA7274D87BE2794FDF458088A);
            
            // LblBorder
            this.Localizer.Add("1306EFF8-092F-4437-AC32-0A1D1D8AC178", Localize.Param_Border_1306EFF8092F4437AC320A1D1D8AC178);

            // TitleLooksCold
            this.Localizer.Add("2FA2B119-B10E-4353-A0EB-B2F67B945FF4", Localize.Title_LooksCold_2FA2B119B10E4353A0EBB2F67B945FF4);

            // TitleLooksWarm
            this.Localizer.Add("A044758B-0496-4CCA-9E00-62519812D0C5", Localize.Title_LooksWarm_A044758B04964CCA9E0062519812D0C5);
           
            // TxtResetCamera
            this.Localizer.Add("EFFF2EBA-9531-4916-A141-AF33A539407A", @" [ " + Localize.Title_Camera_5F4B0E615D534247AF8F851E7FB61B70 + @" ]  " + Localize.Standard_Reset_83D71C9C2DB84826A215D37A87233CF7);

            // BtnResetEffect
            this.Localizer.Add("7E9D3F34-258E-4b7b-9894-1A42C3F74ADF", @" [ " + Localize.Standard_Effects_AD78B756754F41FEAAAF8EDBECBE3ADC + @" ]  " + Localize.Standard_Reset_83D71C9C2DB84826A215D37A87233CF7);
        }

        #endregion

        #region Mercalli API Config

        /// <summary>
        /// Initializes all configurations from the Medulla API.
        /// </summary>
        private void InitConfiguration()
        {
            // Super loupe support follows `Program.ForensicMode` rather than a fixed value, while
            // undo editors are always enabled.
            this.mercalliMediaService.SuperLoupeSupported = Program.ForensicMode;
            this.mercalliMediaService.UndoEditorsSupported = true;
        }

        #endregion

        #region Inspector Effects Page

        /// <summary>
        /// Initializes the inspector effect page.
        /// </summary>
        private void InitEffectsInspectorPage()
        {
            // Builds the page only if it is still empty, so repeated calls are cheap no-ops once
            // the control exists. The wait cursor span is disposed at the end of the using block.
            if (this.effectMediaPage.Controls.Count == 0)
            {
                using (ComponentFactory.Krypton.Toolkit.WaitCursorSpan wait = new ComponentFactory.Krypton.Toolkit.WaitCursorSpan())
                {
                    EffectSettingsControl effectSettingsControl = new EffectSettingsControl();
                    effectSettingsControl.SuspendLayout();
                    // `BeginInit` and `EndInit` bracket the whole setup. Here the media property
                    // and service are assigned and `Setup` is called before the control is added
                    // to the page.
                    effectSettingsControl.BeginInit();
                    effectSettingsControl.Dock = DockStyle.Fill;
                    effectSettingsControl.MediaProperty = this.mediaProperty;
                    effectSettingsControl.MercalliMediaService = this.mercalliMediaService;
                    effectSettingsControl.Setup();
                    this.effectMediaPage.Controls.Add(effectSettingsControl);
                    effectSettingsControl.EndInit();
                    effectSettingsControl.ResumeLayout(false);
                }
            }
        }

        #endregion

        #region Inspector Stabi Page

        /// <summary>
        /// Initializes the stabi settings inspector page.
        /// </summary>
        private void InitStabiInspectorPage()
        {
            // Same one-time pattern as the effects page: when the page already holds a control,
            // nothing happens.
            if (this.stabiSettingsPage.Controls.Count == 0)
            {
                using (ComponentFactory.Krypton.Toolkit.WaitCursorSpan wait = new ComponentFactory.Krypton.Toolkit.WaitCursorSpan())
                {
                    StabiSettingsControl stabiSettingsControl = new StabiSettingsControl();
                    stabiSettingsControl.SuspendLayout();
                    stabiSettingsControl.BeginInit();
                    // Unlike the effects page, this control is added to the page before its `Dock`
                    // and service properties are set; `EndInit` and `ResumeLayout(false)` then
                    // close the setup.
                    this.stabiSettingsPage.Controls.Add(stabiSettingsControl);
                    stabiSettingsControl.Dock = DockStyle.Fill;
                    stabiSettingsControl.MediaProperty = this.mediaProperty;
                    stabiSettingsControl.MercalliMediaService = this.mercalliMediaService;
                    // Lets the settings control ask the form to start an analysis through
                    // `StabiSettings_StartAnalysis`.
                    stabiSettingsControl.StartAnalysis += new EventHandler(StabiSettings_StartAnalysis);
                    stabiSettingsControl.EndInit();
                    stabiSettingsControl.ResumeLayout(false);
                }
            }
        }

        #endregion

        #region Update Viewer Label

        /// <summary>
        /// Update the frame view viewer label.
        /// </summary>
        private void UpdateViewerLabel()
        {
            // Before construction finishes this does nothing. Without media the label starts as a
            // single space; otherwise it starts with the file name only, without the directory.
            if (!this.Initialized) return;
            string sLabel = " ";
            if (this.mediaService.Media != null)
            {
                sLabel = Path.GetFileName(mediaService.Media.Path);
            }
            // Playback and pause use different maximum render scales, so the label changes when
            // playback starts or stops.
            float fRenderScale;
            if (this.mediaProperty.Playing)
            {
                fRenderScale = this.frameView.FrameView.MaximumPlaybackRenderScale;
            }
            else
            {
                fRenderScale = this.frameView.FrameView.MaximumPauseRenderScale;
            }
            // Turns the scale into a divisor: 0.25 gives 1/0.25 = 4 and the suffix "(1/4 …)". A
            // scale of 0.3 rounds 3.33 to 3, and a scale of 1.0 gives 1, so no suffix is added.
            int iRenderScale = (int)Math.Round((double)(1.0f / fRenderScale));
            if (iRenderScale != 1)
            {
                sLabel += String.Format("   (1/{0}  {1})", iRenderScale, Localize.Standard_Resolution_0A42003AF8CC4661A4DF75D606C6F79D);
            }
            this.viewerPage.Text = sLabel;
            // The undocked viewer window, when present, mirrors the same label in its title.
            if (this.UndockFrameViewForm != null)
            {
                this.UndockFrameViewForm.Text = sLabel;
            }
        }

        #endregion

        #region Update App Title

        /// <summary>
        /// Updates the Application window title.
        /// </summary>
        private void UpdateAppWindowTitle()
        {
            if (!this.Initialized) return;
            if (this.mercalliMediaService.Analyzing)
            {
                // The format arguments are used out of order ({0}, {2}, {1}). A progress of 0.4235
                // for "clip.mp4" gives "42.4%  clip.mp4 -- AppTitle"; the progress is multiplied
                // by 100 and shown with one decimal.
                this.Text = String.Format("{0:0.0}%  {2} -- {1}", 100.0f * this.mercalliMediaService.AnalyzingProgress, this.AppTitle, Path.GetFileName(mediaService.Media.Path));
            }
            else
            {
                // Without a project file name the title is the app title plus "*" when modified,
                // such as "AppTitle*". With a file name it becomes "name* -- AppTitle", or "name
                // -- AppTitle" when unmodified.
                if (String.IsNullOrEmpty(this.projectManager.ProjectFileName))
                {
                    this.Text = this.AppTitle + (this.projectManager.CurrentProjectModified ? @"*" : @"");
                }
                else
                {
                    this.Text = this.projectManager.ProjectFileName + (this.projectManager.CurrentProjectModified ? @"* -- " : @" -- ") + this.AppTitle;
                }
            }
        }

        #endregion

        #region View Controls

        /// <summary>
        /// Unlike the other update methods, this one does not check `Initialized`.
        /// </summary>
        private void UpdateViewZoom()
        {
            try
            {
                // Raised for the duration of the control changes and lowered in finally, so the
                // counter returns to its old value even when a setter throws.
                this.DisableNotifyCount++;

                var fValue = (float)(float)this.toolStripZoomSlider.Value;
                // Only a zoom strictly above 1.0 adds 200 pixels of scroll padding on each side. A
                // value of exactly 1.0, or anything below, removes it.
                if (fValue > 1.0f)
                {
                    this.frameView.ScrollEnlargement = new Padding(200);
                }
                else
                {
                    this.frameView.ScrollEnlargement = new Padding(0);
                }
                // The display scale is set after the scroll padding, so the padding already
                // matches the new zoom.
                this.frameView.DisplayScale = fValue;
            }
            finally
            {
                this.DisableNotifyCount--;
            }
        }

        #endregion

        #region View Controls

        private void UpdateViewModeControlState()
        {
            if (!this.Initialized) return;
            try
            {
                this.DisableNotifyCount++;

                bool bProcessingEnabled = this.mercalliMediaService.ProcessingEnabled;
                bool bProcessingRenderEnabled = this.mercalliMediaService.ProcessingRenderEnabled;

                // Rotation and snapshot need both processing and processing rendering enabled,
                // while the source, result, split, magnifier and loupe buttons need processing
                // alone.
                this.ccd90RibbonGroupClusterButton.Enabled = bProcessingEnabled && bProcessingRenderEnabled;
                this.cd90RibbonGroupClusterButton.Enabled = bProcessingEnabled && bProcessingRenderEnabled;

                this.viewSourceRibbonGroupButton.Enabled = bProcessingEnabled;
                this.viewResultRibbonGroupButton.Enabled = bProcessingEnabled;

                this.viewVrtSplitRibbonGroupButton.Enabled = bProcessingEnabled;
                this.viewHrzSplitRibbonGroupButton.Enabled = bProcessingEnabled;

                this.snapShotRibbonGroupButton.Enabled = bProcessingEnabled && bProcessingRenderEnabled;
                this.InstantMagnifierRibbonGroupButton.Enabled = bProcessingEnabled;
                this.superLoupeRibbonGroupButton.Enabled = bProcessingEnabled;
            }
            finally
            {
                this.DisableNotifyCount--;
            }
        }

        #endregion

        #region Color Enhancer Controls

        private void UpdateEnhancerControlState()
        {
            if (!this.Initialized) return;
            try
            {
                this.DisableNotifyCount++;

                // With processing enabled, the standard and intensive buttons are always enabled;
                // disable is enabled only while the color enhancer is on.
                bool bProcessingEnabled = this.mercalliMediaService.ProcessingEnabled;
                this.enhancerStdRibbonGroupButton.Enabled = bProcessingEnabled;
                this.enhancerStrongRibbonGroupButton.Enabled = bProcessingEnabled;
                this.enhancerDisableRibbonGroupButton.Enabled = bProcessingEnabled && this.mercalliMediaService.ColorEnhancerEnabled;
                // "Standard" is shown checked exactly when the disable button is enabled, that is,
                // when processing and the enhancer are both on. "Intensive" is checked only when
                // that holds and the mode is `ColorEnhancerMode.Intensive`.
                this.enhancerStdRibbonGroupButton.Checked = this.enhancerDisableRibbonGroupButton.Enabled;
                this.enhancerStrongRibbonGroupButton.Checked = this.enhancerStdRibbonGroupButton.Checked && this.mercalliMediaService.ColorEnhancer == ColorEnhancerMode.Intensive;

                // analyse all button
                this.analyseAllRibbonGroupButton.Enabled = this.sourceMediaBin.BinClips != null && this.sourceMediaBin.BinClips.Count > 0;
            }
            finally
            {
                this.DisableNotifyCount--;
            }
        }

        #endregion

        #region SuperLoupe View Controls

        private void SuperLoupeControlState()
        {
            if (!this.Initialized) return;
            try
            {
                this.DisableNotifyCount++;

                // The loupe button's check state and the frame view's decoder zoom both mirror
                // `SuperLoupeEnabled`. The frame view is then refreshed so the new zoom path is
                // drawn at once.
                this.superLoupeRibbonGroupButton.Checked = this.mercalliMediaService.SuperLoupeEnabled;
                if (this.mercalliMediaService.SuperLoupeEnabled)
                {
                    this.frameView.FrameView.ImageZoomViaDecoder = true;
                }
                else
                {
                    this.frameView.FrameView.ImageZoomViaDecoder = false;
                }
                this.frameView.FrameView.Refresh();
            }
            finally
            {
                this.DisableNotifyCount--;
            }
        }

        #endregion

        #region Update Mercalli State

        /// <summary>
        /// Unlike the other update methods this one does not check `Initialized`; it reads
        /// `AnalysisRequired` directly.
        /// </summary>
        private void UpdateMercalliState()
        {
            // analyse all button
            this.analyseAllRibbonGroupButton.Enabled = this.mercalliMediaService.AnalysisRequired;
        }

        #endregion

        #region Update Print Menu State

        private void UpdatePrintMenuState()
        {
            // Both print entries follow the same project manager flag, so they are always enabled
            // or disabled together.
            this.printImageDialogContextMenuItem.Enabled = this.projectManager.SaveProjectAsAligible;
            this.printImagePreviewContextMenuItem.Enabled = this.projectManager.SaveProjectAsAligible;
        }

        #endregion

        #region Update Display Type

        private void UpdateDisplayType()
        {
        }

        #endregion

        #region Update Zero Parallax

        private void UpdateZeroParallax()
        {
        }

        #endregion

        #region Update 3D Controls

        private void Update3DControlState()
        {
        }

        #endregion

        #region Analyze Algorithms

        /// <summary>
        /// Analyze the current media.
        /// </summary>
        private void PerformAnalyze()
        {
            try
            {
                // The update timer counter is raised while the modal analysis dialog runs.
                // Playback is stopped and the frame view overlay is closed before the dialog
                // opens.
                this.DisableUpdateTimerCount++;
                this.mediaPlayback.Stop();
                this.CloseFrameViewOverlayControl();

                using (melveLia.MercalliUI.FormAnalyze formAnalyze = new melveLia.MercalliUI.FormAnalyze())
                {
                    formAnalyze.Service = this.mercalliMediaService;
                    // `ShowDialog` blocks until the user closes the analysis form, which is then
                    // disposed by the using block.
                    formAnalyze.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are passed to `Medulla.VerboseException` and not rethrown; the
                // finally block still lowers the timer counter.
                Medulla.VerboseException(ex);
            }
            finally
            {
                this.DisableUpdateTimerCount--;
            }
        }

        #endregion

        #region Preset Algorithms

        private void PerformLoadPresets()
        {
            // Auto-save is switched on before `AutoLoad` runs.
            this.presetService.AutoSaveChangedValues = true;
            this.presetService.AutoLoad();
        }

        #endregion

        #region Properties UI

        /// <summary>
        /// Display the source clip property UI.
        /// </summary>
        /// <param name="clips">Array of clips.</param>
        private void PerformSourceClipProperties(MediaClip[] clips)
        {
            // Stream information is refreshed for every selected clip under a wait cursor before
            // any page is built. An empty array skips the loop, and the dialog still opens.
            using (new ComponentFactory.Krypton.Toolkit.WaitCursorSpan())
            {
                foreach (MediaClip clip in clips)
                {
                    MediaBinComponent.PerformUpdateClipStreamInfo(clip);
                }
            }

            // Two instances of the same basics page type are used: one edits time code offset,
            // file path and cut range, the other edits title, description and privacy.
            using (PropPageMediaClipBasics pageBasics = new PropPageMediaClipBasics())
            using (PropPageMediaClipBasics pageAdvanced = new PropPageMediaClipBasics())
            using (PropPageMediaClipVidProps pageImage = new PropPageMediaClipVidProps())
            {
                pageBasics.MediaBin = this.sourceMediaBin;
                pageBasics.Clips = clips;
                pageBasics.EditTimeCodeOffset = true;
                pageBasics.EditFilePath = true;
                pageBasics.EditCutRange = true;
                pageBasics.Text = Localize.Standard_MediaFile_9F8FB9DC1BA14EB5B8D88FCF964A1797;

                pageAdvanced.MediaBin = this.sourceMediaBin;
                pageAdvanced.Clips = clips;
                pageAdvanced.EditTitle = true;
                pageAdvanced.EditDescription = true;
                pageAdvanced.EditPrivacy = true;
                pageAdvanced.Text = Localize.Standard_Description_A21C6B8BFDA0431E8C6417E5EB193575;

                pageImage.Clips = clips;
                pageImage.MediaProperty = this.mediaProperty;
                pageImage.MediaService = this.mediaService;
                pageImage.MediaBin = this.sourceMediaBin;
                // Changes on the video page are not applied at once. The dialog shows an Apply
                // button and receives the undo service.
                pageImage.ImmediatelyApply = false;
                pageImage.EditCameraType = false;
                pageImage.EditFramePacking = true;
                pageImage.EditInterpupillaryDistance = false;
                pageImage.EditSphericalCamera = false;
                pageImage.EditSecondMedia = false;
                pageImage.EditDisplayOrientation = true;

                using (FormTabProperties formTabProperties = new FormTabProperties())
                {
                    // Each properties dialog gets its own fixed `WindowID`; the target clip dialog
                    // below uses a different one.
                    formTabProperties.WindowID = new Guid("{5F5ACE2E-7DA4-4a6d-B557-54E87A9EDF82}");
                    formTabProperties.ShowApplyButton = true;
                    formTabProperties.UndoService = this.medullaUndoService;
                    pageBasics.Text = Localize.Standard_Basics_B05594F8A07A4E558735C815E910CA8F;
                    pageImage.Text = Localize.Status_Video_60FC82C9018647CDABE68F0E2D490F1B;
                    formTabProperties.Pages.Add(pageBasics);
                    formTabProperties.Pages.Add(pageImage);
                    formTabProperties.Pages.Add(pageAdvanced);
                    formTabProperties.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Display the target clip property UI.
        /// </summary>
        /// <param name="clips">Array of clips.</param>
        private void PerformTargetClipProperties(MediaClip[] clips)
        {
            // The target clip dialog has a single page for title, description and privacy. It sets
            // no media bin, refreshes no stream info and has no undo service.
            using (PropPageMediaClipBasics pageBasics = new PropPageMediaClipBasics())
            {
                pageBasics.Clips = clips;
                pageBasics.EditTitle = true;
                pageBasics.EditDescription = true;
                pageBasics.EditPrivacy = true;
                using (FormTabProperties formTabProperties = new FormTabProperties())
                {
                    formTabProperties.WindowID = new Guid("{5A56C7FD-BA2C-40b2-A43A-78873EDA1F2F}");
                    formTabProperties.Pages.Add(pageBasics);
                    formTabProperties.ShowDialog(this);
                }
            }
        }

        #endregion
    }
}
