/*
 * Shows a row of six check buttons that both display and set which chart a linked
 * PathologyChartControl shows. The ChartControl setter subscribes to ChartChanged, and the Service
 * setter subscribes to five enabled-flag events. Each of those events calls UpdateStat, which
 * re-reads ChartControl.Chart, checks the button that matches it and restyles every button. A
 * click on a button writes its PathologyChartType back to ChartControl.Chart. DisableNotifyCount
 * keeps the click handlers inactive while UpdateStat is running, and BeginInit/EndInit put off
 * refreshing until designer initialization has finished.
 */
using System;
using System.Diagnostics;
using melveLia;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;

namespace melveLia.MercalliUI
{
    public class PathologyChartSelectorControl : UserControl, System.ComponentModel.ISupportInitialize
    {
        /// <summary>
        /// Nesting counter that UpdateStat raises and lowers around its writes; the click handlers
        /// act only while it is zero.
        /// </summary>
        private int DisableNotifyCount = 0;
        /// <summary>
        /// The six buttons in layout column order, so UpdateStat can restyle them all in one loop.
        /// </summary>
        private KryptonCheckButton[] Buttons;
        /// <summary>
        /// True between BeginInit and EndInit; while it is set, the link setters and event handlers
        /// skip UpdateStat.
        /// </summary>
        private bool IsInitializing = false;
        /// <summary>
        /// Backing field for Service; assign it through the property so its event handlers are
        /// moved to the new service.
        /// </summary>
        private MercalliMediaServiceComponent mService = null;
        /// <summary>
        /// Backing field for ChartControl; assign it through the property so the ChartChanged
        /// handler is moved with it.
        /// </summary>
        private PathologyChartControl mChartControl = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private KryptonCheckButton rollershutterCorrectionCheckButton;
        private KryptonCheckButton translationXYCorrectionCheckButton;
        private KryptonCheckButton rotationCorrectionCheckButton;
        private System.Windows.Forms.ToolTip toolTip1;
        private KryptonCheckButton translationZCorrectionCheckButton;
        private KryptonCheckButton rotationXYCorrectionCheckButton;
        private KryptonCheckButton zoomInCorrectionCheckButton;

        public PathologyChartSelectorControl()
        {
            InitializeComponent();
            // Built after InitializeComponent, because the button fields are still null before
            // that call.
            Buttons = new KryptonCheckButton[]{ translationXYCorrectionCheckButton, rotationCorrectionCheckButton, 
                rollershutterCorrectionCheckButton, translationZCorrectionCheckButton, rotationXYCorrectionCheckButton, zoomInCorrectionCheckButton };
			// These localized tooltips replace the fixed texts that InitializeComponent assigned;
			// each one is a title followed by the same parenthesized suffix.
			string infoText = " (" + Localize.Standard_Chart_BD1F8D8046B24EB3B77A2401347B9A8B + ")";
            this.toolTip1.SetToolTip(this.translationXYCorrectionCheckButton, Localize.Title_Shift_9BCC6B86A2934C9EBA524EF184349BDF + infoText);
            this.toolTip1.SetToolTip(this.rotationCorrectionCheckButton, Localize.Title_Roll_04CA2A0569324DE1AF728DEFAEC6DE05 + infoText);
            this.toolTip1.SetToolTip(this.rollershutterCorrectionCheckButton, Localize.Title_CmosSensor_9C94C85A6EC143C2B67E972E03958341 + infoText);
            this.toolTip1.SetToolTip(this.rotationXYCorrectionCheckButton, Localize.Title_Tilt_ABCD67947D974589B8D685CE67E629C2 + infoText);
            this.toolTip1.SetToolTip(this.translationZCorrectionCheckButton, Localize.Title_Zoom_7A594752595D4339B835D362727EC3A7 + infoText);
            this.toolTip1.SetToolTip(this.zoomInCorrectionCheckButton, Localize.Title_ZoomIn_12AC34AB92A045C9A78A4E29863FC554 + infoText);
        }

        /// <summary>
        /// Setting both links to null through their setters removes every handler this control
        /// added, so the service and the chart control stop referencing it after disposal.
        /// </summary>
        private void PrvDispose()
        {
            this.Service = null;
            this.ChartControl = null;
        }

        void System.ComponentModel.ISupportInitialize.BeginInit()
        {
            this.IsInitializing = true;
        }

        void System.ComponentModel.ISupportInitialize.EndInit()
        {
            this.IsInitializing = false;
            // One refresh here covers any link assigned during initialization, because the setters
            // skipped their own refresh then.
            this.UpdateStat();
        }

