/*
 * Builds a WinForms panel of camera stabilization settings: sliders, checkboxes and option lists
 * grouped under collapsible headers, all bound to one media service object. The constructor lays
 * out the controls and gathers the headers and editable controls into two arrays. The host assigns
 * MercalliMediaService, which passes the service to each control and tracks its
 * AnalysisRequiredChanged event, and then calls EndInit. At runtime EndInit localizes, colors and
 * fills the controls and subscribes to the global Idle event. On each idle tick the editable
 * controls are refreshed and enabled or disabled, and PrvDispose undoes the subscriptions when the
 * control is disposed.
 */
namespace ProdrenalinApplication
{
   public class StabiSettingsControl : global::System.Windows.Forms.UserControl, global::System.ComponentModel.ISupportInitialize
   {
      // Fields

      private bool Initialized;
      /// <summary>
      /// The four section headers. SetupHeaderUndo hands the undo service to each of them.
      /// </summary>
      private global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl[] HeaderControls;
      /// <summary>
      /// The controls that OnEffectParamModified refreshes and enables or disables on every idle
      /// tick. A new editable control is left out of that handling unless it is added to the
      /// constructor's list.
      /// </summary>
      private readonly global::melveLia.MedullaClr.MediaClr.KryptonEx.IInstantKeyframeControl[] KeyframeControls;
      /// <summary>
      /// Backing field for MercalliMediaService. The setter keeps exactly one
      /// AnalysisRequiredChanged subscription on whichever instance is stored here.
      /// </summary>
      private global::melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliMediaServiceComponent mMercalliMediaService;
      private global::System.ComponentModel.IContainer components;
      /// <summary>
      /// Outer scrolling container. EndInit hides it when Medulla reports designer mode but the
      /// control's own DesignMode is false.
      /// </summary>
      private global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl autoScrollGroup;
      private global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl grpCamPathParameterHeader;
      private global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl grpCamPathParameterGroupControl;
      private global::melveLia.MercalliUI.InstantSliderControl stabiCamTranslateInstantSlider;
      private global::melveLia.MercalliUI.InstantSliderControl stabiCamRollInstantSlider;
      private global::melveLia.MercalliUI.InstantOptionControl stabiCamBorderAvoidInstantOption;
      private global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl stabiCamSmoothInstantParameterHeader;
      private global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl stabiCamSmoothInstantParameterGroup;
      private global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl stabiCamBorderInstantParameterHeader;
      private global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl stabiCamBorderInstantParameterGroup;
      private global::melveLia.MercalliUI.InstantSliderControl stabiCamBorderZoomInstantSlider;
      private global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl stabiCamDynInstantParameterHeader;
      private global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl stabiCamDynInstantParameterGroupControl;
      private global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl stabiCamXYZInstantParameterHeader;
      private global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl stabiCamXYZInstantParameterGroup;
      private global::melveLia.MercalliUI.InstantSliderControl stabiCamDynZoomInstantSlider;
      private global::melveLia.MercalliUI.InstantSliderControl stabiCamSmoothZoomInstantSlider;
      private global::melveLia.MercalliUI.InstantSliderControl stabiCamSmoothXInstantSlider;
      private global::melveLia.MercalliUI.InstantSliderControl stabiCamSmoothYInstantSlider;
      private global::melveLia.MercalliUI.InstantCheckboxControl stabiCamDynInstantCheckbox;
      private global::melveLia.MercalliUI.InstantCheckboxControl stabiCamSmoothZoomInstantCheckbox;
      private global::melveLia.MercalliUI.InstantCheckboxControl stabiCamSmoothXInstantCheckbox;
      private global::melveLia.MercalliUI.InstantCheckboxControl stabiCamSmoothYInstantCheckbox;
      private global::melveLia.MercalliUI.InstantCheckboxControl stabiCamRollInstantCheckbox;
      private global::System.Windows.Forms.Panel topPanel;
      private global::ComponentFactory.Krypton.Toolkit.KryptonLinkLabel topPanelLinkLabel;
      private global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeOptionControl stabiCamBorderModeInstantOption;

      // Methods

      public void BeginInit()
      {
         // Clearing the flag makes Medulla_Idle skip its refresh while the host sets properties
         // between BeginInit and EndInit.
         this.Initialized = false;
      }

      public void EndInit()
      {
         this.Initialized = true;

         // Two designer checks are combined. If only Medulla.IsInDesigner is true, the content is
         // hidden. The runtime setup below runs only when both checks are false.
         if (!this.DesignMode && global::melveLia.MedullaClr.Medulla.IsInDesigner)
         {
            this.autoScrollGroup.Visible = false;  
         }
         if (!this.DesignMode && !global::melveLia.MedullaClr.Medulla.IsInDesigner)
         {
            this.OnLocalize();
            // This reads the service once. If it is still null here, the banner keeps its designer
            // visibility until AnalysisRequiredChanged fires on a service assigned later.
            this.UpdateTopPanel();
            // This appends three items to the border mode list. Running EndInit a second time
            // would append them again.
            this.SetupEffectControls();
            this.SetHeaderColors();
            // Idle is a static event, so this subscription keeps the control reachable until
            // PrvDispose removes it.
            global::melveLia.MedullaClr.MedullaSingletonComponentClr.Idle += new global::System.EventHandler(this.Medulla_Idle);
         }
      }

      /// <summary>
      /// Raised when the banner link is clicked. The null-conditional call makes a missing handler
      /// a no-op.
      /// </summary>
      public void OnStartAnalysis(global::System.EventArgs e)
      {
         this.StartAnalysis?.Invoke(this, e);
      }

      // Constructors

