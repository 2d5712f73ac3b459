/*
 * Shows one boolean stabilization setting of a media service as a checkbox, with Option choosing
 * the setting. A nested adapter reads and writes that setting and is handed to the base control as
 * its instant editor service. OnInitControl creates the adapter and gives it the current Option
 * and Service, and later changes to either are passed on by the control's setters. The adapter
 * subscribes to the service events that matter for the chosen option and raises a modify counter
 * on every write and every such event. GetData and SetData carry the value in a SINT8-typed
 * buffer. PrvDispose detaches and disposes the adapter.
 */
using System;
using melveLia.MedullaClr.MediaClr;
using System.ComponentModel;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr.KryptonEx;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using UserInterface = melveLia.MercalliUI;

namespace melveLia.MercalliUI
{
    public class InstantCheckboxControl : InstantKeyframeCheckboxControl
    {
        /// <summary>
        /// Created in OnInitControl and cleared in PrvDispose, so it is null before initialization
        /// and after disposal. Both setters check for null before forwarding to it.
        /// </summary>
        private PrvInstantEditorService PrvIES;
        private MercalliMediaServiceComponent mService;
        /// <summary>
        /// Selects which service setting the checkbox edits and also decides the label text.
        /// </summary>
        private SettingsOption mOption;

        protected override void PrvDispose()
        {
            // Going through the Service setter passes null on to the adapter, which removes its
            // handlers from the old service before the adapter is disposed below.
            Service = null;

            if (PrvIES != null)
            {
                // The base control is detached from the adapter before the adapter is disposed, so
                // the base no longer refers to it.
                base.InstantEditorService = null;
                PrvIES.Dispose();
                PrvIES = null;
            }

            // Base cleanup runs last, after this control has released its own adapter.
            base.PrvDispose();
        }

        public override void OnInitControl()
        {
            base.OnInitControl();

            // Option and Service are copied into the adapter here, because the adapter reads its
            // own copies. A later Service or Option change is forwarded by its setter.
            PrvIES = new PrvInstantEditorService();
            PrvIES.Option = this.Option;
            PrvIES.Service = this.Service;
            // The adapter's Service setter calls Install, which subscribes according to the
            // adapter's current Option. Option must therefore be assigned first. In the reverse
            // order Install would run with the default None and hook no value event.
            base.InstantEditorService = PrvIES;
        }

        #region ----- public properties -----

        [Category("Linking"), DefaultValue(typeof(MercalliMediaServiceComponent), "null")]
        public MercalliMediaServiceComponent Service
        {
            [global::System.Diagnostics.DebuggerStepThrough()]
            get { return this.mService; }
            set
            {
                // Assigning the same service again does nothing, so the adapter does not
                // re-subscribe.
                if (this.mService != value)
                {
                    this.mService = value;

                    if (PrvIES != null)
                        PrvIES.Service = this.Service;

                    // Assigning a service turns NeutralizeSupported off. Assigning null later does
                    // not turn it back on.
                    if (mService != null)
                    {
                        base.NeutralizeSupported = false;
                    }
                }
            }
        }

        [Category("Style"), DefaultValue(typeof(SettingsOption), "None")]
        public SettingsOption Option
        {
            [global::System.Diagnostics.DebuggerStepThrough()]
            get { return this.mOption; }
            set
            {
                if (this.mOption != value)
                {
                    this.mOption = value;
                    if (PrvIES != null)
                    {
                        // Deinstall and Install both switch on the adapter's Option. Clearing
                        // Service while the old option is still set unhooks the old setting's
                        // event. Reassigning it after the change hooks the new setting's event.
                        PrvIES.Service = null;
                        PrvIES.Option = this.mOption;
                        PrvIES.Service = this.Service;
                    }

                    // The label follows Option even before the adapter exists. For example, None
                    // gives "?".
                    base.LabelText = GetButtonText();
                }
            }
        }

        /// <summary>
        /// Hidden from the property grid and from designer serialization, because the text is
        /// always derived from Option.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string LabelText
        {
            get { return base.LabelText; }

            private set { base.LabelText = value; }
        }

        #endregion

        #region ----- private methods ----- 

