/*
 * A WinForms user control whose plus and minus buttons step a linked stabilization service's view
 * scale together with its translation and Z-rotation smoothing. A label shows one combined
 * percentage. Assigning Service subscribes to four of the service's change events, and their
 * handlers refresh the button state and the label. BeginInit and EndInit hold those refreshes back
 * until initialization ends. A click runs AddViewScale, which writes the scale, both smoothings
 * and the border inside one undo section. Double-clicking the label re-applies the service's
 * current profile.
 */
namespace melveLia.MercalliUI
{
   using System;
   using System.ComponentModel;
   using System.Diagnostics;
   using System.Drawing;
   using System.Windows.Forms;
   using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;

   /// <summary>
   /// Control with buttons to balance the stabilization strength.
   /// </summary>
   public class StabQBalanceControl : UserControl, ISupportInitialize
   {
      /// <summary>
      /// Grid for the view scale: AddViewScale rounds each new scale to a multiple of 0.05.
      /// </summary>
      private static readonly float ViewScaleViews = 0.05f;
      /// <summary>
      /// Change per click; QualifiedViewScaleSteps halves it to 0.05 with Shift and replaces it
      /// with 1 with Control.
      /// </summary>
      private static readonly float ViewScaleSteps = 0.1f;
      /// <summary>
      /// A decrease that lands below 0.09 is set to 0, and the final clamp then raises it back to
      /// this minimum.
      /// </summary>
      private static readonly float MinimalViewScale = 0.1f;
      private static readonly float MaximalViewScale = 0.9f;

      /// <summary>
      /// Each click moves translation smoothing by this step, and the result is clamped to the
      /// range below. GetPrtScale uses the same range to map the value to 0..1.
      /// </summary>
      private static readonly float TranslationSmoothingStep = 0.05f;
      private static readonly float MinimalTranslationSmoothing = 0.1f;
      private static readonly float MaximalTranslationSmoothing = 0.95f;

      /// <summary>
      /// Z-rotation smoothing moves by 0.03 per click and is clamped to 0.1..0.9.
      /// </summary>
      private static readonly float ZRotationSmoothingStep = 0.03f;
      private static readonly float MinimalZRotationSmoothing = 0.1f;
      private static readonly float MaximalZRotationSmoothing = 0.9f;

      // Attributes ==========================================================

      private bool Initialized = true;
      /// <summary>
      /// Backing field for Service; the setter moves the event subscriptions whenever it changes.
      /// </summary>
      private MercalliMediaServiceComponent mService;

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
      private ComponentFactory.Krypton.Toolkit.KryptonLabel infoLabel;
      private ComponentFactory.Krypton.Toolkit.KryptonButton upButton;
      private ComponentFactory.Krypton.Toolkit.KryptonButton downButton;
      private System.Windows.Forms.ToolTip toolTip1;

      // Methods =============================================================

      /// <summary>
      /// Default constructor.
      /// </summary>
      public StabQBalanceControl()
      {
         this.InitializeComponent();
         // Tooltips are set after InitializeComponent, because toolTip1 and both buttons are
         // created there.
         this.toolTip1.SetToolTip(this.upButton, Localize.ToolTip_StabilizePlus_0710C60044764AF0AF5A7CA1D1422736);
         this.toolTip1.SetToolTip(this.downButton, Localize.ToolTip_StabilizeMinus_497B92D04B984C87A7BD03AEDD1E0BBA);
      }

      /// <summary>
      /// prvDispose handler.
      /// </summary>
      private void PrvDispose()
      {
         // Going through the setter unsubscribes the handlers, so the service's events stop
         // referencing this control.
         this.Service = null;
      }

      /// <summary>
      /// While Initialized is false, the Service setter and all four event handlers skip their UI
      /// refreshes.
      /// </summary>
      public void BeginInit()
      {
         this.Initialized = false;
      }

      /// <summary>
      /// Method called after initialization has been finished.
      /// </summary>
      public void EndInit()
      {
         this.Initialized = true;
         // In the designer there is no live service state to show, so the refresh is skipped.
         if (this.DesignMode == false)
         {
            this.UpdateButtons();
            this.UpdateInfo();
         }
      }

