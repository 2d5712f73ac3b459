/*
 * A compact group control that ties several stabilization option controls to one shared service
 * and keeps a defish toggle button in step with that service. Setting Service passes the same
 * object to every child control and moves five service event subscriptions from the old service to
 * the new one. Service events raise OptionChanged or refresh the toggle, while user clicks write
 * into the service and may raise AnalyzeVideo or CustomCamOpticClicked. The Initialized flag and
 * the DisableNotifyCount counter stop these reactions between BeginInit and EndInit and while the
 * control is writing to the service itself.
 */
using ComponentFactory.Krypton.Toolkit;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Krypton;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace melveLia.MercalliUI
{
    /// <summary>
    /// Compact Group-Control which configures the 'Stabilize' Option(s)
    /// </summary>
    public partial class GroupOptionStabilizeCompactControl : UserControl, ISupportInitialize
    {
        /// <summary>
        /// Cleared by BeginInit and set again by EndInit; while false, the service event handlers
        /// and the defish click do nothing. It starts true, so a control that is never wrapped in
        /// BeginInit/EndInit reacts at once.
        /// </summary>
        private bool Initialized = true;
        /// <summary>
        /// Counts the control's own writes in progress, and the gated handlers act only at zero.
        /// Each increment is paired with a decrement in a finally block, so an exception cannot
        /// leave notifications blocked.
        /// </summary>
        private int DisableNotifyCount = 0;
        private KryptonCustomPalette mCustomPalette = null;

        public GroupOptionStabilizeCompactControl()
        {
            // Must run first, because the lines below set text and tooltips on the child controls
            // it creates.
            InitializeComponent();

            // print out strings, as those are configured in the designer
            this.optionCameraSmoothCheckbox.Text = Localize.Title_Stabilization_7B0B18D5AE2B48BE8AE916A6E78CED7E;

            // The option wrapper controls get their tooltips on their InnerControl, while the
            // plain Krypton defish button gets its tooltip directly.
            this.toolTip1.SetToolTip(this.defishSwitchButton, Localize.ToolTip_Defish_9065B71A411E4A788F43C850440D4F4E);
            this.toolTip1.SetToolTip(this.optionCameraSmoothCheckbox.InnerControl, Localize.ToolTip_ActivateStabilization_1B748406F3B74041866F484B60487C5A);
            this.toolTip1.SetToolTip(this.optionRollingShutterCheckbox.InnerControl, Localize.ToolTip_RemoveCMOSdistortions_F1EE786D7C2A4DB080EA9AD7A8FACD1D);
            this.toolTip1.SetToolTip(this.optionCameraIntrinsicMenuButton.InnerControl, Localize.ToolTip_CameraIntrinsicMenuDetails_81863CE5413640FDAD41C450FA49FBF6);
            // The rolling shutter tooltip is a format string filled with three values: the literal
            // "Turbo" and two localized names.
            this.toolTip1.SetToolTip(this.optionRollingShutterMenuButton.InnerControl, string.Format(Localize.ToolTip_RollingShutterMenuDetails_7C2875F744704F28950299C9903DB0FE, "Turbo", Localize.Button_RemoveWobble_1B8FA6D108CF4AE39FE907EC29D22717, Localize.Title_IntensiveRepair_64E0172F633644409A71FF118CC3128E));
        }

        /// <summary>
        /// Called from Dispose only when disposing is true. Setting Service to null goes through
        /// the setter, which detaches the five service handlers and clears the service on every
        /// child control.
        /// </summary>
        private void PrvDispose()
        {
            KryptonManager.GlobalPaletteChanged -= new EventHandler(KryptonManager_GlobalPaletteChanged);
            this.Service = null;
            this.OptionChanged = null;
            this.AnalyzeVideo = null;
        }

        /// <summary>
        /// Begin control initialization
        /// </summary>
        public new void BeginInit()
        {
            // Until EndInit runs, the intrinsic, smoothing and rolling shutter handlers and the
            // defish click are ignored.
            Initialized = false;
        }

        /// <summary>
        /// End control initialization
        /// </summary>
        public new void EndInit()
        {
            Initialized = true;
            // The palette handler is attached only at runtime. No UpdateDesign call is made here,
            // so the palette colours are first applied on the next GlobalPaletteChanged.
            if (!DesignMode && !MedullaClr.Medulla.IsInDesigner)
            {
                KryptonManager.GlobalPaletteChanged += new EventHandler(KryptonManager_GlobalPaletteChanged);
            }
        }

        /// <summary>
        /// Raised after a user changed an value within the control
        /// </summary>
        public event EventHandler OptionChanged;

        /// <summary>
        /// Raised if the user clicks analyze-video
        /// </summary>
        public event EventHandler AnalyzeVideo;

        /// <summary>
        /// Raised if the user clicks 'Custom' in CamOptic Menu
        /// </summary>
        [Description("CamOptic Menu-Item \'Custom\' clicked")]
        public event EventHandler CustomCamOpticClicked;

        public void OnAnalyzeVideo(EventArgs e)
        {
            if (AnalyzeVideo != null)
            {
                AnalyzeVideo(this, e);
            }
        }

        public void OnOptionChanged(EventArgs e)
        {
            // Raised by ServiceOptionChanged and Service_CurrentCameraIntrinsicChanged.
            if (OptionChanged != null)
            {
                OptionChanged(this, e);
            }
        }

        public void OnCustomCamOpticClicked(EventArgs e)
        {
            if (CustomCamOpticClicked != null)
            {
                CustomCamOpticClicked(this, e);
            }
        }

        /// <summary>
        /// The service which is used for controlling Mercalli
        /// </summary>
        [Category("Linking"), DefaultValue(typeof(MercalliMediaServiceComponent), "null")]
        public MercalliMediaServiceComponent Service
        {
            get
            {
                // No backing field: the intrinsic menu button's Service is the single stored
                // reference, which the setter below compares and replaces.
                return this.optionCameraIntrinsicMenuButton.Service;
            }
            set
            {
                // Assigning the same service again does nothing, so its handlers are never
                // subscribed twice.
                if (this.optionCameraIntrinsicMenuButton.Service != value)
                {
                    var oldService = this.optionCameraIntrinsicMenuButton.Service;
                    if (oldService != null)
                    {
                        // RollingShutterModeChanged is attached to two service events, so both
                        // must be removed here.
                        oldService.RollingShutterModeChanged -= RollingShutterModeChanged;
                        oldService.ProfileChanged -= ServiceOptionChanged;
                        oldService.CurrentCameraIntrinsicChanged -= Service_CurrentCameraIntrinsicChanged;
                        oldService.RollingShutterCompenstationEnabledChanged -= RollingShutterModeChanged;
                        oldService.CameraSmoothEnabledChanged -= CameraSmoothEnabledChanged;
                    }

                    // Every child receives the same service. Once the intrinsic button is
                    // assigned, the getter already returns the new value, which is why the old one
                    // was read first.
                    this.optionRollingShutterCheckbox.Service = value;
                    this.optionCameraSmoothCheckbox.Service = value;
                    this.optionCameraIntrinsicMenuButton.Service = value;
                    this.optionProfileMenuButton.Service = value;
                    this.optionRollingShutterMenuButton.Service = value;
                    this.stabQBalance.Service = value;

                    var newService = value;
                    if (newService != null)
                    {
                        newService.RollingShutterModeChanged += RollingShutterModeChanged;
                        newService.ProfileChanged += ServiceOptionChanged;
                        newService.CurrentCameraIntrinsicChanged += Service_CurrentCameraIntrinsicChanged;
                        newService.RollingShutterCompenstationEnabledChanged += RollingShutterModeChanged;
                        newService.CameraSmoothEnabledChanged += CameraSmoothEnabledChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the other service handlers, a profile change raises OptionChanged without
        /// checking Initialized or DisableNotifyCount.
        /// </summary>
        private void ServiceOptionChanged(object sender, EventArgs e)
        {
            OnOptionChanged(EventArgs.Empty);
        }

        private void Service_CurrentCameraIntrinsicChanged(object sender, EventArgs e)
        {
            // Skipped while initializing, in the designer, or while this control is writing to the
            // service, so its own changes do not trigger a notification or a button refresh.
            if (Initialized && (DisableNotifyCount == 0) && !DesignMode)
            {
                OnOptionChanged(EventArgs.Empty);
                UpdateButton();
            }
        }

        private void CameraSmoothEnabledChanged(object sender, EventArgs e)
        {
            if (Initialized && (DisableNotifyCount == 0) && !DesignMode)
            {
                UpdateButton();
            }
        }

        private void RollingShutterModeChanged(object sender, EventArgs e)
        {
            if (Initialized && (DisableNotifyCount == 0) && !DesignMode)
            {
                UpdateButton();
            }
        }

        /// <summary>
        /// The palette to use during painting
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public KryptonCustomPalette CustomPalette
        {
            get
            {
                return this.mCustomPalette;
            }
            set
            {
                if (this.mCustomPalette != value)
                {
                    this.mCustomPalette = value;
                }
            }
        }

        /// <summary>
        /// The rolling shutter checkbox gets the same colour, so UpdateDesign only has to set this
        /// property.
        /// </summary>
        [Category("Style"), DefaultValue(typeof(System.Drawing.Color), "Transparent")]
        public new System.Drawing.Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                this.optionRollingShutterCheckbox.BackColor = value;
            }
        }

        [Category("Style"), DefaultValue(typeof(LabelStyle), "NormalControl")]
        public LabelStyle LabelStyle
        {
            // Proxies the rolling shutter checkbox, the only child whose label style is exposed
            // here.
            get
            {
                return this.optionRollingShutterCheckbox.LabelStyle;
            }
            set
            {
                this.optionRollingShutterCheckbox.LabelStyle = value;
            }
        }

        public static System.Drawing.Image StabilizeImage32
        {
            get
            {
                // The same 32 px image the designer assigns to the stabilize button's ImageSmall.
                return Properties.Resources.Flat_Stabilize_s32;
            }
        }

        /// <summary>
        ///  true if anything change, otherwise false
        /// </summary>
        public bool AdjustLayout()
        {
            // Changes nothing and returns true in every case.
            return true;
        }

        /// <summary>
        /// The defish button is enabled only when the source intrinsic ID is not Guid.Empty. It is
        /// checked when source and target IDs differ: source A with target A leaves it unchecked,
        /// and source A with target B checks it. With no service it is disabled and its Checked
        /// state is left unchanged. The finally block still decrements the counter after that early
        /// return.
        /// </summary>
        private void UpdateButton()
        {
            try
            {
                DisableNotifyCount++;
                if (this.Service == null)
                {
                    this.defishSwitchButton.Enabled = false;
                    return;
                }

                this.defishSwitchButton.Enabled = Service.CurrentSourceCameraIntrinsicID != Guid.Empty;
                this.defishSwitchButton.Checked = (Service.CurrentSourceCameraIntrinsicID != Service.CurrentTargetCameraIntrinsicID);
            }
            finally
            {
                DisableNotifyCount--;
            }
        }

        /// <summary>
        /// Checked restricts the intrinsic menu to proposing Source, and unchecked restores Both,
        /// the designer default. The selection is then reapplied and the project is touched.
        /// Service is dereferenced without a null check, so a service must be set.
        /// </summary>
        private void SetDefishing(bool value)
        {
            if (value)
            {
                this.optionCameraIntrinsicMenuButton.Propose = OptionCameraIntrinsicMenuButtonControl.ProposeMode.Source;
            }
            else
            {
                this.optionCameraIntrinsicMenuButton.Propose = OptionCameraIntrinsicMenuButtonControl.ProposeMode.Both;
            }

            this.optionCameraIntrinsicMenuButton.SetAgainAndClearOppositeCam();
            this.Service.TouchProject();
        }

        private void UpdateDesign()
        {
            // Both colours come from the current global Krypton palette, so the look follows
            // palette switches.
            System.Drawing.Color ribbonColor = KryptonManager.CurrentGlobalPalette.GetRibbonBackColor3(PaletteRibbonBackStyle.RibbonContextTab, PaletteState.Normal);
            System.Drawing.Color backColorSelected = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.RibbonContextTab, PaletteState.Pressed);

            this.BackColor = ribbonColor;
            this.optionRollingShutterCheckbox.BackColorSelect = backColorSelected;
            this.LabelStyle = LabelStyle.ItalicControl;
        }

        private void KryptonManager_GlobalPaletteChanged(object sender, EventArgs e)
        {
            UpdateDesign();
        }

        /// <summary>
        /// Sets the rolling-shutter mode to RollingShutter_RS and turns camera smoothing on if it
        /// was off, then touches the project. The raised counter keeps the service events fired
        /// during these writes from refreshing the button.
        /// </summary>
        private void rollingShutterChooser_ValueChanged(object sender, EventArgs e)
        {
            if (Initialized && (DisableNotifyCount == 0) && !DesignMode)
            {
                try
                {
                    Guid mode = MercalliParam.RollingShutter_RS;
                    DisableNotifyCount++;
                    Service.SetRollingShutterMode(mode);
                    if (!Service.CameraSmoothEnabled && (mode == MercalliParam.RollingShutter_RS))
                    {
                        Service.SetCameraSmoothEnabled(true);
                    }
                    Service.TouchProject();
                }
                finally
                {
                    DisableNotifyCount--;
                }
            }
        }

        private void defishSwitchButton_Click(object sender, EventArgs e)
        {
            if (Initialized && (DisableNotifyCount == 0) && !DesignMode)
            {
                try
                {
                    DisableNotifyCount++;
                    // Passes the button's current Checked state. The raised counter keeps the
                    // intrinsic-change event that may follow from raising OptionChanged or
                    // rewriting the button state.
                    SetDefishing(this.defishSwitchButton.Checked);
                }
                finally
                {
                    DisableNotifyCount--;
                }
            }
        }

        private void optionCameraSmoothCheckbox_Click(object sender, EventArgs e)
        {
            if (!DesignMode && this.Service != null)
            {
                // Read before the service properties are refreshed, so the forced state from
                // before the click is what decides the analysis request below.
                bool oldIsForced = this.optionCameraSmoothCheckbox.IsForced;

                Service.UpdateProperties();
                Service.TouchProject();

                // Analysis is requested only when processing and smoothing are both enabled after
                // the refresh, and either the button was forced or the service reports analysis
                // required. For example, smoothing on with no forced state and no analysis
                // required raises nothing.
                if (this.Service.ProcessingEnabled && this.Service.CameraSmoothEnabled)
                {
                    if (oldIsForced || this.Service.AnalysisRequired)
                    {
                        OnAnalyzeVideo(EventArgs.Empty);
                    }
                }
            }
        }

        private void optionCameraIntrinsicMenuButton_CustomClicked(object sender, EventArgs e)
        {
            // The Custom click from the intrinsic menu is forwarded only at runtime and only when
            // a service is set.
            if (!DesignMode && this.Service != null)
            {
                OnCustomCamOpticClicked(EventArgs.Empty);
            }
        }
    }
}
