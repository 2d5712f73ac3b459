/*
 * A slider control that binds one numeric setting of a MercalliMediaServiceComponent to the
 * keyframe slider base, with a SettingsOption choosing which setting. The outer control stores the
 * service and option and passes both to a nested editor service. The editor subscribes to that
 * setting's change events and raises a modification counter on every write and every event. The
 * base reads and writes the value as FLOAT32 through GetData and SetData, which a switch on the
 * option routes to the matching service getter or setter. The editor is created only in
 * OnInitControl; before that, the Service and Option setters only store their values.
 */
using System;
using System.ComponentModel;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.KryptonEx;

namespace melveLia.MercalliUI
{
    /// <summary>
    /// Owns the nested editor in PrvIES and forwards Service and Option to it whenever either
    /// changes. It also sets the slider range when a service is attached and picks the label from
    /// the option.
    /// </summary>
    public class InstantSliderControl : InstantKeyframeSliderControl
    {
        /// <summary>
        /// Adapts one setting of the service to the editor interface the base control uses.
        /// ModifyCount is the only change signal it exposes: it rises by one on each SetValue call
        /// and on each subscribed service event.
        /// </summary>
        public class PrvInstantEditorService : ValueEditor, IMediaKeyframeInstantEditorService, IDisposable
        {
            /// <summary>
            /// Counts writes and change notifications. Under C#'s default unchecked arithmetic it
            /// wraps from uint.MaxValue back to 0.
            /// </summary>
            private uint mModifyCount;
            private MercalliMediaServiceComponent mService;

            /// <summary>
            /// Install and Deinstall switch on this value, so it must not change while Service is
            /// non-null. If it did, Deinstall would remove handlers for a different setting than
            /// the one Install subscribed.
            /// </summary>
            public SettingsOption Option { get; set; }

            /// <summary>
            /// Swaps event subscriptions from the old service to the new one. Assigning the
            /// instance already held returns early, so handlers are never added twice.
            /// </summary>
            public MercalliMediaServiceComponent Service 
            {
                get => mService;
                set
                {
                    if (mService == value)
                        return;

                    // Deinstall must run before mService is replaced, because it reaches the old
                    // service through the Service property.
                    if (mService != null)
                    {
                        Deinstall();
                        mService.ProcessingEnabledChanged -= EnabledChanged;
                        mService.AnalysisRequiredChanged -= EnabledChanged;
                        mService.CameraSmoothEnabledChanged -= EnabledChanged;
                    }

                    mService = value;

                    if (mService != null)
                    {
                        Install();
                        // All three service-wide state events go to EnabledChanged, because any of
                        // them can change the result of Enabled.
                        mService.ProcessingEnabledChanged += EnabledChanged;
                        mService.AnalysisRequiredChanged += EnabledChanged;
                        mService.CameraSmoothEnabledChanged += EnabledChanged;
                    }
                }
            }

            public Guid ID => throw new NotImplementedException();

            public override uint ModifyCount => mModifyCount;

            public Guid TimeInvariantStat => throw new NotImplementedException();

            /// <summary>
            /// Checks the service-wide conditions first and then the option. For example, with
            /// processing on, no analysis required and camera smoothing on, YRotationSmooth returns
            /// Service.YRotationSmoothingEnabled, while Translation returns true. None returns
            /// false, and an option not listed throws NotSupportedException.
            /// </summary>
            public bool Enabled
            {
                get
                {
                    // A null service returns false before any other service member is read.
                    if (Service == null || false == Service.ProcessingEnabled)
                        return false;

                    if (Service.AnalysisRequired)
                        return false;

                    if (!Service.CameraSmoothEnabled)
                        return false;

                    switch (Option)
                    {
                        case SettingsOption.None:
                            return false;

                        case SettingsOption.XRotationSmooth:
                            return Service.XRotationSmoothingEnabled;

                        case SettingsOption.YRotationSmooth:
                            return Service.YRotationSmoothingEnabled;

                        case SettingsOption.ZRotationSmooth:
                            return Service.ZRotationSmoothingEnabled;

                        case SettingsOption.ZoomSmooth:
                            return Service.ZoomSmoothingEnabled;

                        case SettingsOption.Translation:
                            return true;


                        case SettingsOption.ViewScale:
                        case SettingsOption.DynScaleFactor:
                        case SettingsOption.VideoSharpIntensity:
                            return true;

                        case SettingsOption.TranslateAutoLimit: case SettingsOption.AverageRollAuto: case SettingsOption.EdgeZoom: case SettingsOption.ScaleAutoLimit:
                        case SettingsOption.SmoothingAverageX: case SettingsOption.SmoothingAverageY: case SettingsOption.SmoothingAverageZoom:
                            return true;

                        default:
                            throw new NotSupportedException(nameof(Option));
                    }
                }
            }

