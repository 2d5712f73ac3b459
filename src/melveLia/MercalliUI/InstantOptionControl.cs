/*
 * Binds a keyframe option control to one setting of a Mercalli media service component, chosen by
 * Option (border handling or profile). OnInitControl creates a nested editor, copies Option and
 * Service into it, attaches it as the control's InstantEditorService and then fills the menu for
 * that option. The editor reads and writes the setting as a GUID through the ValueEditor
 * GetData/SetData pair, and bumps a modify counter on each write and each service change event.
 * Assigning Service on the control forwards it to the editor, which moves its event subscriptions
 * from the old component to the new one. Disposal clears both in turn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;

namespace melveLia.MercalliUI
{
    public class InstantOptionControl : melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeOptionControl
    {
        /// <summary>
        /// Clearing Service first makes the editor unsubscribe from the component. The editor is
        /// then detached from the base control before it is disposed.
        /// </summary>
        protected override void PrvDispose()
        {
            Service = null;
            if (PrvIES != null)
            {
                this.InstantEditorService = null;
                PrvIES.Dispose();
                PrvIES = null;
            }

            base.PrvDispose();
        }

        private PrvInstantEditorService PrvIES;

        /// <summary>
        /// Menu items and the editor's Option are taken from Option only here. A later Option
        /// change updates LabelText alone.
        /// </summary>
        public override void OnInitControl()
        {
            base.OnInitControl();

            PrvIES = new PrvInstantEditorService();
            // Option must reach the editor before Service. The Service setter calls Install, which
            // picks the BorderChanged subscription by the current Option. Set the other way round,
            // with Option still None, no subscription would be made.
            PrvIES.Option = Option;
            PrvIES.Service = Service;
            this.InstantEditorService = PrvIES;

            this.SetupMenuItems();
        }

        /// <summary>
        /// Linked component. It is forwarded to the editor whenever the editor exists.
        /// </summary>
        private MercalliMediaServiceComponent mService;

        [DefaultValue(typeof(MercalliMediaServiceComponent), "null")]
        [Category("Linking")]
        public MercalliMediaServiceComponent Service
        {
            [DebuggerStepThrough()]
            get { return mService; }
            set
            {
                // Assigning a non-null component turns NeutralizeSupported off. Assigning null
                // later does not turn it back on.
                if (mService != value)
                {
                    mService = value;
                    if (PrvIES != null)
                    {
                        PrvIES.Service = Service;
                    }
                    if (mService != null)
                    {
                        this.NeutralizeSupported = false;
                    }
                }
            }
        }

        private SettingsOption mOption;

        [DefaultValue(typeof(SettingsOption), "None")]
        [Category("Style")]
        public SettingsOption Option
        {
            [DebuggerStepThrough()]
            get { return mOption; }
            set
            {
                if (mOption != value)
                {
                    mOption = value;
                    // Only Border (BorderAvoid alike) has a caption. Every other option leaves the label empty.
                    var t = "";
                    switch (mOption)
                    {
                        case SettingsOption.Border: case SettingsOption.BorderAvoid: t = Localize.Standard_Border_CA9F5629F9244B89B25522DD172C1F99; break; // Border UI
                        default: break;
                    }

                    this.LabelText = t;
                }
            }
        }


        /// <summary>
        /// Hidden from the designer and read-only from outside, so the Option setter is the only
        /// place that writes the caption.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new string LabelText
        {
            get { return base.LabelText; }
            private set { base.LabelText = value; }
        }



        private void SetupMenuItems()
        {
            // Cleared first so that a repeated call replaces the list instead of appending to it.
            this.Items.Clear();
            switch (Option)
            {
                case SettingsOption.Border: case SettingsOption.BorderAvoid:
                    // Each item pairs a caption with the parameter GUID that SetData later
                    // receives. BorderAvoidMode_Crop is not offered here, even though
                    // BorderModeToGuid can produce it when reading the current value.
                    this.Items.AddRange(new pSystemClr.ContainerClr.CommonItem[]
                    {
                        new pSystemClr.ContainerClr.CommonItem(Localize.Combobox_Suppress_74EC8FFB5F6F41C394043E6B3886E714, MercalliParam.BorderAvoidMode_Suppress, null),
                        new pSystemClr.ContainerClr.CommonItem(Localize.Combobox_DynCrop_ABF88E76122C463BBE3234970F1DCF99, MercalliParam.BorderAvoidMode_DynCrop, null),
                        new pSystemClr.ContainerClr.CommonItem(Localize.Combobox_ForensicView_3FAA28C44B574B5595422CEE228F65D5, MercalliParam.BorderAvoidMode_Raw, null)
                    });
                    break;
                case SettingsOption.Profile:
                    this.Items.AddRange(new pSystemClr.ContainerClr.CommonItem[]
                    {
                        new pSystemClr.ContainerClr.CommonItem( "Turbo", MercalliParam.Profile_Universal2D, null),
                    });
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Editor object handed to the base control. It holds no setting value itself; each read
        /// and write goes straight to Service.
        /// </summary>
        public class PrvInstantEditorService : ValueEditor, IMediaKeyframeInstantEditorService, IDisposable
        {
            void IDisposable.Dispose()
            {
                this.Service = null;
            }

            public SettingsOption Option { get; set; }

            private MercalliMediaServiceComponent mService;

            public MercalliMediaServiceComponent Service
            {
                [DebuggerStepThrough()]
                get { return mService; }
                // Old handlers are removed from the outgoing component before the new one is
                // subscribed. This keeps a component that is swapped out from still bumping this
                // editor's counter.
                set
                {
                    if (mService != value)
                    {
                        if (mService != null)
                        {
                            Deinstall();
                            mService.ProcessingEnabledChanged -= this.EnabledChanged;
                            mService.AnalysisRequiredChanged -= this.EnabledChanged;
                            mService.CameraSmoothEnabledChanged -= this.EnabledChanged;
                        }
                        mService = value;
                        if (mService != null)
                        {
                            Install();
                            mService.ProcessingEnabledChanged += this.EnabledChanged;
                            mService.AnalysisRequiredChanged += this.EnabledChanged;
                            mService.CameraSmoothEnabledChanged += this.EnabledChanged;
                        }
                    }
                }
            }

            public Guid ID
            {
                get { throw new NotImplementedException(); }
            }

            private uint mModifyCount;
            /// <summary>
            /// Rises on every SetValue call and every enable or border change event. Only the
            /// change in the number carries information.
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
                get { throw new NotImplementedException(); }
            }
            /// <summary>
            /// Gates are checked in order: no service, processing off, analysis pending, camera
            /// smoothing off. Past them, None gives false, Border and BorderAvoid give true, and
            /// any other option reaches the throw below.
            /// </summary>
            public bool Enabled
            {
                get
                {
                    if (Service == null) return false;
                    if (!Service.ProcessingEnabled) return false;
                    if (Service.AnalysisRequired) return false;
                    // ProcessingEnabledChanged, AnalysisRequiredChanged and CameraSmoothEnabledChanged
                    // bump ModifyCount, so each of these gates is read again when it changes.
                    if (!Service.CameraSmoothEnabled) return false;

                    switch (Option)
                    {
                        case SettingsOption.None: return false;
                        case SettingsOption.Border: case SettingsOption.BorderAvoid: return true;
                        default: break;
                    }
                    throw new NotSupportedException("Option");
                }
            }
            public bool TimeVariantAllowed
            {
                get { return false; }
            }

            public bool TimeInvariant
            {
                get { return false; }
                set
                {
                    if (!value) throw new NotImplementedException();
                    return;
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
            /// Border and BorderAvoid read Service.Border and translate it. For example,
            /// BorderMode.Protect comes back as BorderAvoidMode_Suppress. Every case except None
            /// dereferences Service, so Service must be set.
            /// </summary>
            private Guid GetValue()
            {
                switch (Option)
                {
                    case SettingsOption.None: return Guid.Empty;
                    case SettingsOption.Border: case SettingsOption.BorderAvoid: return BorderModeToGuid(Service.Border);
                    case SettingsOption.Profile: return Service.Profile;
                    default: throw new NotSupportedException("Option");
                }
            }
            private void SetValue(Guid value)
            {
                // Counted before the switch, so even a write with Option None changes ModifyCount.
                mModifyCount++;
                switch (Option)
                {
                    case SettingsOption.None: break;
                    case SettingsOption.Border: case SettingsOption.BorderAvoid:
                        {
                            // The incoming GUID is turned back into a BorderMode. For example,
                            // BorderAvoidMode_DynCrop becomes BorderMode.Smooth.
                            Service.SetBorder(GuidToBorderMode(value));
                            return;
                        }
                    case SettingsOption.Profile:
                        {
                            Service.SetProfile(value);
                            break;
                        }
                    default: throw new NotSupportedException("Option");
                }
            }

            private void EnabledChanged(object sender, EventArgs e)
            {
                mModifyCount++;
            }
            private void ValueChanged(object sender, EventArgs e)
            {
                mModifyCount++;
            }
            /// <summary>
            /// Removes the subscription chosen by the Option in force at call time. It must match
            /// the Option that Install used.
            /// </summary>
            private void Deinstall()
            {
                switch (Option)
                {
                    case SettingsOption.None: break;
                    case SettingsOption.Border: case SettingsOption.BorderAvoid: mService.BorderChanged -= this.ValueChanged; break;
                    default: throw new NotSupportedException("Option");
                }
            }
            private void Install()
            {
                switch (Option)
                {
                    case SettingsOption.None: break;
                    case SettingsOption.Border: case SettingsOption.BorderAvoid: mService.BorderChanged += this.ValueChanged; break;
                    default: throw new NotSupportedException("Option");
                }
            }

            #region ValueEditor
            /// <summary>
            /// GUID is the only data type this editor exchanges.
            /// </summary>
            public override bool Contains(Guid dataType)
            {
                return MedullaValueType.GUID == dataType;
            }
            public override int GetData(Guid dataType, IntPtr data, int size)
            {
                // The current value is written into the caller's buffer, and 0 is returned in
                // every case.
                SetGuid(this.GetValue(), dataType, data, size);
                return 0;
            }
            public override void SetData(Guid dataType, IntPtr data, int size)
            {
                // The buffer is read as a GUID and passed on to SetValue, which also bumps
                // ModifyCount.
                Guid v = GetGuid(dataType, data, size);
                this.SetValue(v);
            }
            #endregion
        }


        /// <summary>
        /// None, and any enum value not listed here, becomes Guid.Empty. Smooth maps to DynCrop and
        /// Protect maps to Suppress.
        /// </summary>
        private static Guid BorderModeToGuid(BorderMode v)
        {
            switch (v)
            {
                case BorderMode.None: return Guid.Empty;
                case BorderMode.Crop: return MercalliParam.BorderAvoidMode_Crop;
                case BorderMode.Raw: return MercalliParam.BorderAvoidMode_Raw;
                case BorderMode.Smooth: return MercalliParam.BorderAvoidMode_DynCrop;
                case BorderMode.Protect: return MercalliParam.BorderAvoidMode_Suppress;
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Reverses BorderModeToGuid for the four parameter GUIDs by equality checks in turn. For
        /// example, BorderAvoidMode_Raw ends at BorderMode.Raw.
        /// </summary>
        private static BorderMode GuidToBorderMode(Guid value)
        {
            BorderMode rv = (BorderMode)1000;
            if (MercalliParam.BorderAvoidMode_DynCrop == value)
            {
                rv = BorderMode.Smooth;
            }
            else if (MercalliParam.BorderAvoidMode_Crop == value)
            {
                rv = BorderMode.Crop;
            }
            else if (MercalliParam.BorderAvoidMode_Suppress == value)
            {
                rv = BorderMode.Protect;
            }
            else if (MercalliParam.BorderAvoidMode_Raw == value)
            {
                rv = BorderMode.Raw;
            }
            return rv;
        }
    }
}