        [System.ComponentModel.Category("Linking"), System.ComponentModel.DefaultValue(typeof(MercalliMediaServiceComponent), "null")]
        public MercalliMediaServiceComponent Service
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return this.mService; }
            set
            {
                // Returning on an equal assignment stops the same handler from being subscribed
                // twice.
                if (this.mService != value)
                {
                    // Handlers are removed from the old service before the field is replaced, so
                    // that service no longer calls into this control.
                    if (this.mService != null)
                    {
                        this.mService.XRotationSmoothingEnabledChanged -= this.mService_EnabledPropertyChanged;
                        this.mService.YRotationSmoothingEnabledChanged -= this.mService_EnabledPropertyChanged;
                        this.mService.ZoomSmoothingEnabledChanged -= this.mService_EnabledPropertyChanged;
                        this.mService.ZRotationSmoothingEnabledChanged -= this.mService_EnabledPropertyChanged;
                        this.mService.RollingShutterCompenstationEnabledChanged -= this.mService_EnabledPropertyChanged;
                    }

                    this.mService = value;

                    if (this.mService != null)
                    {
                        this.mService.XRotationSmoothingEnabledChanged += this.mService_EnabledPropertyChanged;
                        this.mService.YRotationSmoothingEnabledChanged += this.mService_EnabledPropertyChanged;
                        this.mService.ZoomSmoothingEnabledChanged += this.mService_EnabledPropertyChanged;
                        this.mService.ZRotationSmoothingEnabledChanged += this.mService_EnabledPropertyChanged;
                        this.mService.RollingShutterCompenstationEnabledChanged += this.mService_EnabledPropertyChanged;
                    }

                    // Refresh is skipped during initialization and in the designer; EndInit makes
                    // up for the initialization case.
                    if (!this.IsInitializing && !this.DesignMode)
                    {
                        UpdateStat();
                    }
                }
            }
        }

        /// <summary>
        /// One handler serves all five service flags. UpdateStat reads only ChartControl.Chart, so
        /// a flag change simply resyncs the buttons.
        /// </summary>
        private void mService_EnabledPropertyChanged(object sender, System.EventArgs e)
        {
            if (!this.IsInitializing && !this.DesignMode)
            {
                UpdateStat();
            }
        }

        [System.ComponentModel.Category("Linking"), System.ComponentModel.DefaultValue(typeof(PathologyChartControl), "null")]
        public PathologyChartControl ChartControl
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return this.mChartControl; }
            set
            {
                if (this.mChartControl != value)
                {
                    if (this.mChartControl != null)
                    {
                        this.mChartControl.ChartChanged -= this.mChartControl_ChartChanged;
                    }

                    this.mChartControl = value;

                    if (this.mChartControl != null)
                    {
                        this.mChartControl.ChartChanged += this.mChartControl_ChartChanged;
                    }

                    if (!this.IsInitializing && !this.DesignMode)
                    {
                        UpdateStat();
                    }
                }
            }
        }

        private void mChartControl_ChartChanged(object sender, System.EventArgs e)
        {
            if (!this.IsInitializing && !this.DesignMode)
            {
                UpdateStat();
            }
        }


        /// <summary>
        /// Merges two flags into a three-state value: both true gives Checked, exactly one gives
        /// Indeterminate, neither gives Unchecked. For example, (true, false) gives Indeterminate.
        /// </summary>
        private static CheckState GetCheckState(bool a, bool b)
        {
            return (a && b) ? CheckState.Checked : ((a || b) ? CheckState.Indeterminate : CheckState.Unchecked);
        }


        /// <summary>
        /// Checks at most one button: the one whose type equals ChartControl.Chart. It then gives
        /// the checked button the Custom2 style and every other button LowProfile. With no
        /// ChartControl it returns early, so the buttons keep their designer state, with rotation
        /// checked.
        /// </summary>
        private void UpdateStat()
        {
            if (this.ChartControl == null)
            {
                return;
            }

            // Raised before the Checked writes so that any click handler reached while they run
            // sees a non-zero count and does nothing.
            this.DisableNotifyCount++;
            if (this.ChartControl != null)
            {
                this.translationXYCorrectionCheckButton.Checked = (this.ChartControl.Chart == PathologyChartType.TranslationXYCorrection);
                this.rotationCorrectionCheckButton.Checked = (this.ChartControl.Chart == PathologyChartType.RotationZCorrection);
                this.rollershutterCorrectionCheckButton.Checked = (this.ChartControl.Chart == PathologyChartType.RollershutterCorrection);
                this.translationZCorrectionCheckButton.Checked = (this.ChartControl.Chart == PathologyChartType.TranslationZCorrection);
                this.rotationXYCorrectionCheckButton.Checked = (this.ChartControl.Chart == PathologyChartType.RotationXYCorrection);
                this.zoomInCorrectionCheckButton.Checked = this.ChartControl.Chart == PathologyChartType.ZoomInCorrection;

                foreach (KryptonCheckButton button in this.Buttons)
                {
                    // The style is derived from Checked after all six writes, so exactly the
                    // selected button stands out; if Chart matches none of the six types, all six
                    // are LowProfile.
                    button.ButtonStyle = button.Checked ? ButtonStyle.Custom2 : ButtonStyle.LowProfile;
                }
            }
            this.DisableNotifyCount--;
        }

        /// <summary>
        /// Each click handler logs a verbose event and assigns its chart type. The buttons are not
        /// restyled here but by UpdateStat when ChartChanged fires. Because AllowUncheck is false,
        /// clicking the selected button cannot clear it.
        /// </summary>
        private void rotationCorrectionCheckButton_Click(object sender, EventArgs e)
        {
            if (this.DisableNotifyCount == 0)
            {
                MedullaClr.Medulla.VerboseEvent("PathologyChartSelectorControl::rotationCorrectionCheckButton_Click");
                if (this.ChartControl != null)
                {
                    this.ChartControl.Chart = PathologyChartType.RotationZCorrection;
                }
            }
        }

        /// <summary>
        /// Selects the translation XY chart (column 0, text "P").
        /// </summary>
        private void translationXYCorrectionCheckButton_Click(object sender, EventArgs e)
        {
            if (this.DisableNotifyCount == 0)
            {
                MedullaClr.Medulla.VerboseEvent("PathologyChartSelectorControl::translationXYCorrectionCheckButton_Click");
                if (this.ChartControl != null)
                {
                    this.ChartControl.Chart = PathologyChartType.TranslationXYCorrection;
                }
            }
        }

        /// <summary>
        /// Selects the rollershutter chart (column 2, text "C").
        /// </summary>
        private void rollershutterCorrectionCheckButton_Click(object sender, EventArgs e)
        {
            if (this.DisableNotifyCount == 0)
            {
                MedullaClr.Medulla.VerboseEvent("PathologyChartSelectorControl::rollershutterCorrectionCheckButton_Click");
                if (this.ChartControl != null)
                {
                    this.ChartControl.Chart = PathologyChartType.RollershutterCorrection;
                }
            }
        }

        /// <summary>
        /// This button maps to TranslationZCorrection, which is a different type from
        /// ZoomInCorrection, the type of the last button.
        /// </summary>
        private void translationZCorrectionCheckButton_Click(object sender, EventArgs e)
        {
            if (this.DisableNotifyCount == 0)
            {
                MedullaClr.Medulla.VerboseEvent("PathologyChartSelectorControl::translationZCorrectionCheckButton_Click");
                if (this.ChartControl != null)
                {
                    this.ChartControl.Chart = PathologyChartType.TranslationZCorrection;
                }
            }
        }

        /// <summary>
        /// Selects the rotation XY chart (column 4, text "T").
        /// </summary>
        private void rotationXYCorrectionCheckButton_Click(object sender, EventArgs e)
        {
            if (this.DisableNotifyCount == 0)
            {
                MedullaClr.Medulla.VerboseEvent("PathologyChartSelectorControl::rotationXYCorrectionCheckButton_Click");
                if (this.ChartControl != null)
                {
                    this.ChartControl.Chart = PathologyChartType.RotationXYCorrection;
                }
            }
        }

        /// <summary>
        /// Selects ZoomInCorrection (column 5, text "S").
        /// </summary>
        private void zoomInCorrectionCheckButton_Click(object sender, EventArgs e)
        {
            if (this.DisableNotifyCount == 0)
            {
                MedullaClr.Medulla.VerboseEvent("PathologyChartSelectorControl::zoomInCorrectionCheckButton_Click");
                if (this.ChartControl != null)
                {
                    this.ChartControl.Chart = PathologyChartType.ZoomInCorrection;
                }
            }
        }

        /// <summary>
        /// Links are detached only on an explicit dispose, and before the designer components
        /// (including the tooltip) are disposed.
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
        /// Lays the six buttons into the six columns of a single table row. Only the rotation
        /// button starts Checked with the Custom2 style, so it shows as selected until a chart
        /// control is linked. The constructor later overwrites the tooltip texts set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.translationXYCorrectionCheckButton = new KryptonCheckButton();
            this.rotationCorrectionCheckButton = new KryptonCheckButton();
            this.rollershutterCorrectionCheckButton = new KryptonCheckButton();
            this.translationZCorrectionCheckButton = new KryptonCheckButton();
            this.rotationXYCorrectionCheckButton = new KryptonCheckButton();
            this.zoomInCorrectionCheckButton = new KryptonCheckButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 6;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.translationXYCorrectionCheckButton, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.rotationCorrectionCheckButton, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.rollershutterCorrectionCheckButton, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.translationZCorrectionCheckButton, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.rotationXYCorrectionCheckButton, 4, 0);
            this.tableLayoutPanel.Controls.Add(this.zoomInCorrectionCheckButton, 5, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(140, 23);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // translationXYCorrectionCheckButton
            // 
            this.translationXYCorrectionCheckButton.AllowUncheck = false;
            this.translationXYCorrectionCheckButton.AutoSize = true;
            this.translationXYCorrectionCheckButton.ButtonStyle = ButtonStyle.LowProfile;
            this.translationXYCorrectionCheckButton.CanFocus = false;
            this.translationXYCorrectionCheckButton.Location = new System.Drawing.Point(0, 0);
            this.translationXYCorrectionCheckButton.Margin = new System.Windows.Forms.Padding(0);
            this.translationXYCorrectionCheckButton.Name = "translationXYCorrectionCheckButton";
            this.translationXYCorrectionCheckButton.Size = new System.Drawing.Size(20, 19);
            this.translationXYCorrectionCheckButton.StateCommon.Content.Padding = new System.Windows.Forms.Padding(2, -2, 2, -2);
            this.translationXYCorrectionCheckButton.TabIndex = 0;
            this.toolTip1.SetToolTip(this.translationXYCorrectionCheckButton, "Pan Chart");
            this.translationXYCorrectionCheckButton.Values.Text = "P";
            this.translationXYCorrectionCheckButton.Click += new System.EventHandler(this.translationXYCorrectionCheckButton_Click);
            // 
            // rotationCorrectionCheckButton
            // 
            this.rotationCorrectionCheckButton.AllowUncheck = false;
            this.rotationCorrectionCheckButton.AutoSize = true;
            this.rotationCorrectionCheckButton.ButtonStyle = ButtonStyle.Custom2;
            this.rotationCorrectionCheckButton.CanFocus = false;
            this.rotationCorrectionCheckButton.Checked = true;
            this.rotationCorrectionCheckButton.Location = new System.Drawing.Point(20, 0);
            this.rotationCorrectionCheckButton.Margin = new System.Windows.Forms.Padding(0);
            this.rotationCorrectionCheckButton.Name = "rotationCorrectionCheckButton";
            this.rotationCorrectionCheckButton.Size = new System.Drawing.Size(21, 19);
            this.rotationCorrectionCheckButton.StateCommon.Content.Padding = new System.Windows.Forms.Padding(2, -2, 2, -2);
            this.rotationCorrectionCheckButton.TabIndex = 2;
            this.toolTip1.SetToolTip(this.rotationCorrectionCheckButton, "Rotation Chart");
            this.rotationCorrectionCheckButton.Values.Text = "R";
            this.rotationCorrectionCheckButton.Click += new System.EventHandler(this.rotationCorrectionCheckButton_Click);
            // 
            // rollershutterCorrectionCheckButton
            // 
            this.rollershutterCorrectionCheckButton.AllowUncheck = false;
            this.rollershutterCorrectionCheckButton.AutoSize = true;
            this.rollershutterCorrectionCheckButton.ButtonStyle = ButtonStyle.LowProfile;
            this.rollershutterCorrectionCheckButton.CanFocus = false;
            this.rollershutterCorrectionCheckButton.Location = new System.Drawing.Point(41, 0);
            this.rollershutterCorrectionCheckButton.Margin = new System.Windows.Forms.Padding(0);
            this.rollershutterCorrectionCheckButton.Name = "rollershutterCorrectionCheckButton";
            this.rollershutterCorrectionCheckButton.Size = new System.Drawing.Size(21, 19);
            this.rollershutterCorrectionCheckButton.StateCommon.Content.Padding = new System.Windows.Forms.Padding(2, -2, 2, -2);
            this.rollershutterCorrectionCheckButton.TabIndex = 1;
            this.toolTip1.SetToolTip(this.rollershutterCorrectionCheckButton, "CMOS-Sensor Chart");
            this.rollershutterCorrectionCheckButton.Values.Text = "C";
            this.rollershutterCorrectionCheckButton.Click += new System.EventHandler(this.rollershutterCorrectionCheckButton_Click);
            // 
            // translationZCorrectionCheckButton
            // 
            this.translationZCorrectionCheckButton.AllowUncheck = false;
            this.translationZCorrectionCheckButton.AutoSize = true;
            this.translationZCorrectionCheckButton.ButtonStyle = ButtonStyle.LowProfile;
            this.translationZCorrectionCheckButton.CanFocus = false;
            this.translationZCorrectionCheckButton.Location = new System.Drawing.Point(62, 0);
            this.translationZCorrectionCheckButton.Margin = new System.Windows.Forms.Padding(0);
            this.translationZCorrectionCheckButton.Name = "translationZCorrectionCheckButton";
            this.translationZCorrectionCheckButton.Size = new System.Drawing.Size(20, 19);
            this.translationZCorrectionCheckButton.StateCommon.Content.Padding = new System.Windows.Forms.Padding(2, -2, 2, -2);
            this.translationZCorrectionCheckButton.TabIndex = 3;
            this.toolTip1.SetToolTip(this.translationZCorrectionCheckButton, "Zoom Chart");
            this.translationZCorrectionCheckButton.Values.Text = "Z";
            this.translationZCorrectionCheckButton.Click += new System.EventHandler(this.translationZCorrectionCheckButton_Click);
            // 
            // rotationXYCorrectionCheckButton
            // 
            this.rotationXYCorrectionCheckButton.AllowUncheck = false;
            this.rotationXYCorrectionCheckButton.AutoSize = true;
            this.rotationXYCorrectionCheckButton.ButtonStyle = ButtonStyle.LowProfile;
            this.rotationXYCorrectionCheckButton.CanFocus = false;
            this.rotationXYCorrectionCheckButton.Location = new System.Drawing.Point(82, 0);
            this.rotationXYCorrectionCheckButton.Margin = new System.Windows.Forms.Padding(0);
            this.rotationXYCorrectionCheckButton.Name = "rotationXYCorrectionCheckButton";
            this.rotationXYCorrectionCheckButton.Size = new System.Drawing.Size(20, 19);
            this.rotationXYCorrectionCheckButton.StateCommon.Content.Padding = new System.Windows.Forms.Padding(2, -2, 2, -2);
            this.rotationXYCorrectionCheckButton.TabIndex = 4;
            this.toolTip1.SetToolTip(this.rotationXYCorrectionCheckButton, "Tilt Chart");
            this.rotationXYCorrectionCheckButton.Values.Text = "T";
            this.rotationXYCorrectionCheckButton.Click += new System.EventHandler(this.rotationXYCorrectionCheckButton_Click);
            // 
            // zoomInCorrectionCheckButton
            // 
            this.zoomInCorrectionCheckButton.AllowUncheck = false;
            this.zoomInCorrectionCheckButton.AutoSize = true;
            this.zoomInCorrectionCheckButton.ButtonStyle = ButtonStyle.LowProfile;
            this.zoomInCorrectionCheckButton.CanFocus = false;
            this.zoomInCorrectionCheckButton.Location = new System.Drawing.Point(102, 0);
            this.zoomInCorrectionCheckButton.Margin = new System.Windows.Forms.Padding(0);
            this.zoomInCorrectionCheckButton.Name = "zoomInCorrectionCheckButton";
            this.zoomInCorrectionCheckButton.Size = new System.Drawing.Size(20, 19);
            this.zoomInCorrectionCheckButton.StateCommon.Content.Padding = new System.Windows.Forms.Padding(2, -2, 2, -2);
            this.zoomInCorrectionCheckButton.TabIndex = 9;
            this.toolTip1.SetToolTip(this.zoomInCorrectionCheckButton, "Scale Chart");
            this.zoomInCorrectionCheckButton.Values.Text = "S";
            this.zoomInCorrectionCheckButton.Click += new System.EventHandler(this.zoomInCorrectionCheckButton_Click);
            // 
            // PathologyChartSelectorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "PathologyChartSelectorControl";
            this.Size = new System.Drawing.Size(140, 23);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