      /// <summary>
      /// Gets or sets the Service too show settings about.
      /// </summary><value>MercalliMediaServiceComponent object or null.</value>
      [Category("Linking")]
      [DefaultValue(typeof(MercalliMediaServiceComponent), "null")]
      public MercalliMediaServiceComponent Service
      {
         [DebuggerStepThrough] get
         {
            return this.mService;
         }
         set
         {
            // Assigning the instance that is already set does nothing, so handlers are never
            // subscribed twice.
            if (this.mService != value)
            {
               if (this.mService != null)
               {
                  // The old service is unhooked first, so it no longer calls into this control.
                  this.mService.ProcessingEnabledChanged -= this.mService_ProcessingEnabledChanged;
                  this.mService.AnalysisRequiredChanged -= this.MService_AnalysisRequiredChanged;
                  this.mService.ViewScaleChanged -= this.MService_ViewScaleChanged;
                  this.mService.BorderChanged -= this.MService_BorderChanged;
               }
               this.mService = value;
               if (this.mService != null)
               {
                  this.mService.ProcessingEnabledChanged += new EventHandler(this.mService_ProcessingEnabledChanged);
                  this.mService.AnalysisRequiredChanged += new EventHandler(this.MService_AnalysisRequiredChanged);
                  this.mService.ViewScaleChanged += new EventHandler(this.MService_ViewScaleChanged);
                  this.mService.BorderChanged += new EventHandler(this.MService_BorderChanged);
               }
               // Buttons and label are refreshed here; during initialization they update in
               // EndInit.
               if (this.Initialized && !this.DesignMode)
               {
                  this.UpdateButtons();
                  this.UpdateInfo();
               }
            }
         }
      }

      /// <summary>
      /// Occurs when mService BorderChanged.
      /// </summary><param name="sender">Sender object.</param><param name="e">EventArgs object.</param>
      private void MService_BorderChanged(object sender, EventArgs e)
      {
         // Border and view scale changes alter only the label text, not whether the buttons are
         // enabled.
         if (this.Initialized && !this.DesignMode)
         {
            this.UpdateInfo();
         }
      }

      /// <summary>
      /// Occurs when mService ViewScaleChanged.
      /// </summary><param name="sender">Sender object.</param><param name="e">EventArgs object.</param>
      private void MService_ViewScaleChanged(object sender, EventArgs e)
      {
         if (this.Initialized && !this.DesignMode)
         {
            this.UpdateInfo();
         }
      }

      /// <summary>
      /// Occurs when service AnalysisRequiredChanged changed.
      /// </summary><param name="sender">Sender object.</param><param name="e">EventArgs object.</param>
      private void MService_AnalysisRequiredChanged(object sender, EventArgs e)
      {
         // Analysis and processing state decide ButtonEnabled, so both the buttons and the label
         // are refreshed.
         if (this.Initialized && !this.DesignMode)
         {
            this.UpdateButtons();
            this.UpdateInfo();
         }
      }

      /// <summary>
      /// Occurs when service ProcessingEnabled changed.
      /// </summary><param name="sender">Sender object.</param><param name="e">EventArgs object.</param>
      private void mService_ProcessingEnabledChanged(object sender, EventArgs e)
      {
         if (this.Initialized && !this.DesignMode)
         {
            this.UpdateButtons();
            this.UpdateInfo();
         }
      }

      // --------------------------------------------------------------------

      private bool ButtonEnabled
      {
         get
         {
            // True only when a service is linked, processing is on and no analysis is pending.
            // UpdateInfo also uses it to blank the label.
            return this.Service != null && this.Service.ProcessingEnabled && !this.Service.AnalysisRequired;
         }
      }

      /// <summary>
      /// Gets the qualified (shifted, control) View Scale steps.
      /// </summary>
      private static float QualifiedViewScaleSteps
      {
         get
         {
            // Shift is tested before Control, so holding both halves the step.
            if ((ModifierKeys & Keys.Shift) != 0)
            {
               return ViewScaleSteps / 2;
            }
            else if ((ModifierKeys & Keys.Control) != 0)
            {
               // A step of 1 pushes the scale past the maximum, so AddViewScale sets it to 1 on
               // the way up and to the minimum on the way down.
               return 1;
            }
            return ViewScaleSteps;
         }
      }

      /// <summary>
      /// Updates Button.
      /// </summary>
      private void UpdateButtons()
      {
         this.upButton.Enabled = this.ButtonEnabled;
         this.downButton.Enabled = this.ButtonEnabled;
      }