            public bool TimeVariantAllowed => false;

            public bool TimeInvariant 
            { 
                get => false;
                set
                {
                    if (!value)
                        throw new NotImplementedException();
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

            /// <summary>
            /// Maps Option to the matching service getter; None yields 0. The seven auto options
            /// share AutoSettingValue, which receives the option itself. Service is read without a
            /// null check, so every option except None needs an attached service.
            /// </summary>
            private float GetValue()
            {
                switch (Option)
                {
                    case SettingsOption.None:
                        return 0;

                    case SettingsOption.XRotationSmooth:
                        return Service.XRotationSmoothing;

                    case SettingsOption.YRotationSmooth:
                        return Service.YRotationSmoothing;

                    case SettingsOption.ZRotationSmooth:
                        return Service.ZRotationSmoothing;

                    case SettingsOption.ZoomSmooth:
                        return Service.ZoomSmoothing;

                    case SettingsOption.Translation:
                        return Service.TranslationSmoothing;

                    case SettingsOption.ViewScale:
                        return Service.ViewScale;

                    case SettingsOption.DynScaleFactor:
                        return Service.DynScaleFactor;

                    case SettingsOption.VideoSharpIntensity:
                        return Service.VideoSharpIntensity;

                    case SettingsOption.TranslateAutoLimit: case SettingsOption.AverageRollAuto: case SettingsOption.EdgeZoom: case SettingsOption.ScaleAutoLimit:
                    case SettingsOption.SmoothingAverageX: case SettingsOption.SmoothingAverageY: case SettingsOption.SmoothingAverageZoom:
                        return Service.AutoSettingValue(Option);

                    default:
                        throw new NotSupportedException(nameof(Option));
                }
            }

            /// <summary>
            /// The count rises before the switch. So None, and an unsupported option that then
            /// throws, still raise ModifyCount. For example, one SetData call adds 1, and if the
            /// service then raises the setting's changed event, ValueChanged adds another.
            /// </summary>
            private void SetValue(float value)
            {
                mModifyCount++;

                switch (Option)
                {
                    case SettingsOption.None:
                        break;
                    case SettingsOption.XRotationSmooth:
                        Service.SetXRotationSmoothing(value);
                        break;
                    case SettingsOption.YRotationSmooth:
                        Service.SetYRotationSmoothing(value);
                        break;
                    case SettingsOption.ZRotationSmooth:
                        Service.SetZRotationSmoothing(value);
                        break;
                    case SettingsOption.ZoomSmooth:
                        Service.SetZoomSmoothing(value);
                        break;
                    case SettingsOption.Translation:
                        Service.SetTranslationSmoothing(value);
                        break;
                    case SettingsOption.ViewScale:
                        Service.SetViewScale(value);
                        break;
                    case SettingsOption.DynScaleFactor:
                        Service.SetDynScaleFactor(value);
                        break;
                    case SettingsOption.VideoSharpIntensity:
                        Service.SetVideoSharpIntensity(value);
                        break;
                    case SettingsOption.TranslateAutoLimit: case SettingsOption.AverageRollAuto: case SettingsOption.EdgeZoom: case SettingsOption.ScaleAutoLimit:
                    case SettingsOption.SmoothingAverageX: case SettingsOption.SmoothingAverageY: case SettingsOption.SmoothingAverageZoom:
                        Service.SetAutoSetting(Option, value);
                        break;
                    default:
                        throw new NotSupportedException(nameof(Option));
                }
            }

            /// <summary>
            /// Neither handler reads its event arguments; each notification only moves ModifyCount
            /// up by one.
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
            /// Must remove exactly the handlers Install added for the same option. The four
            /// rotation and zoom options also listen to their enabled-changed events, and those go
            /// to ValueChanged, not EnabledChanged. All seven auto options share
            /// AutoSettingsChanged, so a change to any auto setting raises the count of every
            /// editor bound to an auto option.
            /// </summary>
            private void Deinstall()
            {
                switch (Option)
                {
                    case SettingsOption.None:
                        break;

                    case SettingsOption.XRotationSmooth:
                        Service.XRotationSmoothingChanged -= ValueChanged;
                        Service.XRotationSmoothingEnabledChanged -= ValueChanged;
                        break;

                    case SettingsOption.YRotationSmooth:
                        Service.YRotationSmoothingChanged -= ValueChanged;
                        Service.YRotationSmoothingEnabledChanged -= ValueChanged;
                        break;

                    case SettingsOption.ZRotationSmooth:
                        Service.ZRotationSmoothingChanged -= ValueChanged;
                        Service.ZRotationSmoothingEnabledChanged -= ValueChanged;
                        break;

                    case SettingsOption.ZoomSmooth:
                        Service.ZoomSmoothingChanged -= ValueChanged;
                        Service.ZoomSmoothingEnabledChanged -= ValueChanged;
                        break;

                    case SettingsOption.Translation:
                        Service.TranslationSmoothingChanged -= ValueChanged;
                        break;


                    case SettingsOption.ViewScale:
                        Service.ViewScaleChanged -= ValueChanged;
                        break;

                    case SettingsOption.DynScaleFactor:
                        Service.DynScaleFactorChanged -= ValueChanged;
                        break;

                    case SettingsOption.VideoSharpIntensity:
                        Service.VideoSharpIntensityChanged -= ValueChanged;
                        break;

                    case SettingsOption.TranslateAutoLimit: case SettingsOption.AverageRollAuto: case SettingsOption.EdgeZoom: case SettingsOption.ScaleAutoLimit:
                    case SettingsOption.SmoothingAverageX: case SettingsOption.SmoothingAverageY: case SettingsOption.SmoothingAverageZoom:
                        Service.AutoSettingsChanged -= ValueChanged;
                        break;

                    default:
                        throw new NotSupportedException(nameof(Option));
                }
            }

            /// <summary>
            /// Subscribes ValueChanged to the events of the current Option's setting. It mirrors
            /// Deinstall case by case, and None subscribes nothing.
            /// </summary>
            private void Install()
            {
                switch (Option)
                {
                    case SettingsOption.None:
                        break;

                    case SettingsOption.XRotationSmooth:
                        Service.XRotationSmoothingChanged += ValueChanged;
                        Service.XRotationSmoothingEnabledChanged += ValueChanged;
                        break;

                    case SettingsOption.YRotationSmooth:
                        Service.YRotationSmoothingChanged += ValueChanged;
                        Service.YRotationSmoothingEnabledChanged += ValueChanged;
                        break;

                    case SettingsOption.ZRotationSmooth:
                        Service.ZRotationSmoothingChanged += ValueChanged;
                        Service.ZRotationSmoothingEnabledChanged += ValueChanged;
                        break;

                    case SettingsOption.ZoomSmooth:
                        Service.ZoomSmoothingChanged += ValueChanged;
                        Service.ZoomSmoothingEnabledChanged += ValueChanged;
                        break;

                    case SettingsOption.Translation:
                        Service.TranslationSmoothingChanged += ValueChanged;
                        break;

                    case SettingsOption.ViewScale:
                        Service.ViewScaleChanged += ValueChanged;
                        break;

                    case SettingsOption.DynScaleFactor:
                        Service.DynScaleFactorChanged += ValueChanged;
                        break;

                    case SettingsOption.VideoSharpIntensity:
                        Service.VideoSharpIntensityChanged += ValueChanged;
                        break;

                    case SettingsOption.TranslateAutoLimit: case SettingsOption.AverageRollAuto: case SettingsOption.EdgeZoom: case SettingsOption.ScaleAutoLimit:
                    case SettingsOption.SmoothingAverageX: case SettingsOption.SmoothingAverageY: case SettingsOption.SmoothingAverageZoom:
                        Service.AutoSettingsChanged += ValueChanged;
                        break;

                    default:
                        throw new NotSupportedException(nameof(Option));
                }
            }

            /// <summary>
            /// FLOAT32 is the only data type reported.
            /// </summary>
            public override bool Contains(Guid dataType)
            {
                return MedullaValueType.FLOAT32 == dataType;
            }

            /// <summary>
            /// The value is read fresh from the service on each call, with no caching. The caller's
            /// dataType, buffer pointer and size go straight to SetFLOAT32.
            /// </summary>
            public override int GetData(Guid dataType, IntPtr data, int size)
            {
                SetFLOAT32(GetValue(), dataType, data, size);
                return 0;
            }

            /// <summary>
            /// Decodes the caller's buffer as FLOAT32 and writes it through SetValue, which also
            /// raises ModifyCount.
            /// </summary>
            public override void SetData(Guid dataType, IntPtr data, int size)
            {
                float value = GetFLOAT32(dataType, data, size);
                SetValue(value);
            }

            /// <summary>
            /// Setting Service to null runs Deinstall and removes the three state handlers, so the
            /// service no longer holds any handler this editor added.
            /// </summary>
            void IDisposable.Dispose()
            {
                Service = null;
            }
        }

        /// <summary>
        /// Null until OnInitControl and again after PrvDispose; the Service and Option setters
        /// check it before forwarding.
        /// </summary>
        private PrvInstantEditorService PrvIES;

        /// <summary>
        /// Kept here as well so that a service assigned before OnInitControl can be handed to the
        /// editor once it exists.
        /// </summary>
        private MercalliMediaServiceComponent mService;

        private SettingsOption mOption;

        /// <summary>
        /// Service is cleared first, which detaches the editor's handlers through the forwarding
        /// setter. The base's InstantEditorService is cleared before the editor is disposed. The
        /// field is then nulled so later Service or Option assignments stop forwarding.
        /// </summary>
        protected override void PrvDispose()
        {
            Service = null;

            if (PrvIES != null)
            {
                InstantEditorService = null;
                PrvIES.Dispose();
                PrvIES = null;
            }

            base.PrvDispose();
        }

        /// <summary>
        /// Option must be given to the editor before Service, because the Service setter runs
        /// Install, which switches on Option. In the reverse order, Install would see None and
        /// subscribe nothing.
        /// </summary>
        public override void OnInitControl()
        {
            base.OnInitControl();

            PrvIES = new PrvInstantEditorService();
            PrvIES.Option = Option;
            PrvIES.Service = Service;
            InstantEditorService = PrvIES;
        }

        /// <summary>
        /// Attaching a non-null service fixes the range to 0 through 100 with a large step of 10
        /// and turns off neutralize. Assigning null leaves the previous range in place.
        /// </summary>
        [Category("Linking")]
        [DefaultValue(typeof(MercalliMediaServiceComponent), "null")]
        public MercalliMediaServiceComponent Service 
        { 
            get => mService;
            set
            {
                if (mService == value)
                    return;

                mService = value;
                // Forwarding moves the editor's subscriptions to the new service, or removes them
                // when the value is null.
                if (PrvIES != null)
                    PrvIES.Service = Service;

                if (mService != null)
                {
                    SliderMaximum = 100;
                    NumericMaximum = 100.0f;
                    SliderMinimum = 0;
                    NumericMinimum = 0.0f;
                    SliderLargeStep = 10;
                    NeutralizeSupported = false;
                }
            }
        }
        /// <summary>
        /// For example, switching from XRotationSmooth to ViewScale first removes the X rotation
        /// handlers, then sets the option, then adds ViewScaleChanged when the service is
        /// reattached.
        /// </summary>
        [Category("Style")]
        [DefaultValue(typeof(SettingsOption), "None")]
        public SettingsOption Option 
        { 
            get => mOption;
            set
            {
                if (mOption == value)
                    return;

                mOption = value;

                // The editor is detached from the service while its option changes, so that it
                // unsubscribes from the old setting and subscribes to the new one.
                if (PrvIES != null)
                {
                    PrvIES.Service = null;
                    PrvIES.Option = mOption;
                    PrvIES.Service = Service;
                }

                // Only Translation, ViewScale and DynScaleFactor get localized labels. Every other
                // option, including rotation, zoom, sharpening and the auto options, leaves the
                // label empty.
                string labelText = "";
                switch (mOption)
                {
                    case SettingsOption.None:
                        break;

                    case SettingsOption.XRotationSmooth:
                        break;

                    case SettingsOption.YRotationSmooth:
                        break;

                    case SettingsOption.ZRotationSmooth:
                        break;

                    case SettingsOption.ZoomSmooth:
                        break;

                    case SettingsOption.Translation:
                        labelText = Localize.Button_PanShotSmoothing_0EF5FCEA2CAF40F9A16512FE618E93C2;
                        break;

                    case SettingsOption.ViewScale:
                        labelText = Localize.Status_ViewScale_D80633F2FEEA4A28A9B3A559689B9630;
                        break;

                    case SettingsOption.DynScaleFactor:
                        labelText = Localize.Button_DynamicScale_E23332EC380E48F0BE30776D8FE542F7;
                        break;

                    default:
                        break;
                }

                // Assigned on every option change, so switching to an option without a label
                // clears the earlier one.
                LabelText = labelText;

            }
        }

        /// <summary>
        /// Hidden from the property grid and from designer serialization, with a private setter, so
        /// only the Option setter changes the label.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string LabelText 
        { 
            get => base.LabelText;
            private set => base.LabelText = value;
        }
    }
}
