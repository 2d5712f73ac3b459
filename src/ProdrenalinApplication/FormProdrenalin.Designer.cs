namespace ProdrenalinApplication {
    partial class FormProdrenalin {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProdrenalin));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelProgress = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.springToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripZoomSlider = new melveLia.UI.Controls.ZoomSlider.ToolStripZoomSlider();
            this.kryptonRibbon = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.newProjectContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.openProjectContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.appendProjectContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.saveProjectContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.saveProjectAsContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.mediaImportContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.mediaExportContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator6 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.displayImageContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.displayImageContextMenuItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.imageSaveSnapshotContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator4 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.printImageDialogContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.printImagePreviewContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.loggingContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.loggingContextMenuItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.saveLoggingPdfContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator5 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.showLoggingContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.printLoggingContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.settingsButtonSpecAppMenu = new ComponentFactory.Krypton.Ribbon.ButtonSpecAppMenu();
            this.startRibbonTab = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.kryptonRibbonGroup1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.openMediaRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.exportMediaRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupLines6 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.clearMediaBinRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.sceneDetectionRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.cameraRibbonGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupLines2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.cameraRibbonGroupCustomControl = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl();
            this.groupOptionProfileAndRS = new melveLia.MercalliUI.GroupOptionStabilizeCompactControl();
            this.mercalliMediaService = new melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliMediaServiceComponent(this.components);
            this.mediaExportBinService = new melveLia.MedullaClr.MediaClr.Service.MediaExportBinServiceComponent(this.components);
            this.sourceMediaBin = new melveLia.MedullaClr.MediaClr.Service.MediaBinComponent(this.components);
            this.mediaProperty = new melveLia.MedullaClr.MediaClr.Service.MediaPropertyComponent(this.components);
            this.mediaService = new melveLia.MedullaClr.MediaClr.Service.MediaServiceComponent(this.components);
            this.projectManager = new melveLia.pProject.ProjectManagerComponent(this.components);
            this.medullaUndoService = new melveLia.MedullaClr.MedullaUndoServiceComponentClr(this.components);
            this.targetMediaBin = new melveLia.MedullaClr.MediaClr.Service.MediaBinComponent(this.components);
            this.mediaPlayback = new melveLia.MedullaClr.MediaClr.Service.MediaPlaybackComponent(this.components);
            this.mercalliProjectService = new melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliProjectServiceComponent(this.components);
            this.sourceMediaBinListView = new melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewControl();
            this.sourceIconMediaBinListView = new melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewControl();
            this.enhancementRibbon = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple6 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.enhancerStdRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple7 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.enhancerStrongRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.enhancerDisableRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.toolsRibbonGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple8 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.snapShotRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.analyseAllRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple9 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.InstantMagnifierRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroup5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.forensicViewRibbonGroupTriple = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.superLoupeRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.forensicViewRibbonGroupSeparator = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupLines3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.viewResultRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.viewSourceRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.viewHrzSplitRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.viewVrtSplitRibbonGroupButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupLines4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.rotateRibbonGroupCluster = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCluster();
            this.ccd90RibbonGroupClusterButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton();
            this.cd90RibbonGroupClusterButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton();
            this.uiRibbonTab = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.uiPanlesRibbonGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.uiMediaPinRibbonGroupTriple = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.uiMediaBinRibbonGroupCheckBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
            this.kryptonRibbonGroupSeparator2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.uiPresetsRibbonGroupTriple = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.uiPresetsRibbonGroupCheckBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
            this.kryptonRibbonGroupSeparator5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.uiLoggingRibbonGroupTriple = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.uiLoggingRibbonGroupCheckBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
            this.kryptonRibbonGroupSeparator7 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.uiHistogramRibbonGroupTriple = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.uiHistogramRibbonGroupCheckBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
            this.kryptonRibbonGroupSeparator8 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.uiInputDeviceRibbonGroupTriple = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.uiInputDeviceRibbonGroupCheckBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
            this.amaturesRibbonTab = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.amaturesRibbonGroup = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.amaturesRibbonGroupTriple = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.amaturesRibbonGroupCustomControl = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl();
            this.amaturesTableControl = new melveLia.MercalliUI.AmaturesTableControl();
            this.exportSettingsContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu(this.components);
            this.exportSettingsContextMenuItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonWorkspace = new ComponentFactory.Krypton.Workspace.KryptonWorkspace();
            this.kryptonWorkspaceSequence5 = new ComponentFactory.Krypton.Workspace.KryptonWorkspaceSequence();
            this.kryptonWorkspaceSequence1 = new ComponentFactory.Krypton.Workspace.KryptonWorkspaceSequence();
            this.kryptonWorkspaceSequence4 = new ComponentFactory.Krypton.Workspace.KryptonWorkspaceSequence();
            this.inputDeviceWorkspaceCell = new ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell();
            this.inputDevicePage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.joystickDeviceMediaSpeedInfo = new melveLia.MedullaClr.MediaClr.Krypton.JoystickDeviceMediaSpeedInfoControl();
            this.mediaJoystickInputDevice = new melveLia.MedullaClr.MediaClr.Service.MediaInputDeviceComponent(this.components);
            this.kryptonWorkspaceCell6 = new ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell();
            this.presetsPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.presetTreeView = new melveLia.MedullaClr.MediaClr.Krypton.ValueTreeView();
            this.presetValues = new melveLia.MedullaClr.MedullaValueTreeComponentClr(this.components);
            this.presetToolStrip = new System.Windows.Forms.ToolStrip();
            this.newPresetToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.presetDeleteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.newPresetFolderToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.protocolPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.undoProtocolListView = new melveLia.MedullaClr.MediaClr.FormControls.UndoProtocolListViewControl();
            this.kryptonWorkspaceSequence2 = new ComponentFactory.Krypton.Workspace.KryptonWorkspaceSequence();
            this.viewerWorkspaceCell = new ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell();
            this.frameViewFormButtonSpecNavigator = new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator();
            this.viewerPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.editSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.frameView = new melveLia.MercalliUI.DeshakeViewFrameControl();
            this.viewMediaService = new melveLia.MedullaClr.MediaClr.Service.MediaServiceComponent(this.components);
            this.ribbonMediaTranscodeUIGrear = new melveLia.MedullaClr.MediaClr.Krypton.RibbonMediaTranscodeUIGrearComponent(this.components);
            this.appKeys = new melveLia.MedullaClr.MediaClr.Service.AppKeysComponent(this.components);
            this.applicationService = new melveLia.pApplication.ApplicationServiceComponent(this.components);
            this.cutAndAddClipButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.targetMediaBinListView = new melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewControl();
            this.mediaTranscodeService = new melveLia.MedullaClr.MediaClr.Service.MediaTranscodeServiceComponent(this.components);
            this.trimmingCheckButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.updateCheck = new melveLia.MedullaClr.UpdateCheckComponentClr(this.components);
            this.timelinePanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.editTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.timeCodeEdit = new melveLia.MedullaClr.MediaClr.Krypton.TimeCodeEditControl();
            this.playCtrl = new melveLia.MedullaClr.MediaClr.Krypton.PlayCtrlControl();
            this.editToolTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.clipRangeButton = new melveLia.MedullaClr.MediaClr.Krypton.RangeButtonControl();
            this.timelineTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.timeRuler = new melveLia.MedullaClr.MediaClr.Krypton.TimeRulerControl();
            this.pathologyChart = new melveLia.MercalliUI.PathologyChartControl();
            this.timeRulerHrzScrollbar = new melveLia.MedullaClr.MediaClr.Krypton.TimeRulerHrzScrollbar();
            this.timelineRulerService = new melveLia.MedullaClr.MediaClr.FormControls.TimelineRulerServiceComponent(this.components);
            this.pathologyChartSelector = new melveLia.MercalliUI.PathologyChartSelectorControl();
            this.mediaBinWorkspaceCell = new ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell();
            this.sourceIconMediaBinPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.histoAndInspectorWorkspaceSequence = new ComponentFactory.Krypton.Workspace.KryptonWorkspaceSequence();
            this.histogramWorkspaceCell = new ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell();
            this.videoScopePage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.videoScopeView = new melveLia.MedullaClr.MediaClr.FormControls.VideoScopeViewControl();
            this.inspectorWorkspaceCell = new ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell();
            this.infoMediaPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.infoMediaPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.mediaInfoTable = new melveLia.MedullaClr.MediaClr.Krypton.MediaInfoTableControl();
            this.stabiSettingsPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.effectMediaPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.sourceMediaBinPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.sourceMediaBinTools = new melveLia.MedullaClr.MediaClr.FormControls.MediaBinTools();
            this.targetMediaBinPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.targetMediaBinTools = new melveLia.MedullaClr.MediaClr.FormControls.MediaBinTools();
            this.kryptonPage2 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonPage4 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonPage6 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonWorkspaceCell2 = new ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell();
            this.kryptonPage1 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonPage3 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonWorkspaceCell4 = new ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell();
            this.kryptonPage5 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonPage7 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.updateTimer = new System.Windows.Forms.Timer(this.components);
            this.paV2Service = new melveLia.MedullaClr.PAV2ServiceComponentClr(this.components);
            this.kryptonPage9 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.presetService = new melveLia.MedullaClr.MediaClr.Krypton.PresetValueTreeService(this.components);
            this.kryptonPage10 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonPage11 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.mediaBinService = new melveLia.MedullaClr.MediaClr.Krypton.MediaBinService(this.components);
            this.frameViewOptionMenu = new melveLia.MedullaClr.MediaClr.FormControls.FrameViewOptionMenuComponent(this.components);
            this.mediaAnalyseTranscodeService = new melveLia.MedullaClr.MediaClr.Service.MediaTranscodeServiceComponent(this.components);
            this.mediaAnalyseTranscodeProgress = new melveLia.MedullaClr.MediaClr.FormControls.MediaTranscodeProgressComponent(this.components);
            this.kryptonPage13 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.mediaPrint = new melveLia.MedullaClr.MediaClr.Service.MediaPrintComponent(this.components);
            this.toolWindowManager = new melveLia.MedullaClr.MedullaToolWindowManagerComponentClr(this.components);
            this.kryptonCustomPalette = new melveLia.MedullaClr.MediaClr.Krypton.KryptonCustomPalette(this.components);
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.kryptonPage8 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonPage12 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupOptionProfileAndRS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mercalliMediaService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaExportBinService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceMediaBin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaProperty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.medullaUndoService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetMediaBin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mercalliProjectService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceMediaBinListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceIconMediaBinListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amaturesTableControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonWorkspace)).BeginInit();
            this.kryptonWorkspace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputDeviceWorkspaceCell)).BeginInit();
            this.inputDeviceWorkspaceCell.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputDevicePage)).BeginInit();
            this.inputDevicePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.joystickDeviceMediaSpeedInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaJoystickInputDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonWorkspaceCell6)).BeginInit();
            this.kryptonWorkspaceCell6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.presetsPage)).BeginInit();
            this.presetsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.presetTreeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetValues)).BeginInit();
            this.presetToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.protocolPage)).BeginInit();
            this.protocolPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.undoProtocolListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewerWorkspaceCell)).BeginInit();
            this.viewerWorkspaceCell.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewerPage)).BeginInit();
            this.viewerPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editSplitContainer.Panel1)).BeginInit();
            this.editSplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editSplitContainer.Panel2)).BeginInit();
            this.editSplitContainer.Panel2.SuspendLayout();
            this.editSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frameView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonMediaTranscodeUIGrear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appKeys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetMediaBinListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaTranscodeService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timelinePanel)).BeginInit();
            this.timelinePanel.SuspendLayout();
            this.editTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeCodeEdit)).BeginInit();
            this.editToolTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clipRangeButton)).BeginInit();
            this.timelineTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeRuler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pathologyChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeRulerHrzScrollbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timelineRulerService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pathologyChartSelector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaBinWorkspaceCell)).BeginInit();
            this.mediaBinWorkspaceCell.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceIconMediaBinPage)).BeginInit();
            this.sourceIconMediaBinPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.histogramWorkspaceCell)).BeginInit();
            this.histogramWorkspaceCell.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.videoScopePage)).BeginInit();
            this.videoScopePage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.videoScopeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorWorkspaceCell)).BeginInit();
            this.inspectorWorkspaceCell.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoMediaPage)).BeginInit();
            this.infoMediaPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoMediaPanel)).BeginInit();
            this.infoMediaPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mediaInfoTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stabiSettingsPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.effectMediaPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceMediaBinPage)).BeginInit();
            this.sourceMediaBinPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceMediaBinTools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetMediaBinPage)).BeginInit();
            this.targetMediaBinPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.targetMediaBinTools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonWorkspaceCell2)).BeginInit();
            this.kryptonWorkspaceCell2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonWorkspaceCell4)).BeginInit();
            this.kryptonWorkspaceCell4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paV2Service)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaBinService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frameViewOptionMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaAnalyseTranscodeService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaAnalyseTranscodeProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolWindowManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage12)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Font = new System.Drawing.Font("Segoe UI", 9.267326F);
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(17, 17);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelProgress,
            this.toolStripProgressBar,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel5,
            this.springToolStripStatusLabel,
            this.toolStripZoomSlider});
            this.statusStrip.Location = new System.Drawing.Point(0, 630);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip.Size = new System.Drawing.Size(967, 22);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabelProgress
            // 
            this.toolStripStatusLabelProgress.Name = "toolStripStatusLabelProgress";
            this.toolStripStatusLabelProgress.Size = new System.Drawing.Size(131, 17);
            this.toolStripStatusLabelProgress.Text = "toolStripStatusLabel6";
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(100, 16);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(139, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(139, 17);
            this.toolStripStatusLabel2.Text = "toolStripStatusLabel2";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(139, 17);
            this.toolStripStatusLabel3.Text = "toolStripStatusLabel3";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(139, 17);
            this.toolStripStatusLabel4.Text = "toolStripStatusLabel4";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(139, 17);
            this.toolStripStatusLabel5.Text = "toolStripStatusLabel5";
            // 
            // springToolStripStatusLabel
            // 
            this.springToolStripStatusLabel.AutoSize = false;
            this.springToolStripStatusLabel.Name = "springToolStripStatusLabel";
            this.springToolStripStatusLabel.Size = new System.Drawing.Size(257, 17);
            this.springToolStripStatusLabel.Spring = true;
            // 
            // toolStripZoomSlider
            // 
            this.toolStripZoomSlider.BackColor = System.Drawing.Color.Transparent;
            this.toolStripZoomSlider.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.toolStripZoomSlider.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.toolStripZoomSlider.Name = "toolStripZoomSlider";
            this.toolStripZoomSlider.Size = new System.Drawing.Size(180, 20);
            this.toolStripZoomSlider.Text = "toolStripZoomSlider1";
            this.toolStripZoomSlider.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.toolStripZoomSlider.ValueChanged += new System.EventHandler(this.ToolStripZoomSlider_ValueChanged);
            // 
            // kryptonRibbon
            // 
            this.kryptonRibbon.AllowFormIntegrate = false;
            this.kryptonRibbon.InDesignHelperMode = true;
            this.kryptonRibbon.Name = "kryptonRibbon";
            this.kryptonRibbon.RibbonAppButton.AppButtonMenuItems.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.newProjectContextMenuItem,
            this.kryptonContextMenuSeparator1,
            this.openProjectContextMenuItem,
            this.appendProjectContextMenuItem,
            this.kryptonContextMenuSeparator2,
            this.saveProjectContextMenuItem,
            this.saveProjectAsContextMenuItem,
            this.kryptonContextMenuSeparator3,
            this.mediaImportContextMenuItem,
            this.mediaExportContextMenuItem,
            this.kryptonContextMenuSeparator6,
            this.displayImageContextMenuItem,
            this.loggingContextMenuItem});
            this.kryptonRibbon.RibbonAppButton.AppButtonSpecs.AddRange(new ComponentFactory.Krypton.Ribbon.ButtonSpecAppMenu[] {
            this.settingsButtonSpecAppMenu});
            this.kryptonRibbon.RibbonAppButton.AppButtonText = "Project";
            this.kryptonRibbon.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.startRibbonTab,
            this.uiRibbonTab,
            this.amaturesRibbonTab});
            this.kryptonRibbon.SelectedContext = "Export";
            this.kryptonRibbon.SelectedTab = this.startRibbonTab;
            this.kryptonRibbon.Size = new System.Drawing.Size(967, 124);
            this.kryptonRibbon.TabIndex = 1;
            this.kryptonRibbon.AppButtonMenuOpening += new System.ComponentModel.CancelEventHandler(this.Ribbon_AppButtonMenuOpening);
            // 
            // newProjectContextMenuItem
            // 
            this.newProjectContextMenuItem.Text = "New Project";
            // 
            // openProjectContextMenuItem
            // 
            this.openProjectContextMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openProjectContextMenuItem.Text = "Open Project";
            // 
            // appendProjectContextMenuItem
            // 
            this.appendProjectContextMenuItem.Text = "Append";
            // 
            // saveProjectContextMenuItem
            // 
            this.saveProjectContextMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveProjectContextMenuItem.Text = "Save Project";
            // 
            // saveProjectAsContextMenuItem
            // 
            this.saveProjectAsContextMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.S)));
            this.saveProjectAsContextMenuItem.Text = "Save Project As";
            // 
            // mediaImportContextMenuItem
            // 
            this.mediaImportContextMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.mediaImportContextMenuItem.Text = "Import";
            // 
            // mediaExportContextMenuItem
            // 
            this.mediaExportContextMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.mediaExportContextMenuItem.Text = "Export...";
            // 
            // displayImageContextMenuItem
            // 
            this.displayImageContextMenuItem.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.displayImageContextMenuItems});
            this.displayImageContextMenuItem.Text = "Print Image";
            // 
            // displayImageContextMenuItems
            // 
            this.displayImageContextMenuItems.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.imageSaveSnapshotContextMenuItem,
            this.kryptonContextMenuSeparator4,
            this.printImageDialogContextMenuItem,
            this.printImagePreviewContextMenuItem});
            // 
            // imageSaveSnapshotContextMenuItem
            // 
            this.imageSaveSnapshotContextMenuItem.Text = "Save Snapshot";
            this.imageSaveSnapshotContextMenuItem.Click += new System.EventHandler(this.SnapShotRibbonGroupButton_Click);
            // 
            // printImageDialogContextMenuItem
            // 
            this.printImageDialogContextMenuItem.Image = global::ProdrenalinApplication.Properties.Resources.Flat_print_s16;
            this.printImageDialogContextMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.printImageDialogContextMenuItem.Text = "Print";
            this.printImageDialogContextMenuItem.Click += new System.EventHandler(this.PrintDialogContextMenuItem_Click);
            // 
            // printImagePreviewContextMenuItem
            // 
            this.printImagePreviewContextMenuItem.Text = "Print Preview";
            this.printImagePreviewContextMenuItem.Click += new System.EventHandler(this.PrintPreviewContextMenuItem_Click);
            // 
            // loggingContextMenuItem
            // 
            this.loggingContextMenuItem.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.loggingContextMenuItems});
            this.loggingContextMenuItem.Text = "Logging";
            // 
            // loggingContextMenuItems
            // 
            this.loggingContextMenuItems.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.saveLoggingPdfContextMenuItem,
            this.kryptonContextMenuSeparator5,
            this.showLoggingContextMenuItem,
            this.printLoggingContextMenuItem});
            // 
            // saveLoggingPdfContextMenuItem
            // 
            this.saveLoggingPdfContextMenuItem.Text = "Save PDF";
            // 
            // showLoggingContextMenuItem
            // 
            this.showLoggingContextMenuItem.Text = "Show";
            // 
            // printLoggingContextMenuItem
            // 
            this.printLoggingContextMenuItem.Text = "Print";
            // 
            // settingsButtonSpecAppMenu
            // 
            this.settingsButtonSpecAppMenu.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.settingsButtonSpecAppMenu.Image = global::ProdrenalinApplication.Properties.Resources.Flat_tools_s16;
            this.settingsButtonSpecAppMenu.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.settingsButtonSpecAppMenu.Text = "Settings";
            this.settingsButtonSpecAppMenu.UniqueName = "F7B7156CEBF8415754A56F7BE570AB7C";
            this.settingsButtonSpecAppMenu.Click += new System.EventHandler(this.SettingsButtonSpecAppMenu_Click);
            // 
            // startRibbonTab
            // 
            this.startRibbonTab.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.kryptonRibbonGroup1,
            this.cameraRibbonGroup,
            this.enhancementRibbon,
            this.toolsRibbonGroup,
            this.kryptonRibbonGroup5});
            this.startRibbonTab.Text = "Start";
            // 
            // kryptonRibbonGroup1
            // 
            this.kryptonRibbonGroup1.AllowCollapsed = false;
            this.kryptonRibbonGroup1.DialogBoxLauncher = false;
            this.kryptonRibbonGroup1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple1,
            this.kryptonRibbonGroupSeparator4,
            this.kryptonRibbonGroupLines6});
            this.kryptonRibbonGroup1.TextLine1 = "Media Bin";
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.openMediaRibbonGroupButton,
            this.exportMediaRibbonGroupButton});
            // 
            // openMediaRibbonGroupButton
            // 
            this.openMediaRibbonGroupButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.openMediaRibbonGroupButton.KeyTip = "I";
            this.openMediaRibbonGroupButton.TextLine1 = "Import Media";
            // 
            // exportMediaRibbonGroupButton
            // 
            this.exportMediaRibbonGroupButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.exportMediaRibbonGroupButton.KeyTip = "E";
            this.exportMediaRibbonGroupButton.KryptonContextMenu = this.exportSettingsContextMenu;
            this.exportMediaRibbonGroupButton.TextLine1 = "Export";
            // 
            // kryptonRibbonGroupLines6
            // 
            this.kryptonRibbonGroupLines6.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.clearMediaBinRibbonGroupButton,
            this.sceneDetectionRibbonGroupButton});
            this.kryptonRibbonGroupLines6.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Small;
            // 
            // clearMediaBinRibbonGroupButton
            // 
            this.clearMediaBinRibbonGroupButton.TextLine1 = "Clear";
            // 
            // sceneDetectionRibbonGroupButton
            // 
            this.sceneDetectionRibbonGroupButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.sceneDetectionRibbonGroupButton.TextLine1 = "Scene Detection";
            // 
            // cameraRibbonGroup
            // 
            this.cameraRibbonGroup.AllowCollapsed = false;
            this.cameraRibbonGroup.DialogBoxLauncher = false;
            this.cameraRibbonGroup.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines2});
            this.cameraRibbonGroup.TextLine1 = "Camera";
            // 
            // kryptonRibbonGroupLines2
            // 
            this.kryptonRibbonGroupLines2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.cameraRibbonGroupCustomControl});
            // 
            // cameraRibbonGroupCustomControl
            // 
            this.cameraRibbonGroupCustomControl.CustomControl = this.groupOptionProfileAndRS;
            // 
            // groupOptionProfileAndRS
            // 
            this.groupOptionProfileAndRS.Location = new System.Drawing.Point(299, 0);
            this.groupOptionProfileAndRS.Margin = new System.Windows.Forms.Padding(0);
            this.groupOptionProfileAndRS.MaximumSize = new System.Drawing.Size(1000, 62);
            this.groupOptionProfileAndRS.MinimumSize = new System.Drawing.Size(380, 62);
            this.groupOptionProfileAndRS.Name = "groupOptionProfileAndRS";
            this.groupOptionProfileAndRS.Service = this.mercalliMediaService;
            this.groupOptionProfileAndRS.Size = new System.Drawing.Size(571, 62);
            this.groupOptionProfileAndRS.TabIndex = 3;
            this.groupOptionProfileAndRS.TabStop = false;
            this.groupOptionProfileAndRS.AnalyzeVideo += new System.EventHandler(this.PerformMediaAnalyze_Click);
            this.groupOptionProfileAndRS.CustomCamOpticClicked += new System.EventHandler(this.CameraRibbonGroup_DialogBoxLauncherClick);
            // 
            // mercalliMediaService
            // 
            this.mercalliMediaService.AnalyzeRangeMode = melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliAnalyzeRangeMode.Process;
            this.mercalliMediaService.DefaultRollingShutterCompenstationEnabled = melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.InheritBool.Okay;
            this.mercalliMediaService.ExportBinService = this.mediaExportBinService;
            this.mercalliMediaService.MediaPlayback = this.mediaPlayback;
            this.mercalliMediaService.MediaProperty = this.mediaProperty;
            this.mercalliMediaService.MediaService = this.mediaService;
            this.mercalliMediaService.ProjectService = this.mercalliProjectService;
            this.mercalliMediaService.SourceBinListView = this.sourceMediaBinListView;
            this.mercalliMediaService.SourceDecoImage = global::ProdrenalinApplication.Properties.Resources.melveLia_DisabledFX_80;
            this.mercalliMediaService.TargetDecoImage = global::ProdrenalinApplication.Properties.Resources.melveLia_FX_80;
            this.mercalliMediaService.UndoService = this.medullaUndoService;
            this.mercalliMediaService.SuperLoupeEnabledChanged += new System.EventHandler(this.MercalliMediaService_SuperLoupeEnabledChanged);
            this.mercalliMediaService.ColorEnhancerEnabledChanged += new System.EventHandler(this.MercalliMediaService_ColorEnhancerEnabledChanged);
            this.mercalliMediaService.AnalyzingProgressChanged += new System.EventHandler(this.MercalliMediaService_AnalyzingProgressChanged);
            this.mercalliMediaService.AnalyzingChanged += new System.EventHandler(this.MercalliMediaService_AnalyzingChanged);
            this.mercalliMediaService.AnalysisRequiredChanged += new System.EventHandler(this.MercalliMediaService_AnalysisRequiredChanged);
            this.mercalliMediaService.WaitingChanged += new System.EventHandler(this.MercalliMediaService_WaitingChanged);
            this.mercalliMediaService.ProcessingRenderEnabledChanged += new System.EventHandler(this.MercalliMediaService_ProcessingRenderEnabledChanged);
            this.mercalliMediaService.ProcessingEnabledChanged += new System.EventHandler(this.MercalliMediaService_ProcessingEnabledChanged);
            this.mercalliMediaService.MediaChanged += new System.EventHandler(this.MercalliMediaService_MediaChanged);
            // 
            // mediaExportBinService
            // 
            this.mediaExportBinService.SourceMediaBin = this.sourceMediaBin;
            this.mediaExportBinService.TargetMediaBin = this.targetMediaBin;
            // 
            // sourceMediaBin
            // 
            this.sourceMediaBin.AllowIdenticalFileNames = true;
            this.sourceMediaBin.CaretMediaProperty = this.mediaProperty;
            this.sourceMediaBin.CaretMediaService = this.mediaService;
            this.sourceMediaBin.ProjectManager = this.projectManager;
            this.sourceMediaBin.UndoService = this.medullaUndoService;
            this.sourceMediaBin.BinClipsChanged += new System.EventHandler(this.MediaBinSource_BinClipsChanged);
            this.sourceMediaBin.TouchCountChanged += new System.EventHandler(this.MediaBinSource_TouchCountChanged);
            this.sourceMediaBin.ClipPropertyChanged += new System.EventHandler<melveLia.MedullaClr.MediaClr.Service.MediaClipEventArgs>(this.SourceMediaBin_ClipPropertyChanged);
            // 
            // mediaProperty
            // 
            this.mediaProperty.MediaBin = this.sourceMediaBin;
            this.mediaProperty.MediaCutInEnabled = false;
            this.mediaProperty.MediaCutOutEnabled = false;
            this.mediaProperty.MediaService = this.mediaService;
            this.mediaProperty.MediaRangeChanged += new System.EventHandler(this.MediaProperty_MediaRangeChanged);
            this.mediaProperty.PlayingChanged += new System.EventHandler(this.MediaProperty_PlayingChanged);
            // 
            // mediaService
            // 
            this.mediaService.Name = null;
            this.mediaService.WaitingChanged += new System.EventHandler(this.MediaService_WaitingChanged);
            // 
            // projectManager
            // 
            this.projectManager.CurrentProjectModifiedChanged += new System.EventHandler(this.ProjectManager_CurrentProjectModifiedChanged);
            this.projectManager.AligibleChanged += new System.EventHandler(this.ProjectManager_AligibleChanged);
            this.projectManager.InnerInteractiveActionChanged += new System.EventHandler(this.ProjectManager_InnerInteractiveActionChanged);
            this.projectManager.ActionLoadProject += new System.EventHandler<melveLia.pProject.ProjectManagerComponent.InteractiveEventArgs>(this.ProjectManager_ActionLoadProject);
            this.projectManager.ActionSaveProject += new System.EventHandler<melveLia.pProject.ProjectManagerComponent.InteractiveEventArgs>(this.ProjectManager_ActionSaveProject);
            this.projectManager.ActionNewProject += new System.EventHandler<melveLia.pProject.ProjectManagerComponent.InteractiveEventArgs>(this.ProjectManager_ActionNewProject);
            this.projectManager.ActionCloseProject += new System.EventHandler<melveLia.pProject.ProjectManagerComponent.InteractiveEventArgs>(this.ProjectManager_ActionCloseProject);
            this.projectManager.AligibleStatus += new System.EventHandler<melveLia.pProject.ProjectManagerComponent.AligibleStatusEventArgs>(this.ProjectManager_AligibleStatus);
            // 
            // medullaUndoService
            // 
            this.medullaUndoService.EnableFusionSection = false;
            // 
            // mediaPlayback
            // 
            this.mediaPlayback.MediaPropertyService = this.mediaProperty;
            // 
            // mercalliProjectService
            // 
            this.mercalliProjectService.MediaBinService = this.sourceMediaBin;
            this.mercalliProjectService.MercalliMediaService = this.mercalliMediaService;
            this.mercalliProjectService.ProjectManager = this.projectManager;
            // 
            // sourceMediaBinListView
            // 
            this.sourceMediaBinListView.AllowDrop = true;
            this.sourceMediaBinListView.AllowRename = true;
            this.sourceMediaBinListView.BackColor = System.Drawing.Color.DimGray;
            this.sourceMediaBinListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sourceMediaBinListView.ExportBinService = this.mediaExportBinService;
            this.sourceMediaBinListView.ExportTextColor = System.Drawing.Color.Coral;
            this.sourceMediaBinListView.ForeColor = System.Drawing.Color.White;
            this.sourceMediaBinListView.FriendListView = this.sourceIconMediaBinListView;
            this.sourceMediaBinListView.Location = new System.Drawing.Point(0, 25);
            this.sourceMediaBinListView.MediaBinService = this.sourceMediaBin;
            this.sourceMediaBinListView.MediaPlayback = this.mediaPlayback;
            this.sourceMediaBinListView.Name = "sourceMediaBinListView";
            this.sourceMediaBinListView.Selecting = melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewSelecting.Standard;
            this.sourceMediaBinListView.Size = new System.Drawing.Size(139, 294);
            this.sourceMediaBinListView.Style = melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewStyle.Standard;
            this.sourceMediaBinListView.TabIndex = 0;
            this.sourceMediaBinListView.View = System.Windows.Forms.View.Details;
            // 
            // sourceIconMediaBinListView
            // 
            this.sourceIconMediaBinListView.AllowDrop = true;
            this.sourceIconMediaBinListView.AllowRename = true;
            this.sourceIconMediaBinListView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sourceIconMediaBinListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sourceIconMediaBinListView.ExportBinService = this.mediaExportBinService;
            this.sourceIconMediaBinListView.ForeColor = System.Drawing.Color.Gainsboro;
            this.sourceIconMediaBinListView.FriendListView = this.sourceMediaBinListView;
            this.sourceIconMediaBinListView.Location = new System.Drawing.Point(0, 0);
            this.sourceIconMediaBinListView.MediaBinService = this.sourceMediaBin;
            this.sourceIconMediaBinListView.MediaPlayback = this.mediaPlayback;
            this.sourceIconMediaBinListView.Name = "sourceIconMediaBinListView";
            this.sourceIconMediaBinListView.Size = new System.Drawing.Size(702, 56);
            this.sourceIconMediaBinListView.TabIndex = 0;
            this.sourceIconMediaBinListView.View = System.Windows.Forms.View.LargeIcon;
            // 
            // enhancementRibbon
            // 
            this.enhancementRibbon.DialogBoxLauncher = false;
            this.enhancementRibbon.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple6,
            this.kryptonRibbonGroupTriple7});
            this.enhancementRibbon.TextLine1 = "Color Enhancer";
            // 
            // kryptonRibbonGroupTriple6
            // 
            this.kryptonRibbonGroupTriple6.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.enhancerStdRibbonGroupButton});
            // 
            // enhancerStdRibbonGroupButton
            // 
            this.enhancerStdRibbonGroupButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.enhancerStdRibbonGroupButton.ImageLarge = global::ProdrenalinApplication.Properties.Resources.Flat_contrast_add_s32;
            this.enhancerStdRibbonGroupButton.ImageSmall = global::ProdrenalinApplication.Properties.Resources.Flat_contrast_add_s32;
            this.enhancerStdRibbonGroupButton.TextLine1 = "Enable";
            this.enhancerStdRibbonGroupButton.Click += new System.EventHandler(this.EnhancerStdRibbonGroupButton_Click);
            // 
            // kryptonRibbonGroupTriple7
            // 
            this.kryptonRibbonGroupTriple7.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.enhancerStrongRibbonGroupButton,
            this.enhancerDisableRibbonGroupButton});
            this.kryptonRibbonGroupTriple7.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // enhancerStrongRibbonGroupButton
            // 
            this.enhancerStrongRibbonGroupButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.enhancerStrongRibbonGroupButton.ImageSmall = global::ProdrenalinApplication.Properties.Resources.Flat_plus_s16;
            this.enhancerStrongRibbonGroupButton.TextLine1 = "Strong";
            this.enhancerStrongRibbonGroupButton.Click += new System.EventHandler(this.EnhancerStrongRibbonGroupButton_Click);
            // 
            // enhancerDisableRibbonGroupButton
            // 
            this.enhancerDisableRibbonGroupButton.ImageSmall = global::ProdrenalinApplication.Properties.Resources.Flat_minus_s16;
            this.enhancerDisableRibbonGroupButton.TextLine1 = "Disable";
            this.enhancerDisableRibbonGroupButton.Click += new System.EventHandler(this.EnhancerDisableRibbonGroupButton_Click);
            // 
            // toolsRibbonGroup
            // 
            this.toolsRibbonGroup.DialogBoxLauncher = false;
            this.toolsRibbonGroup.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple8,
            this.kryptonRibbonGroupTriple9});
            this.toolsRibbonGroup.TextLine1 = "Tools";
            // 
            // kryptonRibbonGroupTriple8
            // 
            this.kryptonRibbonGroupTriple8.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.snapShotRibbonGroupButton,
            this.analyseAllRibbonGroupButton});
            this.kryptonRibbonGroupTriple8.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // snapShotRibbonGroupButton
            // 
            this.snapShotRibbonGroupButton.ImageSmall = global::ProdrenalinApplication.Properties.Resources.Flat_snapshot_s16;
            this.snapShotRibbonGroupButton.ShortcutKeys = System.Windows.Forms.Keys.Pause;
            this.snapShotRibbonGroupButton.TextLine1 = "Snapshot";
            this.snapShotRibbonGroupButton.ToolTipBody = "Snapshot the current viewing image\nand save it as JPEG file.";
            this.snapShotRibbonGroupButton.Click += new System.EventHandler(this.SnapShotRibbonGroupButton_Click);
            // 
            // analyseAllRibbonGroupButton
            // 
            this.analyseAllRibbonGroupButton.ImageSmall = global::ProdrenalinApplication.Properties.Resources.arrow_circle_double_13516;
            this.analyseAllRibbonGroupButton.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.analyseAllRibbonGroupButton.TextLine1 = "Analyse all";
            this.analyseAllRibbonGroupButton.Click += new System.EventHandler(this.AnalyseAllRibbonGroupButton_Click);
            // 
            // kryptonRibbonGroupTriple9
            // 
            this.kryptonRibbonGroupTriple9.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.InstantMagnifierRibbonGroupButton});
            this.kryptonRibbonGroupTriple9.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // InstantMagnifierRibbonGroupButton
            // 
            this.InstantMagnifierRibbonGroupButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.InstantMagnifierRibbonGroupButton.ImageSmall = global::ProdrenalinApplication.Properties.Resources.Flat_magnifying_glass_s16;
            this.InstantMagnifierRibbonGroupButton.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.InstantMagnifierRibbonGroupButton.TextLine1 = "Magnifier";
            this.InstantMagnifierRibbonGroupButton.Click += new System.EventHandler(this.InstantMagnifierRibbonGroupButton_Click);
            // 
            // kryptonRibbonGroup5
            // 
            this.kryptonRibbonGroup5.DialogBoxLauncher = false;
            this.kryptonRibbonGroup5.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.forensicViewRibbonGroupTriple,
            this.forensicViewRibbonGroupSeparator,
            this.kryptonRibbonGroupLines3,
            this.kryptonRibbonGroupSeparator3,
            this.kryptonRibbonGroupLines4});
            this.kryptonRibbonGroup5.TextLine1 = "View Mode";
            // 
            // forensicViewRibbonGroupTriple
            // 
            this.forensicViewRibbonGroupTriple.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.superLoupeRibbonGroupButton});
            // 
            // superLoupeRibbonGroupButton
            // 
            this.superLoupeRibbonGroupButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.superLoupeRibbonGroupButton.ImageLarge = global::ProdrenalinApplication.Properties.Resources.glasses32;
            this.superLoupeRibbonGroupButton.ImageSmall = global::ProdrenalinApplication.Properties.Resources.glasses16;
            this.superLoupeRibbonGroupButton.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.superLoupeRibbonGroupButton.TextLine1 = "Details";
            this.superLoupeRibbonGroupButton.Click += new System.EventHandler(this.SuperLoupeRibbonGroupButton_Click);
            // 
            // kryptonRibbonGroupLines3
            // 
            this.kryptonRibbonGroupLines3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.viewResultRibbonGroupButton,
            this.viewSourceRibbonGroupButton,
            this.viewHrzSplitRibbonGroupButton,
            this.viewVrtSplitRibbonGroupButton});
            this.kryptonRibbonGroupLines3.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // viewResultRibbonGroupButton
            // 
            this.viewResultRibbonGroupButton.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.viewResultRibbonGroupButton.TextLine1 = "Target";
            // 
            // viewSourceRibbonGroupButton
            // 
            this.viewSourceRibbonGroupButton.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.viewSourceRibbonGroupButton.TextLine1 = "Source";
            // 
            // viewHrzSplitRibbonGroupButton
            // 
            this.viewHrzSplitRibbonGroupButton.TextLine1 = "Horizontal Split";
            // 
            // viewVrtSplitRibbonGroupButton
            // 
            this.viewVrtSplitRibbonGroupButton.TextLine1 = "Vertical Split";
            // 
            // kryptonRibbonGroupLines4
            // 
            this.kryptonRibbonGroupLines4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.rotateRibbonGroupCluster});
            // 
            // rotateRibbonGroupCluster
            // 
            this.rotateRibbonGroupCluster.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.ccd90RibbonGroupClusterButton,
            this.cd90RibbonGroupClusterButton});
            // 
            // ccd90RibbonGroupClusterButton
            // 
            this.ccd90RibbonGroupClusterButton.ImageSmall = global::ProdrenalinApplication.Properties.Resources.Flat_rotate_left_s16;
            // 
            // cd90RibbonGroupClusterButton
            // 
            this.cd90RibbonGroupClusterButton.ImageSmall = global::ProdrenalinApplication.Properties.Resources.Flat_rotate_right_s16;
            // 
            // uiRibbonTab
            // 
            this.uiRibbonTab.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.uiPanlesRibbonGroup});
            this.uiRibbonTab.Text = "UI";
            // 
            // uiPanlesRibbonGroup
            // 
            this.uiPanlesRibbonGroup.DialogBoxLauncher = false;
            this.uiPanlesRibbonGroup.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.uiMediaPinRibbonGroupTriple,
            this.kryptonRibbonGroupSeparator2,
            this.uiPresetsRibbonGroupTriple,
            this.kryptonRibbonGroupSeparator5,
            this.uiLoggingRibbonGroupTriple,
            this.kryptonRibbonGroupSeparator7,
            this.uiHistogramRibbonGroupTriple,
            this.kryptonRibbonGroupSeparator8,
            this.uiInputDeviceRibbonGroupTriple});
            this.uiPanlesRibbonGroup.TextLine1 = " ";
            // 
            // uiMediaPinRibbonGroupTriple
            // 
            this.uiMediaPinRibbonGroupTriple.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.uiMediaBinRibbonGroupCheckBox});
            // 
            // uiMediaBinRibbonGroupCheckBox
            // 
            this.uiMediaBinRibbonGroupCheckBox.TextLine1 = "Media Bin";
            // 
            // uiPresetsRibbonGroupTriple
            // 
            this.uiPresetsRibbonGroupTriple.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.uiPresetsRibbonGroupCheckBox});
            // 
            // uiPresetsRibbonGroupCheckBox
            // 
            this.uiPresetsRibbonGroupCheckBox.TextLine1 = "Presets";
            // 
            // uiLoggingRibbonGroupTriple
            // 
            this.uiLoggingRibbonGroupTriple.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.uiLoggingRibbonGroupCheckBox});
            // 
            // uiLoggingRibbonGroupCheckBox
            // 
            this.uiLoggingRibbonGroupCheckBox.TextLine1 = "Logging";
            // 
            // uiHistogramRibbonGroupTriple
            // 
            this.uiHistogramRibbonGroupTriple.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.uiHistogramRibbonGroupCheckBox});
            // 
            // uiHistogramRibbonGroupCheckBox
            // 
            this.uiHistogramRibbonGroupCheckBox.TextLine1 = "Histogram";
            // 
            // uiInputDeviceRibbonGroupTriple
            // 
            this.uiInputDeviceRibbonGroupTriple.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.uiInputDeviceRibbonGroupCheckBox});
            // 
            // uiInputDeviceRibbonGroupCheckBox
            // 
            this.uiInputDeviceRibbonGroupCheckBox.TextLine1 = "Input Device";
            // 
            // amaturesRibbonTab
            // 
            this.amaturesRibbonTab.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.amaturesRibbonGroup});
            this.amaturesRibbonTab.Text = "Armatures";
            // 
            // amaturesRibbonGroup
            // 
            this.amaturesRibbonGroup.AllowCollapsed = false;
            this.amaturesRibbonGroup.DialogBoxLauncher = false;
            this.amaturesRibbonGroup.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.amaturesRibbonGroupTriple});
            this.amaturesRibbonGroup.TextLine1 = " ";
            // 
            // amaturesRibbonGroupTriple
            // 
            this.amaturesRibbonGroupTriple.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.amaturesRibbonGroupCustomControl});
            this.amaturesRibbonGroupTriple.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // amaturesRibbonGroupCustomControl
            // 
            this.amaturesRibbonGroupCustomControl.CustomControl = this.amaturesTableControl;
            // 
            // amaturesTableControl
            // 
            this.amaturesTableControl.Location = new System.Drawing.Point(17, 4);
            this.amaturesTableControl.Margin = new System.Windows.Forms.Padding(0);
            this.amaturesTableControl.MinimumSize = new System.Drawing.Size(100, 84);
            this.amaturesTableControl.Name = "amaturesTableControl";
            this.amaturesTableControl.Service = this.mercalliMediaService;
            this.amaturesTableControl.Size = new System.Drawing.Size(840, 84);
            this.amaturesTableControl.TabIndex = 3;
            this.amaturesTableControl.TabStop = false;
            // 
            // exportSettingsContextMenu
            // 
            this.exportSettingsContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.exportSettingsContextMenuItems});
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.kryptonWorkspace);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 124);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(967, 506);
            this.kryptonPanel.TabIndex = 2;
            // 
            // kryptonWorkspace
            // 
            this.kryptonWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonWorkspace.Location = new System.Drawing.Point(0, 0);
            this.kryptonWorkspace.Name = "kryptonWorkspace";
            this.kryptonWorkspace.Root.Children.AddRange(new System.ComponentModel.Component[] {
            this.kryptonWorkspaceSequence5});
            this.kryptonWorkspace.Root.UniqueName = "5B25CF7319D7464A1B8C2C7DFFE23454";
            this.kryptonWorkspace.Root.WorkspaceControl = this.kryptonWorkspace;
            this.kryptonWorkspace.Size = new System.Drawing.Size(967, 506);
            this.kryptonWorkspace.TabIndex = 0;
            this.kryptonWorkspace.TabStop = true;
            this.kryptonWorkspace.ActiveCellChanged += new System.EventHandler<ComponentFactory.Krypton.Workspace.ActiveCellChangedEventArgs>(this.KryptonWorkspace_ActiveCellChanged);
            // 
            // kryptonWorkspaceSequence5
            // 
            this.kryptonWorkspaceSequence5.Children.AddRange(new System.ComponentModel.Component[] {
            this.kryptonWorkspaceSequence1});
            this.kryptonWorkspaceSequence5.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.kryptonWorkspaceSequence5.UniqueName = "6210BE08154049D14289C1649AE8EC11";
            this.kryptonWorkspaceSequence5.WorkspaceControl = null;
            // 
            // kryptonWorkspaceSequence1
            // 
            this.kryptonWorkspaceSequence1.Children.AddRange(new System.ComponentModel.Component[] {
            this.kryptonWorkspaceSequence4,
            this.kryptonWorkspaceSequence2,
            this.histoAndInspectorWorkspaceSequence});
            this.kryptonWorkspaceSequence1.UniqueName = "7A80C9AAF77D435508806E3535FA9CEB";
            this.kryptonWorkspaceSequence1.WorkspaceControl = null;
            // 
            // kryptonWorkspaceSequence4
            // 
            this.kryptonWorkspaceSequence4.Children.AddRange(new System.ComponentModel.Component[] {
            this.inputDeviceWorkspaceCell,
            this.kryptonWorkspaceCell6});
            this.kryptonWorkspaceSequence4.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.kryptonWorkspaceSequence4.StarSize = "8*,50*";
            this.kryptonWorkspaceSequence4.UniqueName = "7F11CDEF5A67442A4F83B316BBC56687";
            this.kryptonWorkspaceSequence4.WorkspaceControl = null;
            // 
            // inputDeviceWorkspaceCell
            // 
            this.inputDeviceWorkspaceCell.AllowPageDrag = true;
            this.inputDeviceWorkspaceCell.AllowTabFocus = false;
            this.inputDeviceWorkspaceCell.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.inputDeviceWorkspaceCell.Button.ContextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.inputDeviceWorkspaceCell.Name = "inputDeviceWorkspaceCell";
            this.inputDeviceWorkspaceCell.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.inputDevicePage});
            this.inputDeviceWorkspaceCell.SelectedIndex = 0;
            this.inputDeviceWorkspaceCell.StarSize = "50*,8*";
            this.inputDeviceWorkspaceCell.UniqueName = "03C84ACA3D0448DCBDBC6E96819A7FFE";
            // 
            // inputDevicePage
            // 
            this.inputDevicePage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.inputDevicePage.Controls.Add(this.joystickDeviceMediaSpeedInfo);
            this.inputDevicePage.Flags = 65534;
            this.inputDevicePage.LastVisibleSet = true;
            this.inputDevicePage.MinimumSize = new System.Drawing.Size(50, 50);
            this.inputDevicePage.Name = "inputDevicePage";
            this.inputDevicePage.Size = new System.Drawing.Size(110, 50);
            this.inputDevicePage.Text = "Input Device";
            this.inputDevicePage.ToolTipTitle = "Page ToolTip";
            this.inputDevicePage.UniqueName = "D09BEA9974464070EF99038645C88A60";
            // 
            // joystickDeviceMediaSpeedInfo
            // 
            this.joystickDeviceMediaSpeedInfo.BackColor = System.Drawing.Color.Transparent;
            this.joystickDeviceMediaSpeedInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.joystickDeviceMediaSpeedInfo.Location = new System.Drawing.Point(0, 0);
            this.joystickDeviceMediaSpeedInfo.Margin = new System.Windows.Forms.Padding(0);
            this.joystickDeviceMediaSpeedInfo.MediaInputDevice = this.mediaJoystickInputDevice;
            this.joystickDeviceMediaSpeedInfo.MediaMidiInputDevice = null;
            this.joystickDeviceMediaSpeedInfo.Name = "joystickDeviceMediaSpeedInfo";
            this.joystickDeviceMediaSpeedInfo.Size = new System.Drawing.Size(110, 50);
            this.joystickDeviceMediaSpeedInfo.TabIndex = 0;
            this.joystickDeviceMediaSpeedInfo.Setup += new System.EventHandler(this.JoystickDeviceMediaSpeedInfo_Setup);
            // 
            // mediaJoystickInputDevice
            // 
            this.mediaJoystickInputDevice.MainForm = this;
            this.mediaJoystickInputDevice.MediaProperty = this.mediaProperty;
            // 
            // kryptonWorkspaceCell6
            // 
            this.kryptonWorkspaceCell6.AllowPageDrag = true;
            this.kryptonWorkspaceCell6.AllowTabFocus = false;
            this.kryptonWorkspaceCell6.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.kryptonWorkspaceCell6.Button.ContextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.kryptonWorkspaceCell6.Name = "kryptonWorkspaceCell6";
            this.kryptonWorkspaceCell6.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.presetsPage,
            this.protocolPage});
            this.kryptonWorkspaceCell6.SelectedIndex = 0;
            this.kryptonWorkspaceCell6.UniqueName = "DE91766F004A4342E680B7F84F084577";
            // 
            // presetsPage
            // 
            this.presetsPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.presetsPage.Controls.Add(this.kryptonPanel1);
            this.presetsPage.Flags = 65534;
            this.presetsPage.LastVisibleSet = true;
            this.presetsPage.MinimumSize = new System.Drawing.Size(50, 50);
            this.presetsPage.Name = "presetsPage";
            this.presetsPage.Size = new System.Drawing.Size(110, 404);
            this.presetsPage.Text = "Presets";
            this.presetsPage.ToolTipTitle = "Page ToolTip";
            this.presetsPage.UniqueName = "1A484E20716040AD739D87A230896E43";
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.presetTreeView);
            this.kryptonPanel1.Controls.Add(this.presetToolStrip);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(110, 404);
            this.kryptonPanel1.TabIndex = 2;
            // 
            // presetTreeView
            // 
            this.presetTreeView.AllowDrop = true;
            this.presetTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.presetTreeView.Location = new System.Drawing.Point(0, 25);
            this.presetTreeView.Name = "presetTreeView";
            this.presetTreeView.Size = new System.Drawing.Size(110, 379);
            this.presetTreeView.TabIndex = 0;
            this.presetTreeView.TextLocalizer = null;
            this.presetTreeView.ValueTree = this.presetValues;
            // 
            // presetValues
            // 
            this.presetValues.FileID = new System.Guid("ab02226c-046b-4a3e-a3d9-ee9c1db3cad6");
            // 
            // presetToolStrip
            // 
            this.presetToolStrip.Font = new System.Drawing.Font("Segoe UI", 9.267326F);
            this.presetToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.presetToolStrip.ImageScalingSize = new System.Drawing.Size(17, 17);
            this.presetToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newPresetToolStripButton,
            this.presetDeleteToolStripButton,
            this.toolStripSeparator1,
            this.newPresetFolderToolStripButton});
            this.presetToolStrip.Location = new System.Drawing.Point(0, 0);
            this.presetToolStrip.Name = "presetToolStrip";
            this.presetToolStrip.Size = new System.Drawing.Size(110, 25);
            this.presetToolStrip.TabIndex = 1;
            this.presetToolStrip.Text = "toolStrip1";
            // 
            // newPresetToolStripButton
            // 
            this.newPresetToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newPresetToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("newPresetToolStripButton.Image")));
            this.newPresetToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newPresetToolStripButton.Name = "newPresetToolStripButton";
            this.newPresetToolStripButton.Size = new System.Drawing.Size(24, 22);
            this.newPresetToolStripButton.Text = "New Preset";
            // 
            // presetDeleteToolStripButton
            // 
            this.presetDeleteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.presetDeleteToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("presetDeleteToolStripButton.Image")));
            this.presetDeleteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.presetDeleteToolStripButton.Name = "presetDeleteToolStripButton";
            this.presetDeleteToolStripButton.Size = new System.Drawing.Size(24, 22);
            this.presetDeleteToolStripButton.Text = "Delete";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // newPresetFolderToolStripButton
            // 
            this.newPresetFolderToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newPresetFolderToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("newPresetFolderToolStripButton.Image")));
            this.newPresetFolderToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newPresetFolderToolStripButton.Name = "newPresetFolderToolStripButton";
            this.newPresetFolderToolStripButton.Size = new System.Drawing.Size(24, 22);
            this.newPresetFolderToolStripButton.Text = "New Folder";
            // 
            // protocolPage
            // 
            this.protocolPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.protocolPage.Controls.Add(this.undoProtocolListView);
            this.protocolPage.Flags = 65534;
            this.protocolPage.LastVisibleSet = true;
            this.protocolPage.MinimumSize = new System.Drawing.Size(50, 50);
            this.protocolPage.Name = "protocolPage";
            this.protocolPage.Size = new System.Drawing.Size(100, 100);
            this.protocolPage.Text = "Logging";
            this.protocolPage.ToolTipTitle = "Page ToolTip";
            this.protocolPage.UniqueName = "FF5D06CD9FC34E0349A5EFB5515AB5A9";
            // 
            // undoProtocolListView
            // 
            this.undoProtocolListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.undoProtocolListView.Location = new System.Drawing.Point(0, 0);
            this.undoProtocolListView.Name = "undoProtocolListView";
            this.undoProtocolListView.Size = new System.Drawing.Size(100, 100);
            this.undoProtocolListView.TabIndex = 0;
            this.undoProtocolListView.UndoService = this.medullaUndoService;
            // 
            // kryptonWorkspaceSequence2
            // 
            this.kryptonWorkspaceSequence2.Children.AddRange(new System.ComponentModel.Component[] {
            this.viewerWorkspaceCell,
            this.mediaBinWorkspaceCell});
            this.kryptonWorkspaceSequence2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.kryptonWorkspaceSequence2.UniqueName = "7114CB28443A4C3BF3AAD2305E90AA8C";
            this.kryptonWorkspaceSequence2.WorkspaceControl = null;
            // 
            // viewerWorkspaceCell
            // 
            this.viewerWorkspaceCell.AllowPageDrag = true;
            this.viewerWorkspaceCell.AllowTabFocus = false;
            this.viewerWorkspaceCell.Bar.ItemAlignment = ComponentFactory.Krypton.Toolkit.RelativePositionAlign.Center;
            this.viewerWorkspaceCell.Bar.ItemMaximumSize = new System.Drawing.Size(800, 200);
            this.viewerWorkspaceCell.Bar.TabBorderStyle = ComponentFactory.Krypton.Toolkit.TabBorderStyle.DockEqual;
            this.viewerWorkspaceCell.Bar.TabStyle = ComponentFactory.Krypton.Toolkit.TabStyle.DockAutoHidden;
            this.viewerWorkspaceCell.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.viewerWorkspaceCell.Button.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator[] {
            this.frameViewFormButtonSpecNavigator});
            this.viewerWorkspaceCell.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.viewerWorkspaceCell.Button.ContextButtonAction = ComponentFactory.Krypton.Navigator.ContextButtonAction.None;
            this.viewerWorkspaceCell.Button.ContextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.viewerWorkspaceCell.Name = "viewerWorkspaceCell";
            this.viewerWorkspaceCell.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.viewerPage});
            this.viewerWorkspaceCell.SelectedIndex = 0;
            this.viewerWorkspaceCell.UniqueName = "DFA5DB4833C0425C19A38F83F626E174";
            // 
            // frameViewFormButtonSpecNavigator
            // 
            this.frameViewFormButtonSpecNavigator.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowUp;
            this.frameViewFormButtonSpecNavigator.TypeRestricted = ComponentFactory.Krypton.Navigator.PaletteNavButtonSpecStyle.ArrowUp;
            this.frameViewFormButtonSpecNavigator.UniqueName = "B225B6807EF54123668E06C29267FF59";
            this.frameViewFormButtonSpecNavigator.Click += new System.EventHandler(this.FrameViewFormButtonSpecNavigator_Click);
            // 
            // viewerPage
            // 
            this.viewerPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.viewerPage.Controls.Add(this.editSplitContainer);
            this.viewerPage.Flags = 65534;
            this.viewerPage.LastVisibleSet = true;
            this.viewerPage.MinimumSize = new System.Drawing.Size(50, 50);
            this.viewerPage.Name = "viewerPage";
            this.viewerPage.Size = new System.Drawing.Size(702, 393);
            this.viewerPage.Text = "-";
            this.viewerPage.TextTitle = "";
            this.viewerPage.ToolTipTitle = "Page ToolTip";
            this.viewerPage.UniqueName = "CE324B4281924E0F3BB7451CE6110114";
            // 
            // editSplitContainer
            // 
            this.editSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.editSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.editSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.editSplitContainer.Name = "editSplitContainer";
            this.editSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // editSplitContainer.Panel1
            // 
            this.editSplitContainer.Panel1.Controls.Add(this.frameView);
            // 
            // editSplitContainer.Panel2
            // 
            this.editSplitContainer.Panel2.Controls.Add(this.timelinePanel);
            this.editSplitContainer.Size = new System.Drawing.Size(702, 393);
            this.editSplitContainer.SplitterDistance = 174;
            this.editSplitContainer.TabIndex = 1;
            // 
            // frameView
            // 
            this.frameView.BackColor = System.Drawing.Color.Transparent;
            this.frameView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameView.Location = new System.Drawing.Point(0, 0);
            this.frameView.MediaBinService = this.sourceMediaBin;
            this.frameView.MediaPlayback = this.mediaPlayback;
            this.frameView.MediaServiceTarget = this.viewMediaService;
            this.frameView.Name = "frameView";
            this.frameView.Service = this.mercalliMediaService;
            this.frameView.Size = new System.Drawing.Size(702, 174);
            this.frameView.TabIndex = 1;
            this.frameView.UIGrear = this.ribbonMediaTranscodeUIGrear;
            this.frameView.DisplayScaleChanged += new System.EventHandler(this.FrameView_DisplayScaleChanged);
            this.frameView.SaveImageHandler += new System.EventHandler<melveLia.MedullaClr.MediaClr.Service.MSSaveImage.ImageEventArgs>(this.FrameView_SaveImageHandler);
            this.frameView.InstantMagnifierEnabledChanged += new System.EventHandler(this.FrameView_InstantMagnifierEnabledChanged);
            // 
            // viewMediaService
            // 
            this.viewMediaService.Name = null;
            // 
            // ribbonMediaTranscodeUIGrear
            // 
            this.ribbonMediaTranscodeUIGrear.AppKeys = this.appKeys;
            this.ribbonMediaTranscodeUIGrear.ApplicationMainForm = this;
            this.ribbonMediaTranscodeUIGrear.ApplicationService = this.applicationService;
            this.ribbonMediaTranscodeUIGrear.CaretMediaService = this.mediaService;
            this.ribbonMediaTranscodeUIGrear.CutAndAddClipButton = this.cutAndAddClipButton;
            this.ribbonMediaTranscodeUIGrear.ExpireDate = new System.DateTime(((long)(0)));
            this.ribbonMediaTranscodeUIGrear.ExpireURL = null;
            this.ribbonMediaTranscodeUIGrear.HelpFileName = null;
            this.ribbonMediaTranscodeUIGrear.HelpFileNamePDF = null;
            this.ribbonMediaTranscodeUIGrear.HelpProvider = this.helpProvider;
            this.ribbonMediaTranscodeUIGrear.LoadStartupMedia = true;
            this.ribbonMediaTranscodeUIGrear.LoadStartupProject = true;
            this.ribbonMediaTranscodeUIGrear.LoggingPrintContextMenuItem = this.printLoggingContextMenuItem;
            this.ribbonMediaTranscodeUIGrear.LoggingSavePdfContextMenuItem = this.saveLoggingPdfContextMenuItem;
            this.ribbonMediaTranscodeUIGrear.LoggingShowContextMenuItem = this.showLoggingContextMenuItem;
            this.ribbonMediaTranscodeUIGrear.MediaBinSource = this.sourceMediaBin;
            this.ribbonMediaTranscodeUIGrear.MediaBinSourceListView = this.sourceMediaBinListView;
            this.ribbonMediaTranscodeUIGrear.MediaBinTarget = this.targetMediaBin;
            this.ribbonMediaTranscodeUIGrear.MediaBinTargetListView = this.targetMediaBinListView;
            this.ribbonMediaTranscodeUIGrear.MediaPlayback = this.mediaPlayback;
            this.ribbonMediaTranscodeUIGrear.MediaProperty = this.mediaProperty;
            this.ribbonMediaTranscodeUIGrear.MediaTranscodeService = this.mediaTranscodeService;
            this.ribbonMediaTranscodeUIGrear.ProjectAppendContextMenuItem = this.appendProjectContextMenuItem;
            this.ribbonMediaTranscodeUIGrear.ProjectManager = this.projectManager;
            this.ribbonMediaTranscodeUIGrear.ProjectMediaExportContextMenuItem = this.mediaExportContextMenuItem;
            this.ribbonMediaTranscodeUIGrear.ProjectMediaImportContextMenuItem = this.mediaImportContextMenuItem;
            this.ribbonMediaTranscodeUIGrear.ProjectNewContextMenuItem = this.newProjectContextMenuItem;
            this.ribbonMediaTranscodeUIGrear.ProjectOpenContextMenuItem = this.openProjectContextMenuItem;
            this.ribbonMediaTranscodeUIGrear.ProjectSaveAsContextMenuItem = this.saveProjectAsContextMenuItem;
            this.ribbonMediaTranscodeUIGrear.ProjectSaveContextMenuItem = this.saveProjectContextMenuItem;
            this.ribbonMediaTranscodeUIGrear.Ribbon = this.kryptonRibbon;
            this.ribbonMediaTranscodeUIGrear.RibbonClearSourceMediaBinButton = this.clearMediaBinRibbonGroupButton;
            this.ribbonMediaTranscodeUIGrear.RibbonImportMediaButton = this.openMediaRibbonGroupButton;
            this.ribbonMediaTranscodeUIGrear.RibbonSceneDetectionCheckButton = this.sceneDetectionRibbonGroupButton;
            this.ribbonMediaTranscodeUIGrear.RibbonSplitscreenHorizontalButton = this.viewHrzSplitRibbonGroupButton;
            this.ribbonMediaTranscodeUIGrear.RibbonSplitscreenSourceButton = this.viewSourceRibbonGroupButton;
            this.ribbonMediaTranscodeUIGrear.RibbonSplitscreenTargetButton = this.viewResultRibbonGroupButton;
            this.ribbonMediaTranscodeUIGrear.RibbonSplitscreenVerticalButton = this.viewVrtSplitRibbonGroupButton;
            this.ribbonMediaTranscodeUIGrear.RibbonStartExportButton = this.exportMediaRibbonGroupButton;
            this.ribbonMediaTranscodeUIGrear.RibbonUIInputDeviceBinCheckbox = this.uiInputDeviceRibbonGroupCheckBox;
            this.ribbonMediaTranscodeUIGrear.RibbonUILoggingBinCheckbox = this.uiLoggingRibbonGroupCheckBox;
            this.ribbonMediaTranscodeUIGrear.RibbonUIMediaBinCheckbox = this.uiMediaBinRibbonGroupCheckBox;
            this.ribbonMediaTranscodeUIGrear.RibbonUIPresetsBinCheckbox = this.uiPresetsRibbonGroupCheckBox;
            this.ribbonMediaTranscodeUIGrear.RibbonUIVideoScopeBinCheckbox = this.uiHistogramRibbonGroupCheckBox;
            this.ribbonMediaTranscodeUIGrear.StatusBar = this.statusStrip;
            this.ribbonMediaTranscodeUIGrear.StatusBarMediaDurationLabel = this.toolStripStatusLabel4;
            this.ribbonMediaTranscodeUIGrear.StatusBarMediaRangeLabel = this.toolStripStatusLabel5;
            this.ribbonMediaTranscodeUIGrear.StatusBarProgressBar = this.toolStripProgressBar;
            this.ribbonMediaTranscodeUIGrear.StatusBarProgressLabel = this.toolStripStatusLabelProgress;
            this.ribbonMediaTranscodeUIGrear.StatusBarVideoFieldOrderLabel = this.toolStripStatusLabel3;
            this.ribbonMediaTranscodeUIGrear.StatusBarVideoFormatLabel = this.toolStripStatusLabel1;
            this.ribbonMediaTranscodeUIGrear.StatusBarVideoRateLabel = this.toolStripStatusLabel2;
            this.ribbonMediaTranscodeUIGrear.TrimmingCheckButton = this.trimmingCheckButton;
            this.ribbonMediaTranscodeUIGrear.TrimmingCheckButtonSize = melveLia.MedullaClr.MediaClr.Krypton.RibbonMediaTranscodeUIGrearComponent.ButtonSizeType.Large;
            this.ribbonMediaTranscodeUIGrear.Tryout = melveLia.MedullaClr.MediaClr.Krypton.RibbonMediaTranscodeUIGrearComponent.TryoutBehavior.Limit;
            this.ribbonMediaTranscodeUIGrear.TutorialEnabled = true;
            this.ribbonMediaTranscodeUIGrear.UndoEnabled = true;
            this.ribbonMediaTranscodeUIGrear.UndoService = this.medullaUndoService;
            this.ribbonMediaTranscodeUIGrear.UpdateCheck = this.updateCheck;
            this.ribbonMediaTranscodeUIGrear.UseMediaExport2021 = true;
            this.ribbonMediaTranscodeUIGrear.VideoTutorialWindow = null;
            this.ribbonMediaTranscodeUIGrear.SceneDetectionStarted += new System.EventHandler(this.RibbonMediaTranscodeUIGrear_SceneDetectionStarted);
            this.ribbonMediaTranscodeUIGrear.RefreshCanvasVideo += new System.EventHandler(this.RibbonMediaTranscodeUIGrear_RefreshCanvasVideo);
            this.ribbonMediaTranscodeUIGrear.Load += new System.EventHandler(this.RibbonMediaTranscodeUIGrear_Load);
            this.ribbonMediaTranscodeUIGrear.UIConfigChanged += new System.EventHandler(this.RibbonMediaTranscodeUIGrear_UIConfigChanged);
            this.ribbonMediaTranscodeUIGrear.ExecuteArgs += new System.EventHandler<melveLia.MedullaClr.MediaClr.Krypton.RibbonMediaTranscodeUIGrearComponent.ExecuteEventArgs>(this.RibbonMediaTranscodeUIGrear_ExecuteArgs);
            // 
            // cutAndAddClipButton
            // 
            this.cutAndAddClipButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cutAndAddClipButton.CanFocus = false;
            this.cutAndAddClipButton.Location = new System.Drawing.Point(45, 23);
            this.cutAndAddClipButton.Margin = new System.Windows.Forms.Padding(1);
            this.cutAndAddClipButton.Name = "cutAndAddClipButton";
            this.cutAndAddClipButton.Size = new System.Drawing.Size(28, 26);
            this.cutAndAddClipButton.TabIndex = 7;
            this.cutAndAddClipButton.Values.Text = "x";
            this.cutAndAddClipButton.Click += new System.EventHandler(this.ClipRangeButton_ForwardFocus);
            // 
            // targetMediaBinListView
            // 
            this.targetMediaBinListView.AllowDrop = true;
            this.targetMediaBinListView.BackColor = System.Drawing.Color.DimGray;
            this.targetMediaBinListView.ClipsLinkedTo = melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewControl.BinClipLinking.OnlyBinServiceClips;
            this.targetMediaBinListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.targetMediaBinListView.ExportBinService = this.mediaExportBinService;
            this.targetMediaBinListView.ExportTextColor = System.Drawing.Color.Coral;
            this.targetMediaBinListView.ForeColor = System.Drawing.Color.White;
            this.targetMediaBinListView.Location = new System.Drawing.Point(0, 25);
            this.targetMediaBinListView.MediaBinService = this.targetMediaBin;
            this.targetMediaBinListView.MediaPlayback = this.mediaPlayback;
            this.targetMediaBinListView.Name = "targetMediaBinListView";
            this.targetMediaBinListView.Selecting = melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewSelecting.Checkbox;
            this.targetMediaBinListView.Size = new System.Drawing.Size(139, 294);
            this.targetMediaBinListView.Style = melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewStyle.TranscodeTarget;
            this.targetMediaBinListView.TabIndex = 0;
            this.targetMediaBinListView.View = System.Windows.Forms.View.Details;
            // 
            // mediaTranscodeService
            // 
            this.mediaTranscodeService.ExportFileFormat = null;
            this.mediaTranscodeService.MediaProperty = this.mediaProperty;
            this.mediaTranscodeService.MediaService = this.mediaService;
            this.mediaTranscodeService.SourceMediaBin = this.sourceMediaBin;
            this.mediaTranscodeService.SplitscreenSourceDecoImage = null;
            this.mediaTranscodeService.SplitscreenTargetDecoImage = null;
            this.mediaTranscodeService.TargetMediaBin = this.targetMediaBin;
            this.mediaTranscodeService.UndoService = this.medullaUndoService;
            this.mediaTranscodeService.CreateClipTranscoder += new System.EventHandler<melveLia.MedullaClr.MediaClr.Service.MediaTranscodeServiceComponent.CreateClipTranscoderEventArgs>(this.MediaTranscodeService_CreateClipTranscoder);
            this.mediaTranscodeService.FinishedClipTranscoder += new System.EventHandler<melveLia.MedullaClr.MediaClr.Service.MediaTranscodeServiceComponent.FinishedClipTranscoderEventArgs>(this.MediaTranscodeService_FinishedClipTranscoder);
            this.mediaTranscodeService.BeginTranscoding += new System.EventHandler(this.MediaTranscodeService_BeginTranscoding);
            this.mediaTranscodeService.EndTranscoding += new System.EventHandler(this.MediaTranscodeService_EndTranscoding);
            this.mediaTranscodeService.SplitscreenChanged += new System.EventHandler(this.mediaTranscodeService_SplitscreenChanged);
            // 
            // trimmingCheckButton
            // 
            this.trimmingCheckButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.trimmingCheckButton.CanFocus = false;
            this.trimmingCheckButton.Location = new System.Drawing.Point(0, 8);
            this.trimmingCheckButton.Margin = new System.Windows.Forms.Padding(0);
            this.trimmingCheckButton.Name = "trimmingCheckButton";
            this.editToolTableLayoutPanel.SetRowSpan(this.trimmingCheckButton, 2);
            this.trimmingCheckButton.Size = new System.Drawing.Size(34, 34);
            this.trimmingCheckButton.TabIndex = 8;
            this.trimmingCheckButton.Values.Text = "<>";
            // 
            // updateCheck
            // 
            this.updateCheck.DownloadPath = null;
            this.updateCheck.HistoryPath = null;
            this.updateCheck.Setup32bitPath = null;
            this.updateCheck.Setup64bitPath = null;
            // 
            // timelinePanel
            // 
            this.timelinePanel.Controls.Add(this.editTableLayoutPanel);
            this.timelinePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timelinePanel.Location = new System.Drawing.Point(0, 0);
            this.timelinePanel.Margin = new System.Windows.Forms.Padding(0);
            this.timelinePanel.Name = "timelinePanel";
            this.timelinePanel.Size = new System.Drawing.Size(702, 214);
            this.timelinePanel.TabIndex = 0;
            // 
            // editTableLayoutPanel
            // 
            this.editTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.editTableLayoutPanel.ColumnCount = 3;
            this.editTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.editTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.editTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.editTableLayoutPanel.Controls.Add(this.timeCodeEdit, 0, 0);
            this.editTableLayoutPanel.Controls.Add(this.playCtrl, 1, 0);
            this.editTableLayoutPanel.Controls.Add(this.editToolTableLayoutPanel, 2, 0);
            this.editTableLayoutPanel.Controls.Add(this.timelineTableLayoutPanel, 0, 1);
            this.editTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.editTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.editTableLayoutPanel.Name = "editTableLayoutPanel";
            this.editTableLayoutPanel.RowCount = 2;
            this.editTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.editTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.editTableLayoutPanel.Size = new System.Drawing.Size(702, 214);
            this.editTableLayoutPanel.TabIndex = 7;
            // 
            // timeCodeEdit
            // 
            this.timeCodeEdit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.timeCodeEdit.AutoSize = true;
            this.timeCodeEdit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.timeCodeEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.timeCodeEdit.Location = new System.Drawing.Point(3, 10);
            this.timeCodeEdit.MediaProperty = this.mediaProperty;
            this.timeCodeEdit.MinimumSize = new System.Drawing.Size(119, 26);
            this.timeCodeEdit.Name = "timeCodeEdit";
            this.timeCodeEdit.Size = new System.Drawing.Size(123, 38);
            this.timeCodeEdit.TabIndex = 1;
            // 
            // playCtrl
            // 
            this.playCtrl.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.playCtrl.Location = new System.Drawing.Point(228, 3);
            this.playCtrl.MediaBinService = this.sourceMediaBin;
            this.playCtrl.MediaPlaybackService = this.mediaPlayback;
            this.playCtrl.MediaProperty = this.mediaProperty;
            this.playCtrl.MinimumSize = new System.Drawing.Size(100, 40);
            this.playCtrl.Name = "playCtrl";
            this.playCtrl.ShowGotoCutIOButton = true;
            this.playCtrl.ShowPageNavButton = true;
            this.playCtrl.ShowRepeatingButton = true;
            this.playCtrl.ShowSpeedButton = true;
            this.playCtrl.Size = new System.Drawing.Size(295, 52);
            this.playCtrl.TabIndex = 0;
            this.playCtrl.TimeSliceNatigation = false;
            // 
            // editToolTableLayoutPanel
            // 
            this.editToolTableLayoutPanel.ColumnCount = 2;
            this.editToolTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.editToolTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.editToolTableLayoutPanel.Controls.Add(this.clipRangeButton, 1, 0);
            this.editToolTableLayoutPanel.Controls.Add(this.cutAndAddClipButton, 1, 1);
            this.editToolTableLayoutPanel.Controls.Add(this.trimmingCheckButton, 0, 0);
            this.editToolTableLayoutPanel.Location = new System.Drawing.Point(622, 0);
            this.editToolTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.editToolTableLayoutPanel.Name = "editToolTableLayoutPanel";
            this.editToolTableLayoutPanel.RowCount = 2;
            this.editToolTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.editToolTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.editToolTableLayoutPanel.Size = new System.Drawing.Size(80, 49);
            this.editToolTableLayoutPanel.TabIndex = 9;
            // 
            // clipRangeButton
            // 
            this.clipRangeButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.clipRangeButton.BackColor = System.Drawing.Color.Transparent;
            this.clipRangeButton.BorderRounding = 0;
            this.clipRangeButton.ButtonPadding = new System.Windows.Forms.Padding(0);
            this.clipRangeButton.CustomMarkInToolTipText = null;
            this.clipRangeButton.CustomMarkOutToolTipText = null;
            this.clipRangeButton.FillColorB = System.Drawing.Color.DarkTurquoise;
            this.clipRangeButton.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonLowProfile;
            this.clipRangeButton.Location = new System.Drawing.Point(34, 0);
            this.clipRangeButton.Margin = new System.Windows.Forms.Padding(0);
            this.clipRangeButton.MediaProperty = this.mediaProperty;
            this.clipRangeButton.Name = "clipRangeButton";
            this.clipRangeButton.Size = new System.Drawing.Size(51, 22);
            this.clipRangeButton.TabIndex = 6;
            this.clipRangeButton.Type = melveLia.MedullaClr.MediaClr.Krypton.RangeButtonControl.RangeType.Clip;
            this.clipRangeButton.ForwardFocus += new System.EventHandler(this.ClipRangeButton_ForwardFocus);
            // 
            // timelineTableLayoutPanel
            // 
            this.timelineTableLayoutPanel.ColumnCount = 2;
            this.editTableLayoutPanel.SetColumnSpan(this.timelineTableLayoutPanel, 3);
            this.timelineTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.timelineTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.timelineTableLayoutPanel.Controls.Add(this.timeRuler, 0, 0);
            this.timelineTableLayoutPanel.Controls.Add(this.pathologyChart, 0, 1);
            this.timelineTableLayoutPanel.Controls.Add(this.timeRulerHrzScrollbar, 0, 2);
            this.timelineTableLayoutPanel.Controls.Add(this.pathologyChartSelector, 1, 2);
            this.timelineTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timelineTableLayoutPanel.Location = new System.Drawing.Point(0, 58);
            this.timelineTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.timelineTableLayoutPanel.Name = "timelineTableLayoutPanel";
            this.timelineTableLayoutPanel.RowCount = 3;
            this.timelineTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.timelineTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.timelineTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.timelineTableLayoutPanel.Size = new System.Drawing.Size(702, 156);
            this.timelineTableLayoutPanel.TabIndex = 6;
            // 
            // timeRuler
            //
            this.timelineTableLayoutPanel.SetColumnSpan(this.timeRuler, 2);
            this.timeRuler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timeRuler.Location = new System.Drawing.Point(0, 0);
            this.timeRuler.Margin = new System.Windows.Forms.Padding(0);
            this.timeRuler.MediaBin = this.sourceMediaBin;
            this.timeRuler.MediaProperty = this.mediaProperty;
            this.timeRuler.MediaService = this.viewMediaService;
            this.timeRuler.Name = "timeRuler";
            this.timeRuler.NeedleKnobOffset = new System.Drawing.Point(0, 0);
            this.timeRuler.Online = false;
            this.timeRuler.PlaybackService = this.mediaPlayback;
            this.timeRuler.ShowCaptureTime = true;
            this.timeRuler.ShowFrameCacheMarks = true;
            this.timeRuler.ShowTooptips = true;
            this.timeRuler.Size = new System.Drawing.Size(702, 30);
            this.timeRuler.SpliceText = null;
            this.timeRuler.TabIndex = 2;
            // 
            // pathologyChart
            // 
            this.pathologyChart.Chart = melveLia.MercalliUI.PathologyChartType.Shake;
            this.timelineTableLayoutPanel.SetColumnSpan(this.pathologyChart, 2);
            this.pathologyChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pathologyChart.Location = new System.Drawing.Point(3, 33);
            this.pathologyChart.Name = "pathologyChart";
            this.pathologyChart.Service = this.mercalliMediaService;
            this.pathologyChart.Size = new System.Drawing.Size(696, 98);
            this.pathologyChart.TabIndex = 4;
            // 
            // timeRulerHrzScrollbar
            // 
            this.timeRulerHrzScrollbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timeRulerHrzScrollbar.Location = new System.Drawing.Point(0, 134);
            this.timeRulerHrzScrollbar.Margin = new System.Windows.Forms.Padding(0);
            this.timeRulerHrzScrollbar.Name = "timeRulerHrzScrollbar";
            this.timeRulerHrzScrollbar.ShowMeasureModeButton = true;
            this.timeRulerHrzScrollbar.ShowSlider = true;
            this.timeRulerHrzScrollbar.ShowZoomButtons = true;
            this.timeRulerHrzScrollbar.Size = new System.Drawing.Size(580, 22);
            this.timeRulerHrzScrollbar.TabIndex = 3;
            this.timeRulerHrzScrollbar.TimelineRulerService = this.timelineRulerService;
            // 
            // timelineRulerService
            // 
            this.timelineRulerService.AppKeys = this.appKeys;
            this.timelineRulerService.MediaProperty = this.mediaProperty;
            this.timelineRulerService.Ruler = this.timeRuler;
            this.timelineRulerService.RulerControl = this.timeRuler;
            this.timelineRulerService.Slave1 = this.pathologyChart;
            this.timelineRulerService.SyncDisplayMetricsFrom = this.timeRuler;
            // 
            // pathologyChartSelector
            // 
            this.pathologyChartSelector.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pathologyChartSelector.AutoSize = true;
            this.pathologyChartSelector.BackColor = System.Drawing.Color.Transparent;
            this.pathologyChartSelector.ChartControl = this.pathologyChart;
            this.pathologyChartSelector.Location = new System.Drawing.Point(580, 135);
            this.pathologyChartSelector.Margin = new System.Windows.Forms.Padding(0);
            this.pathologyChartSelector.Name = "pathologyChartSelector";
            this.pathologyChartSelector.Service = this.mercalliMediaService;
            this.pathologyChartSelector.Size = new System.Drawing.Size(122, 19);
            this.pathologyChartSelector.TabIndex = 5;
            // 
            // mediaBinWorkspaceCell
            // 
            this.mediaBinWorkspaceCell.AllowPageDrag = true;
            this.mediaBinWorkspaceCell.AllowTabFocus = false;
            this.mediaBinWorkspaceCell.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.mediaBinWorkspaceCell.Button.ContextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.mediaBinWorkspaceCell.Name = "mediaBinWorkspaceCell";
            this.mediaBinWorkspaceCell.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.sourceIconMediaBinPage});
            this.mediaBinWorkspaceCell.SelectedIndex = 0;
            this.mediaBinWorkspaceCell.StarSize = "50*,10*";
            this.mediaBinWorkspaceCell.UniqueName = "721804221F114067CF8325CF6A0E14C3";
            // 
            // sourceIconMediaBinPage
            // 
            this.sourceIconMediaBinPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.sourceIconMediaBinPage.Controls.Add(this.sourceIconMediaBinListView);
            this.sourceIconMediaBinPage.Flags = 65534;
            this.sourceIconMediaBinPage.LastVisibleSet = true;
            this.sourceIconMediaBinPage.MinimumSize = new System.Drawing.Size(50, 10);
            this.sourceIconMediaBinPage.Name = "sourceIconMediaBinPage";
            this.sourceIconMediaBinPage.Size = new System.Drawing.Size(702, 56);
            this.sourceIconMediaBinPage.Text = "Media Bin";
            this.sourceIconMediaBinPage.ToolTipTitle = "Page ToolTip";
            this.sourceIconMediaBinPage.UniqueName = "B6B500F3DE344151698EB7387D51A217";
            // 
            // histoAndInspectorWorkspaceSequence
            // 
            this.histoAndInspectorWorkspaceSequence.Children.AddRange(new System.ComponentModel.Component[] {
            this.histogramWorkspaceCell,
            this.inspectorWorkspaceCell});
            this.histoAndInspectorWorkspaceSequence.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.histoAndInspectorWorkspaceSequence.StarSize = "10*,50*";
            this.histoAndInspectorWorkspaceSequence.UniqueName = "F763036EDB3B4784DEBAB543D484AE69";
            this.histoAndInspectorWorkspaceSequence.WorkspaceControl = null;
            // 
            // histogramWorkspaceCell
            // 
            this.histogramWorkspaceCell.AllowPageDrag = true;
            this.histogramWorkspaceCell.AllowTabFocus = false;
            this.histogramWorkspaceCell.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.histogramWorkspaceCell.Button.ContextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.histogramWorkspaceCell.Button.NextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.histogramWorkspaceCell.Button.PreviousButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.histogramWorkspaceCell.Name = "histogramWorkspaceCell";
            this.histogramWorkspaceCell.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.videoScopePage});
            this.histogramWorkspaceCell.SelectedIndex = 0;
            this.histogramWorkspaceCell.StarSize = "50*,7*";
            this.histogramWorkspaceCell.UniqueName = "739AB8F28C4444EF20B1E5117CA3DC8B";
            // 
            // videoScopePage
            // 
            this.videoScopePage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.videoScopePage.Controls.Add(this.videoScopeView);
            this.videoScopePage.Flags = 65534;
            this.videoScopePage.LastVisibleSet = true;
            this.videoScopePage.MinimumSize = new System.Drawing.Size(50, 50);
            this.videoScopePage.Name = "videoScopePage";
            this.videoScopePage.Size = new System.Drawing.Size(139, 50);
            this.videoScopePage.Text = "Histogram";
            this.videoScopePage.ToolTipTitle = "Page ToolTip";
            this.videoScopePage.UniqueName = "614D6C067B174D153FA06556F51516DA";
            // 
            // videoScopeView
            // 
            this.videoScopeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoScopeView.Location = new System.Drawing.Point(0, 0);
            this.videoScopeView.Name = "videoScopeView";
            this.videoScopeView.Size = new System.Drawing.Size(139, 50);
            this.videoScopeView.TabIndex = 0;
            this.videoScopeView.Type = melveLia.MedullaClr.MediaClr.FormControls.VideoScopeViewControl.ScopeType.Spectrum;
            // 
            // inspectorWorkspaceCell
            // 
            this.inspectorWorkspaceCell.AllowPageDrag = true;
            this.inspectorWorkspaceCell.AllowTabFocus = false;
            this.inspectorWorkspaceCell.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.inspectorWorkspaceCell.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.inspectorWorkspaceCell.Button.ContextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.ShowEnabled;
            this.inspectorWorkspaceCell.Name = "inspectorWorkspaceCell";
            this.inspectorWorkspaceCell.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.infoMediaPage,
            this.stabiSettingsPage,
            this.effectMediaPage,
            this.sourceMediaBinPage,
            this.targetMediaBinPage});
            this.inspectorWorkspaceCell.SelectedIndex = 0;
            this.inspectorWorkspaceCell.UniqueName = "3EAA4260426D44E14FB4B0699E71C716";
            this.inspectorWorkspaceCell.Selecting += new System.EventHandler<ComponentFactory.Krypton.Navigator.KryptonPageCancelEventArgs>(this.InspectorWorkspaceCell_Selecting);
            // 
            // infoMediaPage
            // 
            this.infoMediaPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.infoMediaPage.Controls.Add(this.infoMediaPanel);
            this.infoMediaPage.Flags = 65534;
            this.infoMediaPage.LastVisibleSet = true;
            this.infoMediaPage.MinimumSize = new System.Drawing.Size(50, 50);
            this.infoMediaPage.Name = "infoMediaPage";
            this.infoMediaPage.Size = new System.Drawing.Size(139, 412);
            this.infoMediaPage.Text = "Info";
            this.infoMediaPage.ToolTipTitle = "Page ToolTip";
            this.infoMediaPage.UniqueName = "8B1E2EFDC1FD45394D87CF05208AA092";
            // 
            // infoMediaPanel
            // 
            this.infoMediaPanel.AutoScroll = true;
            this.infoMediaPanel.Controls.Add(this.mediaInfoTable);
            this.infoMediaPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoMediaPanel.Location = new System.Drawing.Point(0, 0);
            this.infoMediaPanel.Name = "infoMediaPanel";
            this.infoMediaPanel.Size = new System.Drawing.Size(139, 412);
            this.infoMediaPanel.TabIndex = 0;
            // 
            // mediaInfoTable
            // 
            this.mediaInfoTable.AutoSize = true;
            this.mediaInfoTable.BackColor = System.Drawing.Color.Transparent;
            this.mediaInfoTable.CameraTypeVisible = false;
            this.mediaInfoTable.DisplayOrientationVisible = true;
            this.mediaInfoTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mediaInfoTable.Location = new System.Drawing.Point(0, 0);
            this.mediaInfoTable.MediaProperty = this.mediaProperty;
            this.mediaInfoTable.Name = "mediaInfoTable";
            this.mediaInfoTable.Size = new System.Drawing.Size(139, 412);
            this.mediaInfoTable.SphericalVisible = false;
            this.mediaInfoTable.TabIndex = 0;
            // 
            // stabiSettingsPage
            // 
            this.stabiSettingsPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.stabiSettingsPage.Flags = 65534;
            this.stabiSettingsPage.LastVisibleSet = true;
            this.stabiSettingsPage.MinimumSize = new System.Drawing.Size(50, 50);
            this.stabiSettingsPage.Name = "stabiSettingsPage";
            this.stabiSettingsPage.Size = new System.Drawing.Size(139, 412);
            this.stabiSettingsPage.Text = "Stabilization";
            this.stabiSettingsPage.ToolTipTitle = "Page ToolTip";
            this.stabiSettingsPage.UniqueName = "B4044480C25D4802BE90993C736ABB00";
            // 
            // effectMediaPage
            // 
            this.effectMediaPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.effectMediaPage.Flags = 65534;
            this.effectMediaPage.LastVisibleSet = true;
            this.effectMediaPage.MinimumSize = new System.Drawing.Size(50, 50);
            this.effectMediaPage.Name = "effectMediaPage";
            this.effectMediaPage.Size = new System.Drawing.Size(139, 412);
            this.effectMediaPage.Text = "Effects";
            this.effectMediaPage.ToolTipTitle = "Page ToolTip";
            this.effectMediaPage.UniqueName = "2627C8E652CB4EB99DB634433F12AEAD";
            // 
            // sourceMediaBinPage
            // 
            this.sourceMediaBinPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.sourceMediaBinPage.Controls.Add(this.sourceMediaBinListView);
            this.sourceMediaBinPage.Controls.Add(this.sourceMediaBinTools);
            this.sourceMediaBinPage.Flags = 65534;
            this.sourceMediaBinPage.LastVisibleSet = true;
            this.sourceMediaBinPage.MinimumSize = new System.Drawing.Size(50, 50);
            this.sourceMediaBinPage.Name = "sourceMediaBinPage";
            this.sourceMediaBinPage.Size = new System.Drawing.Size(139, 319);
            this.sourceMediaBinPage.Text = "Source";
            this.sourceMediaBinPage.ToolTipTitle = "Page ToolTip";
            this.sourceMediaBinPage.UniqueName = "9EB0516D46DC4D555FB05953EDE45D6A";
            // 
            // sourceMediaBinTools
            // 
            this.sourceMediaBinTools.AutoSize = true;
            this.sourceMediaBinTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.sourceMediaBinTools.ListView = this.sourceMediaBinListView;
            this.sourceMediaBinTools.Location = new System.Drawing.Point(0, 0);
            this.sourceMediaBinTools.MediaClipBin = this.sourceMediaBin;
            this.sourceMediaBinTools.Name = "sourceMediaBinTools";
            this.sourceMediaBinTools.ShowAdd = true;
            this.sourceMediaBinTools.ShowProperty = true;
            this.sourceMediaBinTools.ShowRemove = true;
            this.sourceMediaBinTools.Size = new System.Drawing.Size(139, 25);
            this.sourceMediaBinTools.TabIndex = 1;
            this.sourceMediaBinTools.EditProperties += new System.EventHandler<melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewControl.ItemEventArgs>(this.SourceMediaBinTools_EditProperties);
            // 
            // targetMediaBinPage
            // 
            this.targetMediaBinPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.targetMediaBinPage.Controls.Add(this.targetMediaBinListView);
            this.targetMediaBinPage.Controls.Add(this.targetMediaBinTools);
            this.targetMediaBinPage.Flags = 65534;
            this.targetMediaBinPage.LastVisibleSet = true;
            this.targetMediaBinPage.MinimumSize = new System.Drawing.Size(50, 50);
            this.targetMediaBinPage.Name = "targetMediaBinPage";
            this.targetMediaBinPage.Size = new System.Drawing.Size(139, 319);
            this.targetMediaBinPage.Text = "Target";
            this.targetMediaBinPage.ToolTipTitle = "Page ToolTip";
            this.targetMediaBinPage.UniqueName = "53796AF1FAB54BD46EA712CA1713E407";
            // 
            // targetMediaBinTools
            // 
            this.targetMediaBinTools.AutoSize = true;
            this.targetMediaBinTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.targetMediaBinTools.DoubleClickProperty = true;
            this.targetMediaBinTools.ListView = this.targetMediaBinListView;
            this.targetMediaBinTools.Location = new System.Drawing.Point(0, 0);
            this.targetMediaBinTools.MediaClipBin = this.targetMediaBin;
            this.targetMediaBinTools.Name = "targetMediaBinTools";
            this.targetMediaBinTools.ShowMoveUpDown = true;
            this.targetMediaBinTools.ShowOpenFolder = true;
            this.targetMediaBinTools.ShowProperty = true;
            this.targetMediaBinTools.ShowRemove = true;
            this.targetMediaBinTools.Size = new System.Drawing.Size(139, 25);
            this.targetMediaBinTools.TabIndex = 2;
            this.targetMediaBinTools.EditProperties += new System.EventHandler<melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewControl.ItemEventArgs>(this.TargetMediaBinTools_EditProperties);
            this.targetMediaBinTools.OpenFolder += new System.EventHandler<melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewControl.ItemEventArgs>(this.TargetMediaBinTools_OpenFolder);
            // 
            // kryptonPage2
            // 
            this.kryptonPage2.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage2.Flags = 65534;
            this.kryptonPage2.LastVisibleSet = true;
            this.kryptonPage2.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage2.Name = "kryptonPage2";
            this.kryptonPage2.Size = new System.Drawing.Size(100, 100);
            this.kryptonPage2.Text = "kryptonPage2";
            this.kryptonPage2.ToolTipTitle = "Page ToolTip";
            this.kryptonPage2.UniqueName = "9F370955698A432321AE12571D503065";
            // 
            // kryptonPage4
            // 
            this.kryptonPage4.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage4.Flags = 65534;
            this.kryptonPage4.LastVisibleSet = true;
            this.kryptonPage4.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage4.Name = "kryptonPage4";
            this.kryptonPage4.Size = new System.Drawing.Size(100, 100);
            this.kryptonPage4.Text = "kryptonPage4";
            this.kryptonPage4.ToolTipTitle = "Page ToolTip";
            this.kryptonPage4.UniqueName = "67C65243F2FC4D65AEA90D2B1B7A5154";
            // 
            // kryptonPage6
            // 
            this.kryptonPage6.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage6.Flags = 65534;
            this.kryptonPage6.LastVisibleSet = true;
            this.kryptonPage6.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage6.Name = "kryptonPage6";
            this.kryptonPage6.Size = new System.Drawing.Size(100, 100);
            this.kryptonPage6.Text = "kryptonPage6";
            this.kryptonPage6.ToolTipTitle = "Page ToolTip";
            this.kryptonPage6.UniqueName = "8C52F7BB6CB546D65E9D656211A562FA";
            // 
            // kryptonWorkspaceCell2
            // 
            this.kryptonWorkspaceCell2.AllowPageDrag = true;
            this.kryptonWorkspaceCell2.AllowTabFocus = false;
            this.kryptonWorkspaceCell2.Name = "kryptonWorkspaceCell2";
            this.kryptonWorkspaceCell2.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.kryptonPage1,
            this.kryptonPage3});
            this.kryptonWorkspaceCell2.SelectedIndex = 0;
            this.kryptonWorkspaceCell2.UniqueName = "90A76523ACB44E9F3698D178BC55CC80";
            // 
            // kryptonPage1
            // 
            this.kryptonPage1.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage1.Flags = 65534;
            this.kryptonPage1.LastVisibleSet = true;
            this.kryptonPage1.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage1.Name = "kryptonPage1";
            this.kryptonPage1.Size = new System.Drawing.Size(248, 122);
            this.kryptonPage1.Text = "kryptonPage1";
            this.kryptonPage1.ToolTipTitle = "Page ToolTip";
            this.kryptonPage1.UniqueName = "18298E91E9BF4341429D9AE7B6CBA3B0";
            // 
            // kryptonPage3
            // 
            this.kryptonPage3.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage3.Flags = 65534;
            this.kryptonPage3.LastVisibleSet = true;
            this.kryptonPage3.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage3.Name = "kryptonPage3";
            this.kryptonPage3.Size = new System.Drawing.Size(100, 100);
            this.kryptonPage3.Text = "kryptonPage3";
            this.kryptonPage3.ToolTipTitle = "Page ToolTip";
            this.kryptonPage3.UniqueName = "77FDFF3B942145FAC69B4D648F8304DB";
            // 
            // kryptonWorkspaceCell4
            // 
            this.kryptonWorkspaceCell4.AllowPageDrag = true;
            this.kryptonWorkspaceCell4.AllowTabFocus = false;
            this.kryptonWorkspaceCell4.Name = "kryptonWorkspaceCell4";
            this.kryptonWorkspaceCell4.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.kryptonPage5,
            this.kryptonPage7});
            this.kryptonWorkspaceCell4.SelectedIndex = 0;
            this.kryptonWorkspaceCell4.UniqueName = "0D303E7DA521474CF29990034CA40681";
            // 
            // kryptonPage5
            // 
            this.kryptonPage5.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage5.Flags = 65534;
            this.kryptonPage5.LastVisibleSet = true;
            this.kryptonPage5.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage5.Name = "kryptonPage5";
            this.kryptonPage5.Size = new System.Drawing.Size(248, 122);
            this.kryptonPage5.Text = "kryptonPage5";
            this.kryptonPage5.ToolTipTitle = "Page ToolTip";
            this.kryptonPage5.UniqueName = "179DA5BDD5C54CF51094804F581EC072";
            // 
            // kryptonPage7
            // 
            this.kryptonPage7.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage7.Flags = 65534;
            this.kryptonPage7.LastVisibleSet = true;
            this.kryptonPage7.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage7.Name = "kryptonPage7";
            this.kryptonPage7.Size = new System.Drawing.Size(100, 100);
            this.kryptonPage7.Text = "kryptonPage7";
            this.kryptonPage7.ToolTipTitle = "Page ToolTip";
            this.kryptonPage7.UniqueName = "A36620E1720E401D71B0714E4FCDA054";
            // 
            // updateTimer
            // 
            this.updateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
            // 
            // paV2Service
            // 
            this.paV2Service.ApplicationService = this.applicationService;
            this.paV2Service.Deactivateable = true;
            this.paV2Service.IvKeyID = 0;
            this.paV2Service.ProductID = ((long)(6));
            this.paV2Service.ProductName = "prodrenalinSAL";
            this.paV2Service.ProductVersion1000 = 2000;
            this.paV2Service.RegistryPath = "Software\\melveLia\\ProDrenalin\\2.0";
            // 
            // kryptonPage9
            // 
            this.kryptonPage9.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage9.Flags = 65534;
            this.kryptonPage9.LastVisibleSet = true;
            this.kryptonPage9.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage9.Name = "kryptonPage9";
            this.kryptonPage9.Size = new System.Drawing.Size(100, 100);
            this.kryptonPage9.Text = "kryptonPage9";
            this.kryptonPage9.ToolTipTitle = "Page ToolTip";
            this.kryptonPage9.UniqueName = "71123E9FB1A9489293B51153D19378F4";
            // 
            // presetService
            // 
            this.presetService.DeleteToolStripButton = this.presetDeleteToolStripButton;
            this.presetService.NewFolderToolStripButton = this.newPresetFolderToolStripButton;
            this.presetService.NewPresetToolStripButton = this.newPresetToolStripButton;
            this.presetService.TreeView = this.presetTreeView;
            this.presetService.Values = this.presetValues;
            this.presetService.GetUpdatePresetFilter += new System.EventHandler<melveLia.MedullaClr.MediaClr.Krypton.PresetValueTreeService.PresetDataEventArgs>(this.PresetService_GetUpdatePresetFilter);
            this.presetService.UpdatePresetData += new System.EventHandler<melveLia.MedullaClr.MediaClr.Krypton.PresetValueTreeService.PresetDataEventArgs>(this.PresetService_UpdatePresetData);
            this.presetService.ApplyPresetData += new System.EventHandler<melveLia.MedullaClr.MediaClr.Krypton.PresetValueTreeService.PresetDataEventArgs>(this.PresetService_ApplyPresetData);
            this.presetService.AligibleStatus += new System.EventHandler<melveLia.MedullaClr.MediaClr.Krypton.PresetValueTreeService.AligibleStatusEventArgs>(this.PresetService_AligibleStatus);
            // 
            // kryptonPage10
            // 
            this.kryptonPage10.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage10.Flags = 65534;
            this.kryptonPage10.LastVisibleSet = true;
            this.kryptonPage10.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage10.Name = "kryptonPage10";
            this.kryptonPage10.Size = new System.Drawing.Size(100, 100);
            this.kryptonPage10.Text = "kryptonPage10";
            this.kryptonPage10.ToolTipTitle = "Page ToolTip";
            this.kryptonPage10.UniqueName = "C812362C38304DFE8D9C59F3FBCF3EC2";
            // 
            // kryptonPage11
            // 
            this.kryptonPage11.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage11.Flags = 65534;
            this.kryptonPage11.LastVisibleSet = true;
            this.kryptonPage11.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage11.Name = "kryptonPage11";
            this.kryptonPage11.Size = new System.Drawing.Size(100, 100);
            this.kryptonPage11.Text = "kryptonPage11";
            this.kryptonPage11.ToolTipTitle = "Page ToolTip";
            this.kryptonPage11.UniqueName = "3D794F22DDD74A124E8253112C6A58A7";
            // 
            // mediaBinService
            // 
            this.mediaBinService.ListView0 = this.sourceMediaBinListView;
            this.mediaBinService.ListView1 = this.sourceIconMediaBinListView;
            this.mediaBinService.MediaBin = this.sourceMediaBin;
            this.mediaBinService.ShowPropertiesMenu = true;
            this.mediaBinService.EditProperties += new System.EventHandler<melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewControl.ItemEventArgs>(this.SourceMediaBinTools_EditProperties);
            // 
            // frameViewOptionMenu
            // 
            this.frameViewOptionMenu.FrameView = null;
            // 
            // mediaAnalyseTranscodeService
            // 
            this.mediaAnalyseTranscodeService.ExportBinService = this.mediaExportBinService;
            this.mediaAnalyseTranscodeService.ExportFileFormat = null;
            this.mediaAnalyseTranscodeService.MediaService = this.mediaService;
            this.mediaAnalyseTranscodeService.SourceClipsLinkedTo = melveLia.MedullaClr.MediaClr.Service.MediaTranscodeServiceComponent.BinClipsLinking.None;
            this.mediaAnalyseTranscodeService.SplitscreenSourceDecoImage = null;
            this.mediaAnalyseTranscodeService.SplitscreenTargetDecoImage = null;
            this.mediaAnalyseTranscodeService.TargetClipsLinkedTo = melveLia.MedullaClr.MediaClr.Service.MediaTranscodeServiceComponent.BinClipsLinking.None;
            this.mediaAnalyseTranscodeService.WriteOutputFile = false;
            this.mediaAnalyseTranscodeService.CreateClipTranscoder += new System.EventHandler<melveLia.MedullaClr.MediaClr.Service.MediaTranscodeServiceComponent.CreateClipTranscoderEventArgs>(this.MediaTranscodeService_CreateClipTranscoder);
            this.mediaAnalyseTranscodeService.BeginTranscoding += new System.EventHandler(this.MediaTranscodeService_BeginTranscoding);
            this.mediaAnalyseTranscodeService.EndTranscoding += new System.EventHandler(this.MediaAnalyseTranscodeService_EndTranscoding);
            // 
            // mediaAnalyseTranscodeProgress
            // 
            this.mediaAnalyseTranscodeProgress.MediaTranscodeService = this.mediaAnalyseTranscodeService;
            this.mediaAnalyseTranscodeProgress.ParentForm = this;
            this.mediaAnalyseTranscodeProgress.CreateProgressForm += new System.EventHandler<melveLia.MedullaClr.MediaClr.FormControls.MediaTranscodeProgressComponent.CreateProgressFormEventArgs>(this.MediaTranscodeProgress_CreateProgressForm);
            // 
            // kryptonPage13
            // 
            this.kryptonPage13.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage13.Flags = 65534;
            this.kryptonPage13.LastVisibleSet = true;
            this.kryptonPage13.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage13.Name = "kryptonPage13";
            this.kryptonPage13.Size = new System.Drawing.Size(100, 100);
            this.kryptonPage13.Text = "kryptonPage13";
            this.kryptonPage13.ToolTipTitle = "Page ToolTip";
            this.kryptonPage13.UniqueName = "C64CBFF950934A9A51B068349961902B";
            // 
            // mediaPrint
            // 
            this.mediaPrint.MediaBin = this.sourceMediaBin;
            this.mediaPrint.MediaProperty = this.mediaProperty;
            this.mediaPrint.PrintPage += new System.EventHandler<melveLia.MedullaClr.MediaClr.Service.MediaPrintComponent.PrintingEventArgs>(this.MediaPrint_PrintPage);
            // 
            // toolWindowManager
            // 
            this.toolWindowManager.MainForm = this;
            this.toolWindowManager.CreateToolWindow += new System.EventHandler<melveLia.MedullaClr.MedullaToolWindowManagerComponentClr.CreateToolWindowEventArgs>(this.ToolWindowManager_CreateToolWindow);
            // 
            // kryptonPage8
            // 
            this.kryptonPage8.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage8.Flags = 65534;
            this.kryptonPage8.LastVisibleSet = true;
            this.kryptonPage8.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage8.Name = "kryptonPage8";
            this.kryptonPage8.Size = new System.Drawing.Size(100, 100);
            this.kryptonPage8.Text = "kryptonPage8";
            this.kryptonPage8.ToolTipTitle = "Page ToolTip";
            this.kryptonPage8.UniqueName = "5B25137DB2E64C4EF6AA3EBDC806A266";
            // 
            // kryptonPage12
            // 
            this.kryptonPage12.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage12.Flags = 65534;
            this.kryptonPage12.LastVisibleSet = true;
            this.kryptonPage12.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage12.Name = "kryptonPage12";
            this.kryptonPage12.Size = new System.Drawing.Size(248, 122);
            this.kryptonPage12.Text = "kryptonPage12";
            this.kryptonPage12.ToolTipTitle = "Page ToolTip";
            this.kryptonPage12.UniqueName = "5DFF951EA3A54C6B17B4F631C97862CD";
            // 
            // FormProdrenalin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(101F, 101F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(967, 652);
            this.Controls.Add(this.kryptonPanel);
            this.Controls.Add(this.kryptonRibbon);
            this.Controls.Add(this.statusStrip);
            this.Name = "FormProdrenalin";
            this.helpProvider.SetShowHelp(this, true);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormProfApp_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormProdrenalin_FormClosed);
            this.Load += new System.EventHandler(this.FormProdrenalin_Load);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupOptionProfileAndRS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mercalliMediaService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaExportBinService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceMediaBin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaProperty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.projectManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.medullaUndoService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetMediaBin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mercalliProjectService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceMediaBinListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceIconMediaBinListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amaturesTableControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonWorkspace)).EndInit();
            this.kryptonWorkspace.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.inputDeviceWorkspaceCell)).EndInit();
            this.inputDeviceWorkspaceCell.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.inputDevicePage)).EndInit();
            this.inputDevicePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.joystickDeviceMediaSpeedInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaJoystickInputDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonWorkspaceCell6)).EndInit();
            this.kryptonWorkspaceCell6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.presetsPage)).EndInit();
            this.presetsPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.presetTreeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetValues)).EndInit();
            this.presetToolStrip.ResumeLayout(false);
            this.presetToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.protocolPage)).EndInit();
            this.protocolPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.undoProtocolListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewerWorkspaceCell)).EndInit();
            this.viewerWorkspaceCell.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewerPage)).EndInit();
            this.viewerPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.editSplitContainer.Panel1)).EndInit();
            this.editSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.editSplitContainer.Panel2)).EndInit();
            this.editSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.editSplitContainer)).EndInit();
            this.editSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frameView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonMediaTranscodeUIGrear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appKeys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetMediaBinListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaTranscodeService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timelinePanel)).EndInit();
            this.timelinePanel.ResumeLayout(false);
            this.editTableLayoutPanel.ResumeLayout(false);
            this.editTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeCodeEdit)).EndInit();
            this.editToolTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clipRangeButton)).EndInit();
            this.timelineTableLayoutPanel.ResumeLayout(false);
            this.timelineTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeRuler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pathologyChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeRulerHrzScrollbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timelineRulerService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pathologyChartSelector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaBinWorkspaceCell)).EndInit();
            this.mediaBinWorkspaceCell.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sourceIconMediaBinPage)).EndInit();
            this.sourceIconMediaBinPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.histogramWorkspaceCell)).EndInit();
            this.histogramWorkspaceCell.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.videoScopePage)).EndInit();
            this.videoScopePage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.videoScopeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inspectorWorkspaceCell)).EndInit();
            this.inspectorWorkspaceCell.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infoMediaPage)).EndInit();
            this.infoMediaPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infoMediaPanel)).EndInit();
            this.infoMediaPanel.ResumeLayout(false);
            this.infoMediaPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mediaInfoTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stabiSettingsPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.effectMediaPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sourceMediaBinPage)).EndInit();
            this.sourceMediaBinPage.ResumeLayout(false);
            this.sourceMediaBinPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceMediaBinTools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetMediaBinPage)).EndInit();
            this.targetMediaBinPage.ResumeLayout(false);
            this.targetMediaBinPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.targetMediaBinTools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonWorkspaceCell2)).EndInit();
            this.kryptonWorkspaceCell2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonWorkspaceCell4)).EndInit();
            this.kryptonWorkspaceCell4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paV2Service)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presetService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaBinService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frameViewOptionMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaAnalyseTranscodeService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaAnalyseTranscodeProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolWindowManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage12)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