      /// <summary>
      /// Gets the property page preview scale.
      /// </summary><returns>Propterty page preview scale.</returns>
      private double GetPrtScale()
      {
         // Averages the raw view scale with the two smoothings, each mapped onto 0..1 within its
         // range. Example: scale 0.5, translation 0.525 → 0.5, Z 0.5 → 0.5; the result is
         // (0.5+0.5+0.5)/3*100 = 50. The caller must ensure Service is non-null.
         float s = this.Service.ViewScale;
         float t = (this.Service.TranslationSmoothing - MinimalTranslationSmoothing) / (MaximalTranslationSmoothing - MinimalTranslationSmoothing);
         float r = (this.Service.ZRotationSmoothing - MinimalZRotationSmoothing) / (MaximalZRotationSmoothing - MinimalZRotationSmoothing);
         // Clamping keeps a smoothing that lies outside its range from pushing its share below 0
         // or above 1.
         t = Math.Min(1.0f, t);
         t = Math.Max(0.0f, t);
         r = Math.Min(1.0f, r);
         r = Math.Max(0.0f, r);
         return Math.Round((s + t + r) / 3.0 * 100.0);
      }

      /// <summary>
      /// Updates Info Handler.
      /// </summary>
      private void UpdateInfo()
      {
         double prtScale = (this.Service == null ? 0 : this.GetPrtScale());
         // With no service, ButtonEnabled is false and the label ends up empty no matter what this
         // flag says.
         bool boxEnabled = (this.Service == null || this.Service.Border == BorderMode.Box);
         if (this.ButtonEnabled == false)
         {
            this.infoLabel.Text = "";
         }
         else if (boxEnabled == false)
         {
            this.infoLabel.Text = string.Format("{0} %", prtScale);
         }
         else
         {
            // In Box border mode the percentage is framed by dotted lines.
            this.infoLabel.Text = string.Format(".........\n{0} %\n.........", prtScale);
         }
      }

      /// <summary>
      /// Add ViewScale handler.
      /// </summary>
      private void AddViewScale(float add)
      {
         // Stays Box unless the unrounded scale reaches 1.0, which switches it to FullArea.
         BorderMode border = BorderMode.Box;
         float viewScale = this.Service.ViewScale + add;
         float translationSmoothingTarget = this.Service.TranslationSmoothing;
         float zRotationSmoothingTarget = this.Service.ZRotationSmoothing;
         if (add < 0)
         {
            // Going down from full area can leave values such as 0.95 (1.0 with Shift); those drop
            // to 0.9, so any step down lands at the maximum.
            if (viewScale < MinimalViewScale - 0.01f)
            {
               viewScale = 0;
            }
            else if (viewScale > MaximalViewScale + 0.01f)
            {
               viewScale = MaximalViewScale;
            }
            translationSmoothingTarget -= TranslationSmoothingStep;
            zRotationSmoothingTarget -= ZRotationSmoothingStep;
         }
         else
         {
            // Going up, any result above 0.91 snaps to 1. For example, 0.85+0.1 = 0.95 becomes 1,
            // which gives FullArea.
            if (viewScale < MinimalViewScale - 0.01f)
            {
               viewScale = MinimalViewScale;
            }
            else if (viewScale > MaximalViewScale + 0.01f)
            {
               viewScale = 1;
            }
            translationSmoothingTarget += TranslationSmoothingStep;
            zRotationSmoothingTarget += ZRotationSmoothingStep;
         }
         // The value before rounding and clamping is kept for the border decision.
         float currentScale = viewScale;
         // Rounds to the nearest 0.05, e.g. 0.37 → round(7.4)=7 → 0.35, then clamps to 0.1..1.
         viewScale = (float)Math.Round(viewScale / ViewScaleViews) * ViewScaleViews;
         viewScale = Math.Min(1, Math.Max(MinimalViewScale, viewScale));
         // The scale with the smoothing and border that follow it is one undo step.
         this.Service.UndoService?.BeginSection(null);
         this.Service.SetViewScale(viewScale);
         // A smoothing already above its maximum by more than 0.001 is left as it is, not pulled
         // down. Otherwise the stepped target is clamped to the range.
         if (this.Service.TranslationSmoothing <= MaximalTranslationSmoothing + 0.001f)
         {
            this.Service.SetTranslationSmoothing(Math.Min(MaximalTranslationSmoothing, Math.Max(MinimalTranslationSmoothing, translationSmoothingTarget)));
         }
         if (this.Service.ZRotationSmoothing <= MaximalZRotationSmoothing + 0.001f)
         {
            this.Service.SetZRotationSmoothing(Math.Min(MaximalZRotationSmoothing, Math.Max(MinimalZRotationSmoothing, zRotationSmoothingTarget)));
         }
         if (currentScale >= 1.0f)
         {
            border = BorderMode.FullArea;
         }
         // SetBorder is called only when the mode actually differs.
         if (this.Service.Border != border)
         {
            this.Service.SetBorder(border);
         }
         this.Service.UndoService?.CommitSection();
         this.UpdateInfo();
      }