        /// <summary>
        /// Options that have no case here, such as ApplyRollAuto, Preserve and the SmoothingAuto
        /// values, fall to the default text. The adapter's switches throw NotSupportedException for
        /// options they do not list.
        /// </summary>
        private string GetButtonText()
        {
            switch (Option)
            {
                case SettingsOption.None:
                    return "?";
                case SettingsOption.DynamicCameraEnabled:
                    return UserInterface.Localize.Checkbox_DynamicCamera_F1D2ECF47B7C4B759A927DDCC85A26F5;
                case SettingsOption.RollingShutterCompenstationEnabled:
                    return UserInterface.Localize.Checkbox_RollingShutterCompenstation_74388330C9674E2A99FAA16E540A5440;
                case SettingsOption.CameraSmoothEnabled:
                    return UserInterface.Localize.Checkbox_SmoothCameraPath_9595DC6EE02043EEA289210D4839490A;
                case SettingsOption.SuppressEnabled:
                    return UserInterface.Localize.Checkbox_Suppress_5FBBE75C74144493830E713F7AE76575;
                case SettingsOption.XRotationSmoothingEnabled:
                    return UserInterface.Localize.Button_XRotationSmoothing_269C9B112BBB45998464B9C82423AE79;
                case SettingsOption.YRotationSmoothingEnabled:
                    return UserInterface.Localize.Button_YRotationSmoothing_6FEAC76931074535995F9B53FFECF1DA;
                case SettingsOption.ZRotationSmoothingEnabled:
                    return UserInterface.Localize.Button_ZRotationSmoothing_3A984FEDE0634B3AAD3D3D94BB02C9BF;
                case SettingsOption.ZoomSmoothingEnabled:
                    return UserInterface.Localize.Button_ZoomSmoothing_608D7B2337AB4E509A9373355D26E08D;
                case SettingsOption.VideoColorFilling:
                    return UserInterface.Localize.Checkbox_VideoColorFilling_5A69C87F44C4446DBE6270397B1D2B0F;
                default:
                    return "! Option is not supported !";
            }
        }

        #endregion

        /// <summary>
        /// Bridges one boolean service setting to the value-editor interface. GetValue reads the
        /// setting, SetValue writes it, and ModifyCount counts both writes and service
        /// notifications.
        /// </summary>
        public class PrvInstantEditorService : ValueEditor, IMediaKeyframeInstantEditorService, IDisposable
        {
            /// <summary>
            /// Raised by one for each SetValue call and each subscribed service event, and never
            /// reset. As a uint it wraps to 0 after uint.MaxValue in C#'s default unchecked
            /// context.
            /// </summary>
            private uint mModifyCount;
            private MercalliMediaServiceComponent mService;

            public PrvInstantEditorService()
                : base()
            {
            }

            /// <summary>
            /// Clearing Service removes every handler this adapter added. Without that, the
            /// service's event lists would keep the adapter reachable.
            /// </summary>
            void IDisposable.Dispose()
            {
                Service = null;
            }

            #region ----- public properties -----

            /// <summary>
            /// A plain auto-property: changing it does not move any subscriptions. This is why the
            /// outer control's Option setter clears and reassigns Service around the change.
            /// </summary>
            public SettingsOption Option { get; set; }

            public MercalliMediaServiceComponent Service
            {
                [global::System.Diagnostics.DebuggerStepThrough()]
                get { return this.mService; }
                set
                {
                    // Assigning the same instance again does nothing, so handlers are never added
                    // twice.
                    if (this.mService != value)
                    {
                        if (this.mService != null)
                        {
                            // Deinstall runs while mService still holds the old service, because
                            // it removes handlers from mService.
                            Deinstall();
                            this.mService.ProcessingEnabledChanged -= EnabledChanged;
                            this.mService.AnalysisRequiredChanged -= EnabledChanged;
                            this.mService.CameraSmoothEnabledChanged -= EnabledChanged;
                        }

                        this.mService = value;

                        if (this.mService != null)
                        {
                            // The three events wired to EnabledChanged are the service states that
                            // the Enabled gates read. When Option is CameraSmoothEnabled, Install
                            // also wires CameraSmoothEnabledChanged to ValueChanged, so one raise
                            // of that event adds two to ModifyCount.
                            Install();
                            this.mService.ProcessingEnabledChanged += EnabledChanged;
                            this.mService.AnalysisRequiredChanged += EnabledChanged;
                            this.mService.CameraSmoothEnabledChanged += EnabledChanged;
                        }
                    }
                }
            }
            #endregion