      public StabiSettingsControl()
      {
         // Starts true. Only BeginInit clears it, and EndInit sets it again.
         this.Initialized = true;
         this.InitializeComponent();

         // The arrays are filled after InitializeComponent because the child fields are null until
         // it has run.
         this.HeaderControls = new global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl[] {
            this.stabiCamSmoothInstantParameterHeader,
            this.stabiCamBorderInstantParameterHeader,
            this.stabiCamDynInstantParameterHeader,
            this.stabiCamXYZInstantParameterHeader
         };
         // Fourteen entries, visited in this order by OnEffectParamModified.
         this.KeyframeControls = new global::melveLia.MedullaClr.MediaClr.KryptonEx.IInstantKeyframeControl[] {
            this.stabiCamTranslateInstantSlider,
            this.stabiCamRollInstantSlider,
            this.stabiCamBorderAvoidInstantOption,
            this.stabiCamBorderZoomInstantSlider,
            this.stabiCamBorderModeInstantOption,
            this.stabiCamDynZoomInstantSlider,
            this.stabiCamSmoothZoomInstantSlider,
            this.stabiCamSmoothXInstantSlider,
            this.stabiCamSmoothYInstantSlider,
            this.stabiCamDynInstantCheckbox,
            this.stabiCamSmoothXInstantCheckbox,
            this.stabiCamSmoothYInstantCheckbox,
            this.stabiCamSmoothZoomInstantCheckbox,
            this.stabiCamRollInstantCheckbox
         };

         // These lines replace the uniform (1, 2, 1, 2) margins set in InitializeComponent. The
         // four checkboxes lose their bottom gap and their paired sliders lose their top gap, so
         // each checkbox sits flush above its slider. The Dynamic checkbox keeps its original
         // margins.
         this.stabiCamSmoothXInstantCheckbox.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 0);
         this.stabiCamSmoothYInstantCheckbox.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 0);
         this.stabiCamSmoothZoomInstantCheckbox.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 0);
         this.stabiCamRollInstantCheckbox.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 0);
         this.stabiCamRollInstantSlider.Margin = new global::System.Windows.Forms.Padding(1, 0, 1, 2);
         this.stabiCamSmoothZoomInstantSlider.Margin = new global::System.Windows.Forms.Padding(1, 0, 1, 2);
         this.stabiCamSmoothXInstantSlider.Margin = new global::System.Windows.Forms.Padding(1, 0, 1, 2);
         this.stabiCamSmoothYInstantSlider.Margin = new global::System.Windows.Forms.Padding(1, 0, 1, 2);
      }

      /// <summary>
      /// Runs only from Dispose(true). Assigning null through the MercalliMediaService setter also
      /// unsubscribes AnalysisRequiredChanged and, outside the designer, clears Service on every
      /// bound control.
      /// </summary>
      private void PrvDispose()
      {
         this.HeaderControls = null;
         this.MercalliMediaService = null;
         this.MediaProperty = null;
         this.StartAnalysis = null;
         // A new delegate for the same instance method compares equal to the one added in EndInit,
         // so this removes that subscription.
         global::melveLia.MedullaClr.MedullaSingletonComponentClr.Idle -= new global::System.EventHandler(this.Medulla_Idle);
      }

      // Events

      public event global::System.EventHandler StartAnalysis;

      // Properties

      [global::System.ComponentModel.Category("Linking")]
      public global::melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliMediaServiceComponent MercalliMediaService
      {
         get
         {
            return this.mMercalliMediaService;
         }
         set
         {
            // Assigning the instance already stored does nothing, so the same handler is never
            // attached twice.
            if (this.mMercalliMediaService != value)
            {
               if (this.mMercalliMediaService != null)
               {
                  this.mMercalliMediaService.AnalysisRequiredChanged -= new global::System.EventHandler(this.MercalliMediaService_AnalysisRequiredChanged);
               }

               this.mMercalliMediaService = value;

               if (this.mMercalliMediaService != null)
               {
                  this.mMercalliMediaService.AnalysisRequiredChanged += new global::System.EventHandler(this.MercalliMediaService_AnalysisRequiredChanged);
               }

               // In the designer the child controls never receive the service.
               if (!global::melveLia.MedullaClr.Medulla.IsInDesigner)
               {
                  this.stabiCamTranslateInstantSlider.Service = this.mMercalliMediaService;
                  this.stabiCamRollInstantSlider.Service = this.mMercalliMediaService;

                  this.stabiCamBorderAvoidInstantOption.Service = this.mMercalliMediaService;
                  this.stabiCamBorderZoomInstantSlider.Service = this.mMercalliMediaService;

                  this.stabiCamDynZoomInstantSlider.Service = this.mMercalliMediaService;

                  this.stabiCamSmoothZoomInstantSlider.Service = this.mMercalliMediaService;
                  this.stabiCamSmoothXInstantSlider.Service = this.mMercalliMediaService;
                  this.stabiCamSmoothYInstantSlider.Service = this.mMercalliMediaService;

                  this.stabiCamDynInstantCheckbox.Service = this.mMercalliMediaService;
                  this.stabiCamSmoothXInstantCheckbox.Service = this.mMercalliMediaService;
                  this.stabiCamSmoothYInstantCheckbox.Service = this.mMercalliMediaService;
                  this.stabiCamSmoothZoomInstantCheckbox.Service = this.mMercalliMediaService;
                  this.stabiCamRollInstantCheckbox.Service = this.mMercalliMediaService;

                  // The border mode list takes an editor object rather than the service itself. A
                  // null service yields a null editor.
                  this.stabiCamBorderModeInstantOption.InstantEditorService = this.mMercalliMediaService?.ImageBorderFillMode_Editor;
               }
            }
         }
      }

      /// <summary>
      /// In this class the value is only tested against null, as a gate in Medulla_Idle.
      /// </summary>
      [global::System.ComponentModel.Category("Linking")]
      public global::melveLia.MedullaClr.MediaClr.Service.MediaPropertyComponent MediaProperty { get; set; }

      // Methods

      private void OnLocalize()
      {
         // These localized strings replace the header texts set in InitializeComponent.
         this.stabiCamSmoothInstantParameterHeader.Text = Localize.Standard_Smoothing_CCE78A6C63F54FAD8DF5BA400FC95720;
         this.stabiCamBorderInstantParameterHeader.Text = Localize.Standard_Border_CA9F5629F9244B89B25522DD172C1F99;
         this.stabiCamDynInstantParameterHeader.Text = Localize.Standard_Dynamics_AE36253D2CB34F70AC5ED661EBF61E0F;
         this.stabiCamXYZInstantParameterHeader.Text = Localize.Standard_Extras_07042502AB5D4A6CAB87F812E5DB6D00;
      }

      private void SetupEffectControls()
      {
         this.SetupBorderControlOptions();
      }

      /// <summary>
      /// Called on every idle tick. With processing enabled, each control is refreshed and then
      /// enabled, except the border mode list, which is disabled while Border is Avoid. A null
      /// service makes the `?.` yield null, `== true` is then false, and every control is disabled,
      /// just as when ProcessingEnabled is false.
      /// </summary>
      private void OnEffectParamModified()
      {
         if (this.MercalliMediaService?.ProcessingEnabled == true)
         {
            foreach (global::melveLia.MedullaClr.MediaClr.KryptonEx.IInstantKeyframeControl control in this.KeyframeControls)
            {
               bool controlEnabled = true;

               // Reference comparison, because the array holds the control instances themselves.
               if (control == this.stabiCamBorderModeInstantOption && this.MercalliMediaService.Border == global::melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.BorderMode.Avoid)
               {
                  controlEnabled = false;
               }
               control.Update();
               control.Enabled = controlEnabled;
            }
         }
         else
         {
            foreach (global::melveLia.MedullaClr.MediaClr.KryptonEx.IInstantKeyframeControl control in this.KeyframeControls)
            {
               control.Enabled = false;
            }
         }
      }

      /// <summary>
      /// Registers a display name for the border mode editor's ID in the form "&lt;Layout title&gt;
      /// | &lt;label&gt;". LabelText is set to "" in InitializeComponent, so unless it changes the
      /// name is the title followed by " | ". InstantEditorService comes from the
      /// MercalliMediaService setter, and Load calls this only when the service is set.
      /// </summary>
      private void SetupUndoLocalizeText(global::melveLia.MedullaClr.MedullaUndoServiceComponentClr undo)
      {
         string idSeparator = " | ";

         // Layout
         string groupName = Localize.ParamTitle_Layout_9871325A666B4BAF8EB6763D57808FF1;
         undo.AddLocalizeText(this.stabiCamBorderModeInstantOption.InstantEditorService.ID, groupName + idSeparator + this.stabiCamBorderModeInstantOption.LabelText);
      }

      /// <summary>
      /// Lets the header controls record their changes, such as resets, in the same undo history as
      /// the service.
      /// </summary>
      private void SetupHeaderUndo(global::melveLia.MedullaClr.MedullaUndoServiceComponentClr undo)
      {
         foreach (global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl c in this.HeaderControls)
         {
            c.UndoService = undo;
         }
      }

      /// <summary>
      /// The headers use palette entries 1, 4, 7 and 10 of the shared HeadStyle colors, so the
      /// palette needs at least 11 entries.
      /// </summary>
      private void SetHeaderColors()
      {
         this.stabiCamSmoothInstantParameterHeader.BackColor = global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl.HeadStyle.Colors[1];
         this.stabiCamBorderInstantParameterHeader.BackColor = global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl.HeadStyle.Colors[4];
         this.stabiCamDynInstantParameterHeader.BackColor = global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl.HeadStyle.Colors[7];
         this.stabiCamXYZInstantParameterHeader.BackColor = global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl.HeadStyle.Colors[10];
      }

      /// <summary>
      /// Creates three items, each pairing a localized label with a border fill value. NeutralValue
      /// is Reflect.
      /// </summary>
      private void SetupBorderControlOptions()
      {
         global::melveLia.pSystemClr.ContainerClr.CommonItem commonItem_1 = new global::melveLia.pSystemClr.ContainerClr.CommonItem(
            Localize.Combobox_Solid_8D8650BDBA644688A6DE9E6B52DBB250,
            global::melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliParam.BorderFill_Off,
            null
         );
         global::melveLia.pSystemClr.ContainerClr.CommonItem commonItem_2 = new global::melveLia.pSystemClr.ContainerClr.CommonItem(
            Localize.Combobox_Reflect_F5996D432D684876BA2470DE22CFD2F4,
            global::melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliParam.BorderFill_Reflect,
            null
         );
         global::melveLia.pSystemClr.ContainerClr.CommonItem commonItem_3 = new global::melveLia.pSystemClr.ContainerClr.CommonItem(
            Localize.Combobox_Replicate_8A92CCB4AEB54B5092A3753160B35BF9,
            global::melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliParam.BorderFill_Replicate,
            null
         );

         this.stabiCamBorderModeInstantOption.NeutralValue = global::melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliParam.BorderFill_Reflect;
         // The display order is Off, Replicate, Reflect, which is not the order of the variable
         // numbering.
         this.stabiCamBorderModeInstantOption.Items.AddRange(new global::melveLia.pSystemClr.ContainerClr.CommonItem[] {
            commonItem_1,
            commonItem_3,
            commonItem_2
         });
      }

      /// <summary>
      /// With no service, the banner's visibility is left unchanged.
      /// </summary>
      private void UpdateTopPanel()
      {
         if (this.MercalliMediaService != null)
         {
            this.topPanel.Visible = this.MercalliMediaService.AnalysisRequired;
         }
      }

      /// <summary>
      /// The undo wiring happens only here. The service and its UndoService must therefore be set
      /// before Load, or the undo setup is skipped with no later retry.
      /// </summary>
      private void StabiSettingsControl_Load(object sender, global::System.EventArgs e)
      {
         if (!this.DesignMode && !global::melveLia.MedullaClr.Medulla.IsInDesigner)
         {
            if (this.MercalliMediaService != null)
            {
               if (this.MercalliMediaService.UndoService != null)
               {
                  this.SetupUndoLocalizeText(this.MercalliMediaService.UndoService);
                  this.SetupHeaderUndo(this.MercalliMediaService.UndoService);
               }
            }
         }
      }

      private void TopPanelLinkLabel_LinkClicked(object sender, global::System.EventArgs e)
      {
         this.OnStartAnalysis(e);
      }

      /// <summary>
      /// Keeps the "analysis required" banner in step with the service.
      /// </summary>
      private void MercalliMediaService_AnalysisRequiredChanged(object sender, global::System.EventArgs e)
      {
         this.UpdateTopPanel();
      }

      private void Medulla_Idle(object sender, global::System.EventArgs e)
      {
         // Skips the refresh between BeginInit and EndInit and until the host supplies
         // MediaProperty.
         if (this.Initialized && null != this.MediaProperty)
         {
            this.OnEffectParamModified();
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            // Releases links and event subscriptions before the designer components and the base
            // class are disposed.
            this.PrvDispose();
         }
         if (disposing && (this.components != null))
         {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds the hierarchy. The banner panel with its link label is docked at the top. A
      /// scrolling group below holds a hidden outer header and a group containing four header and
      /// group pairs. Each header collapses its group through CollapseControlA and keeps that state
      /// under its EnvCollapsedKey GUID. Every child gets BeginInit and SuspendLayout before its
      /// properties are set and EndInit and ResumeLayout afterwards, so the settings take effect
      /// together.
      /// </summary>
      private void InitializeComponent()
      {
         topPanel = new global::System.Windows.Forms.Panel();
         topPanelLinkLabel = new global::ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
         autoScrollGroup = new global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl();
         grpCamPathParameterHeader = new global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl();
         grpCamPathParameterGroupControl = new global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl();
         stabiCamSmoothInstantParameterHeader = new global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl();
         stabiCamSmoothInstantParameterGroup = new global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl();
         stabiCamTranslateInstantSlider = new global::melveLia.MercalliUI.InstantSliderControl();
         stabiCamRollInstantCheckbox = new global::melveLia.MercalliUI.InstantCheckboxControl();
         stabiCamRollInstantSlider = new global::melveLia.MercalliUI.InstantSliderControl();
         stabiCamBorderInstantParameterHeader = new global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl();
         stabiCamBorderInstantParameterGroup = new global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl();
         stabiCamBorderAvoidInstantOption = new global::melveLia.MercalliUI.InstantOptionControl();
         stabiCamBorderZoomInstantSlider = new global::melveLia.MercalliUI.InstantSliderControl();
         stabiCamBorderModeInstantOption = new global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeOptionControl();
         stabiCamDynInstantParameterHeader = new global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl();
         stabiCamDynInstantParameterGroupControl = new global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl();
         stabiCamDynInstantCheckbox = new global::melveLia.MercalliUI.InstantCheckboxControl();
         stabiCamDynZoomInstantSlider = new global::melveLia.MercalliUI.InstantSliderControl();
         stabiCamXYZInstantParameterHeader = new global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl();
         stabiCamXYZInstantParameterGroup = new global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl();
         stabiCamSmoothZoomInstantCheckbox = new global::melveLia.MercalliUI.InstantCheckboxControl();
         stabiCamSmoothZoomInstantSlider = new global::melveLia.MercalliUI.InstantSliderControl();
         stabiCamSmoothXInstantCheckbox = new global::melveLia.MercalliUI.InstantCheckboxControl();
         stabiCamSmoothXInstantSlider = new global::melveLia.MercalliUI.InstantSliderControl();
         stabiCamSmoothYInstantCheckbox = new global::melveLia.MercalliUI.InstantCheckboxControl();
         stabiCamSmoothYInstantSlider = new global::melveLia.MercalliUI.InstantSliderControl();
         topPanel.SuspendLayout();
         autoScrollGroup.BeginInit();
         autoScrollGroup.SuspendLayout();
         grpCamPathParameterHeader.BeginInit();
         grpCamPathParameterGroupControl.BeginInit();
         grpCamPathParameterGroupControl.SuspendLayout();
         stabiCamSmoothInstantParameterHeader.BeginInit();
         stabiCamSmoothInstantParameterGroup.BeginInit();
         stabiCamSmoothInstantParameterGroup.SuspendLayout();
         stabiCamTranslateInstantSlider.BeginInit();
         stabiCamRollInstantCheckbox.BeginInit();
         stabiCamRollInstantSlider.BeginInit();
         stabiCamBorderInstantParameterHeader.BeginInit();
         stabiCamBorderInstantParameterGroup.BeginInit();
         stabiCamBorderInstantParameterGroup.SuspendLayout();
         stabiCamBorderAvoidInstantOption.BeginInit();
         stabiCamBorderZoomInstantSlider.BeginInit();
         stabiCamBorderModeInstantOption.BeginInit();
         stabiCamDynInstantParameterHeader.BeginInit();
         stabiCamDynInstantParameterGroupControl.BeginInit();
         stabiCamDynInstantParameterGroupControl.SuspendLayout();
         stabiCamDynInstantCheckbox.BeginInit();
         stabiCamDynZoomInstantSlider.BeginInit();
         stabiCamXYZInstantParameterHeader.BeginInit();
         stabiCamXYZInstantParameterGroup.BeginInit();
         stabiCamXYZInstantParameterGroup.SuspendLayout();
         stabiCamSmoothZoomInstantCheckbox.BeginInit();
         stabiCamSmoothZoomInstantSlider.BeginInit();
         stabiCamSmoothXInstantCheckbox.BeginInit();
         stabiCamSmoothXInstantSlider.BeginInit();
         stabiCamSmoothYInstantCheckbox.BeginInit();
         stabiCamSmoothYInstantSlider.BeginInit();
         SuspendLayout();
         // 
         // topPanel
         // 
         topPanel.AutoSize = true;
         topPanel.BackColor = global::System.Drawing.Color.FromArgb(48, 48, 48);
         topPanel.Controls.Add(topPanelLinkLabel);
         topPanel.Dock = global::System.Windows.Forms.DockStyle.Top;
         topPanel.Location = new global::System.Drawing.Point(0, 0);
         topPanel.Name = "topPanel";
         topPanel.Size = new global::System.Drawing.Size(344, 27);
         topPanel.TabIndex = 1;
         // 
         // topPanelLinkLabel
         // 
         topPanelLinkLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
         topPanelLinkLabel.LabelStyle = global::ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicPanel;
         topPanelLinkLabel.Location = new global::System.Drawing.Point(0, 0);
         topPanelLinkLabel.Name = "topPanelLinkLabel";
         topPanelLinkLabel.Size = new global::System.Drawing.Size(344, 27);
         topPanelLinkLabel.StateCommon.ShortText.Color1 = global::System.Drawing.Color.FromArgb(170, 150, 0);
         topPanelLinkLabel.StateCommon.ShortText.MultiLineH = global::ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
         topPanelLinkLabel.StateCommon.ShortText.TextH = global::ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
         topPanelLinkLabel.StateCommon.ShortText.TextV = global::ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
         topPanelLinkLabel.TabIndex = 0;
         topPanelLinkLabel.Values.Text = "Video analysis is required!";
         topPanelLinkLabel.LinkClicked += new global::System.EventHandler(TopPanelLinkLabel_LinkClicked);
         // 
         // autoScrollGroup
         // 
         autoScrollGroup.AutoScroll = true;
         autoScrollGroup.Controls.Add(grpCamPathParameterHeader);
         autoScrollGroup.Controls.Add(grpCamPathParameterGroupControl);
         autoScrollGroup.Dock = global::System.Windows.Forms.DockStyle.Fill;
         autoScrollGroup.Location = new global::System.Drawing.Point(0, 27);
         autoScrollGroup.Name = "autoScrollGroup";
         autoScrollGroup.NewBackColor = global::System.Drawing.Color.Empty;
         autoScrollGroup.TabIndex = 0;
         // 
         // grpCamPathParameterHeader
         // 
         grpCamPathParameterHeader.BackColor = global::System.Drawing.Color.Empty;
         grpCamPathParameterHeader.CollapseControlA = grpCamPathParameterGroupControl;
         grpCamPathParameterHeader.DefaultCollapse = false;
         grpCamPathParameterHeader.Dock = global::System.Windows.Forms.DockStyle.Fill;
         grpCamPathParameterHeader.EnvCollapsedKey = new global::System.Guid("74e3f387-90bc-415d-bd94-a7324be2135e");
         grpCamPathParameterHeader.Location = new global::System.Drawing.Point(1, 2);
         grpCamPathParameterHeader.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 2);
         grpCamPathParameterHeader.Name = "grpCamPathParameterHeader";
         grpCamPathParameterHeader.ResetButtonVisible = global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl.ButtonVisible.Collapsed;
         grpCamPathParameterHeader.TabIndex = 0;
         grpCamPathParameterHeader.Text = "Stabilize Camera Path";
         grpCamPathParameterHeader.Visible = false;
         // 
         // grpCamPathParameterGroupControl
         // 
         grpCamPathParameterGroupControl.Controls.Add(stabiCamSmoothInstantParameterHeader);
         grpCamPathParameterGroupControl.Controls.Add(stabiCamSmoothInstantParameterGroup);
         grpCamPathParameterGroupControl.Controls.Add(stabiCamBorderInstantParameterHeader);
         grpCamPathParameterGroupControl.Controls.Add(stabiCamBorderInstantParameterGroup);
         grpCamPathParameterGroupControl.Controls.Add(stabiCamDynInstantParameterHeader);
         grpCamPathParameterGroupControl.Controls.Add(stabiCamDynInstantParameterGroupControl);
         grpCamPathParameterGroupControl.Controls.Add(stabiCamXYZInstantParameterHeader);
         grpCamPathParameterGroupControl.Controls.Add(stabiCamXYZInstantParameterGroup);
         grpCamPathParameterGroupControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
         grpCamPathParameterGroupControl.Location = new global::System.Drawing.Point(1, 39);
         grpCamPathParameterGroupControl.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 2);
         grpCamPathParameterGroupControl.Name = "grpCamPathParameterGroupControl";
         grpCamPathParameterGroupControl.NewBackColor = global::System.Drawing.Color.Empty;
         grpCamPathParameterGroupControl.TabIndex = 1;
         // 
         // stabiCamSmoothInstantParameterHeader
         // 
         stabiCamSmoothInstantParameterHeader.BackColor = global::System.Drawing.Color.Empty;
         stabiCamSmoothInstantParameterHeader.CollapseControlA = stabiCamSmoothInstantParameterGroup;
         stabiCamSmoothInstantParameterHeader.DefaultCollapse = false;
         stabiCamSmoothInstantParameterHeader.Dock = global::System.Windows.Forms.DockStyle.Fill;
         stabiCamSmoothInstantParameterHeader.EnvCollapsedKey = new global::System.Guid("468aaad9-b340-49ea-bd47-d472cf7abfea");
         stabiCamSmoothInstantParameterHeader.Location = new global::System.Drawing.Point(1, 2);
         stabiCamSmoothInstantParameterHeader.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 2);
         stabiCamSmoothInstantParameterHeader.Name = "stabiCamSmoothInstantParameterHeader";
         stabiCamSmoothInstantParameterHeader.ResetButtonVisible = global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl.ButtonVisible.Collapsed;
         stabiCamSmoothInstantParameterHeader.TabIndex = 3;
         stabiCamSmoothInstantParameterHeader.Text = "Smoothing";
         // 
         // stabiCamSmoothInstantParameterGroup
         // 
         stabiCamSmoothInstantParameterGroup.Controls.Add(stabiCamTranslateInstantSlider);
         stabiCamSmoothInstantParameterGroup.Controls.Add(stabiCamRollInstantCheckbox);
         stabiCamSmoothInstantParameterGroup.Controls.Add(stabiCamRollInstantSlider);
         stabiCamSmoothInstantParameterGroup.Dock = global::System.Windows.Forms.DockStyle.Fill;
         stabiCamSmoothInstantParameterGroup.Location = new global::System.Drawing.Point(1, 39);
         stabiCamSmoothInstantParameterGroup.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 2);
         stabiCamSmoothInstantParameterGroup.Name = "stabiCamSmoothInstantParameterGroup";
         stabiCamSmoothInstantParameterGroup.NewBackColor = global::System.Drawing.Color.Empty;
         stabiCamSmoothInstantParameterGroup.TabIndex = 4;
         // 
         // stabiCamTranslateInstantSlider
         // 
         stabiCamTranslateInstantSlider.Dock = global::System.Windows.Forms.DockStyle.Fill;
         stabiCamTranslateInstantSlider.Location = new global::System.Drawing.Point(1, 2);
         stabiCamTranslateInstantSlider.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 2);
         stabiCamTranslateInstantSlider.Name = "stabiCamTranslateInstantSlider";
         stabiCamTranslateInstantSlider.NeutralizeSupported = false;
         stabiCamTranslateInstantSlider.NumericMinimum = -100;
         stabiCamTranslateInstantSlider.Option = global::melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.SettingsOption.TranslateAutoLimit;
         stabiCamTranslateInstantSlider.Size = new global::System.Drawing.Size(245, 68);
         stabiCamTranslateInstantSlider.TabIndex = 0;
         // 
         // stabiCamRollInstantCheckbox
         // 
         stabiCamRollInstantCheckbox.CompactLayout = true;
         stabiCamRollInstantCheckbox.Dock = global::System.Windows.Forms.DockStyle.Fill;
         stabiCamRollInstantCheckbox.Location = new global::System.Drawing.Point(1, 74);
         stabiCamRollInstantCheckbox.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 2);
         stabiCamRollInstantCheckbox.Name = "stabiCamRollInstantCheckbox";
         stabiCamRollInstantCheckbox.Option = global::melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.SettingsOption.ApplyRollAuto;
         stabiCamRollInstantCheckbox.Size = new global::System.Drawing.Size(245, 38);
         stabiCamRollInstantCheckbox.TabIndex = 2;
         // 
         // stabiCamRollInstantSlider
         // 
         stabiCamRollInstantSlider.Dock = global::System.Windows.Forms.DockStyle.Fill;
         stabiCamRollInstantSlider.HideFirstRow = true;
         stabiCamRollInstantSlider.Location = new global::System.Drawing.Point(1, 116);
         stabiCamRollInstantSlider.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 2);
         stabiCamRollInstantSlider.Name = "stabiCamRollInstantSlider";
         stabiCamRollInstantSlider.NeutralizeSupported = false;
         stabiCamRollInstantSlider.NumericMinimum = -100;
         stabiCamRollInstantSlider.Option = global::melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.SettingsOption.AverageRollAuto;
         stabiCamRollInstantSlider.Size = new global::System.Drawing.Size(245, 32);
         stabiCamRollInstantSlider.TabIndex = 1;
         // 
         // stabiCamBorderInstantParameterHeader
         // 
         stabiCamBorderInstantParameterHeader.BackColor = global::System.Drawing.Color.Empty;
         stabiCamBorderInstantParameterHeader.CollapseControlA = stabiCamBorderInstantParameterGroup;
         stabiCamBorderInstantParameterHeader.Dock = global::System.Windows.Forms.DockStyle.Fill;
         stabiCamBorderInstantParameterHeader.EnvCollapsedKey = new global::System.Guid("0a8cd0b9-523a-4dac-b47b-2fb0250fe1ec");
         stabiCamBorderInstantParameterHeader.Location = new global::System.Drawing.Point(1, 193);
         stabiCamBorderInstantParameterHeader.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 2);
         stabiCamBorderInstantParameterHeader.Name = "stabiCamBorderInstantParameterHeader";
         stabiCamBorderInstantParameterHeader.ResetButtonVisible = global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl.ButtonVisible.Collapsed;
         stabiCamBorderInstantParameterHeader.TabIndex = 5;
         stabiCamBorderInstantParameterHeader.Text = "Avoid Border";
         // 
         // stabiCamBorderInstantParameterGroup
         // 
         stabiCamBorderInstantParameterGroup.Controls.Add(stabiCamBorderAvoidInstantOption);
         stabiCamBorderInstantParameterGroup.Controls.Add(stabiCamBorderZoomInstantSlider);
         stabiCamBorderInstantParameterGroup.Controls.Add(stabiCamBorderModeInstantOption);
         stabiCamBorderInstantParameterGroup.Dock = global::System.Windows.Forms.DockStyle.Fill;
         stabiCamBorderInstantParameterGroup.Location = new global::System.Drawing.Point(1, 230);
         stabiCamBorderInstantParameterGroup.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 2);
         stabiCamBorderInstantParameterGroup.Name = "stabiCamBorderInstantParameterGroup";
         stabiCamBorderInstantParameterGroup.NewBackColor = global::System.Drawing.Color.Empty;
         stabiCamBorderInstantParameterGroup.TabIndex = 6;
         // 
         // stabiCamBorderAvoidInstantOption
         // 
         stabiCamBorderAvoidInstantOption.Dock = global::System.Windows.Forms.DockStyle.Fill;
         stabiCamBorderAvoidInstantOption.HideFirstRow = true;
         stabiCamBorderAvoidInstantOption.Location = new global::System.Drawing.Point(1, 2);
         stabiCamBorderAvoidInstantOption.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 2);
         stabiCamBorderAvoidInstantOption.Name = "stabiCamBorderAvoidInstantOption";
         stabiCamBorderAvoidInstantOption.NeutralizeSupported = false;
         stabiCamBorderAvoidInstantOption.Option = global::melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.SettingsOption.BorderAvoid;
         stabiCamBorderAvoidInstantOption.Size = new global::System.Drawing.Size(236, 33);
         stabiCamBorderAvoidInstantOption.TabIndex = 2;
         // 
         // stabiCamBorderZoomInstantSlider
         // 
         stabiCamBorderZoomInstantSlider.Dock = global::System.Windows.Forms.DockStyle.Fill;
         stabiCamBorderZoomInstantSlider.Location = new global::System.Drawing.Point(1, 39);
         stabiCamBorderZoomInstantSlider.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 2);
         stabiCamBorderZoomInstantSlider.Name = "stabiCamBorderZoomInstantSlider";
         stabiCamBorderZoomInstantSlider.NeutralizeSupported = false;
         stabiCamBorderZoomInstantSlider.NumericMinimum = -100;
         stabiCamBorderZoomInstantSlider.Option = global::melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.SettingsOption.EdgeZoom;
         stabiCamBorderZoomInstantSlider.Size = new global::System.Drawing.Size(236, 68);
         stabiCamBorderZoomInstantSlider.TabIndex = 3;
         // 
         // stabiCamBorderModeInstantOption
         // 
         stabiCamBorderModeInstantOption.Dock = global::System.Windows.Forms.DockStyle.Fill;
         stabiCamBorderModeInstantOption.HideFirstRow = true;
         stabiCamBorderModeInstantOption.InstantKeyframeGadgetVisible = global::melveLia.pSystemClr.TripleBoolean.True;
         stabiCamBorderModeInstantOption.LabelText = "";
         stabiCamBorderModeInstantOption.Location = new global::System.Drawing.Point(1, 111);
         stabiCamBorderModeInstantOption.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 2);
         stabiCamBorderModeInstantOption.Name = "stabiCamBorderModeInstantOption";
         stabiCamBorderModeInstantOption.NeutralizeSupported = false;
         stabiCamBorderModeInstantOption.Size = new global::System.Drawing.Size(236, 33);
         stabiCamBorderModeInstantOption.TabIndex = 4;
         // 
         // stabiCamDynInstantParameterHeader
         // 
         stabiCamDynInstantParameterHeader.BackColor = global::System.Drawing.Color.Empty;
         stabiCamDynInstantParameterHeader.CollapseControlA = stabiCamDynInstantParameterGroupControl;
         stabiCamDynInstantParameterHeader.Dock = global::System.Windows.Forms.DockStyle.Fill;
         stabiCamDynInstantParameterHeader.EnvCollapsedKey = new global::System.Guid("2446a4c0-a9f7-4216-8c19-a5836490028d");
         stabiCamDynInstantParameterHeader.Location = new global::System.Drawing.Point(1, 380);
         stabiCamDynInstantParameterHeader.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 2);
         stabiCamDynInstantParameterHeader.Name = "stabiCamDynInstantParameterHeader";
         stabiCamDynInstantParameterHeader.ResetButtonVisible = global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl.ButtonVisible.Collapsed;
         stabiCamDynInstantParameterHeader.TabIndex = 7;
         stabiCamDynInstantParameterHeader.Text = "Dynamic";
         // 
         // stabiCamDynInstantParameterGroupControl
         // 
         stabiCamDynInstantParameterGroupControl.Controls.Add(stabiCamDynInstantCheckbox);
         stabiCamDynInstantParameterGroupControl.Controls.Add(stabiCamDynZoomInstantSlider);
         stabiCamDynInstantParameterGroupControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
         stabiCamDynInstantParameterGroupControl.Location = new global::System.Drawing.Point(1, 417);
         stabiCamDynInstantParameterGroupControl.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 2);
         stabiCamDynInstantParameterGroupControl.Name = "stabiCamDynInstantParameterGroupControl";
         stabiCamDynInstantParameterGroupControl.NewBackColor = global::System.Drawing.Color.Empty;
         stabiCamDynInstantParameterGroupControl.TabIndex = 8;
         // 
         // stabiCamDynInstantCheckbox
         // 
         stabiCamDynInstantCheckbox.CompactLayout = true;
         stabiCamDynInstantCheckbox.Dock = global::System.Windows.Forms.DockStyle.Fill;
         stabiCamDynInstantCheckbox.Location = new global::System.Drawing.Point(1, 2);
         stabiCamDynInstantCheckbox.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 2);
         stabiCamDynInstantCheckbox.Name = "stabiCamDynInstantCheckbox";
         stabiCamDynInstantCheckbox.NeutralizeSupported = false;
         stabiCamDynInstantCheckbox.Option = global::melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.SettingsOption.Preserve;
         stabiCamDynInstantCheckbox.Size = new global::System.Drawing.Size(274, 38);
         stabiCamDynInstantCheckbox.TabIndex = 1;
         // 
         // stabiCamDynZoomInstantSlider
         // 
         stabiCamDynZoomInstantSlider.Dock = global::System.Windows.Forms.DockStyle.Fill;
         stabiCamDynZoomInstantSlider.Location = new global::System.Drawing.Point(1, 44);
         stabiCamDynZoomInstantSlider.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 2);
         stabiCamDynZoomInstantSlider.Name = "stabiCamDynZoomInstantSlider";
         stabiCamDynZoomInstantSlider.NeutralizeSupported = false;
         stabiCamDynZoomInstantSlider.NumericMinimum = -100;
         stabiCamDynZoomInstantSlider.Option = global::melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.SettingsOption.ScaleAutoLimit;
         stabiCamDynZoomInstantSlider.Size = new global::System.Drawing.Size(274, 68);
         stabiCamDynZoomInstantSlider.TabIndex = 0;
         // 
         // stabiCamXYZInstantParameterHeader
         // 
         stabiCamXYZInstantParameterHeader.BackColor = global::System.Drawing.Color.Empty;
         stabiCamXYZInstantParameterHeader.CollapseControlA = stabiCamXYZInstantParameterGroup;
         stabiCamXYZInstantParameterHeader.Dock = global::System.Windows.Forms.DockStyle.Fill;
         stabiCamXYZInstantParameterHeader.EnvCollapsedKey = new global::System.Guid("6aa3ef0e-1440-4133-9b7f-c5bf101b5254");
         stabiCamXYZInstantParameterHeader.Location = new global::System.Drawing.Point(1, 535);
         stabiCamXYZInstantParameterHeader.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 2);
         stabiCamXYZInstantParameterHeader.Name = "stabiCamXYZInstantParameterHeader";
         stabiCamXYZInstantParameterHeader.ResetButtonVisible = global::melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl.ButtonVisible.Collapsed;
         stabiCamXYZInstantParameterHeader.TabIndex = 9;
         stabiCamXYZInstantParameterHeader.Text = "Perspective";
         // 
         // stabiCamXYZInstantParameterGroup
         // 
         stabiCamXYZInstantParameterGroup.Controls.Add(stabiCamSmoothZoomInstantCheckbox);
         stabiCamXYZInstantParameterGroup.Controls.Add(stabiCamSmoothZoomInstantSlider);
         stabiCamXYZInstantParameterGroup.Controls.Add(stabiCamSmoothXInstantCheckbox);
         stabiCamXYZInstantParameterGroup.Controls.Add(stabiCamSmoothXInstantSlider);
         stabiCamXYZInstantParameterGroup.Controls.Add(stabiCamSmoothYInstantCheckbox);
         stabiCamXYZInstantParameterGroup.Controls.Add(stabiCamSmoothYInstantSlider);
         stabiCamXYZInstantParameterGroup.Dock = global::System.Windows.Forms.DockStyle.Fill;
         stabiCamXYZInstantParameterGroup.Location = new global::System.Drawing.Point(1, 572);
         stabiCamXYZInstantParameterGroup.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 2);
         stabiCamXYZInstantParameterGroup.Name = "stabiCamXYZInstantParameterGroup";
         stabiCamXYZInstantParameterGroup.NewBackColor = global::System.Drawing.Color.Empty;
         stabiCamXYZInstantParameterGroup.TabIndex = 10;
         // 
         // stabiCamSmoothZoomInstantCheckbox
         // 
         stabiCamSmoothZoomInstantCheckbox.CompactLayout = true;
         stabiCamSmoothZoomInstantCheckbox.Dock = global::System.Windows.Forms.DockStyle.Fill;
         stabiCamSmoothZoomInstantCheckbox.Location = new global::System.Drawing.Point(1, 2);
         stabiCamSmoothZoomInstantCheckbox.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 2);
         stabiCamSmoothZoomInstantCheckbox.Name = "stabiCamSmoothZoomInstantCheckbox";
         stabiCamSmoothZoomInstantCheckbox.NeutralizeSupported = false;
         stabiCamSmoothZoomInstantCheckbox.Option = global::melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.SettingsOption.SmoothingAutoZoom;
         stabiCamSmoothZoomInstantCheckbox.Size = new global::System.Drawing.Size(223, 38);
         stabiCamSmoothZoomInstantCheckbox.TabIndex = 3;
         // 
         // stabiCamSmoothZoomInstantSlider
         // 
         stabiCamSmoothZoomInstantSlider.Dock = global::System.Windows.Forms.DockStyle.Fill;
         stabiCamSmoothZoomInstantSlider.HideFirstRow = true;
         stabiCamSmoothZoomInstantSlider.Location = new global::System.Drawing.Point(1, 44);
         stabiCamSmoothZoomInstantSlider.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 2);
         stabiCamSmoothZoomInstantSlider.Name = "stabiCamSmoothZoomInstantSlider";
         stabiCamSmoothZoomInstantSlider.NeutralizeSupported = false;
         stabiCamSmoothZoomInstantSlider.NumericMinimum = -100;
         stabiCamSmoothZoomInstantSlider.Option = global::melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.SettingsOption.SmoothingAverageZoom;
         stabiCamSmoothZoomInstantSlider.Size = new global::System.Drawing.Size(223, 32);
         stabiCamSmoothZoomInstantSlider.TabIndex = 0;
         // 
         // stabiCamSmoothXInstantCheckbox
         // 
         stabiCamSmoothXInstantCheckbox.CompactLayout = true;
         stabiCamSmoothXInstantCheckbox.Dock = global::System.Windows.Forms.DockStyle.Fill;
         stabiCamSmoothXInstantCheckbox.Location = new global::System.Drawing.Point(1, 80);
         stabiCamSmoothXInstantCheckbox.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 2);
         stabiCamSmoothXInstantCheckbox.Name = "stabiCamSmoothXInstantCheckbox";
         stabiCamSmoothXInstantCheckbox.NeutralizeSupported = false;
         stabiCamSmoothXInstantCheckbox.Option = global::melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.SettingsOption.SmoothingAutoX;
         stabiCamSmoothXInstantCheckbox.Size = new global::System.Drawing.Size(223, 38);
         stabiCamSmoothXInstantCheckbox.TabIndex = 4;
         // 
         // stabiCamSmoothXInstantSlider
         // 
         stabiCamSmoothXInstantSlider.Dock = global::System.Windows.Forms.DockStyle.Fill;
         stabiCamSmoothXInstantSlider.HideFirstRow = true;
         stabiCamSmoothXInstantSlider.Location = new global::System.Drawing.Point(1, 122);
         stabiCamSmoothXInstantSlider.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 2);
         stabiCamSmoothXInstantSlider.Name = "stabiCamSmoothXInstantSlider";
         stabiCamSmoothXInstantSlider.NeutralizeSupported = false;
         stabiCamSmoothXInstantSlider.NumericMinimum = -100;
         stabiCamSmoothXInstantSlider.Option = global::melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.SettingsOption.SmoothingAverageX;
         stabiCamSmoothXInstantSlider.Size = new global::System.Drawing.Size(223, 32);
         stabiCamSmoothXInstantSlider.TabIndex = 1;
         // 
         // stabiCamSmoothYInstantCheckbox
         // 
         stabiCamSmoothYInstantCheckbox.CompactLayout = true;
         stabiCamSmoothYInstantCheckbox.Dock = global::System.Windows.Forms.DockStyle.Fill;
         stabiCamSmoothYInstantCheckbox.Location = new global::System.Drawing.Point(1, 158);
         stabiCamSmoothYInstantCheckbox.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 2);
         stabiCamSmoothYInstantCheckbox.Name = "stabiCamSmoothYInstantCheckbox";
         stabiCamSmoothYInstantCheckbox.NeutralizeSupported = false;
         stabiCamSmoothYInstantCheckbox.Option = global::melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.SettingsOption.SmoothingAutoY;
         stabiCamSmoothYInstantCheckbox.Size = new global::System.Drawing.Size(223, 38);
         stabiCamSmoothYInstantCheckbox.TabIndex = 5;
         // 
         // stabiCamSmoothYInstantSlider
         // 
         stabiCamSmoothYInstantSlider.Dock = global::System.Windows.Forms.DockStyle.Fill;
         stabiCamSmoothYInstantSlider.HideFirstRow = true;
         stabiCamSmoothYInstantSlider.Location = new global::System.Drawing.Point(1, 200);
         stabiCamSmoothYInstantSlider.Margin = new global::System.Windows.Forms.Padding(1, 2, 1, 2);
         stabiCamSmoothYInstantSlider.Name = "stabiCamSmoothYInstantSlider";
         stabiCamSmoothYInstantSlider.NeutralizeSupported = false;
         stabiCamSmoothYInstantSlider.NumericMinimum = -100;
         stabiCamSmoothYInstantSlider.Option = global::melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.SettingsOption.SmoothingAverageY;
         stabiCamSmoothYInstantSlider.Size = new global::System.Drawing.Size(223, 32);
         stabiCamSmoothYInstantSlider.TabIndex = 2;
         // 
         // StabiSettingsControl
         // 
         AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
         Controls.Add(autoScrollGroup);
         Controls.Add(topPanel);
         Name = "StabiSettingsControl";
         Size = new global::System.Drawing.Size(344, 868);
         Load += new global::System.EventHandler(StabiSettingsControl_Load);
         topPanel.ResumeLayout(false);
         topPanel.PerformLayout();
         autoScrollGroup.EndInit();
         autoScrollGroup.ResumeLayout(false);
         autoScrollGroup.PerformLayout();
         grpCamPathParameterHeader.EndInit();
         grpCamPathParameterGroupControl.EndInit();
         grpCamPathParameterGroupControl.ResumeLayout(false);
         grpCamPathParameterGroupControl.PerformLayout();
         stabiCamSmoothInstantParameterHeader.EndInit();
         stabiCamSmoothInstantParameterGroup.EndInit();
         stabiCamSmoothInstantParameterGroup.ResumeLayout(false);
         stabiCamSmoothInstantParameterGroup.PerformLayout();
         stabiCamTranslateInstantSlider.EndInit();
         stabiCamRollInstantCheckbox.EndInit();
         stabiCamRollInstantSlider.EndInit();
         stabiCamBorderInstantParameterHeader.EndInit();
         stabiCamBorderInstantParameterGroup.EndInit();
         stabiCamBorderInstantParameterGroup.ResumeLayout(false);
         stabiCamBorderInstantParameterGroup.PerformLayout();
         stabiCamBorderAvoidInstantOption.EndInit();
         stabiCamBorderZoomInstantSlider.EndInit();
         stabiCamBorderModeInstantOption.EndInit();
         stabiCamDynInstantParameterHeader.EndInit();
         stabiCamDynInstantParameterGroupControl.EndInit();
         stabiCamDynInstantParameterGroupControl.ResumeLayout(false);
         stabiCamDynInstantParameterGroupControl.PerformLayout();
         stabiCamDynInstantCheckbox.EndInit();
         stabiCamDynZoomInstantSlider.EndInit();
         stabiCamXYZInstantParameterHeader.EndInit();
         stabiCamXYZInstantParameterGroup.EndInit();
         stabiCamXYZInstantParameterGroup.ResumeLayout(false);
         stabiCamXYZInstantParameterGroup.PerformLayout();
         stabiCamSmoothZoomInstantCheckbox.EndInit();
         stabiCamSmoothZoomInstantSlider.EndInit();
         stabiCamSmoothXInstantCheckbox.EndInit();
         stabiCamSmoothXInstantSlider.EndInit();
         stabiCamSmoothYInstantCheckbox.EndInit();
         stabiCamSmoothYInstantSlider.EndInit();
         ResumeLayout(false);
         PerformLayout();
      }
   }
}
