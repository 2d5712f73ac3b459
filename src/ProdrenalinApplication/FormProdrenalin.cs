/*
 * Holds the state of the application's main Krypton-styled window, declared in two partial parts
 * of one class that the compiler merges into a single type. The first part keeps hand-written
 * state: flags, two counters, a title string, an overlay control slot, two wait-cursor objects,
 * and fields of the FormTabProperties and FormKryptonCustomStyle types. The second part declares
 * the component and control fields for the ribbon, status strip, docking workspace, media bins,
 * playback, transcoding, presets, undo, printing and context menus. No field in either part has an
 * initializer, so each bool starts false, each int starts at zero and each reference starts null
 * until something assigns it.
 */
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MercalliUI;
using melveLia.pApplication;
using melveLia.pProject;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Workspace;

namespace ProdrenalinApplication
{
    public partial class FormProdrenalin : KryptonForm
    {
        /// <summary>
        /// A private field with this name hides the Disposing property inherited from Control. Any
        /// unqualified Disposing inside this class therefore reads this field, and base.Disposing
        /// is needed to reach the inherited one. It starts false.
        /// </summary>
        private bool Disposing;
        /// <summary>
        /// Being readonly, it can only be assigned in a field initializer or in a constructor of
        /// this class. There is no initializer, so it stays false unless a constructor sets it, and
        /// it cannot change after construction.
        /// </summary>
        private readonly bool Initialized;
        /// <summary>
        /// Plain flag that is false on construction until code assigns it; the identifier is used
        /// as it stands.
        /// </summary>
        private bool GpuCheched;
        /// <summary>
        /// Starts at zero. Because it is an int rather than a bool, it can hold a depth: if it were
        /// raised twice, it would take two decreases to bring it back to zero.
        /// </summary>
        private int DisableNotifyCount;
        /// <summary>
        /// Kept apart from DisableNotifyCount, so the two counters can be raised and lowered
        /// independently. This one also starts at zero.
        /// </summary>
        private int DisableUpdateTimerCount;
        /// <summary>
        /// Readonly like Initialized, so only a constructor can give it a value. Without one it
        /// remains null for the life of the form.
        /// </summary>
        private readonly string AppTitle;
        /// <summary>
        /// Declared as the base WinForms Control, written with its full namespace, so a control of
        /// any derived kind can be stored here. It is null until assigned.
        /// </summary>
        private System.Windows.Forms.Control mFrameViewOverlayControl;
        private OverlayControlType OverlayControl;
        /// <summary>
        /// There are two separate WaitCursorSpan fields, this one and
        /// MercalliMediaServiceWaitObject. Each can be held and released on its own, and both are
        /// null until assigned.
        /// </summary>
        private WaitCursorSpan MediaServiceWaitObject;
        private WaitCursorSpan MercalliMediaServiceWaitObject;
        private FormTabProperties UndockFrameViewForm;
        private FormKryptonCustomStyle StyleForm;
    }

    public partial class FormProdrenalin
    {
        #region - Components -