            #region ----- IMediaKeyframeInstantEditorService Members -----
            public Guid ID
            {
                get { throw new NotImplementedException(); }
            }
            #endregion
            #region ----- IMediaKeyframeEditorService Members -----

            /// <summary>
            /// Returns the running count unchanged. Reading it does not reset it.
            /// </summary>
            public override uint ModifyCount
            {
                get
                {
                    return this.mModifyCount;
                }
            }

            public Guid TimeInvariantStat
            {
                get
                {
                    throw new NotImplementedException();
                }
            }

            /// <summary>
            /// These gates run in order. With no service, processing off, analysis pending or
            /// camera smoothing off, every option other than camera smoothing itself is disabled,
            /// so a dependent checkbox greys out as
            /// soon as its parent setting is cleared. Among the listed options only
            /// VideoColorFilling adds a further condition of its own.
            /// </summary>
            public bool Enabled
            {
                get
                {
                    if (Service == null) return false;
                    if (Service.ProcessingEnabled == false) return false;
                    if (Service.AnalysisRequired == true) return false;
                    if (Option != SettingsOption.CameraSmoothEnabled && Service.CameraSmoothEnabled == false) return false;
                    // The gates above have already checked that ProcessingEnabled is true, so the
                    // six options that return ProcessingEnabled yield true here. VideoColorFilling
                    // follows VideoColorFillingEnabled. For example, with processing on, no
                    // analysis pending, camera smoothing on and VideoColorFillingEnabled false,
                    // that checkbox is disabled. The five auto-setting options are always enabled
                    // once the gates pass.
                    switch (Option)
                    {
                        case SettingsOption.None:
                            return false;
                        case SettingsOption.RollingShutterCompenstationEnabled:
                        case SettingsOption.CameraSmoothEnabled:
                            return true;
                        case SettingsOption.DynamicCameraEnabled:
                        case SettingsOption.ZoomSmoothingEnabled:
                        case SettingsOption.XRotationSmoothingEnabled:
                        case SettingsOption.YRotationSmoothingEnabled:
                        case SettingsOption.ZRotationSmoothingEnabled:
                        case SettingsOption.SuppressEnabled:
                            return Service.ProcessingEnabled;
                        case SettingsOption.VideoColorFilling:
                            return Service.VideoColorFillingEnabled;
                        case SettingsOption.ApplyRollAuto: case SettingsOption.Preserve:
                        case SettingsOption.SmoothingAutoX: case SettingsOption.SmoothingAutoY: case SettingsOption.SmoothingAutoZoom:
                            return true;
                        default:
                            throw new NotSupportedException("Option");
                    }
                }
            }

            public bool TimeVariantAllowed
            {
                get
                {
                    return false;
                }
            }

            public bool TimeInvariant
            {
                get { return false; }
                // Assigning true has no effect, and the getter keeps returning false.
                set
                {
                    if (value == false)
                    {
                        throw new NotImplementedException();
                    }
                }
            }

            public void AddKeyframe()
            {
                throw new NotImplementedException();
            }

            public void DeleteKeyframe()
            {
                throw new NotImplementedException();
            }

            public void GetNearKeyframeInfo(out bool currExist, out bool predExist, out bool succExist)
            {
                throw new NotImplementedException();
            }

