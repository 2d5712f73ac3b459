/*
 * Edits how camera lens intrinsics are handled for a media service, using two editor controls: one
 * for the source (camera) side and one for the target (display) side. A three-way mode (Keep,
 * Defish, Custom) decides which editors are enabled and how each edit is written through
 * SetCurrentCameraIntrinsic. Setup snapshots the service's current values, opens an undo group and
 * infers the mode from the snapshot; Undo and Apply later close or revert that group. The
 * service's change event refreshes the editors, and a shared counter keeps the page's own writes
 * from echoing back. Defishr presets are read from XML when the edit menu opens, and applying them
 * requires a license check.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using ComponentFactory.Krypton.Toolkit;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MercalliUI.Properties;

namespace melveLia.MercalliUI
{
    public partial class PropPageIntrinsic : UserControl, ISupportInitialize, IPropertryPage
    {
        /// <summary>
        /// Starts true so a control built without BeginInit reacts at once; between BeginInit and
        /// EndInit, every event handler below ignores notifications.
        /// </summary>
        private bool Initialized = true;
        /// <summary>
        /// Nesting counter rather than a flag, because guarded sections call each other. In
        /// SetIntrinsic it goes 0→1, OnSourceIntrinsicChanged takes it to 2 and back to 1, the same
        /// happens in OnTargetIntrinsicChanged, and the finally block returns it to 0. Handlers
        /// react only at 0.
        /// </summary>
        private int DisableNotifyCount;
        /// <summary>
        /// Holds the three mode menu items so UpdateModeDropButton can find the one whose Tag
        /// matches Mode.
        /// </summary>
        private KryptonContextMenuItem[] ModeMenuItems;
        /// <summary>
        /// Presets reloaded from disk each time the edit menu opens; null until the first opening.
        /// </summary>
        private CameraIntrinsic[] DefishrIntrinsics;

        /// <summary>
        /// Snapshot taken in Setup; never null after RememberOriginalIntrinsic, which replaces a
        /// null with Neutral. UndoAble, Undo and GetModeFromIntrinsicValues compare against it.
        /// </summary>
        private CameraIntrinsicInfo OrigSourceIntrinsic;
        private CameraIntrinsicInfo OrigTargetIntrinsic;
        /// <summary>
        /// Undo group opened in Setup. Apply closes it, Undo reopens it, and PrvDispose disposes
        /// it.
        /// </summary>
        private MedullaUndoServiceComponentClr UndoService;
        private MedullaUndoServiceComponentClr.Parenthese Parenthese;
        /// <summary>
        /// Set whenever the source intrinsic may have changed; Application_Idle consumes it, so
        /// several changes in one burst lead to a single favorites update.
        /// </summary>
        private bool Need_FavSelectIntrinsic;

        public PropPageIntrinsic()
            : base()
        {
            InitializeComponent();
            // The Tag set on each item lets modeContextMenuItem_Click and UpdateModeDropButton map
            // a menu item to its mode without comparing captions.
            ModeMenuItems = new KryptonContextMenuItem[3]
            {
                keepFisheyeContextMenuItem,
                defishContextMenuItem,
                customContextMenuItem                
            };
            keepFisheyeContextMenuItem.Tag = ModeType.Keep;
            defishContextMenuItem.Tag= ModeType.Defish;
            customContextMenuItem.Tag = ModeType.Custom;

            keepFisheyeContextMenuItem.Text = Localize.Button_KeepFisheye_3BF8DF4D823B4D418A908A502D0B9998;
            defishContextMenuItem.Text = Localize.Button_Defish_30A5D9B9CF5047B89138768B81D84CBD;
            customContextMenuItem.Text = Localize.Button_Customize_EF366A573ABF4B7D92A7AD56324DA219;
            if (!DesignMode)
            {
                // Not hooked in the designer. The handler is removed again in PrvDispose, which
                // the designer's Dispose calls.
                Application.Idle += Application_Idle;
            }
        }

        /// <summary>
        /// Releases what this page acquired: the idle hook, the open undo group, and (through the
        /// MercalliService setter) the service event subscription.
        /// </summary>
        private void PrvDispose()
        {
            Application.Idle -= Application_Idle;

            if (Parenthese != null)
            {
                Parenthese.Dispose();
                Parenthese = null;
            }
            
            MercalliService = null;
        }

        public void BeginInit()
        {
            Initialized = false;
        }

        public void EndInit()
        {
            Initialized = true;
        }

        private MercalliMediaServiceComponent mMercalliService;
        [Category("Linking")]
        public MercalliMediaServiceComponent MercalliService
        {
            get
            {
                return mMercalliService;
            }
            set
            {
                // Skipping an unchanged value keeps the handler from being attached twice.
                // Detaching from the old service first means only the current service can trigger
                // refreshes.
                if (mMercalliService != value)
                {
                    if (mMercalliService != null)
                    {
                        mMercalliService.CurrentCameraIntrinsicChanged -=
                            mMercalliService_CurrentCameraIntrinsicChanged;
                    }
                    mMercalliService = value;
                    // The favorites panel is pointed at the same service, including when the
                    // service is cleared to null.
                    itrinsicFavorites.MercalliService = value;
                    if (mMercalliService != null)
                    {
                        mMercalliService.CurrentCameraIntrinsicChanged +=
                            mMercalliService_CurrentCameraIntrinsicChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the enable state and then the editor values when the service reports a change.
        /// It is suppressed while this page is itself writing to the service (counter above zero)
        /// or while it is initializing.
        /// </summary>
        private void mMercalliService_CurrentCameraIntrinsicChanged(object sender, EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0 && !DesignMode)
            {
                UpdateControlState();
                UpdateIntrinsicControlByCurrentUsingValues();
            }
        }

        private ModeType mMode;
        private ModeType Mode
        {
            get { return mMode; }
            set
            {
                mMode = value;
            }
        }

        /// <summary>
        /// Always false; whether there is something to revert is reported through UndoAble instead.
        /// </summary>
        public bool Modified
        {
            get { return false; }
        }

        /// <summary>
        /// True when either side differs from the snapshot taken in Setup. The snapshots are
        /// non-null only after Setup ran with a service, which is the case in which MercalliService
        /// is dereferenced here.
        /// </summary>
        public bool UndoAble
        {
            get
            {
                if (OrigSourceIntrinsic != null &&
                    (!CameraIntrinsicInfo.Equal(OrigSourceIntrinsic, MercalliService.CurrentSourceCameraIntrinsic)))
                {
                    return true;
                }
                if (OrigTargetIntrinsic != null &&
                    (!CameraIntrinsicInfo.Equal(OrigTargetIntrinsic, MercalliService.CurrentTargetCameraIntrinsic)))
                {
                    return true;
                }
                return false;
            }

        }
        public void Setup()
        {
            // Raises the counter so the editor writes and state updates below do not trigger the
            // change handlers.
            itrinsicFavorites.Setup();

            try
            {
                ++DisableNotifyCount;

                if (!DesignMode)
                {
                    LocalizeText();
                    if (MercalliService != null)
                    {
                        UndoService = MercalliService.UndoService;
                        if (UndoService != null)
                        {
                            // The undo group is labelled with this page's Text, so all edits made
                            // while the page is open share one label.
                            Parenthese = UndoService.OpenDialogParenthese(this.Text);
                        }

                        // Must come before GetModeFromIntrinsicValues, which reads the snapshots
                        // rather than the live service values.
                        RememberOriginalIntrinsic();
                    }
                }
                ModeType m = GetModeFromIntrinsicValues();
                Mode = m;

                UpdateIntrinsicControlByCurrentUsingValues();
                UpdateControlState();
                UpdateModeDropButton();
                // Defers selecting the matching favorite until the UI is idle.
                Need_FavSelectIntrinsic = true;
            }
            finally
            {
                --DisableNotifyCount;
            }
        }

        /// <summary>
        /// With an undo group, reverts through it. Otherwise it writes the snapshots back directly,
        /// and each side is set only when its snapshot exists.
        /// </summary>
        public void Undo()
        {
            try
            {
                ++DisableNotifyCount;
                if (Parenthese != null)
                {
                    Parenthese.ReOpen();
                }
                else
                {
                    MercalliService.SetCurrentCameraIntrinsic(
                        OrigSourceIntrinsic != null, OrigSourceIntrinsic,
                        OrigTargetIntrinsic != null, OrigTargetIntrinsic,
                        MercalliParam.UndoText_SetCameraIntrinsic,
                        Guid.Empty, null
                        );
                }
        
                // The service's change event is suppressed by the counter here, so the editors
                // must be refreshed explicitly.
                UpdateIntrinsicControlByCurrentUsingValues();
                UpdateControlState();
            }
            finally
            {
                --DisableNotifyCount;
            }
        }
        /// <summary>
        /// Closes the undo group opened in Setup, commits the favorites panel and touches the
        /// project. It always reports success.
        /// </summary>
        public bool Apply()
        {
            if (Parenthese != null)
            {
                Parenthese.Close();
            }
            itrinsicFavorites.Apply();
            if (MercalliService != null)
            {
                MercalliService.TouchProject();
            }
            return true;
        }

        private void LocalizeText()
        {
            camOpticLabel.Values.Text = Localize.Title_CameraOptics_80E1ECEFA7274D87BE2794FDF458088A;
            displayOpticLabel.Values.Text = Localize.Title_OutputOptics_FCF9E2DA6811405CBBB2509203064E3D;
            presetsContextMenuItem.Text = Localize.Standard_Examples_75E9BFB5FBFC4A30A71E6583B10A3993;
            favoriteLabel.Values.Text = Localize.Standard_Presets_F8BF455BCDED4B7A925DF6C37B4186E7;
            // These three captions are fixed English text rather than localized resources.
            setNeutralContextMenuItem.Text = "Neutral";
            setWideContextMenuItem.Text = "Generic Wide";
            defishrImportContextMenuItem.Text = "Defishr";
        }
        #region IntrinsicControl State

        /// <summary>
        /// Enable rules by mode: Keep allows only the source editor; Defish also allows only the
        /// source editor, but keeps it enabled when neutral; Custom enables and shows both editors
        /// and the display label. The target editor is hidden unless the mode is Custom.
        /// </summary>
        private void UpdateControlState()
        {
            bool dispDisplayOptic = false;
            // Painting and layout are suspended during the batch of property changes. The outer
            // panel is resumed last with true, after both editors are resumed.
            MedullaClr.Medulla.WindowsControlUpdate.Suspend(intrinsicsTableLayoutPanel);
            MedullaClr.Medulla.WindowsControlUpdate.Suspend(sourceIntrinsicControl);
            MedullaClr.Medulla.WindowsControlUpdate.Suspend(targetIntrinsicControl);
            switch (Mode)
            {
                case ModeType.Keep:
                    sourceIntrinsicControl.Enabled = true;
                    targetIntrinsicControl.Enabled = false;
                    sourceIntrinsicControl.DisableIfNeutral = true;
                    targetIntrinsicControl.DisableIfNeutral = true;
                    break;
                case ModeType.Defish:
                    sourceIntrinsicControl.Enabled = true;
                    targetIntrinsicControl.Enabled = false;
                    sourceIntrinsicControl.DisableIfNeutral = false;
                    targetIntrinsicControl.DisableIfNeutral = true;

                    break;
                case ModeType.Custom:
                    sourceIntrinsicControl.Enabled = true;
                    targetIntrinsicControl.Enabled = true;
                    sourceIntrinsicControl.DisableIfNeutral = false;
                    targetIntrinsicControl.DisableIfNeutral = false;

                    dispDisplayOptic = true;
                    break;
            }
            targetIntrinsicControl.Visible = dispDisplayOptic;
            displayOpticLabel.Visible = dispDisplayOptic;
            // Neutral is offered when something is non-neutral. For example, in Keep mode with a
            // neutral source and a non-neutral but disabled target, the item is disabled.
            setNeutralContextMenuItem.Enabled = (!sourceIntrinsicControl.Neutral) ||
                ((!targetIntrinsicControl.Neutral) && (targetIntrinsicControl.Enabled));

            MedullaClr.Medulla.WindowsControlUpdate.Resume(sourceIntrinsicControl, false);
            MedullaClr.Medulla.WindowsControlUpdate.Resume(targetIntrinsicControl, false);
            MedullaClr.Medulla.WindowsControlUpdate.Resume(intrinsicsTableLayoutPanel, true);
        }
        #endregion
       
        #region IntrinsicControl <-> CameraIntrinsic Info Implementation

        /// <summary>
        /// CameraIntrinsicInfo -> IntrinsicControl value transfer
        /// </summary>
        private void UpdateIntrinsicControlByCurrentUsingValues()
        {
            // Returns without touching the editors when no service is linked.
            if (MercalliService == null)
            {
                return;
            }
            try
            {
                // Assigning Intrinsic may raise the editors' Modified events; the counter stops
                // them from writing the values back to the service.
                ++DisableNotifyCount;
                CameraIntrinsicInfo ciSource = MercalliService.CurrentSourceCameraIntrinsic;
                CameraIntrinsicInfo ciTarget = MercalliService.CurrentTargetCameraIntrinsic;

                sourceIntrinsicControl.Intrinsic = ciSource;
                targetIntrinsicControl.Intrinsic = ciTarget;
            }
            finally
            {
                --DisableNotifyCount;
            }
        }

        private void UpdateModeDropButton()
        {
            // Falls back to the Keep caption if no item's tag matches Mode.
            KryptonContextMenuItem sel = keepFisheyeContextMenuItem;
            foreach (KryptonContextMenuItem m in ModeMenuItems)
            {
                if ((ModeType)m.Tag == Mode)
                {
                    sel = m;
                    break;
                }
            }

            modeDropButton.Text = sel.Text;
        }

        /// <summary>
        /// A null target is what GetModeFromIntrinsicValues later reads back as Defish.
        /// </summary>
        private void SetDefishCameraIntrinsic()
        {
            MercalliService.SetCurrentCameraIntrinsic(
                true, sourceIntrinsicControl.Intrinsic,
                true, null,
                MediaParam.UndoText_FisheyeRemoval,
                MedullaClr.Medulla.UndoText_On, null
                );
        }
        /// <summary>
        /// A target equal to the source is what GetModeFromIntrinsicValues later reads back as
        /// Keep.
        /// </summary>
        private void ClearDefishCameraIntrinsic()
        {
            MercalliService.SetCurrentCameraIntrinsic(
                true, sourceIntrinsicControl.Intrinsic,
                true, sourceIntrinsicControl.Intrinsic,
                MediaParam.UndoText_FisheyeRemoval,
                MedullaClr.Medulla.UndoText_Off, null
                );
        }
        /// <summary>
        /// Writes both editors' values. The extra argument carries the localized Customize caption
        /// in angle brackets as the undo text.
        /// </summary>
        private void CustomCameraIntrinsic()
        {
            MercalliService.SetCurrentCameraIntrinsic(
                true, sourceIntrinsicControl.Intrinsic,
                true, targetIntrinsicControl.Intrinsic,
                MercalliParam.UndoText_SetCameraIntrinsic,
                Guid.Empty,
                "<" + Localize.Button_Customize_EF366A573ABF4B7D92A7AD56324DA219 + ">"
                );
        }
        /// <summary>
        /// Null sides are replaced with Neutral, so UndoAble and the mode inference always compare
        /// real values and Undo always restores both sides.
        /// </summary>
        private void RememberOriginalIntrinsic()
        {
            OrigSourceIntrinsic = MercalliService.CurrentSourceCameraIntrinsic;
            OrigTargetIntrinsic = MercalliService.CurrentTargetCameraIntrinsic;
            if (OrigSourceIntrinsic == null)
            {
                OrigSourceIntrinsic = CameraIntrinsicInfo.Neutral();
            }
            if (OrigTargetIntrinsic == null)
            {
                OrigTargetIntrinsic = CameraIntrinsicInfo.Neutral();
            }
        }

        /// <summary>
        /// Mode is stored before the service write, so any refresh caused by that write sees the
        /// new mode.
        /// </summary>
        private void SetModeAndUpdateIntrinsicValues(ModeType m)
        {
            Mode = m;
            switch (m)
            {
                case ModeType.Keep:
                    ClearDefishCameraIntrinsic(); break;
                case ModeType.Defish:
                    SetDefishCameraIntrinsic(); break;
                case ModeType.Custom:
                    CustomCameraIntrinsic(); break;
                default: break;
            }
        }

        /// <summary>
        /// Order matters: equality is tested first. When source and target are both Neutral the
        /// result is Keep, not Defish. A null, disabled or neutral target that differs from the
        /// source gives Defish, and any other target gives Custom.
        /// </summary>
        private ModeType GetModeFromIntrinsicValues()
        {
            if (CameraIntrinsicInfo.Equal(OrigSourceIntrinsic, OrigTargetIntrinsic))
            {
                return ModeType.Keep;
            }
            else if ((CameraIntrinsicInfo.DisabledOrNull(OrigTargetIntrinsic)) ||
                    (CameraIntrinsicInfo.Equal(OrigTargetIntrinsic, CameraIntrinsicInfo.Neutral()))
                    )
            {
                return ModeType.Defish;
            }
            else
            {
                return ModeType.Custom;
            }
        }

        /// <summary>
        /// Undo detail text in the form "label: parameters", built from the camera label and the
        /// source editor.
        /// </summary>
        private string GetSourceUndoParamsText()
        {
            return camOpticLabel.Values.Text + ": " + sourceIntrinsicControl.GetParamsText();
        }
        private string GetTargetUndoParamsText()
        {
            return displayOpticLabel.Values.Text + ": " + targetIntrinsicControl.GetParamsText();
        }

        #endregion


        #region Camera Intrinsic Edit function and Event handler

        /// <summary>
        /// Source Intrinsic を変更した。Cameraの変更に相当する
        /// </summary>
        private void OnSourceIntrinsicChanged()
        {
            // The counter stops the service's change event, raised by the write below, from
            // reloading the editors in the middle of an edit.
            try
            {
                ++DisableNotifyCount;
                Need_FavSelectIntrinsic = true;
                switch (Mode)
                {
                    case ModeType.Keep:
                        // In Keep mode the target mirrors the source, so the source value is
                        // written to both sides.
                        MercalliService.SetCurrentCameraIntrinsic(
                            true, sourceIntrinsicControl.Intrinsic,
                            true, sourceIntrinsicControl.Intrinsic,
                            MercalliParam.UndoText_SetCameraIntrinsic,
                            Guid.Empty,
                            GetSourceUndoParamsText()
                            );                        
                        break;
                    case ModeType.Defish:
                        // The false flag and null leave the target out of this write, so only the
                        // source changes.
                        MercalliService.SetCurrentCameraIntrinsic(
                            true, sourceIntrinsicControl.Intrinsic,
                            //指定してはいけない。target が 本来はdefishrだけれども、
                            //undoでdefishrにしてしまう
                            false, null,
                            MercalliParam.UndoText_SetCameraIntrinsic,
                            Guid.Empty,
                            GetSourceUndoParamsText()
                            );
                        break;
                    case ModeType.Custom:
                        MercalliService.SetCurrentCameraIntrinsic(
                           true, sourceIntrinsicControl.Intrinsic,
                            //指定してはいけない。
                           false, null,
                           MercalliParam.UndoText_SetCameraIntrinsic,
                           Guid.Empty,
                           GetSourceUndoParamsText()
                           );                        
                        break;
                    default: break;
                }
            }
            finally
            {
                --DisableNotifyCount;
            }            
        }
        /// <summary>
        /// Propagates target edits. In Keep mode nothing is written, because the target only
        /// mirrors the source.
        /// </summary>
        private void OnTargetIntrinsicChanged()
        {
            try
            {
                ++DisableNotifyCount;
                switch (Mode)
                {
                    case ModeType.Keep:
                        break;
                    case ModeType.Defish:
                        // In Defish mode the target is always written as null, whatever the editor
                        // holds, which keeps the Defish signature that GetModeFromIntrinsicValues
                        // expects.
                        MercalliService.SetCurrentCameraIntrinsic(
                            //指定してはいけない。
                            false, null,
                            true, null,
                            MercalliParam.UndoText_SetCameraIntrinsic,
                            Guid.Empty,
                            "Defish"
                            );                        

                        break;
                    case ModeType.Custom:
                        // In Custom mode the target editor's value is written, and the source is
                        // left out of the write.
                        MercalliService.SetCurrentCameraIntrinsic(
                            //指定してはいけない
                            false, null,
                            true, targetIntrinsicControl.Intrinsic,
                            MercalliParam.UndoText_SetCameraIntrinsic,
                            Guid.Empty,
                            GetTargetUndoParamsText()
                            );

                        break;
                    default: break;
                }
            }
            finally
            {
                --DisableNotifyCount;
            }
        }

        /// <summary>
        /// Loads one intrinsic into both editors and then replays both change paths under the
        /// current mode. In Keep mode the source path already writes both sides and the target path
        /// does nothing; in Defish mode the target ends up null; in Custom mode both sides become
        /// the new value.
        /// </summary>
        private void SetIntrinsic(CameraIntrinsicInfo ci)
        {
            try
            {
                ++DisableNotifyCount;
                Need_FavSelectIntrinsic = true;
                sourceIntrinsicControl.Intrinsic = ci;
                targetIntrinsicControl.Intrinsic = ci;
                OnSourceIntrinsicChanged();
                OnTargetIntrinsicChanged();
            }
            finally
            {
                --DisableNotifyCount;
            }
        }


        #endregion

        #region Intrinsic File IO function
        /// <summary>
        /// File IO
        /// </summary>
        public static CameraIntrinsic[] ReadDefishrIntrinsicFromFile(string fileName)
        {
            // Declared outside the try block so the finally block can close it even if the
            // serializer or reader fails.
            StreamReader stream = null;
            try
            {
                stream = new StreamReader(fileName);
                XmlSerializer xs = new XmlSerializer(typeof(CameraIntrinsic[]));
                XmlReaderSettings settings = new XmlReaderSettings();
                // DTD declarations are skipped and no resolver is set, so parsing does not fetch
                // external resources.
                settings.DtdProcessing = DtdProcessing.Ignore;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(stream, settings))
                {
                    return (CameraIntrinsic[])xs.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file, malformed XML or a type mismatch, is logged
                // and ends up in the empty-array return below, so callers never receive an
                // exception.
                MedullaClr.Medulla.VerboseException(ex);
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
            return new CameraIntrinsic[0];
        }

        /// <summary>
        /// Get Intrinsic from library file. if file not found, return empty.
        /// </summary>
        public static CameraIntrinsic[] ReadDefishrIntrinsic()
        {
            // The preset library sits at a fixed path under the user's application-data folder.
            string filename = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "melveLia", "Intrinsics", "IntrinsicPresets10.xml");

            CameraIntrinsic[] ret = null;
            if (File.Exists(filename))
            {
                ret = ReadDefishrIntrinsicFromFile(filename);
            }
            // Covers both a missing file and a deserializer that yields null, so callers can
            // always read Length.
            if (ret == null)
            {
                ret = new CameraIntrinsic[0];
            }
            return ret;
        }

        /// <summary>
        /// Load Intrinsic from library file
        /// </summary>
        private void LoadDefishrIntrinsics()
        {
            DefishrIntrinsics = ReadDefishrIntrinsic();
        }
        /// <summary>
        /// The license check runs only after the user confirms a file. Only the first entry of the
        /// file is applied, and an empty or unreadable file changes nothing.
        /// </summary>
        private void ImportDefishrIntrinsicFromFile()
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "XML|*.xml";
                if (ofd.ShowDialog() == DialogResult.OK &&
                    ImportDefishrAllowed())
                {
                    using (new WaitCursorSpan())
                    {
                        CameraIntrinsic[] ints = ReadDefishrIntrinsicFromFile(ofd.FileName);
                        if (ints.Length > 0)
                        {
                            //import用には最初の要素だけを取り出し
                            ImportAndApplyDefishrIntrinsic(ints[0]);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Editmenuのメニューを更新
        /// </summary>
        private void UpdateDefishrIntrinsicsEditMenu()
        {
            // The menu is rebuilt from scratch each time it opens. Without this Clear, entries and
            // Click handlers would pile up across openings.
            defishImportContextMenuItems.Items.Clear();
            // The presets heading and the preset entries appear only when at least one preset was
            // loaded.
            if (DefishrIntrinsics != null & DefishrIntrinsics.Length > 0)
            {
                defishImportContextMenuItems.Items.Add(
                    new KryptonContextMenuHeading(Localize.Standard_Presets_F8BF455BCDED4B7A925DF6C37B4186E7)
                    );
                foreach (CameraIntrinsic ci in DefishrIntrinsics)
                {
                    KryptonContextMenuItem m = new KryptonContextMenuItem(ci.Text);
                    defishImportContextMenuItems.Items.Add(m);
                    // The preset struct is boxed into Tag, and DefishrIntrinsic_ItemClick unboxes
                    // it.
                    m.Tag = ci;
                    m.Click += DefishrIntrinsic_ItemClick;
                }
            }
            // The Import entry and the What-is entry are always appended, even when there are no
            // presets.
            defishImportContextMenuItems.Items.Add(new KryptonContextMenuSeparator());
            {
                KryptonContextMenuItem m = new KryptonContextMenuItem(Localize.Standard_Import_E3FB4723298D4C608E8A914F39861D92 + "...");
                defishImportContextMenuItems.Items.Add(m);
                m.Click += DefishrIntrinsicImportItemClick;
            }
            defishImportContextMenuItems.Items.Add(new KryptonContextMenuSeparator());
            {
                KryptonContextMenuItem m = new KryptonContextMenuItem(
                    String.Format(Localize.Standard_WhatIs_FC801DE4E1A94050B0CEF8C18AA68A4F, "Defishr"));
                defishImportContextMenuItems.Items.Add(m);
                m.Click += WhatIsDefishrItemClick;
            }
        }
        #endregion
        #region Defishr Import function and event handle

        
        /// <summary>
        /// Only the resolution, the two focal terms, the principal point and the five distortion
        /// coefficients go to the service for conversion; the struct's angle, offset and zoom
        /// fields are not used. A null conversion result is ignored, and a valid one keeps the
        /// preset's name.
        /// </summary>
        private void ImportAndApplyDefishrIntrinsic(CameraIntrinsic ci)
        {
            using (new WaitCursorSpan())
            {
                CameraIntrinsicInfo vi = MercalliService.CameraIntrinsicInfoFromDefishr(
                    ci.Resolution.Width, ci.Resolution.Height,
                    ci.F1, ci.F2, ci.PX, ci.PY,
                    ci.K1, ci.K2, ci.K3, ci.K4, ci.K5
                    );
                if (vi != null)
                {
                    vi.Text = ci.Text;
                    SetIntrinsic(vi);
                }
            }
        }
        /// <summary>
        /// Activated only when tryout mode is not forced and the license query returns a nonzero
        /// value.
        /// </summary>
        private bool CheckDefishrActivated()
        {
            return (PAV2ServiceComponentClr.TryoutForeced == false) &&
            ((int)PAV2ServiceComponentClr.InstalledLicense(5, 1000) != 0);
        }
        /// <summary>
        /// When the feature is not activated, it shows the activation message and tries to open the
        /// local Defishr document. Any exception is logged, and the method still returns false.
        /// </summary>
        private bool ImportDefishrAllowed()
        {
            if (CheckDefishrActivated())
            {
                return true;
            }
            try
            {
                MessageBox.Show(
                    String.Format(Localize.Dialog_AppActivationRequired_16CEA77484434524B2082695712868F8, "Defishr"),
                    "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                string docFile = GetDefishrDocumentFileName();
                if (!string.IsNullOrEmpty(docFile))
                {
                    Process.Start(docFile);
                }
            }
            catch (Exception ex)
            {
                MedullaClr.Medulla.VerboseException(ex);
            }
            return false;
        }

        /// <summary>
        /// Tries the HTML document before the PDF, and may return null or empty when neither is
        /// found.
        /// </summary>
        private static string GetDefishrDocumentFileName()
        {
            return RibbonMediaTranscodeUIGrearComponent.DetectLocalizedFileName(
                new string[]{
                    "Defishr.html",
                    "Defishr.pdf"
                });
        }
        private void Application_Idle(object sender, EventArgs e)
        {
            if (Need_FavSelectIntrinsic)
            {
                // The flag is cleared before the assignment, so a change raised while the
                // favorites panel handles the selection can queue another pass.
                Need_FavSelectIntrinsic = false;
                itrinsicFavorites.SelectedIntrinsic = sourceIntrinsicControl.Intrinsic;
            }
        }
        /// <summary>
        /// The same guard as the service handler, so only genuine user edits are written to the
        /// service.
        /// </summary>
        private void sourceIntrinsicControl_Modified(object sender, EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0 && !DesignMode)
            {
                Need_FavSelectIntrinsic = true;
                OnSourceIntrinsicChanged();
            }
        }

        private void targetIntrinsicControl_Modified(object sender, EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0 && !DesignMode)
            {
                OnTargetIntrinsicChanged();
            }
        }

        #endregion

        #region Event handler
        /// <summary>
        /// Relies on each mode item's Tag being set in the constructor. The new values are written
        /// first, then the button caption and the enable state follow the new Mode.
        /// </summary>
        private void modeContextMenuItem_Click(object sender, EventArgs e)
        {
            ModeType m = (ModeType)((KryptonContextMenuItem)sender).Tag;
            SetModeAndUpdateIntrinsicValues(m);
            UpdateModeDropButton();
            UpdateControlState();
        }

        private void setNeutralContextMenuItem_Click(object sender, EventArgs e)
        {
            // Sets the name the favorites panel shows for the preset to "examples title/Neutral"
            // before the values are applied.
            itrinsicFavorites.DefaultCameraName = Localize.Standard_Examples_75E9BFB5FBFC4A30A71E6583B10A3993 + "/" + setNeutralContextMenuItem.Text;
            SetIntrinsic(CameraIntrinsicInfo.Neutral());
            UpdateControlState();
        }


        private void setWideContextMenuItem_Click(object sender, EventArgs e)
        {
            itrinsicFavorites.DefaultCameraName = Localize.Standard_Examples_75E9BFB5FBFC4A30A71E6583B10A3993 + "/" + setWideContextMenuItem.Text;
            SetIntrinsic(CameraIntrinsicInfo.GenericWide());
            UpdateControlState();
        }

        /// <summary>
        /// Reloading on every opening means edits to the preset file appear without restarting the
        /// page.
        /// </summary>
        private void editContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            LoadDefishrIntrinsics();
            UpdateDefishrIntrinsicsEditMenu();
        }

        private void DefishrIntrinsic_ItemClick(object sender, EventArgs e)
        {
            if (ImportDefishrAllowed())
            {
                using (new WaitCursorSpan())
                {
                    KryptonContextMenuItem item = (KryptonContextMenuItem)sender;
                    // This is a copy of the boxed struct, so setting Text below changes only this
                    // copy, which is then passed on with the menu caption as its name.
                    CameraIntrinsic ci = (CameraIntrinsic)item.Tag;
                    
                    ci.Text = item.Text;
                    // The favorites default name takes the form "Defishr/preset caption".
                    itrinsicFavorites.DefaultCameraName = "Defishr" + "/" + item.Text;
                    ImportAndApplyDefishrIntrinsic(ci);
                }
            }
        }

        private void DefishrIntrinsicImportItemClick(object sender, EventArgs e)
        {
            ImportDefishrIntrinsicFromFile();
        }

        private void itrinsicFavorites_DoubleClick(object sender, EventArgs e)
        {
            CameraIntrinsicInfo vi = itrinsicFavorites.SelectedIntrinsic;
            if (vi != null)
            {
                SetIntrinsic(vi);
            }
        }

        /// <summary>
        /// Opens the local document when one is found; otherwise it shows a short fixed
        /// description. Errors are logged.
        /// </summary>
        private void WhatIsDefishrItemClick(object sender, EventArgs e)
        {
            try
            {
                string docfilename = GetDefishrDocumentFileName();
                if (!String.IsNullOrEmpty(docfilename))
                {
                    Process.Start(docfilename);
                }
                else
                {
                    MessageBox.Show(
                        "Defishr is a melveLia product for producing camera profiles.",
                        "",
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MedullaClr.Medulla.VerboseException(ex);
            }

        }
        #endregion

        #region Types
        /// <summary>
        /// Shape of one entry in a Defishr XML preset file, filled in by XmlSerializer from public
        /// read/write properties. Resolution and the F, P and K values feed the service conversion,
        /// and Text becomes the menu caption.
        /// </summary>
        public struct CameraIntrinsic
        {
            public string Text { get; set; }
            public Size Resolution { get; set; }
            public float UndistortZoom { get; set; }
            public float FocalDistanceFactor { get; set; }
            public float TiltAngle { get; set; }
            public float PanAngle { get; set; }
            public float RollAngle { get; set; }
            public float OffsetX { get; set; }
            public float OffsetY { get; set; }
            public double F1 { get; set; }
            public double F2 { get; set; }
            public double PX { get; set; }
            public double PY { get; set; }
            public double K1 { get; set; }
            public double K2 { get; set; }
            public double K3 { get; set; }
            public double K4 { get; set; }
            public double K5 { get; set; }
        }

        /// <summary>
        /// Numeric values are fixed at 0 to 2. The order of the three mode menu items and
        /// ModeMenuItems follows the same sequence.
        /// </summary>
        private enum ModeType
        {
            Keep = 0,
            Defish = 1,
            Custom = 2,
        }
        #endregion
    }
}
