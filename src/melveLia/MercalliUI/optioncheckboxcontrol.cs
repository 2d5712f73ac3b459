/*
 * Binds one checkbox to one boolean setting of a linked MercalliMediaServiceComponent, and the
 * Option property picks which setting. Setting Service or Option calls Deinstall to drop the old
 * setting's change events and Install to subscribe to the new one's. It then refreshes the label
 * through UpdateControlStyle, and the enabled and checked state through UpdateControlStatus.
 * Service events come back into UpdateControlStatus, while user clicks go through
 * checkBox_CheckedChanged into SetValue, which writes the service. A shared DisableNotifyCount
 * stops programmatic checkbox updates from being written back, and BeginInit/EndInit hold all
 * refreshes until designer-set properties are in place.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;

namespace melveLia.MercalliUI
{
    /// <summary>
    /// Implements ISupportInitialize so the designer can set Service and Option in any order
    /// between BeginInit and EndInit without refreshing half-configured state.
    /// </summary>
    public class OptionCheckboxControl : UserControl, System.ComponentModel.ISupportInitialize
    {
        #region Initialize Dispose

        public OptionCheckboxControl()
        {
            this.InitializeComponent();
            this.PrvInit();
        }
        private void PrvInit()
        {
            // The style must be on before the next line, because WinForms rejects a transparent
            // BackColor on a control that does not declare support for it.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            base.BackColor = Color.Transparent;
        }
        private void PrvDispose()
        {
            // Set first so the Service setter on the next line skips its UI refreshes while the
            // control is being torn down.
            this.Disposing = true;
            // Assigning null runs the Service setter, which detaches this control's handlers from
            // the old service.
            this.Service = null;
            // Drops every outside subscriber of CheckedChanged.
            this.CheckedChanged = null;
        }
        public void BeginInit()
        {
            // Cleared so property setters run during designer initialization skip their refreshes,
            // and EndInit then does them once.
            this.Initialized = false;
        }
        public void EndInit()
        {
            this.Initialized = true;

            // Unlike the property setters, this refresh also runs in design mode, so the designer
            // shows the enabled and checked state read from any linked service.
            this.UpdateControlStatus();
            this.UpdateControlStyle();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only on an explicit Dispose, not on the finalizer path.
            if (disposing)
            {
                this.PrvDispose();
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Events

        public event EventHandler CheckedChanged;
        /// <summary>
        /// Raised after every status refresh, whether or not the checked state actually changed, so
        /// listeners should read Checked rather than assume a toggle.
        /// </summary>
        public virtual void OnCheckedChanged(EventArgs e)
        {
            if (this.CheckedChanged != null)
            {
                this.CheckedChanged(this, e);
            }
        }
        #endregion
        #region Properties

        [System.ComponentModel.Category("Linking")]
        [System.ComponentModel.DefaultValue(typeof(MercalliMediaServiceComponent), "null")]
        public MercalliMediaServiceComponent Service
        {
            get
            {
                return this.mService;
            }
            set
            {
                // Assigning the service that is already linked does nothing, so handlers are never
                // subscribed twice this way.
                if (this.mService != value)
                {
                    if (this.mService != null)
                    {
                        // Must run before mService is replaced, because Deinstall unsubscribes
                        // from mService using the current Option.
                        this.Deinstall();
                        this.mService.ProcessingEnabledChanged -= new EventHandler(mService_ProcessingEnabledChanged);
                    }
                    this.mService = value;
                    if (this.mService != null)
                    {
                        this.Install();
                        this.mService.ProcessingEnabledChanged += new EventHandler(mService_ProcessingEnabledChanged);
                    }

                    // Style (the label text) also refreshes in design mode; status needs live
                    // service values and is skipped in the designer.
                    if (this.Initialized && !this.Disposing)
                    {
                        this.UpdateControlStyle();
                    }
                    if (this.Initialized && !this.DesignMode && !this.Disposing)
                    {
                        this.UpdateControlStatus();
                    }
                }
            }
        }
        /// <summary>
        /// Turning processing on or off changes which options GetEnabled allows, so the enabled and
        /// checked state is read again.
        /// </summary>
        void mService_ProcessingEnabledChanged(object sender, EventArgs e)
        {
            if (this.Initialized && !this.DesignMode)
            {
                this.UpdateControlStatus();
            }
        }
        /// <summary>
        /// Shared by every per-option change event that Install subscribes, and it re-reads both
        /// the enabled state and the value.
        /// </summary>
        void Service_ValueChanged(object sender, EventArgs e)
        {
            if (this.Initialized && !this.DesignMode)
            {
                this.UpdateControlStatus();
            }
        }

        /// <summary>
        /// Hides the base BackColor: the value is kept in mBackColor, and UpdateControlColors
        /// copies it to the base colour, or uses BackColorSelect in its place.
        /// </summary>
        [System.ComponentModel.Category("Style")]
        [System.ComponentModel.DefaultValue(typeof(Color), "Transparent")]
        public Color BackColor
        {
            get
            {
                return this.mBackColor;
            }
            set
            {
                this.mBackColor = value;
                UpdateControlColors();
            }
        }
        /// <summary>
        /// Used instead of BackColor only while UseExtraSelectColors is on and Checked is true.
        /// </summary>
        [System.ComponentModel.Category("Style")]
        [System.ComponentModel.DefaultValue(typeof(Color), "Transparent")]
        public Color BackColorSelect
        {
            get
            {
                return this.mBackColorSelect;
            }
            set
            {
                this.mBackColorSelect = value;
                UpdateControlColors();
            }
        }

        [System.ComponentModel.Category("Style")]
        [System.ComponentModel.DefaultValue(typeof(SettingsOption), "None")]
        public SettingsOption Option
        {
            get
            {
                return this.mOption;
            }
            set
            {
                // Deinstall runs before mOption changes and Install after it, so the unsubscribe
                // hits the old option's events and the subscribe hits the new one's. For example,
                // switching from SmoothCamera to VideoColorFill drops CameraSmoothEnabledChanged
                // and adds both colour filling events.
                if (this.mOption != value)
                {
                    if (this.Service != null)
                    {
                        this.Deinstall();
                    }

                    this.mOption = value;

                    if (this.Service != null)
                    {
                        this.Install();
                    }

                    if (this.Initialized && !this.Disposing)
                    {
                        this.UpdateControlStyle();
                    }
                    if (this.Initialized && !this.DesignMode && !this.Disposing)
                    {
                        this.UpdateControlStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Passes straight through to the inner checkbox; nothing is stored here.
        /// </summary>
        [System.ComponentModel.Category("Style")]
        [System.ComponentModel.DefaultValue(typeof(ComponentFactory.Krypton.Toolkit.LabelStyle), "NormalControl")]
        public ComponentFactory.Krypton.Toolkit.LabelStyle LabelStyle
        {
            get
            {
                return this.checkBox.LabelStyle;
            }
            set
            {
                this.checkBox.LabelStyle = value;
            }
        }

        [System.ComponentModel.Category("Style")]
        [System.ComponentModel.DefaultValue(typeof(ComponentFactory.Krypton.Toolkit.VisualOrientation), "Left")]
        public ComponentFactory.Krypton.Toolkit.VisualOrientation CheckPosition
        {
            get
            {
                return this.checkBox.CheckPosition;
            }
            set
            {
                this.checkBox.CheckPosition = value;
            }
        }

        /// <summary>
        /// A ticked but disabled box reports false, so an option the service does not currently
        /// allow does not count as selected.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Checked
        {
            get
            {
                return (this.checkBox.Enabled && this.checkBox.Checked);
            }
        }
        /// <summary>
        /// Changing this does not recolour at once; it takes effect at the next UpdateControlColors
        /// call, such as a status refresh or a BackColor change.
        /// </summary>
        [System.ComponentModel.Category("Style")]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        public bool UseExtraSelectColors
        {
            get
            {
                return this.mUseExtraSelectColors;
            }
            set
            {
                this.mUseExtraSelectColors = value;
            }
        }

        /// <summary>
        /// Gives callers the inner checkbox itself, outside the option binding.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Control InnerControl
        {
            get
            {
                return this.checkBox;
            }
        }

        #endregion
        #region Functions

        /// <summary>
        /// Must mirror Install case by case, or a handler stays attached to the service after
        /// Option or Service changes. None subscribes to nothing, and a value outside the listed
        /// cases throws.
        /// </summary>
        void Deinstall()
        {
            switch (this.Option)
            {
                case SettingsOption.DynamicCamera:
                    this.mService.DynamicCameraEnabledChanged -= new EventHandler(Service_ValueChanged);
                    break;
                case SettingsOption.RollingShutter:
                    this.mService.RollingShutterCompenstationEnabledChanged -= new EventHandler(Service_ValueChanged);
                    break;
                case SettingsOption.SmoothCamera:
                    this.mService.CameraSmoothEnabledChanged -= new EventHandler(Service_ValueChanged);
                    break;
                case SettingsOption.Suppress:
                    this.mService.SuppressEnabledChanged -= new EventHandler(Service_ValueChanged);
                    break;
                case SettingsOption.XRotationSmoothing:
                    this.mService.XRotationSmoothingEnabledChanged -= new EventHandler(Service_ValueChanged);
                    break;
                case SettingsOption.YRotationSmoothing:
                    this.mService.YRotationSmoothingEnabledChanged -= new EventHandler(Service_ValueChanged);
                    break;
                case SettingsOption.ZRotationSmoothing:
                    this.mService.ZRotationSmoothingEnabledChanged -= new EventHandler(Service_ValueChanged);
                    break;
                case SettingsOption.ZoomSmoothing:
                    this.mService.ZoomSmoothingEnabledChanged -= new EventHandler(Service_ValueChanged);
                    break;
                case SettingsOption.VideoColorFill:
                    // Colour filling watches two events, the value and its enabled flag, because
                    // GetValue and GetEnabled read different service members for it.
                    this.mService.VideoColorFillingChanged -= new EventHandler(Service_ValueChanged);
                    this.mService.VideoColorFillingEnabledChanged -= new EventHandler(Service_ValueChanged);
                    break;
                case SettingsOption.None:
                    break;
                default:
                    throw new NotSupportedException("Option");
            }
        }
        /// <summary>
        /// Subscribes Service_ValueChanged to the change event that matches the current Option on
        /// mService; both callers check the service for null first.
        /// </summary>
        void Install()
        {
            switch (this.Option)
            {
                case SettingsOption.DynamicCamera:
                    this.mService.DynamicCameraEnabledChanged += new EventHandler(Service_ValueChanged);
                    break;
                case SettingsOption.RollingShutter:
                    this.mService.RollingShutterCompenstationEnabledChanged += new EventHandler(Service_ValueChanged);
                    break;
                case SettingsOption.SmoothCamera:
                    this.mService.CameraSmoothEnabledChanged += new EventHandler(Service_ValueChanged);
                    break;
                case SettingsOption.Suppress:
                    this.mService.SuppressEnabledChanged += new EventHandler(Service_ValueChanged);
                    break;
                case SettingsOption.XRotationSmoothing:
                    this.mService.XRotationSmoothingEnabledChanged += new EventHandler(Service_ValueChanged);
                    break;
                case SettingsOption.YRotationSmoothing:
                    this.mService.YRotationSmoothingEnabledChanged += new EventHandler(Service_ValueChanged);
                    break;
                case SettingsOption.ZRotationSmoothing:
                    this.mService.ZRotationSmoothingEnabledChanged += new EventHandler(Service_ValueChanged);
                    break;
                case SettingsOption.ZoomSmoothing:
                    this.mService.ZoomSmoothingEnabledChanged += new EventHandler(Service_ValueChanged);
                    break;
                case SettingsOption.VideoColorFill:
                    this.mService.VideoColorFillingChanged += new EventHandler(Service_ValueChanged);
                    this.mService.VideoColorFillingEnabledChanged += new EventHandler(Service_ValueChanged);
                    break;
                case SettingsOption.None:
                    break;
                default:
                    throw new NotSupportedException("Option");
            }
        }

        /// <summary>
        /// RollingShutter and SmoothCamera are available whenever a service is linked. The other processing options need
        /// a service with processing enabled. Colour filling follows its own enabled flag. None is
        /// never available.
        /// </summary>
        bool GetEnabled()
        {
            switch (this.Option)
            {
                case SettingsOption.None:
                    return false;
                case SettingsOption.RollingShutter:
                case SettingsOption.SmoothCamera:
                    return (this.Service != null);
                case SettingsOption.DynamicCamera:
                case SettingsOption.ZoomSmoothing:
                case SettingsOption.XRotationSmoothing:
                case SettingsOption.YRotationSmoothing:
                case SettingsOption.ZRotationSmoothing:
                case SettingsOption.Suppress:
                    return (this.Service != null && this.Service.ProcessingEnabled);
                case SettingsOption.VideoColorFill:
                    return (this.Service != null && this.Service.VideoColorFillingEnabled);
            }

            // Reached only for enum values outside the listed cases.
            throw new NotSupportedException("Option");
        }

        /// <summary>
        /// Reads the live service value for the current option; with no service linked, every
        /// option reads false.
        /// </summary>
        bool GetValue()
        {
            switch (this.Option)
            {
                case SettingsOption.None:
                    return false;

                case SettingsOption.DynamicCamera:
                    return (this.mService != null && this.mService.DynamicCameraEnabled);
                case SettingsOption.RollingShutter:
                    return (this.mService != null && this.mService.RollingShutterCompenstationEnabled);
                case SettingsOption.SmoothCamera:
                    return (this.mService != null && this.mService.CameraSmoothEnabled);
                case SettingsOption.Suppress:
                    return (this.mService != null && this.mService.SuppressEnabled);
                case SettingsOption.XRotationSmoothing:
                    return (this.mService != null && this.mService.XRotationSmoothingEnabled);
                case SettingsOption.YRotationSmoothing:
                    return (this.mService != null && this.mService.YRotationSmoothingEnabled);
                case SettingsOption.ZRotationSmoothing:
                    return (this.mService != null && this.mService.ZRotationSmoothingEnabled);
                case SettingsOption.ZoomSmoothing:
                    return (this.mService != null && this.mService.ZoomSmoothingEnabled);
                case SettingsOption.VideoColorFill:
                    return (this.mService != null && this.mService.VideoColorFilling);
            }

            throw new NotSupportedException("Option");
        }
        /// <summary>
        /// Writes a user's click to the service. It is skipped before EndInit and in the designer,
        /// so loading a form does not change settings.
        /// </summary>
        void SetValue(bool value)
        {
            if (!this.Initialized || this.DesignMode)
            {
                return;
            }

            try
            {
                // Held up for the whole call. If the service raises its change event
                // synchronously, Service_ValueChanged refreshes the checkbox, and the nonzero
                // count keeps that refresh from calling SetValue again. For example, the count
                // goes 0→1 here and 1→2 inside UpdateControlStatus, so checkBox_CheckedChanged
                // sees 2 and returns, and the count then falls back to 1 and, in finally, to 0.
                this.DisableNotifyCount++;

                switch (this.Option)
                {
                    case SettingsOption.DynamicCamera:
                        this.mService.SetDynamicCameraEnabled(value);
                        break;
                    case SettingsOption.RollingShutter:
                        this.mService.SetRollingShutterCompenstationEnabled(value);
                        break;
                    case SettingsOption.SmoothCamera:
                        this.mService.SetCameraSmoothEnabled(value);
                        break;
                    case SettingsOption.Suppress:
                        this.mService.SetSuppressEnabled(value);
                        break;
                    case SettingsOption.XRotationSmoothing:
                        this.mService.SetXRotationSmoothingEnabled(value);
                        break;
                    case SettingsOption.YRotationSmoothing:
                        this.mService.SetYRotationSmoothingEnabled(value);
                        break;
                    case SettingsOption.ZRotationSmoothing:
                        this.mService.SetZRotationSmoothingEnabled(value);
                        break;
                    case SettingsOption.ZoomSmoothing:
                        this.mService.SetZoomSmoothingEnabled(value);
                        break;
                    case SettingsOption.VideoColorFill:
                        this.mService.SetVideoColorFilling(value);
                        break;
                    case SettingsOption.None:
                        break;
                    default:
                        throw new NotSupportedException("Option");
                }

                // Marks the project as touched after each write, including when Option is None.
                this.Service.TouchProject();
            }
            finally
            {
                // Sits in finally so an exception from the service still restores the count; a
                // count stuck above zero would make checkBox_CheckedChanged ignore every later
                // click.
                this.DisableNotifyCount--;
            }
        }
        /// <summary>
        /// Builds the label from localized strings. The X, Y, roll and zoom options add a shared
        /// suffix, a spaced dash and then the motion balance text. Unlike GetEnabled and GetValue,
        /// an unknown option gives a placeholder text instead of throwing.
        /// </summary>
        string GetText()
        {
            string tail = " - " + Localize.Standard_MotionBalance_3A18A8D929FA42B1AC9816AD2B9517A1;

            switch (this.Option)
            {
                case SettingsOption.None:
                    return "?";

                case SettingsOption.DynamicCamera:
                    return Localize.Checkbox_DynamicCamera_F1D2ECF47B7C4B759A927DDCC85A26F5;
                case SettingsOption.RollingShutter:
                    return Localize.Title_CmosCorrection_97DC3CFB1CCF4BDE94B1BC1BF6D39D13;
                case SettingsOption.SmoothCamera:
                    return Localize.Checkbox_SmoothCameraPath_9595DC6EE02043EEA289210D4839490A;
                case SettingsOption.Suppress:
                    return Localize.Checkbox_Suppress_5FBBE75C74144493830E713F7AE76575;
                case SettingsOption.XRotationSmoothing:
                    return Localize.Standard_XAxis_FE28FB9ECC8D46438983A03A3ADB51AC + tail;
                case SettingsOption.YRotationSmoothing:
                    return Localize.Standard_YAxis_5595A75F0C464CF984AD5299BF081A09 + tail;
                case SettingsOption.ZRotationSmoothing:
                    return Localize.Checkbox_Roll_35A20A9A223540C5A880B24E2C8B321B + tail;
                case SettingsOption.ZoomSmoothing:
                    return Localize.Checkbox_Zoom_B5D79342C831414782D9B9017549EA85 + tail;
                case SettingsOption.VideoColorFill:
                    return Localize.Checkbox_VideoColorFilling_5A69C87F44C4446DBE6270397B1D2B0F;
            }

            return "! Option is not supported !";
        }
        /// <summary>
        /// Reads Checked, which is false for a disabled box, so a disabled option keeps the normal
        /// BackColor even when its box is ticked.
        /// </summary>
        void UpdateControlColors()
        {
            if (UseExtraSelectColors && this.Checked)
            {
                base.BackColor = BackColorSelect;
            }
            else
            {
                base.BackColor = BackColor;
            }
        }
        void UpdateControlStyle()
        {
            this.checkBox.Text = GetText();
        }
        /// <summary>
        /// Enabled is set first because Checked, read by UpdateControlColors, depends on it. The
        /// count is raised around the Checked assignment so checkBox_CheckedChanged treats that
        /// change as programmatic and does not write it back to the service.
        /// </summary>
        void UpdateControlStatus()
        {
            this.checkBox.Enabled = GetEnabled();
            this.DisableNotifyCount++;
            this.checkBox.Checked = GetValue();
            this.DisableNotifyCount--;
            UpdateControlColors();
            OnCheckedChanged(EventArgs.Empty);
        }
        /// <summary>
        /// Only changes made while DisableNotifyCount is zero, meaning user clicks, are logged and
        /// written to the service.
        /// </summary>
        void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.DisableNotifyCount == 0)
            {
                melveLia.MedullaClr.Medulla.VerboseEvent("OptionCheckboxControl::checkBox_CheckedChanged " + this.Option.ToString() + " = " + this.checkBox.Checked.ToString());
                this.SetValue(this.checkBox.Checked);
            }
        }
        #endregion
        #region Component Designer generated code

        /// <summary>
        /// The checkbox fills the whole control, and its CheckedChanged is wired to
        /// checkBox_CheckedChanged, the only path from a user click to the service.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.SuspendLayout();
            // 
            // checkBox
            // 
            this.checkBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox.Location = new System.Drawing.Point(0, 0);
            this.checkBox.Name = "checkBox";
            this.checkBox.Size = new System.Drawing.Size(119, 31);
            this.checkBox.TabIndex = 0;
            this.checkBox.Values.Text = "CheckBox";
            this.checkBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // OptionCheckboxControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBox);
            this.Name = "OptionCheckboxControl";
            this.Size = new System.Drawing.Size(119, 31);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        #region Fields & Variables

        /// <summary>
        /// Starts true so a control built in code without BeginInit/EndInit refreshes straight away
        /// from its setters.
        /// </summary>
        bool Initialized = true;

        /// <summary>
        /// A counter rather than a flag, so nested suppression, as when SetValue leads into
        /// UpdateControlStatus, unwinds to zero correctly.
        /// </summary>
        int DisableNotifyCount = 0;
        /// <summary>
        /// Set by PrvDispose and never cleared; the setters check it so they do not refresh UI
        /// during teardown.
        /// </summary>
        bool Disposing = false;
        MercalliMediaServiceComponent mService = null;
        /// <summary>
        /// None has no service events and is never enabled, so a fresh control shows a disabled box
        /// until Option is set.
        /// </summary>
        SettingsOption mOption = SettingsOption.None;

        Color mBackColor = Color.Transparent;
        Color mBackColorSelect = Color.Transparent;
        Boolean mUseExtraSelectColors = false;

        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox;

        #endregion
    }
}