      /// <summary>
      /// Reset Controls
      /// </summary>
      private void Reset()
      {
         if (this.Service != null)
         {
            // Passes the current profile back to SetProfile. The label is refreshed afterwards
            // whether or not a service is linked.
            this.Service.SetProfile(this.Service.Profile);
         }
         this.UpdateInfo();
      }

      private void upButton_Click(object sender, EventArgs e)
      {
         // The step is read when the click happens, so the modifier keys held at that moment
         // choose its size.
         this.AddViewScale(QualifiedViewScaleSteps);
      }

      private void downButton_Click(object sender, EventArgs e)
      {
         this.AddViewScale(-QualifiedViewScaleSteps);
      }

      /// <summary>
      /// Double-clicking the percentage label resets through the current profile.
      /// </summary>
      private void infoLabel_DoubleClick(object sender, EventArgs e)
      {
         this.Reset();
      }

      #region Component Designer generated code

      /// <summary>
      /// Disposes the's StabQBalanceControl resources.
      /// </summary><param name="disposing">Disposing mode.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            // The service is unlinked only on explicit disposal, not on finalization.
            this.PrvDispose();
         }
         if (disposing && (this.components != null))
         {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// The label spans both rows of column 0; the plus button sits top right and the minus button
      /// bottom right.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         this.infoLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
         this.upButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
         this.downButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
         this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
         this.tableLayoutPanel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // tableLayoutPanel1
         // 
         this.tableLayoutPanel1.AutoSize = true;
         this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
         this.tableLayoutPanel1.ColumnCount = 2;
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
         this.tableLayoutPanel1.Controls.Add(this.infoLabel, 0, 0);
         this.tableLayoutPanel1.Controls.Add(this.upButton, 1, 0);
         this.tableLayoutPanel1.Controls.Add(this.downButton, 1, 1);
         this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
         this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         this.tableLayoutPanel1.RowCount = 2;
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel1.Size = new System.Drawing.Size(97, 56);
         this.tableLayoutPanel1.TabIndex = 0;
         // 
         // infoLabel
         // 
         this.infoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.infoLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
         this.infoLabel.Location = new System.Drawing.Point(3, 3);
         this.infoLabel.Name = "infoLabel";
         this.tableLayoutPanel1.SetRowSpan(this.infoLabel, 2);
         this.infoLabel.Size = new System.Drawing.Size(38, 50);
         this.infoLabel.StateCommon.Padding = new System.Windows.Forms.Padding(-2, -1, -2, -1);
         this.infoLabel.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.980198F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.infoLabel.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
         this.infoLabel.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
         this.infoLabel.TabIndex = 0;
         this.infoLabel.Values.Text = "100%";
         this.infoLabel.DoubleClick += new System.EventHandler(this.infoLabel_DoubleClick);
         // 
         // upButton
         // 
         this.upButton.AutoSize = true;
         this.upButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
         this.upButton.Dock = System.Windows.Forms.DockStyle.Fill;
         this.upButton.Location = new System.Drawing.Point(47, 3);
         this.upButton.Name = "upButton";
         this.upButton.Size = new System.Drawing.Size(50, 22);
         this.upButton.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-10, -4, -10, -4);
         this.upButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.11881F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.upButton.TabIndex = 1;
         this.upButton.Values.Text = "+";
         this.upButton.Click += new System.EventHandler(this.upButton_Click);
         // 
         // downButton
         // 
         this.downButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
         this.downButton.Dock = System.Windows.Forms.DockStyle.Fill;
         this.downButton.Location = new System.Drawing.Point(47, 31);
         this.downButton.Name = "downButton";
         this.downButton.Size = new System.Drawing.Size(50, 22);
         this.downButton.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-10, -4, -10, -4);
         this.downButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.11881F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.downButton.TabIndex = 2;
         this.downButton.Values.Text = "-";
         this.downButton.Click += new System.EventHandler(this.downButton_Click);
         // 
         // StabQBalanceControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.tableLayoutPanel1);
         this.MaximumSize = new System.Drawing.Size(120, 58);
         this.Name = "StabQBalanceControl";
         this.Size = new System.Drawing.Size(97, 56);
         this.tableLayoutPanel1.ResumeLayout(false);
         this.tableLayoutPanel1.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion
   }
}