        /// <summary>
        /// The IContainer interface extends IDisposable. In the usual WinForms pattern, nonvisual
        /// components are added to this container so they can be disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.StatusStrip statusStrip;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbon kryptonRibbon;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;
        /// <summary>
        /// Shares its type with targetMediaBin. The two are independent MediaBinComponent
        /// instances, so state held in one is not shared with the other unless code connects them.
        /// </summary>
        private MediaBinComponent sourceMediaBin;
        private MediaPropertyComponent mediaProperty;
        /// <summary>
        /// One of two MediaServiceComponent fields, the other being viewMediaService. They are
        /// separate instances of the same type and do not share state by declaration alone.
        /// </summary>
        private MediaServiceComponent mediaService;
        private MediaBinComponent targetMediaBin;
        private MediaPlaybackComponent mediaPlayback;
        /// <summary>
        /// One of two MediaTranscodeServiceComponent fields; mediaAnalyseTranscodeService is the
        /// other. Two transcode services of the same kind can therefore exist side by side, each
        /// with its own settings and progress.
        /// </summary>
        private MediaTranscodeServiceComponent mediaTranscodeService;
        private MediaExportBinServiceComponent mediaExportBinService;
        private RibbonMediaTranscodeUIGrearComponent ribbonMediaTranscodeUIGrear;
        /// <summary>
        /// Root of the docking layout. In Krypton a workspace holds nested sequences, each sequence
        /// lays out cells or further sequences along one orientation, and each cell is a navigator
        /// that shows KryptonPage tabs, like the pages declared around it.
        /// </summary>
        private ComponentFactory.Krypton.Workspace.KryptonWorkspace kryptonWorkspace;
        private ComponentFactory.Krypton.Workspace.KryptonWorkspaceSequence kryptonWorkspaceSequence1;
        private ComponentFactory.Krypton.Workspace.KryptonWorkspaceSequence kryptonWorkspaceSequence2;
        private ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell viewerWorkspaceCell;
        private ComponentFactory.Krypton.Navigator.KryptonPage viewerPage;
        private ComponentFactory.Krypton.Navigator.KryptonPage sourceMediaBinPage;
        private ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell inspectorWorkspaceCell;
        private ComponentFactory.Krypton.Navigator.KryptonPage effectMediaPage;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage2;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage4;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage6;
        private ComponentFactory.Krypton.Navigator.KryptonPage targetMediaBinPage;
        private ComponentFactory.Krypton.Navigator.KryptonPage infoMediaPage;
        private ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell kryptonWorkspaceCell2;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage1;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage3;
        private ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell kryptonWorkspaceCell4;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage5;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage7;
        /// <summary>
        /// One of three MediaBinListViewControl fields, together with targetMediaBinListView and
        /// sourceIconMediaBinListView. Each is its own control instance, so changes to how one view
        /// displays items do not carry over to the others.
        /// </summary>
        private MediaBinListViewControl sourceMediaBinListView;
        private MediaBinListViewControl targetMediaBinListView;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel infoMediaPanel;
        private MediaInfoTableControl mediaInfoTable;
        /// <summary>
        /// MediaBinTools is also the type of targetMediaBinTools, which gives two independent tool
        /// instances of the same kind.
        /// </summary>
        private MediaBinTools sourceMediaBinTools;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel timelinePanel;
        private TimeCodeEditControl timeCodeEdit;
        private PlayCtrlControl playCtrl;
        /// <summary>
        /// In Krypton, a KryptonContextMenu holds KryptonContextMenuItems collections, and those
        /// collections in turn hold item and separator objects of the kinds declared further down.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu exportSettingsContextMenu;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer editSplitContainer;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems exportSettingsContextMenuItems;
        /// <summary>
        /// A WinForms HelpProvider supplies per-control help text or help-file topics. These are
        /// shown when the user presses F1 on a control registered with it.
        /// </summary>
        private System.Windows.Forms.HelpProvider helpProvider;
        private ProjectManagerComponent projectManager;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab startRibbonTab;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread through the message loop. Its
        /// handler can therefore touch controls directly, but a slow handler also holds up the UI
        /// while it runs.
        /// </summary>
        private System.Windows.Forms.Timer updateTimer;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private MercalliProjectServiceComponent mercalliProjectService;
        private MercalliMediaServiceComponent mercalliMediaService;
        private TimeRulerControl timeRuler;
        private RangeButtonControl clipRangeButton;
        /// <summary>
        /// Ribbon groups hold ribbon items. A Triple shows up to three items, a Lines container
        /// arranges its items in lines, and a Cluster packs small cluster buttons together, as with
        /// the rotate buttons below.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup kryptonRibbonGroup1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton openMediaRibbonGroupButton;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup cameraRibbonGroup;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines2;
        /// <summary>
        /// A KryptonRibbonGroupCustomControl hosts an ordinary WinForms control inside a ribbon
        /// group. This is how non-ribbon controls such as the stabilize option control or the table
        /// control can appear on the ribbon.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl cameraRibbonGroupCustomControl;
        private GroupOptionStabilizeCompactControl groupOptionProfileAndRS;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup kryptonRibbonGroup5;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines3;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton viewResultRibbonGroupButton;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton viewSourceRibbonGroupButton;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton viewHrzSplitRibbonGroupButton;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton viewVrtSplitRibbonGroupButton;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator3;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines4;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCluster rotateRibbonGroupCluster;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton ccd90RibbonGroupClusterButton;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton cd90RibbonGroupClusterButton;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines6;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton clearMediaBinRibbonGroupButton;
        private DeshakeViewFrameControl frameView;
        private PAV2ServiceComponentClr paV2Service;
        private ApplicationServiceComponent applicationService;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton sceneDetectionRibbonGroupButton;
        private ComponentFactory.Krypton.Workspace.KryptonWorkspaceSequence histoAndInspectorWorkspaceSequence;
        private ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell histogramWorkspaceCell;
        private ComponentFactory.Krypton.Navigator.KryptonPage videoScopePage;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage9;
        private VideoScopeViewControl videoScopeView;
        private System.Windows.Forms.ToolStripStatusLabel springToolStripStatusLabel;
        /// <summary>
        /// Written with its full namespace because none of the using directives imports
        /// melveLia.UI.Controls.ZoomSlider.
        /// </summary>
        private melveLia.UI.Controls.ZoomSlider.ToolStripZoomSlider toolStripZoomSlider;
        private MedullaValueTreeComponentClr presetValues;
        private PresetValueTreeService presetService;
        private ComponentFactory.Krypton.Workspace.KryptonWorkspaceSequence kryptonWorkspaceSequence4;
        private ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell kryptonWorkspaceCell6;
        private ComponentFactory.Krypton.Navigator.KryptonPage presetsPage;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage10;
        private System.Windows.Forms.ToolStrip presetToolStrip;
        private ValueTreeView presetTreeView;
        private System.Windows.Forms.ToolStripButton newPresetToolStripButton;
        private System.Windows.Forms.ToolStripButton presetDeleteToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton newPresetFolderToolStripButton;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem newProjectContextMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem openProjectContextMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem appendProjectContextMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator kryptonContextMenuSeparator2;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem saveProjectContextMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem saveProjectAsContextMenuItem;
        private ComponentFactory.Krypton.Navigator.KryptonPage sourceIconMediaBinPage;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage11;
        private MediaBinListViewControl sourceIconMediaBinListView;
        private ComponentFactory.Krypton.Workspace.KryptonWorkspaceSequence kryptonWorkspaceSequence5;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator4;
        private System.Windows.Forms.TableLayoutPanel editTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel editToolTableLayoutPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cutAndAddClipButton;
        private MediaBinService mediaBinService;
        /// <summary>
        /// A ButtonSpecAppMenu describes an extra button placed in the ribbon's application menu
        /// area, separate from the ribbon tabs and groups.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.ButtonSpecAppMenu settingsButtonSpecAppMenu;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup enhancementRibbon;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple6;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton enhancerStdRibbonGroupButton;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple7;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton enhancerStrongRibbonGroupButton;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton enhancerDisableRibbonGroupButton;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple8;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton snapShotRibbonGroupButton;
        private FrameViewOptionMenuComponent frameViewOptionMenu;
        private MediaTranscodeServiceComponent mediaAnalyseTranscodeService;
        private MediaTranscodeProgressComponent mediaAnalyseTranscodeProgress;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton analyseAllRibbonGroupButton;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup toolsRibbonGroup;
        private TimelineRulerServiceComponent timelineRulerService;
        /// <summary>
        /// Unlike a KryptonButton such as cutAndAddClipButton, a KryptonCheckButton toggles on each
        /// click and keeps its Checked state between clicks.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton trimmingCheckButton;
        private System.Windows.Forms.TableLayoutPanel timelineTableLayoutPanel;
        private TimeRulerHrzScrollbar timeRulerHrzScrollbar;
        private AppKeysComponent appKeys;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private MedullaUndoServiceComponentClr medullaUndoService;
        private UpdateCheckComponentClr updateCheck;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple9;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton InstantMagnifierRibbonGroupButton;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple forensicViewRibbonGroupTriple;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton superLoupeRibbonGroupButton;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator forensicViewRibbonGroupSeparator;
        private MediaBinTools targetMediaBinTools;
        private ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell inputDeviceWorkspaceCell;
        private ComponentFactory.Krypton.Navigator.KryptonPage inputDevicePage;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage13;
        private JoystickDeviceMediaSpeedInfoControl joystickDeviceMediaSpeedInfo;
        private MediaInputDeviceComponent mediaJoystickInputDevice;
        private MediaPrintComponent mediaPrint;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator kryptonContextMenuSeparator3;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem printImageDialogContextMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem printImagePreviewContextMenuItem;
        private MedullaToolWindowManagerComponentClr toolWindowManager;
        private ComponentFactory.Krypton.Navigator.ButtonSpecNavigator frameViewFormButtonSpecNavigator;
        private MediaServiceComponent viewMediaService;
        private ComponentFactory.Krypton.Navigator.KryptonPage protocolPage;
        private UndoProtocolListViewControl undoProtocolListView;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem displayImageContextMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems displayImageContextMenuItems;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem imageSaveSnapshotContextMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator kryptonContextMenuSeparator4;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem loggingContextMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems loggingContextMenuItems;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem saveLoggingPdfContextMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator kryptonContextMenuSeparator5;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem showLoggingContextMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem printLoggingContextMenuItem;
        private KryptonCustomPalette kryptonCustomPalette;
        /// <summary>
        /// A KryptonManager sets the global palette used by Krypton controls across the
        /// application. Palette changes made through it therefore affect every Krypton form, not
        /// just this one.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private PathologyChartControl pathologyChart;
        private ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell mediaBinWorkspaceCell;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage8;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage12;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab uiRibbonTab;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup uiPanlesRibbonGroup;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple uiMediaPinRibbonGroupTriple;
        /// <summary>
        /// A ribbon check box keeps its own Checked state. That state is only a value on the ribbon
        /// item and does not by itself show or hide anything in the workspace.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox uiMediaBinRibbonGroupCheckBox;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple uiPresetsRibbonGroupTriple;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox uiPresetsRibbonGroupCheckBox;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple uiLoggingRibbonGroupTriple;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox uiLoggingRibbonGroupCheckBox;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple uiHistogramRibbonGroupTriple;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox uiHistogramRibbonGroupCheckBox;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple uiInputDeviceRibbonGroupTriple;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox uiInputDeviceRibbonGroupCheckBox;
        private PathologyChartSelectorControl pathologyChartSelector;
        private ComponentFactory.Krypton.Navigator.KryptonPage stabiSettingsPage;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab amaturesRibbonTab;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup amaturesRibbonGroup;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple amaturesRibbonGroupTriple;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl amaturesRibbonGroupCustomControl;
        private AmaturesTableControl amaturesTableControl;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator2;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator5;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator7;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator8;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem mediaExportContextMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator kryptonContextMenuSeparator6;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelProgress;
        /// <summary>
        /// A ToolStripProgressBar only accepts a Value between its Minimum and Maximum, which
        /// default to 0 and 100. For example, setting 150 with the default range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton exportMediaRibbonGroupButton;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem mediaImportContextMenuItem;

        #endregion
    }
}
