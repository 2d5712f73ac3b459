/*
 * A WinForms user control that lets the user pick one of six preset Unjello levels on a
 * MercalliMediaServiceComponent, or set each detail separately with radio buttons. The details are
 * the waves mode, the vibration mode and the Sensible flag. Once Service is set,
 * UpdateControlStates copies the service values into the radio buttons and the level chooser. User
 * actions go through ApplyUndoableSmartSettings or ApplyUndoableDetails: each wraps the service
 * setters in an undo section, refreshes the controls, then switches the rolling shutter mode to
 * RollingShutter_T. The Initialized flag and DisableNotifyCount stop the handlers from acting
 * while the code itself is changing the controls.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Krypton;

using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;

namespace melveLia.MercalliUI
{
    /// <summary>
    /// ToolboxItem(false) keeps the control out of the designer toolbox, so it is only created from
    /// code.
    /// </summary>
    [ToolboxItem(false)]
    public class UnjelloSmartSettingsMenuControl : UserControl
    {
        /// <summary>
        /// This is false only between BeginInit and EndInit. Every handler except the close button
        /// checks it. It starts as true, so the handlers work even if BeginInit is never called.
        /// </summary>
        bool Initialized = true;
        /// <summary>
        /// This is a counter, not a bool, so calls that raise it can nest. The handlers act only
        /// when it is zero, which makes them ignore changes that UpdateControlStates makes to the
        /// controls.
        /// </summary>
        int DisableNotifyCount = 0;
        /// <summary>
        /// This is taken from the service in the Service setter and cleared when the service is
        /// replaced. While it is null, changes are applied without undo sections.
        /// </summary>
        MedullaUndoServiceComponentClr UndoService;
        MercalliMediaServiceComponent mService;

        public UnjelloSmartSettingsMenuControl()
        {
            InitializeComponent();

            string text = "";

            // There are seven entries and the first is null. Entries 1 to 6 match chooser values 1
            // to 6 (Maximal is 6), and those values stand for preset levels 0 to 5.
            performanceChooser.Labels = new string[]
            {
                null,
                text + "#1",
                text + "#2",
                text + "#3",
                text + "#4",
                text + "#5",
                text + "#6",
            };

            // These lines replace the text set in InitializeComponent with localized strings. The
            // type A button shows two localized strings joined as "first (second)".
            removeWavesLabel.Values.Text = Localize.Standard_Waves_A5306B595A18435AB069D5D46CBD4E50;
            removeVibrationLabel.Values.Text = Localize.Standard_Vibrations_D43817F6B1A6429BAA912F72D18D9E7D;
            typeLabel.Values.Text = Localize.Title_Correction_98741896A37F424991AB3F8539656F1C;
            typeBRadioButton.Values.Text = Localize.Standard_Experimental_BE516E2C01914DF28F4BE30F56277800;
            typeARadioButton.Values.Text = Localize.Standard_Versatile_DFD7187F76854C68A04B634D560E72A7 + " (" + Localize.Standard_Standard_AB85AE5EDEC5493DABE94B3D32F938A7 + ")";

            removeMeanWavesRadioButton.Values.Text = Localize.Checkbox_RemoveMediumWaves_81376E26556246BEB16DA45CE1635DC9;
            removeLongWavesRadioButton.Values.Text = Localize.Checkbox_RemoveLongWaves_82551DCA62D74C9D91E1FDA062E77AF0;
            removeExtLongWavesRadioButton.Values.Text = Localize.Checkbox_RemoveExtremLongWaves_B454725B6D6C4595B6C6E263F5AA1656;

            removeLowVibrRadioButton.Values.Text = Localize.Checkbox_RemoveLowVibrationFrequency_2D6FE1DE68E9478CB1CE35198BCDD736;
            removeMeanVibrRadioButton.Values.Text = Localize.Checkbox_RemoveMediumVibrationFrequency_8AEC808AE4994237A855B01128F8B74F;
            removeHighVibrRadioButton.Values.Text = Localize.Checkbox_RemoveHighVibrationFrequency_88D537C9803F4F2EBD4DEE52ED6A2D53;
            removeUltraVibrRadioButton.Values.Text = Localize.Checkbox_RemoveUltraHighVibrationFrequency_0837A59519C449C6B7C3B93E79E1D938;

            closeButton.Values.Text = Localize.Standard_Close_E68A467D7E834CF7A9E93CDC59550438;
            infoWrapLabel.Text = Localize.Title_IntensiveRepairNote_D08BA82BB56A4093A2CED83AEB8A2952;
        }

        /// <summary>
        /// Setting Service to null runs its setter, which unsubscribes from the service events and
        /// clears UndoService. Clearing the event drops all of its subscribers.
        /// </summary>
        void PrvDispose()
        {
            Service = null;

            CloseContextMenu = null;
        }

        /// <summary>
        /// Use BeginInit together with EndInit. While the pair is open, Initialized is false, so
        /// control events do not write to the service.
        /// </summary>
        public void BeginInit()
        {
            this.Initialized = false;
        }

        public void EndInit()
        {
            this.Initialized = true;
        }

        public event EventHandler CloseContextMenu;
        /// <summary>
        /// This raises CloseContextMenu for the host. The handlers call it after a level has been
        /// chosen, and the close button calls it too.
        /// </summary>
        public virtual void OnCloseContextMenu(EventArgs e)
        {
            if (CloseContextMenu != null) CloseContextMenu(this, e);
        }

        /// <summary>
        /// Assigning the instance already held does nothing. Otherwise the setter detaches from the
        /// old service before attaching to the new one, so the handlers are never subscribed twice,
        /// and UndoService always follows the current service.
        /// </summary>
        [Category("Linking"), DefaultValue(typeof(MercalliMediaServiceComponent), "null")]
        public melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliMediaServiceComponent Service
        {
            [DebuggerStepThrough]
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
                        UndoService = null;
                        mService.ProcessingEnabledChanged -= new EventHandler(mService_ProcessingEnabledChanged);
                        mService.CurrentCameraIntrinsicChanged -= new EventHandler(mService_CurrentCameraIntrinsicChanged);
                    }
                    mService = value;
                    if (mService != null)
                    {
                        UndoService = mService.UndoService;
                        mService.ProcessingEnabledChanged += new EventHandler(mService_ProcessingEnabledChanged);
                        mService.CurrentCameraIntrinsicChanged += new EventHandler(mService_CurrentCameraIntrinsicChanged);
                    }
                }
            }
        }

		void mService_CurrentCameraIntrinsicChanged(object sender, EventArgs e)
		{
		}

		void mService_ProcessingEnabledChanged(object sender, EventArgs e)
		{
		}

        /// <summary>
        /// Browsable(false) and hidden serialization keep this property out of the designer. The
        /// setter keeps the details panel visibility and the check button state in step.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DetailsVisible
        {
            [DebuggerStepThrough]
            get
            {
                return detailsTableLayoutPanel.Visible;
            }
            set
            {
                detailsTableLayoutPanel.Visible = value;
                detailsCheckButton.Checked = value;
            }
        }

        /// <summary>
        /// The bold style is based on b.Checked as read back after the assignment. The checked
        /// button shows bold and the others show normal.
        /// </summary>
        static void UpdateStyle(KryptonRadioButton b, bool check)
        {
            b.Checked = check;
            b.LabelStyle = b.Checked ? LabelStyle.BoldControl : LabelStyle.NormalControl;
        }

        /// <summary>
        /// Service must be non-null. For example, if the service holds LONG waves, MEDIUM vibration
        /// and Sensible true, that matches preset 2, so the chooser is set to 3.
        /// </summary>
        public void UpdateControlStates(bool initial)
        {
            DisableNotifyCount++;

            UpdateStyle(removeMeanWavesRadioButton, Service.UnjelloTRemoveWaves == UnjelloTRemoveWavesMode.MEDIUM);
            UpdateStyle(removeLongWavesRadioButton, Service.UnjelloTRemoveWaves == UnjelloTRemoveWavesMode.LONG);
            UpdateStyle(removeExtLongWavesRadioButton, Service.UnjelloTRemoveWaves == UnjelloTRemoveWavesMode.EXTREM_LONG);

            UpdateStyle(removeLowVibrRadioButton, Service.UnjelloTRemoveVibration == UnjelloTRemoveVibrationMode.LOW);
            UpdateStyle(removeMeanVibrRadioButton, Service.UnjelloTRemoveVibration == UnjelloTRemoveVibrationMode.MEDIUM);
            UpdateStyle(removeHighVibrRadioButton, Service.UnjelloTRemoveVibration == UnjelloTRemoveVibrationMode.HIGH);
            UpdateStyle(removeUltraVibrRadioButton, Service.UnjelloTRemoveVibration == UnjelloTRemoveVibrationMode.EXTREM_HIGH);

            UpdateStyle(typeARadioButton, Service.UnjelloSensible);
            UpdateStyle(typeBRadioButton, !Service.UnjelloSensible);

            int currentSmartLevel = GetCurrentSmartLevel();
            // The chooser is only moved when rolling shutter mode is already RollingShutter_T. If
            // no preset matches, the level is -1 and the chooser gets 0, which lines up with the
            // null first label.
            if (Service.RollingShutterMode == melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliParam.RollingShutter_T)
            {
                performanceChooser.Value = (currentSmartLevel + 1);
            }

            // On the first update, the details panel opens only when the current settings match no
            // preset.
            if (initial)
            {
                this.DetailsVisible = currentSmartLevel < 0;
            }

            DisableNotifyCount--;
        }

        /// <summary>
        /// The details panel minimum is pinned to its preferred size first, so that
        /// rootPanel.PreferredSize counts it when the control is sized.
        /// </summary>
        public void UpdateLayout()
        {
            detailsTableLayoutPanel.MinimumSize = detailsTableLayoutPanel.PreferredSize;
            this.Size = rootPanel.PreferredSize;
            this.MinimumSize = rootPanel.PreferredSize;
        }

        /// <summary>
        /// Parent must be non-null. With no grandparent, the parent is resized to this control's
        /// preferred size plus the gap the parent already has. For example, a parent of 321x574
        /// around a 305x535 control gives offsets of 16 and 39, so a preferred size of 305x300
        /// makes the parent 321x339.
        /// </summary>
        public void RelayoutForm()
        {
            if (Parent.Parent == null)
            {
                int horzOffset = Parent.Width - Width;
                int vertOffset = Parent.Height - Height;

                this.DetailsVisible = detailsCheckButton.Checked;
                this.UpdateLayout();

                Size actSize = this.PreferredSize;
                actSize.Width += horzOffset; actSize.Height += vertOffset;

                Parent.MinimumSize = actSize;
                Parent.Size = actSize;
            }
            else
            {
                int horzOffset = Parent.Parent.Width - Parent.Width;
                int vertOffset = Parent.Parent.Height - Parent.Height;

                this.DetailsVisible = detailsCheckButton.Checked;
                this.UpdateLayout();

                Parent.MinimumSize = this.PreferredSize;
                Parent.Size = Parent.MinimumSize;

                Size actSize = Parent.PreferredSize;
                actSize.Width += horzOffset; actSize.Height += vertOffset;

                Parent.Parent.MinimumSize = actSize;
                Parent.Parent.Size = actSize;
            }
        }

        /// <summary>
        /// This only applies when rolling shutter mode is not RollingShutter_T. It applies level 0
        /// without an undo section, and ApplySmartSettings then switches the mode, so a second call
        /// does nothing.
        /// </summary>
        public void ApplyDefaultSettingsIfEmpty()
        {
            if (Service.RollingShutterMode != melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliParam.RollingShutter_T)
            {
                ApplySmartSettings(0);
            }
        }

        /// <summary>
        /// A sender that matches one of these buttons decides the result. With a null sender, the
        /// checked button decides. If nothing matches, for example when the sender is a vibration
        /// button, it returns the cast value that ApplyUndoableDetails compares against.
        /// </summary>
        UnjelloTRemoveWavesMode GetUnjelloTRemoveWavesMode(object sender)
        {
            if ((sender == removeMeanWavesRadioButton) || ((sender == null) && removeMeanWavesRadioButton.Checked))
            {
                return UnjelloTRemoveWavesMode.MEDIUM;
            }
            else if ((sender == removeLongWavesRadioButton) || ((sender == null) && removeLongWavesRadioButton.Checked))
            {
                return UnjelloTRemoveWavesMode.LONG;
            }
            else if ((sender == removeExtLongWavesRadioButton) || ((sender == null) && removeExtLongWavesRadioButton.Checked))
            {
                return UnjelloTRemoveWavesMode.EXTREM_LONG;
            }
            return (UnjelloTRemoveWavesMode)1000;
        }

        /// <summary>
        /// This works the same way as the waves lookup, but for the four vibration buttons. It
        /// returns its own cast value when no vibration button matches.
        /// </summary>
        UnjelloTRemoveVibrationMode GetUnjelloTRemoveVibrationMode(object sender)
        {
            if ((sender == removeLowVibrRadioButton) || ((sender == null) && removeLowVibrRadioButton.Checked))
            {
                return UnjelloTRemoveVibrationMode.LOW;
            }
            else if ((sender == removeMeanVibrRadioButton) || ((sender == null) && removeMeanVibrRadioButton.Checked))
            {
                return UnjelloTRemoveVibrationMode.MEDIUM;
            }
            else if ((sender == removeHighVibrRadioButton) || ((sender == null) && removeHighVibrRadioButton.Checked))
            {
                return UnjelloTRemoveVibrationMode.HIGH;
            }
            else if ((sender == removeUltraVibrRadioButton) || ((sender == null) && removeUltraVibrRadioButton.Checked))
            {
                return UnjelloTRemoveVibrationMode.EXTREM_HIGH;
            }
            return (UnjelloTRemoveVibrationMode)1000;
        }

        /// <summary>
        /// This holds one preset: the waves mode, the vibration mode and the Sensible flag. The
        /// static Equals compares all three fields and is what GetCurrentSmartLevel uses to find a
        /// matching level.
        /// </summary>
        struct SmartSettings
        {
            public UnjelloTRemoveWavesMode WavesMode;
            public UnjelloTRemoveVibrationMode VibrationMode;
            public bool Sensible;

            public static bool Equals(SmartSettings a, SmartSettings b)
            {
                return (a.Sensible == b.Sensible) &&
                            (a.WavesMode == b.WavesMode) &&
                            (a.VibrationMode == b.VibrationMode);
            }
        }

        /// <summary>
        /// This is the preset table. Levels 1 to 4 keep LONG waves and raise vibration step by step
        /// from LOW to EXTREM_HIGH. Level 5 adds EXTREM_LONG waves. Any level outside 0 to 5 falls
        /// to the default case and gets the level 0 settings. Every level sets Sensible to true.
        /// </summary>
        SmartSettings ComposeSmartSettings(int level)
        {
            SmartSettings sett = new SmartSettings();

            switch (level)
            {
                case 0:
                default:
                    sett.VibrationMode = UnjelloTRemoveVibrationMode.LOW;
                    sett.WavesMode = UnjelloTRemoveWavesMode.MEDIUM;
                    sett.Sensible = true;
                    break;

                case 1:
                    sett.VibrationMode = UnjelloTRemoveVibrationMode.LOW;
                    sett.WavesMode = UnjelloTRemoveWavesMode.LONG;
                    sett.Sensible = true;
                    break;

                case 2:
                    sett.VibrationMode = UnjelloTRemoveVibrationMode.MEDIUM;
                    sett.WavesMode = UnjelloTRemoveWavesMode.LONG;
                    sett.Sensible = true;
                    break;

                case 3:
                    sett.VibrationMode = UnjelloTRemoveVibrationMode.HIGH;
                    sett.WavesMode = UnjelloTRemoveWavesMode.LONG;
                    sett.Sensible = true;
                    break;

                case 4:
                    sett.VibrationMode = UnjelloTRemoveVibrationMode.EXTREM_HIGH;
                    sett.WavesMode = UnjelloTRemoveWavesMode.LONG;
                    sett.Sensible = true;
                    break;

                case 5:
                    sett.VibrationMode = UnjelloTRemoveVibrationMode.EXTREM_HIGH;
                    sett.WavesMode = UnjelloTRemoveWavesMode.EXTREM_LONG;
                    sett.Sensible = true;
                    break;
            }
            return sett;
        }

        /// <summary>
        /// This reads the three values straight from Service, so Service must be non-null.
        /// </summary>
        SmartSettings GetCurrentSmartSettings()
        {
            SmartSettings sett = new SmartSettings();

            {
                sett.VibrationMode = Service.UnjelloTRemoveVibration;
                sett.WavesMode = Service.UnjelloTRemoveWaves;
                sett.Sensible = Service.UnjelloSensible;
            }
            return sett;
        }

        /// <summary>
        /// This is a linear search over levels 0 to 5 and returns the first level whose preset
        /// equals the service values, or -1 when none does. Because every preset has Sensible set
        /// to true, Sensible false always gives -1. The bound of 6 must match the cases in
        /// ComposeSmartSettings and the chooser's Maximal.
        /// </summary>
        int GetCurrentSmartLevel()
        {
            int level = -1;
            SmartSettings currentSett = GetCurrentSmartSettings();

            for (int i = 0; i < 6; ++i)
            {
                SmartSettings sett = ComposeSmartSettings(i);

                if (SmartSettings.Equals(currentSett, sett))
                {
                    level = i;
                    break;
                }
            }
            return level;
        }

        /// <summary>
        /// A negative level, such as the -1 that comes from chooser value 0, changes nothing. The
        /// order is: write the service values, then refresh the controls with notifications
        /// blocked, then set the rolling shutter mode.
        /// </summary>
        void ApplySmartSettings(int level)
        {
            if (level >= 0)
            {
                SmartSettings sett = ComposeSmartSettings(level);

                Service.SetUnjelloTRemoveWaves(sett.WavesMode);
                Service.SetUnjelloTRemoveVibration(sett.VibrationMode);
                Service.SetUnjelloSensible(sett.Sensible);

                UpdateControlStates(false);
                ActivateRSMode();
            }
        }

        void ActivateRSMode()
        {
			Service.SetRollingShutterMode(melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliParam.RollingShutter_T);
        }

        /// <summary>
        /// The undo section name uses level + 1, so it matches the chooser label. If an exception
        /// is thrown, the section is discarded and the exception is not passed on.
        /// </summary>
        void ApplyUndoableSmartSettings(int level)
        {
            if (UndoService != null) UndoService.BeginSection("Intensive Repair Level #" + (level + 1).ToString());
            try
            {
                ApplySmartSettings(level);

                if (UndoService != null) UndoService.CommitSection();
            }
            catch (Exception)
            {
                if (UndoService != null) UndoService.DiscardSection();
            }
        }

        /// <summary>
        /// The type buttons set Sensible to true for button A and false for button B. For any other
        /// sender, the waves lookup is tried first and the vibration lookup only when no waves
        /// button matches. All changes go into one undo section, just like the preset path.
        /// </summary>
        void ApplyUndoableDetails(object sender)
        {
            if (UndoService != null) UndoService.BeginSection("Intensive Repair Details");
            try
            {
                if ((sender == typeARadioButton) || (sender == typeBRadioButton))
                {
                    Service.SetUnjelloSensible(sender == typeARadioButton);
                }
                else
                {
                    UnjelloTRemoveWavesMode wave = GetUnjelloTRemoveWavesMode(sender);
                    UnjelloTRemoveVibrationMode vibr = GetUnjelloTRemoveVibrationMode(sender);

                    if (wave != (UnjelloTRemoveWavesMode)1000)
                    {
                        Service.SetUnjelloTRemoveWaves(wave);
                    }
                    else if (vibr != (UnjelloTRemoveVibrationMode)1000)
                    {
                        Service.SetUnjelloTRemoveVibration(vibr);
                    }
                }

                UpdateControlStates(false);
                ActivateRSMode();

                if (UndoService != null) UndoService.CommitSection();
            }
            catch (Exception)
            {
                if (UndoService != null) UndoService.DiscardSection();
            }
        }

        /// <summary>
        /// All nine radio buttons share this handler, and the sender tells it which button was
        /// clicked.
        /// </summary>
        private void button_Clicked(object sender, EventArgs e)
        {
            if (Initialized && (DisableNotifyCount == 0))
            {
                ApplyUndoableDetails(sender);
            }
        }

        /// <summary>
        /// Chooser values 1 to 6 become levels 0 to 5. The menu closes only while the details are
        /// hidden, so with the details open the user can keep adjusting.
        /// </summary>
        private void performanceChooser_ValueChanged(object sender, EventArgs e)
        {
            if (Initialized && (DisableNotifyCount == 0))
            {
                ApplyUndoableSmartSettings(performanceChooser.Value - 1);
                if (!DetailsVisible) OnCloseContextMenu(EventArgs.Empty);
            }
        }

        /// <summary>
        /// This applies the current chooser level again and always closes the menu, even when the
        /// details are open.
        /// </summary>
        private void performanceChooser_DoubleClick(object sender, EventArgs e)
        {
            if (Initialized && (DisableNotifyCount == 0))
            {
                ApplyUndoableSmartSettings(performanceChooser.Value - 1);
                OnCloseContextMenu(EventArgs.Empty);
            }
        }

        /// <summary>
        /// RelayoutForm reads detailsCheckButton.Checked to decide whether the details are shown,
        /// then resizes the parent windows to fit.
        /// </summary>
        private void detailsCheckButton_Click(object sender, EventArgs e)
        {
            if (Initialized && (DisableNotifyCount == 0))
            {
                this.RelayoutForm();
            }
        }

        /// <summary>
        /// This handler does not check the Initialized flag or DisableNotifyCount.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            OnCloseContextMenu(EventArgs.Empty);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// PrvDispose runs only when disposing, so the service event subscriptions are removed
        /// before the child components are disposed.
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
        /// This is the designer layout. It includes a chooser with Maximal 6 and a starting Value
        /// of 1, a close button that starts hidden, and the radio buttons wired to button_Clicked.
        /// The details rows hold vibration, then waves, then type, with 5-pixel separator rows
        /// between them.
        /// </summary>
        private void InitializeComponent()
        {
            this.rootPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.detailsCheckButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.performanceChooser = new melveLia.MedullaClr.MediaClr.Krypton.PerformanceChooserControl();
            this.detailsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.removeVibrationLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.removeWavesLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.typeLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge2 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.removeLowVibrRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.removeMeanVibrRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.removeHighVibrRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.removeUltraVibrRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.removeMeanWavesRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.removeLongWavesRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.removeExtLongWavesRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.typeARadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.typeBRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.topTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.closeButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.topPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.infoWrapLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            ((System.ComponentModel.ISupportInitialize)(this.rootPanel)).BeginInit();
            this.rootPanel.SuspendLayout();
            this.mainTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.performanceChooser)).BeginInit();
            this.detailsTableLayoutPanel.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.topTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.topPanel)).BeginInit();
            this.topPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // rootPanel
            // 
            this.rootPanel.Controls.Add(this.mainTableLayoutPanel);
            this.rootPanel.Controls.Add(this.topTableLayoutPanel);
            this.rootPanel.Controls.Add(this.topPanel);
            this.rootPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rootPanel.Location = new System.Drawing.Point(0, 0);
            this.rootPanel.Name = "rootPanel";
            this.rootPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.rootPanel.Size = new System.Drawing.Size(305, 535);
            this.rootPanel.TabIndex = 0;
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.AutoSize = true;
            this.mainTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayoutPanel.Controls.Add(this.detailsCheckButton, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.performanceChooser, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.detailsTableLayoutPanel, 0, 2);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 116);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 3;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(305, 419);
            this.mainTableLayoutPanel.TabIndex = 1;
            // 
            // detailsCheckButton
            // 
            this.detailsCheckButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ButtonSpec;
            this.detailsCheckButton.CanFocus = false;
            this.detailsCheckButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.detailsCheckButton.Location = new System.Drawing.Point(187, 32);
            this.detailsCheckButton.MinimumSize = new System.Drawing.Size(22, 22);
            this.detailsCheckButton.Name = "detailsCheckButton";
            this.detailsCheckButton.Size = new System.Drawing.Size(117, 22);
            this.detailsCheckButton.TabIndex = 1;
            this.detailsCheckButton.Values.Image = global::melveLia.MercalliUI.Properties.Resources.Flat_down_circular_s16;
            this.detailsCheckButton.Values.Text = "";
            this.detailsCheckButton.Click += new System.EventHandler(this.detailsCheckButton_Click);
            // 
            // performanceChooser
            // 
            this.performanceChooser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.performanceChooser.AutoSize = true;
            this.performanceChooser.CellSize = new System.Drawing.Size(24, 32);
            this.performanceChooser.ForeColor = System.Drawing.Color.Silver;
            this.performanceChooser.Location = new System.Drawing.Point(3, 3);
            this.performanceChooser.Maximal = 6;
            this.performanceChooser.Name = "performanceChooser";
            this.performanceChooser.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.performanceChooser.ProgressMode = melveLia.MedullaClr.MediaClr.Krypton.PerformanceChooserControl.ProgressModeType.Increasing;
            this.performanceChooser.Size = new System.Drawing.Size(178, 51);
            this.performanceChooser.TabIndex = 0;
            this.performanceChooser.Value = 1;
            this.performanceChooser.ValueChanged += new System.EventHandler(this.performanceChooser_ValueChanged);
            this.performanceChooser.DoubleClick += new System.EventHandler(this.performanceChooser_DoubleClick);
            // 
            // detailsTableLayoutPanel
            // 
            this.detailsTableLayoutPanel.AutoSize = true;
            this.detailsTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.detailsTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.SetColumnSpan(this.detailsTableLayoutPanel, 2);
            this.detailsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.detailsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.detailsTableLayoutPanel.Controls.Add(this.removeVibrationLabel, 0, 0);
            this.detailsTableLayoutPanel.Controls.Add(this.removeWavesLabel, 0, 3);
            this.detailsTableLayoutPanel.Controls.Add(this.typeLabel, 0, 6);
            this.detailsTableLayoutPanel.Controls.Add(this.kryptonBorderEdge1, 0, 2);
            this.detailsTableLayoutPanel.Controls.Add(this.kryptonBorderEdge2, 0, 5);
            this.detailsTableLayoutPanel.Controls.Add(this.tableLayoutPanel3, 1, 1);
            this.detailsTableLayoutPanel.Controls.Add(this.tableLayoutPanel2, 1, 4);
            this.detailsTableLayoutPanel.Controls.Add(this.tableLayoutPanel4, 1, 7);
            this.detailsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsTableLayoutPanel.Location = new System.Drawing.Point(3, 60);
            this.detailsTableLayoutPanel.Name = "detailsTableLayoutPanel";
            this.detailsTableLayoutPanel.RowCount = 8;
            this.detailsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.detailsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.detailsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.detailsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.detailsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.detailsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.detailsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.detailsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.detailsTableLayoutPanel.Size = new System.Drawing.Size(301, 358);
            this.detailsTableLayoutPanel.TabIndex = 0;
            // 
            // removeVibrationLabel
            // 
            this.detailsTableLayoutPanel.SetColumnSpan(this.removeVibrationLabel, 2);
            this.removeVibrationLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.removeVibrationLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ControlClient;
            this.removeVibrationLabel.Location = new System.Drawing.Point(3, 3);
            this.removeVibrationLabel.Name = "removeVibrationLabel";
            this.removeVibrationLabel.Size = new System.Drawing.Size(295, 23);
            this.removeVibrationLabel.TabIndex = 1;
            this.removeVibrationLabel.Values.Text = "Vibrations";
            // 
            // removeWavesLabel
            // 
            this.detailsTableLayoutPanel.SetColumnSpan(this.removeWavesLabel, 2);
            this.removeWavesLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.removeWavesLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ControlClient;
            this.removeWavesLabel.Location = new System.Drawing.Point(3, 151);
            this.removeWavesLabel.Name = "removeWavesLabel";
            this.removeWavesLabel.Size = new System.Drawing.Size(295, 23);
            this.removeWavesLabel.TabIndex = 0;
            this.removeWavesLabel.Values.Text = "Waves";
            // 
            // typeLabel
            // 
            this.detailsTableLayoutPanel.SetColumnSpan(this.typeLabel, 2);
            this.typeLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ControlClient;
            this.typeLabel.Location = new System.Drawing.Point(3, 272);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(83, 23);
            this.typeLabel.TabIndex = 5;
            this.typeLabel.Values.Text = "Correction";
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderSecondary;
            this.detailsTableLayoutPanel.SetColumnSpan(this.kryptonBorderEdge1, 2);
            this.kryptonBorderEdge1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(3, 146);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(295, 1);
            this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // kryptonBorderEdge2
            // 
            this.kryptonBorderEdge2.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderSecondary;
            this.detailsTableLayoutPanel.SetColumnSpan(this.kryptonBorderEdge2, 2);
            this.kryptonBorderEdge2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge2.Location = new System.Drawing.Point(3, 267);
            this.kryptonBorderEdge2.Name = "kryptonBorderEdge2";
            this.kryptonBorderEdge2.Size = new System.Drawing.Size(295, 1);
            this.kryptonBorderEdge2.Text = "kryptonBorderEdge2";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.removeLowVibrRadioButton, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.removeMeanVibrRadioButton, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.removeHighVibrRadioButton, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.removeUltraVibrRadioButton, 0, 3);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(43, 32);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(255, 108);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // removeLowVibrRadioButton
            // 
            this.removeLowVibrRadioButton.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.removeLowVibrRadioButton.Location = new System.Drawing.Point(3, 3);
            this.removeLowVibrRadioButton.Name = "removeLowVibrRadioButton";
            this.removeLowVibrRadioButton.Size = new System.Drawing.Size(213, 21);
            this.removeLowVibrRadioButton.TabIndex = 0;
            this.removeLowVibrRadioButton.Values.Text = "Remove low vibration frequency";
            this.removeLowVibrRadioButton.Click += new System.EventHandler(this.button_Clicked);
            // 
            // removeMeanVibrRadioButton
            // 
            this.removeMeanVibrRadioButton.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.removeMeanVibrRadioButton.Location = new System.Drawing.Point(3, 30);
            this.removeMeanVibrRadioButton.Name = "removeMeanVibrRadioButton";
            this.removeMeanVibrRadioButton.Size = new System.Drawing.Size(241, 21);
            this.removeMeanVibrRadioButton.TabIndex = 1;
            this.removeMeanVibrRadioButton.Values.Text = "Remove medium vibration frequency";
            this.removeMeanVibrRadioButton.Click += new System.EventHandler(this.button_Clicked);
            // 
            // removeHighVibrRadioButton
            // 
            this.removeHighVibrRadioButton.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.removeHighVibrRadioButton.Location = new System.Drawing.Point(3, 57);
            this.removeHighVibrRadioButton.Name = "removeHighVibrRadioButton";
            this.removeHighVibrRadioButton.Size = new System.Drawing.Size(219, 21);
            this.removeHighVibrRadioButton.TabIndex = 2;
            this.removeHighVibrRadioButton.Values.Text = "Remove high vibration frequency";
            this.removeHighVibrRadioButton.Click += new System.EventHandler(this.button_Clicked);
            // 
            // removeUltraVibrRadioButton
            // 
            this.removeUltraVibrRadioButton.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.removeUltraVibrRadioButton.Location = new System.Drawing.Point(3, 84);
            this.removeUltraVibrRadioButton.Name = "removeUltraVibrRadioButton";
            this.removeUltraVibrRadioButton.Size = new System.Drawing.Size(249, 21);
            this.removeUltraVibrRadioButton.TabIndex = 3;
            this.removeUltraVibrRadioButton.Values.Text = "Remove ultra high vibration frequency";
            this.removeUltraVibrRadioButton.Click += new System.EventHandler(this.button_Clicked);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.removeMeanWavesRadioButton, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.removeLongWavesRadioButton, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.removeExtLongWavesRadioButton, 0, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(43, 180);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(255, 81);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // removeMeanWavesRadioButton
            // 
            this.removeMeanWavesRadioButton.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.removeMeanWavesRadioButton.Location = new System.Drawing.Point(3, 3);
            this.removeMeanWavesRadioButton.Name = "removeMeanWavesRadioButton";
            this.removeMeanWavesRadioButton.Size = new System.Drawing.Size(162, 21);
            this.removeMeanWavesRadioButton.TabIndex = 0;
            this.removeMeanWavesRadioButton.Values.Text = "Remove medium waves";
            this.removeMeanWavesRadioButton.Click += new System.EventHandler(this.button_Clicked);
            // 
            // removeLongWavesRadioButton
            // 
            this.removeLongWavesRadioButton.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.removeLongWavesRadioButton.Location = new System.Drawing.Point(3, 30);
            this.removeLongWavesRadioButton.Name = "removeLongWavesRadioButton";
            this.removeLongWavesRadioButton.Size = new System.Drawing.Size(140, 21);
            this.removeLongWavesRadioButton.TabIndex = 1;
            this.removeLongWavesRadioButton.Values.Text = "Remove long waves";
            this.removeLongWavesRadioButton.Click += new System.EventHandler(this.button_Clicked);
            // 
            // removeExtLongWavesRadioButton
            // 
            this.removeExtLongWavesRadioButton.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.removeExtLongWavesRadioButton.Location = new System.Drawing.Point(3, 57);
            this.removeExtLongWavesRadioButton.Name = "removeExtLongWavesRadioButton";
            this.removeExtLongWavesRadioButton.Size = new System.Drawing.Size(185, 21);
            this.removeExtLongWavesRadioButton.TabIndex = 2;
            this.removeExtLongWavesRadioButton.Values.Text = "Remove extrem long waves";
            this.removeExtLongWavesRadioButton.Click += new System.EventHandler(this.button_Clicked);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Controls.Add(this.typeARadioButton, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.typeBRadioButton, 0, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(43, 301);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.Size = new System.Drawing.Size(255, 54);
            this.tableLayoutPanel4.TabIndex = 6;
            // 
            // typeARadioButton
            // 
            this.typeARadioButton.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.typeARadioButton.Location = new System.Drawing.Point(3, 3);
            this.typeARadioButton.Name = "typeARadioButton";
            this.typeARadioButton.Size = new System.Drawing.Size(138, 21);
            this.typeARadioButton.TabIndex = 0;
            this.typeARadioButton.Values.Text = "Versatile (Standard)";
            this.typeARadioButton.Click += new System.EventHandler(this.button_Clicked);
            // 
            // typeBRadioButton
            // 
            this.typeBRadioButton.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.typeBRadioButton.Location = new System.Drawing.Point(3, 30);
            this.typeBRadioButton.Name = "typeBRadioButton";
            this.typeBRadioButton.Size = new System.Drawing.Size(99, 21);
            this.typeBRadioButton.TabIndex = 1;
            this.typeBRadioButton.Values.Text = "Experimental";
            this.typeBRadioButton.Click += new System.EventHandler(this.button_Clicked);
            // 
            // topTableLayoutPanel
            // 
            this.topTableLayoutPanel.AutoSize = true;
            this.topTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.topTableLayoutPanel.ColumnCount = 2;
            this.topTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topTableLayoutPanel.Controls.Add(this.closeButton, 1, 0);
            this.topTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topTableLayoutPanel.Location = new System.Drawing.Point(0, 93);
            this.topTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.topTableLayoutPanel.Name = "topTableLayoutPanel";
            this.topTableLayoutPanel.RowCount = 1;
            this.topTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.topTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.topTableLayoutPanel.Size = new System.Drawing.Size(305, 23);
            this.topTableLayoutPanel.TabIndex = 2;
            // 
            // closeButton
            // 
            this.closeButton.AutoSize = true;
            this.closeButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.ListItem;
            this.closeButton.CanFocus = false;
            this.closeButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.closeButton.Location = new System.Drawing.Point(264, 0);
            this.closeButton.Margin = new System.Windows.Forms.Padding(0);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(41, 23);
            this.closeButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Silver;
            this.closeButton.TabIndex = 1;
            this.closeButton.Values.Text = "Close";
            this.closeButton.Visible = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // topPanel
            // 
            this.topPanel.AutoSize = true;
            this.topPanel.Controls.Add(this.infoWrapLabel);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelStandalone;
            this.topPanel.Size = new System.Drawing.Size(305, 93);
            this.topPanel.TabIndex = 4;
            // 
            // infoWrapLabel
            // 
            this.infoWrapLabel.AutoSize = false;
            this.infoWrapLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.infoWrapLabel.Font = new System.Drawing.Font("Segoe UI", 9.267326F);
            this.infoWrapLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.infoWrapLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.infoWrapLabel.Location = new System.Drawing.Point(0, 0);
            this.infoWrapLabel.MinimumSize = new System.Drawing.Size(300, 0);
            this.infoWrapLabel.Name = "infoWrapLabel";
            this.infoWrapLabel.Padding = new System.Windows.Forms.Padding(5);
            this.infoWrapLabel.Size = new System.Drawing.Size(305, 93);
            this.infoWrapLabel.Text = "kryptonWrapLabel1";
            // 
            // UnjelloSmartSettingsMenuControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rootPanel);
            this.Name = "UnjelloSmartSettingsMenuControl";
            this.Size = new System.Drawing.Size(305, 535);
            ((System.ComponentModel.ISupportInitialize)(this.rootPanel)).EndInit();
            this.rootPanel.ResumeLayout(false);
            this.rootPanel.PerformLayout();
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.performanceChooser)).EndInit();
            this.detailsTableLayoutPanel.ResumeLayout(false);
            this.detailsTableLayoutPanel.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.topTableLayoutPanel.ResumeLayout(false);
            this.topTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.topPanel)).EndInit();
            this.topPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// These fields hold the child controls created in InitializeComponent. Several of the
        /// methods above read them directly by name.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonPanel rootPanel;
        private System.Windows.Forms.TableLayoutPanel detailsTableLayoutPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel removeWavesLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel removeVibrationLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton removeMeanWavesRadioButton;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton removeLongWavesRadioButton;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton removeExtLongWavesRadioButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton removeLowVibrRadioButton;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton removeMeanVibrRadioButton;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton removeHighVibrRadioButton;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton removeUltraVibrRadioButton;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel typeLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton typeARadioButton;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton typeBRadioButton;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge2;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private melveLia.MedullaClr.MediaClr.Krypton.PerformanceChooserControl performanceChooser;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton detailsCheckButton;
        private System.Windows.Forms.TableLayoutPanel topTableLayoutPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton closeButton;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel infoWrapLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel topPanel;
    }
}