            public void GetNearKeyframeTime(int direction, out TimeCode tc)
            {
                throw new NotImplementedException();
            }
            #endregion
            #region ----- private methods -----
            /// <summary>
            /// Each case reads the matching service flag and falls back to false when there is no
            /// service. The five auto-setting options share one query, AutoSettingEnabled, keyed by
            /// the option itself.
            /// </summary>
            private bool GetValue()
            {
                switch (Option)
                {
                    case SettingsOption.None:
                        return false;
                    case SettingsOption.DynamicCameraEnabled:
                        return mService != null ? mService.DynamicCameraEnabled : false;
                    case SettingsOption.RollingShutterCompenstationEnabled:
                        return mService != null ? mService.RollingShutterCompenstationEnabled : false;
                    case SettingsOption.CameraSmoothEnabled:
                        return mService != null ? mService.CameraSmoothEnabled : false;
                    case SettingsOption.SuppressEnabled:
                        return mService != null ? mService.SuppressEnabled : false;
                    case SettingsOption.XRotationSmoothingEnabled:
                        return mService != null ? mService.XRotationSmoothingEnabled : false;
                    case SettingsOption.YRotationSmoothingEnabled:
                        return mService != null ? mService.YRotationSmoothingEnabled : false;
                    case SettingsOption.ZRotationSmoothingEnabled:
                        return mService != null ? mService.ZRotationSmoothingEnabled : false;
                    case SettingsOption.ZoomSmoothingEnabled:
                        return mService != null ? mService.ZoomSmoothingEnabled : false;
                    case SettingsOption.VideoColorFilling:
                        return mService != null ? mService.VideoColorFilling : false;
                    case SettingsOption.ApplyRollAuto: case SettingsOption.Preserve:
                    case SettingsOption.SmoothingAutoX: case SettingsOption.SmoothingAutoY: case SettingsOption.SmoothingAutoZoom:
                        return mService != null ? mService.AutoSettingEnabled(Option) : false;
                    default:
                        throw new NotSupportedException("Option");
                }
            }

            private void SetValue(bool value)
            {
                // The counter is raised before the write and also for None, which writes nothing.
                // TouchProject below still runs in that case.
                mModifyCount++;
                switch (Option)
                {
                    case SettingsOption.DynamicCameraEnabled:
                        mService.SetDynamicCameraEnabled(value);
                        break;
                    case SettingsOption.RollingShutterCompenstationEnabled:
                        mService.SetRollingShutterCompenstationEnabled(value);
                        break;
                    case SettingsOption.CameraSmoothEnabled:
                        mService.SetCameraSmoothEnabled(value);
                        break;
                    case SettingsOption.SuppressEnabled:
                        mService.SetSuppressEnabled(value);
                        break;
                    case SettingsOption.XRotationSmoothingEnabled:
                        mService.SetXRotationSmoothingEnabled(value);
                        break;
                    case SettingsOption.YRotationSmoothingEnabled:
                        mService.SetYRotationSmoothingEnabled(value);
                        break;
                    case SettingsOption.ZRotationSmoothingEnabled:
                        mService.SetZRotationSmoothingEnabled(value);
                        break;
                    case SettingsOption.ZoomSmoothingEnabled:
                        mService.SetZoomSmoothingEnabled(value);
                        break;
                    case SettingsOption.VideoColorFilling:
                        mService.SetVideoColorFilling(value);
                        break;
                    case SettingsOption.None:
                        break;
                    case SettingsOption.ApplyRollAuto: case SettingsOption.Preserve:
                    case SettingsOption.SmoothingAutoX: case SettingsOption.SmoothingAutoY: case SettingsOption.SmoothingAutoZoom:
                        mService.SetAutoSetting(Option, value);
                        break;
                    default:
                        throw new NotSupportedException("Option");
                }
                // Runs after every write, including the None case, which changes no setting.
                this.Service.TouchProject();
            }

            /// <summary>
            /// Both handlers only raise the counter and ignore the sender and event arguments.
            /// </summary>
            private void EnabledChanged(object sender, EventArgs e)
            {
                mModifyCount++;
            }

            private void ValueChanged(object sender, EventArgs e)
            {
                mModifyCount++;
            }

