/*
 * A WinForms user control that wraps one Krypton check button and ties it to a single boolean
 * setting of a Mercalli media service, chosen by the Option property. Setting Service or Option
 * removes the old event hookup through Deinstall and adds the one for the new setting through
 * Install, so the control only hears about its own setting plus ProcessingEnabledChanged. Service
 * events lead to UpdateControlStatus, which reads enablement and value back into the button. A
 * user click runs Button_Click, which writes through SetValue. DisableNotifyCount stays raised
 * while the code itself sets the button or writes to the service, and clicks are ignored while it
 * is non-zero. BeginInit and EndInit hold back refreshes during designer initialization.
 */
using ComponentFactory.Krypton.Toolkit;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.FormControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace melveLia.MercalliUI
{
    public class OptionCheckButtonControl : UserControl, ISupportInitialize
    {
        /// <summary>
        /// Depth of code-driven updates now running. Button_Click acts only at zero. Every
        /// increment is matched by a decrement: in finally blocks in SetValue and Button_Click, and
        /// right after the Checked assignment in UpdateControlStatus.
        /// </summary>
        private int DisableNotifyCount;
        /// <summary>
        /// Set by PrvDispose before the service is cleared, so that the Service setter removes its
        /// event hookups but skips the style and status refreshes during teardown.
        /// </summary>
        private bool Disposing;
        /// <summary>
        /// Starts true so that a control built in code without BeginInit refreshes at once.
        /// BeginInit clears it until EndInit.
        /// </summary>
        private bool Initialized = true;
        private MercalliMediaServiceComponent mService;
        private SettingsOption mOption;
        private System.ComponentModel.IContainer components;
        private KryptonCheckButton button;

        /// <summary>
        /// Reference size handed to HighDpiSupport.ToPixelDisplay when ImageSmall is set.
        /// </summary>
        [Category("Style")]
        [DefaultValue(typeof(Size), "30;30")]
        public System.Drawing.Size RefImageSize { get; set; } = new Size(30, 30);


        public OptionCheckButtonControl()
        {
            InitializeComponent();
            PrvInit();
        }

        void PrvInit()
        {
        }

        /// <summary>
        /// Disposing must be set before Service is assigned null. The setter then removes every
        /// event hookup on the old service but leaves the button alone.
        /// </summary>
        void PrvDispose()
        {
            Disposing = true;
            Service = null;
        }

        public void BeginInit()
        {
            Initialized = false;
        }

        /// <summary>
        /// Property setters skipped refreshing while Initialized was false, so this brings both
        /// status and style up to date once, after all designer-set properties are in place.
        /// </summary>
        public void EndInit()
        {
            Initialized = true;
            UpdateControlStatus();
            UpdateControlStyle();
        }

        [Category("Linking")]
        [DefaultValue(typeof(MercalliMediaServiceComponent), "null")]
        public MercalliMediaServiceComponent Service
        {
            get
            {
                return mService;
            }
            set
            {
                if (mService != value)
                {
                    if (mService != null)
                    {
                        Deinstall();
                        mService.ProcessingEnabledChanged -= this.Service_ProcessingEnabledChanged;
                    }
                    mService = value;
                    if (mService != null)
                    {
                        Install();
                        mService.ProcessingEnabledChanged += this.Service_ProcessingEnabledChanged;
                    }
                    if (Initialized && !Disposing)
                    {
                        UpdateControlStyle();
                    }
                    if (Initialized && !DesignMode && !Disposing)
                    {
                        UpdateControlStatus();
                    }
                }
            }
        }


        /// <summary>
        /// Refreshes enablement, since most options are enabled only while processing is on.
        /// </summary>
        void Service_ProcessingEnabledChanged(object sender, EventArgs e)
        {
            if (Initialized && !DesignMode)
            {
                UpdateControlStatus();
            }
        }

        /// <summary>
        /// Shared handler for whichever setting event Install hooked up. It ignores sender and
        /// always rereads from the service.
        /// </summary>
        void Service_ValueChanged(object sender, EventArgs e)
        {
            if (Initialized && !DesignMode)
            {
                UpdateControlStatus();
            }
        }

        [Category("Style")]
        [DefaultValue(typeof(SettingsOption), "None")]
        public SettingsOption Option
        {
            get
            {
                return mOption;
            }
            set
            {
                if (mOption != value)
                {
                    if (Service != null)
                    {
                        Deinstall();
                    }
                    mOption = value;
                    if (Service != null)
                    {
                        Install();
                    }
                    if (Initialized && !Disposing)
                    {
                        UpdateControlStyle();
                    }
                    if (Initialized && !DesignMode && !Disposing)
                    {
                        UpdateControlStatus();
                    }
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Boolean Checked
        {
            get
            {
                return button.Enabled && button.Checked;
            }
        }

        [Category("Style")]
        [DefaultValue(typeof(string), "")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public new string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                if (Initialized && !Disposing)
                {
                    UpdateControlStyle();
                }
            }
        }

        [Category("Style")]
        [DefaultValue(typeof(Image), "Null")]
        public Image ImageSmall { get; set; }

        [Category("Style")]
        [DefaultValue(typeof(Image), "Null")]
        public Image ImageLarge { get; set; }

        /// <summary>
        /// Passes straight through to the inner button's style.
        /// </summary>
        [Category("Style")]
        [DefaultValue(typeof(ButtonStyle), "InputControl")]
        public ButtonStyle ButtonStyle
        {
            get
            {
                return button.ButtonStyle;
            }
            set
            {
                button.ButtonStyle = value;
            }
        }

        [Category("Style")]
        [DefaultValue(typeof(Color), "Gold")]
        public Color CheckedNormalBackColor
        {
            get
            {
                return button.StateCheckedNormal.Back.Color1;
            }
            set
            {
            }
        }

        [Category("Style")]
        [DefaultValue(typeof(Padding), "0,0,0,0")]
        public Padding Padding
        {
            get
            {
                return button.StateCommon.Content.Padding;
            }
        }

        [Category("Style")]
        [DefaultValue(typeof(PaletteRelativeAlign), "Center")]
        public PaletteRelativeAlign ImageV
        {
            get
            {
                return button.StateCommon.Content.Image.ImageV;
            }
            set
            {
                button.StateCommon.Content.Image.ImageV = value;
            }
        }

        [Browsable(false)]
        public Control InnerControl
        {
            get
            {
                return button;
            }
        }

        [Category("Style")]
        [DefaultValue(false)]
        public bool ForcedActivationEnabled { get; set; }

        /// <summary>
        /// Result of the last modifier check. It is updated only when ForcedActivationEnabled is
        /// true, and otherwise keeps whatever value it last had.
        /// </summary>
        [Browsable(false)]
        public bool IsForced { get; private set; }

        /// <summary>
        /// Must mirror Install case for case, or Service_ValueChanged stays hooked on a service the
        /// control has let go. VideoColorFilling uses two events, and both are removed. None has
        /// nothing to remove, and any other value throws NotSupportedException.
        /// </summary>
        private void Deinstall()
        {
            switch (Option)
            {
                case SettingsOption.DynamicCamera:
                    mService.DynamicCameraEnabledChanged -= Service_ValueChanged;
                    break;
                case SettingsOption.Rs:
                    mService.RollingShutterCompenstationEnabledChanged -= Service_ValueChanged;
                    break;
                case SettingsOption.VirtualStabilization:
                    mService.CameraSmoothEnabledChanged -= Service_ValueChanged;
                    break;
                case SettingsOption.UnjelloT:
                    mService.SuppressEnabledChanged -= Service_ValueChanged;
                    break;
                case SettingsOption.XRotationSmoothing:
                    mService.XRotationSmoothingEnabledChanged -= Service_ValueChanged;
                    break;
                case SettingsOption.YRotationSmoothing:
                    mService.YRotationSmoothingEnabledChanged -= Service_ValueChanged;
                    break;
                case SettingsOption.ZRotationSmoothing:
                    mService.ZRotationSmoothingEnabledChanged -= Service_ValueChanged;
                    break;
                case SettingsOption.ZoomSmoothing:
                    mService.ZoomSmoothingEnabledChanged -= Service_ValueChanged;
                    break;
                case SettingsOption.VideoColorFilling:
                    mService.VideoColorFillingChanged -= Service_ValueChanged;
                    mService.VideoColorFillingEnabledChanged -= Service_ValueChanged;
                    break;
                case SettingsOption.None:
                    break;
                default:
                    throw new NotSupportedException("Option");
            }
        }

        /// <summary>
        /// Hooks Service_ValueChanged to the service event for the current option. It uses mService
        /// directly, so both callers run it only when a service is set.
        /// </summary>
        private void Install()
        {
            switch (Option)
            {
                case SettingsOption.DynamicCamera:
                    mService.DynamicCameraEnabledChanged += Service_ValueChanged;
                    break;
                case SettingsOption.Rs:
                    mService.RollingShutterCompenstationEnabledChanged += Service_ValueChanged;
                    break;
                case SettingsOption.VirtualStabilization:
                    mService.CameraSmoothEnabledChanged += Service_ValueChanged;
                    break;
                case SettingsOption.UnjelloT:
                    mService.SuppressEnabledChanged += Service_ValueChanged;
                    break;
                case SettingsOption.XRotationSmoothing:
                    mService.XRotationSmoothingEnabledChanged += Service_ValueChanged;
                    break;
                case SettingsOption.YRotationSmoothing:
                    mService.YRotationSmoothingEnabledChanged += Service_ValueChanged;
                    break;
                case SettingsOption.ZRotationSmoothing:
                    mService.ZRotationSmoothingEnabledChanged += Service_ValueChanged;
                    break;
                case SettingsOption.ZoomSmoothing:
                    mService.ZoomSmoothingEnabledChanged += Service_ValueChanged;
                    break;
                case SettingsOption.VideoColorFilling:
                    mService.VideoColorFillingChanged += Service_ValueChanged;
                    mService.VideoColorFillingEnabledChanged += Service_ValueChanged;
                    break;
                case SettingsOption.None:
                    break;
                default:
                    throw new NotSupportedException("Option");
            }
        }

        /// <summary>
        /// Decides whether the button can be clicked. None is never enabled, and Rs is always
        /// enabled, even with no service. The axis, zoom, camera and UnjelloT options follow
        /// ProcessingEnabled, and VideoColorFilling follows VideoColorFillingEnabled. Without a
        /// service, every case except Rs gives false.
        /// </summary>
        private bool GetEnabled()
        {
            switch (Option)
            {
                case SettingsOption.None:
                    return false;
                case SettingsOption.Rs:
                    return true;
                case SettingsOption.DynamicCamera:
                case SettingsOption.VirtualStabilization:
                case SettingsOption.ZoomSmoothing:
                case SettingsOption.XRotationSmoothing:
                case SettingsOption.YRotationSmoothing:
                case SettingsOption.ZRotationSmoothing:
                case SettingsOption.UnjelloT:
                    return Service != null && Service.ProcessingEnabled;
                case SettingsOption.VideoColorFilling:
                    return Service != null && Service.VideoColorFillingEnabled;
                default:
                    throw new NotSupportedException("Option");
            }
        }

        /// <summary>
        /// Reads the current state of the setting. With no service every option reads false.
        /// VirtualStabilization shows as checked only while processing is also enabled. For
        /// example, CameraSmoothEnabled true with ProcessingEnabled false shows unchecked.
        /// </summary>
        bool GetValue()
        {
            switch (Option)
            {
                case SettingsOption.None:
                    return false;
                case SettingsOption.DynamicCamera:
                    return mService != null && mService.DynamicCameraEnabled;
                case SettingsOption.Rs:
                    return mService != null && mService.RollingShutterCompenstationEnabled;
                case SettingsOption.VirtualStabilization:
                    return mService != null && mService.CameraSmoothEnabled && Service.ProcessingEnabled;
                case SettingsOption.UnjelloT:
                    return mService != null && mService.SuppressEnabled;
                case SettingsOption.XRotationSmoothing:
                    return mService != null && mService.XRotationSmoothingEnabled;
                case SettingsOption.YRotationSmoothing:
                    return mService != null && mService.YRotationSmoothingEnabled;
                case SettingsOption.ZRotationSmoothing:
                    return mService != null && mService.ZRotationSmoothingEnabled;
                case SettingsOption.ZoomSmoothing:
                    return mService != null && mService.ZoomSmoothingEnabled;
                case SettingsOption.VideoColorFilling:
                    return mService != null && mService.VideoColorFilling;
                default:
                    throw new NotSupportedException("Option");
            }
        }

        /// <summary>
        /// Writes the state to the service for the current option. It does nothing before EndInit
        /// or in the designer. The counter stays raised for the write and drops in finally even if
        /// the service call throws. Rs uses a null-conditional call, so with no service that write
        /// is skipped.
        /// </summary>
        void SetValue(Boolean value)
        {
            if (!Initialized || DesignMode)
            {
                return;
            }
            try
            {
                DisableNotifyCount++;
                switch (Option)
                {
                    case SettingsOption.None:
                        break;
                    case SettingsOption.DynamicCamera:
                        mService.SetDynamicCameraEnabled(value);
                        break;
                    case SettingsOption.Rs:
                        mService?.SetRollingShutterCompenstationEnabled(value);
                        break;
                    case SettingsOption.VirtualStabilization:
                        mService.SetCameraSmoothEnabled(value);
                        break;
                    case SettingsOption.UnjelloT:
                        mService.SetSuppressEnabled(value);
                        break;
                    case SettingsOption.XRotationSmoothing:
                        mService.SetXRotationSmoothingEnabled(value);
                        break;
                    case SettingsOption.YRotationSmoothing:
                        mService.SetYRotationSmoothingEnabled(value);
                        break;
                    case SettingsOption.ZRotationSmoothing:
                        mService.SetZRotationSmoothingEnabled(value);
                        break;
                    case SettingsOption.ZoomSmoothing:
                        mService.SetZoomSmoothingEnabled(value);
                        break;
                    case SettingsOption.VideoColorFilling:
                        mService.SetVideoColorFilling(value);
                        break;
                    default:
                        throw new NotSupportedException("Option");
                }
            }
            finally
            {
                DisableNotifyCount--;
            }
        }

        /// <summary>
        /// Default caption used when Text is empty. The X, Y, roll and zoom options append the
        /// suffix built here, so the X option reads as the X-axis text, then " - ", then the
        /// MotionBalance text. Rs uses a fixed English string. Any option outside the switch gets
        /// the message at the end instead of an exception.
        /// </summary>
        string GetText()
        {
            var t = " - " + Localize.Standard_MotionBalance_3A18A8D929FA42B1AC9816AD2B9517A1;

            switch (Option)
            {
                case SettingsOption.None:
                    return "?";
                case SettingsOption.DynamicCamera:
                    return Localize.Checkbox_DynamicCamera_F1D2ECF47B7C4B759A927DDCC85A26F5;
                case SettingsOption.Rs:
                    return "Rolling Shutter";
                case SettingsOption.VirtualStabilization:
                    return Localize.Checkbox_SmoothCameraPath_9595DC6EE02043EEA289210D4839490A;
                case SettingsOption.UnjelloT:
                    return Localize.Checkbox_Suppress_5FBBE75C74144493830E713F7AE76575;
                case SettingsOption.XRotationSmoothing:
                    return Localize.Standard_XAxis_FE28FB9ECC8D46438983A03A3ADB51AC + t;
                case SettingsOption.YRotationSmoothing:
                    return Localize.Standard_YAxis_5595A75F0C464CF984AD5299BF081A09 + t;
                case SettingsOption.ZRotationSmoothing:
                    return Localize.Checkbox_Roll_35A20A9A223540C5A880B24E2C8B321B + t;
                case SettingsOption.ZoomSmoothing:
                    return Localize.Checkbox_Zoom_B5D79342C831414782D9B9017549EA85 + t;
                case SettingsOption.VideoColorFilling:
                    return Localize.Checkbox_VideoColorFilling_5A69C87F44C4446DBE6270397B1D2B0F;
            }
            return "! Option is not supported !";
        }

        /// <summary>
        /// An explicit Text wins over the generated caption. Without ImageSmall the button image is
        /// set to null. Otherwise ToPixelDisplay gets both images as candidates and RefImageSize as
        /// the reference size.
        /// </summary>
        void UpdateControlStyle()
        {
            if (String.IsNullOrEmpty(Text))
            {
                button.Text = GetText();
            }
            else
            {
                button.Text = Text;
            }

            if (ImageSmall == null)
            {
                button.Values.Image = ImageSmall;
            }
            else
            {
                button.Values.Image = HighDpiSupport.ToPixelDisplay(Padding.Empty, RefImageSize, ImageSmall, new[] { ImageSmall, ImageLarge });
            }

        }

        /// <summary>
        /// Enablement is applied before the check state. The counter stays raised around the
        /// Checked assignment, so a click raised during it is ignored by Button_Click.
        /// </summary>
        void UpdateControlStatus()
        {
            button.Enabled = GetEnabled();
            DisableNotifyCount++;
            button.Checked = GetValue();
            DisableNotifyCount--;
        }

        /// <summary>
        /// Handles a user click only when no code-driven update is running. A forced click, with
        /// Shift or Control held and the option enabled, leaves the button checked. For
        /// VirtualStabilization with processing on, a forced click or a service reporting
        /// AnalysisRequired also keeps it checked. In that case the click cannot turn smoothing
        /// off: whatever state the click left, SetValue(true) is sent. The resulting state is
        /// logged, written to the service, and then the control's own Click is raised.
        /// </summary>
        void Button_Click(object sender, EventArgs e)
        {
            if (DisableNotifyCount == 0)
            {
                try
                {
                    DisableNotifyCount++;
                    if (ForcedActivationEnabled)
                    {
                        // Modifier keys are read at the moment of the click, not when the mouse
                        // went down.
                        IsForced = ModifierKeys.HasFlag(Keys.Shift) || ModifierKeys.HasFlag(Keys.Control);
                        if (IsForced && !button.Checked)
                        {
                            button.Checked = true;
                        }
                    }
                    if (Option == SettingsOption.VirtualStabilization)
                    {
                        if (Service != null && Service.ProcessingEnabled)
                        {
                            if (IsForced || Service.AnalysisRequired)
                            {
                                button.Checked = true;
                            }
                        }
                    }
                    MedullaClr.Medulla.VerboseEvent("OptionCheckButtonControl::checkBox_CheckedChanged " + Option.ToString() + " = " + button.Checked.ToString());
                    SetValue(button.Checked);
                    // Outside Click subscribers run only after the service has already received
                    // the new value.
                    OnClick(e);
                }
                finally
                {
                    DisableNotifyCount--;
                }
            }
        }

        /// <summary>
        /// PrvDispose runs before the components are disposed. This removes all service event
        /// hookups while the button still exists.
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
        /// Lays out one non-focusable check button that fills the control and routes its Click to
        /// Button_Click.
        /// </summary>
        private void InitializeComponent()
        {
            button = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            SuspendLayout();
            button.AutoSize = true;
            button.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            button.CanFocus = false;
            button.Dock = DockStyle.Fill;
            button.Location = new Point(0, 0);
            button.Name = "button";
            button.Size = new System.Drawing.Size(150, 53);
            button.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
            button.TabIndex = 0;
            button.Click += new EventHandler(Button_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(button);
            Name = "OptionCheckButtonControl";
            Size = new Size(150, 53);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