            /// <summary>
            /// Must mirror Install case by case. A case added to only one of the two would leave a
            /// handler attached, or remove one that was never added.
            /// </summary>
            private void Deinstall()
            {
                switch (Option)
                {
                    case SettingsOption.DynamicCameraEnabled:
                        mService.DynamicCameraEnabledChanged -= ValueChanged;
                        break;
                    case SettingsOption.RollingShutterCompenstationEnabled:
                        mService.RollingShutterCompenstationEnabledChanged -= ValueChanged;
                        break;
                    case SettingsOption.CameraSmoothEnabled:
                        mService.CameraSmoothEnabledChanged -= ValueChanged;
                        break;
                    case SettingsOption.SuppressEnabled:
                        mService.SuppressEnabledChanged -= ValueChanged;
                        break;
                    case SettingsOption.XRotationSmoothingEnabled:
                        mService.XRotationSmoothingEnabledChanged -= ValueChanged;
                        break;
                    case SettingsOption.YRotationSmoothingEnabled:
                        mService.YRotationSmoothingEnabledChanged -= ValueChanged;
                        break;
                    case SettingsOption.ZRotationSmoothingEnabled:
                        mService.ZRotationSmoothingEnabledChanged -= ValueChanged;
                        break;
                    case SettingsOption.ZoomSmoothingEnabled:
                        mService.ZoomSmoothingEnabledChanged -= ValueChanged;
                        break;
                    case SettingsOption.VideoColorFilling:
                        // VideoColorFilling has two events, its value and its enabled state, both
                        // wired to ValueChanged.
                        mService.VideoColorFillingChanged -= ValueChanged;
                        mService.VideoColorFillingEnabledChanged -= ValueChanged;
                        break;
                    case SettingsOption.None:
                        break;
                    case SettingsOption.ApplyRollAuto: case SettingsOption.Preserve:
                    case SettingsOption.SmoothingAutoX: case SettingsOption.SmoothingAutoY: case SettingsOption.SmoothingAutoZoom:
                        mService.AutoSettingsChanged -= ValueChanged;
                        break;
                    default:
                        throw new NotSupportedException("Option");
                }
            }

            /// <summary>
            /// Hooks ValueChanged to the event or events of the current Option. The five
            /// auto-setting options share AutoSettingsChanged, so a change to any auto setting
            /// raises the count for whichever of them is selected.
            /// </summary>
            private void Install()
            {
                switch (Option)
                {
                    case SettingsOption.DynamicCameraEnabled:
                        mService.DynamicCameraEnabledChanged += ValueChanged;
                        break;
                    case SettingsOption.RollingShutterCompenstationEnabled:
                        mService.RollingShutterCompenstationEnabledChanged += ValueChanged;
                        break;
                    case SettingsOption.CameraSmoothEnabled:
                        mService.CameraSmoothEnabledChanged += ValueChanged;
                        break;
                    case SettingsOption.SuppressEnabled:
                        mService.SuppressEnabledChanged += ValueChanged;
                        break;
                    case SettingsOption.XRotationSmoothingEnabled:
                        mService.XRotationSmoothingEnabledChanged += ValueChanged;
                        break;
                    case SettingsOption.YRotationSmoothingEnabled:
                        mService.YRotationSmoothingEnabledChanged += ValueChanged;
                        break;
                    case SettingsOption.ZRotationSmoothingEnabled:
                        mService.ZRotationSmoothingEnabledChanged += ValueChanged;
                        break;
                    case SettingsOption.ZoomSmoothingEnabled:
                        mService.ZoomSmoothingEnabledChanged += ValueChanged;
                        break;
                    case SettingsOption.VideoColorFilling:
                        mService.VideoColorFillingChanged += ValueChanged;
                        mService.VideoColorFillingEnabledChanged += ValueChanged;
                        break;
                    case SettingsOption.None:
                        break;
                    case SettingsOption.ApplyRollAuto: case SettingsOption.Preserve:
                    case SettingsOption.SmoothingAutoX: case SettingsOption.SmoothingAutoY: case SettingsOption.SmoothingAutoZoom:
                        mService.AutoSettingsChanged += ValueChanged;
                        break;
                    default:
                        throw new NotSupportedException("Option");
                }
            }
            #endregion
            #region ----- IValueEditor Members -----

            public override bool Valid
            {
                get
                {
                    return true;
                }
            }

            /// <summary>
            /// Only the SINT8 data type is offered, so the boolean travels as a signed byte.
            /// </summary>
            public override bool Contains(Guid dataType)
            {
                return dataType == MedullaValueType.SINT8;
            }

            public override int GetData(Guid dataType, IntPtr data, int size)
            {
                // SetBool writes the current boolean into the caller's buffer in the requested
                // type. The method returns 0 in every case.
                SetBool(GetValue(), dataType, data, size);

                return 0;
            }

            public override void SetData(Guid dataType, IntPtr data, int size)
            {
                // The decoded boolean goes straight to SetValue, which raises the counter, writes
                // the service setting and touches the project.
                var val = GetBool(dataType, data, size);

                SetValue(val);
            }
            #endregion
        }
    }
}
