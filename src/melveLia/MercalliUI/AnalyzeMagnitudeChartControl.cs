/*
 * Charts camera motion measured during a Mercalli analysis as six magnitude charts hosted in one
 * MagnitudeChartControl. The Service setter subscribes to four service events. Media,
 * analyzing-state and level changes decide whether the control is connected, and progress events
 * pull each newly analyzed field's raw motion values into the charts. Connecting clears the charts
 * and restarts reading at field 0. Disconnecting only stops further reads. All handlers do nothing
 * between BeginInit and EndInit or in design mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;

namespace melveLia.MercalliUI
{
    public class AnalyzeMagnitudeChartControl : UserControl, ISupportInitialize
    {
        /// <summary>
        /// Index of the next analyzed field to read. Connect resets it to 0, and AddValues advances
        /// it one field at a time.
        /// </summary>
        private int LastProcessedFrame = 0;
        /// <summary>
        /// Gate for AddValues. It is true only from a Connect until the next Disconnect.
        /// </summary>
        private bool Connected = false;
        /// <summary>
        /// True between BeginInit and EndInit. While it is set, the service event handlers return
        /// at once.
        /// </summary>
        private bool IsInitializing = false;
        private MercalliMediaServiceComponent mService;
        private System.ComponentModel.IContainer components;
        private MagnitudeChartControl magnitudeChartControl;
        private MagnitudeChart hrzTranslationChart;
        private MagnitudeChart vrtTranslationChart;
        private MagnitudeChart zRotationChart;
        private MagnitudeChart zoomChart;
        private MagnitudeChart hrzTiltChart;
        private MagnitudeChart vrtTiltChart;

        public AnalyzeMagnitudeChartControl()
        {
            // InitializeComponent has to run first because it creates the charts. The localized
            // headlines set afterwards replace the headline text set in the designer code.
            this.InitializeComponent();

            this.hrzTranslationChart.Headline = Localize.Title_HorizontalShift_EE21410EBDBC4E399BBF55FBD3FF651C;
            this.vrtTranslationChart.Headline = Localize.Title_VerticalShift_BC5A4552696E44C4BFA5DA1F274A42DE;
            this.zRotationChart.Headline = Localize.Title_Roll_04CA2A0569324DE1AF728DEFAEC6DE05;
            this.hrzTiltChart.Headline = Localize.Title_Pan_E1C7A92965364421A463C01EC3C25A79;
            this.vrtTiltChart.Headline = Localize.Title_Tilt_ABCD67947D974589B8D685CE67E629C2;
            this.zoomChart.Headline = Localize.Title_Zoom_7A594752595D4339B835D362727EC3A7;
        }

        void ISupportInitialize.BeginInit()
        {
            this.IsInitializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            this.IsInitializing = false;

            this.Invalidate();
        }

        [DefaultValue(typeof(MercalliMediaServiceComponent), "null"), Category("Linking")]
        public MercalliMediaServiceComponent Service
        {
            get
            {
                return this.mService;
            }
            set
            {
                // Assigning the same instance again does nothing, so its handlers are never
                // attached twice.
                if (this.mService != value)
                {
                    if (this.mService != null)
                    {
                        // The old service is detached before being replaced, so it no longer
                        // drives this control. Changing Service does not call UpdateConnection, so
                        // Connected keeps its value until the next analyzing event.
                        this.mService.MediaChanged -= new EventHandler(this.mService_MediaChanged);
                        this.mService.AnalyzingChanged -= new EventHandler(this.mService_AnalyzingChanged);
                        this.mService.AnalyzingProgressChanged -= new EventHandler(this.mService_AnalyzingProgressChanged);
                        this.mService.AnalyzingLevelChanged -= new EventHandler(this.mService_AnalyzingLevelChanged);
                    }
                    this.mService = value;
                    if (this.mService != null)
                    {
                        this.mService.MediaChanged += new EventHandler(this.mService_MediaChanged);
                        this.mService.AnalyzingChanged += new EventHandler(this.mService_AnalyzingChanged);
                        this.mService.AnalyzingProgressChanged += new EventHandler(this.mService_AnalyzingProgressChanged);
                        this.mService.AnalyzingLevelChanged += new EventHandler(this.mService_AnalyzingLevelChanged);
                    }
                }
            }
        }

        private void mService_AnalyzingLevelChanged(object sender, EventArgs e)
        {
            if (IsInitializing || this.DesignMode)
            {
                return;
            }

            this.UpdateConnection();
        }

        private void mService_AnalyzingProgressChanged(object sender, EventArgs e)
        {
            if (IsInitializing || this.DesignMode)
            {
                return;
            }

            this.AddValues();
        }

        private void mService_AnalyzingChanged(object sender, EventArgs e)
        {
            if (IsInitializing || this.DesignMode)
            {
                return;
            }

            this.UpdateConnection();
        }

        private void mService_MediaChanged(object sender, EventArgs e)
        {
            if (IsInitializing || this.DesignMode)
            {
                return;
            }

            // A media change only disconnects. The old values stay on the charts until a later
            // Connect clears them.
            this.Disconnect();
        }

        public MagnitudeChart HrzTranslationChart
        {
            get
            {
                return this.hrzTranslationChart;
            }
        }

        public MagnitudeChart VrtTranslationChart
        {
            get 
            { 
                return this.vrtTranslationChart;
            }
        }

        public MagnitudeChart ZRotationChart
        {
            get
            {
                return this.zRotationChart;
            }
        }

        public MagnitudeChart ZoomChart
        {
            get
            {
                return this.zoomChart;
            }
        }

        public MagnitudeChart HrzTiltChart
        {
            get
            {
                return this.hrzTiltChart;
            }
        }

        public MagnitudeChart VrtTiltChart
        {
            get
            {
                return this.vrtTiltChart;
            }
        }

        private void UpdateConnection()
        {
            // All four conditions must hold to connect. For example, while analyzing at any level
            // other than Normal, the control disconnects and the charts stop receiving values.
            if (this.Service != null &&
                this.Service.Media != null &&
                this.Service.Analyzing == true &&
                this.Service.AnalyzeLevel == MercalliAnalyzeLevel.Normal)
            {
                // Connect runs on every qualifying analyzing or level event. A repeated event
                // during the same analysis therefore clears the charts and rereads from field 0.
                this.Connect();
            }
            else
            {
                this.Disconnect();
            }
        }

        private void Connect()
        {
            this.Connected = true;
            // The counter is reset together with the clear, so the next AddValues refills the
            // charts from the first field.
            this.LastProcessedFrame = 0;

            this.magnitudeChartControl.ClearValues();
        }

        private void Disconnect()
        {
            // Chart values, TimeOffset and LastProcessedFrame are left as they are. Only further
            // additions stop.
            this.Connected = false;
        }

        private void AddValues()
        {
            if (this.Service == null || this.Connected == false) return;

            // Number of fields the service has analyzed so far. The loop catches up from
            // LastProcessedFrame to this count.
            int currentProcessedFrame = this.Service.GetAnalyzedFieldCount();

            // Example: with LastProcessedFrame 3 and a count of 7, fields 3 to 6 are read, each
            // chart gets four values, and the counter ends at 7. If the count is not larger,
            // nothing is added.
            while (this.LastProcessedFrame < currentProcessedFrame)
            {
                AnalyzeFrameInfo fri = this.Service.GetAnalyzedRawMotionFrameInfo(this.LastProcessedFrame);

                this.hrzTranslationChart.AddValue(fri.XTranslate);
                this.vrtTranslationChart.AddValue(fri.YTranslate);
                this.zoomChart.AddValue(fri.ZTranslate);
                this.zRotationChart.AddValue(fri.ZRotation);
                // Y rotation feeds the horizontal tilt chart and X rotation the vertical tilt
                // chart. Z translation feeds the zoom chart.
                this.hrzTiltChart.AddValue(fri.YRotation);
                this.vrtTiltChart.AddValue(fri.XRotation);

                this.LastProcessedFrame++;
            }
            // The offset follows the analyzed count even when the loop added no values.
            this.magnitudeChartControl.TimeOffset = currentProcessedFrame;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.magnitudeChartControl = new MagnitudeChartControl();
            this.hrzTranslationChart = new MagnitudeChart();
            this.vrtTranslationChart = new MagnitudeChart();
            this.zRotationChart = new MagnitudeChart();
            this.zoomChart = new MagnitudeChart();
            this.hrzTiltChart = new MagnitudeChart();
            this.vrtTiltChart = new MagnitudeChart();
            ((System.ComponentModel.ISupportInitialize)(this.magnitudeChartControl)).BeginInit();
            this.SuspendLayout();
            // 
            // magnitudeChartControl
            // 
            this.magnitudeChartControl.BackColor = System.Drawing.Color.Transparent;
            this.magnitudeChartControl.Charts.Add(this.hrzTranslationChart);
            this.magnitudeChartControl.Charts.Add(this.vrtTranslationChart);
            this.magnitudeChartControl.Charts.Add(this.zRotationChart);
            this.magnitudeChartControl.Charts.Add(this.zoomChart);
            this.magnitudeChartControl.Charts.Add(this.hrzTiltChart);
            this.magnitudeChartControl.Charts.Add(this.vrtTiltChart);
            this.magnitudeChartControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.magnitudeChartControl.Location = new System.Drawing.Point(0, 0);
            this.magnitudeChartControl.Name = "magnitudeChartControl";
            this.magnitudeChartControl.Size = new System.Drawing.Size(329, 188);
            this.magnitudeChartControl.TabIndex = 0;
            // 
            // hrzTranslationChart
            // 
            this.hrzTranslationChart.AreaAColor = System.Drawing.Color.Lime;
            this.hrzTranslationChart.AreaAOpacity = 0.25F;
            this.hrzTranslationChart.DotAColor = System.Drawing.Color.ForestGreen;
            this.hrzTranslationChart.DotASize = 2F;
            this.hrzTranslationChart.Headline = "Horizontal Pan";
            this.hrzTranslationChart.MagnitudeScale = 0.65F;
            // 
            // vrtTranslationChart
            // 
            this.vrtTranslationChart.AreaAColor = System.Drawing.Color.SteelBlue;
            this.vrtTranslationChart.AreaAOpacity = 0.4F;
            this.vrtTranslationChart.DotAColor = System.Drawing.Color.DeepSkyBlue;
            this.vrtTranslationChart.DotASize = 2F;
            this.vrtTranslationChart.Headline = "Vertical Pan";
            this.vrtTranslationChart.MagnitudeScale = 0.65F;
            // 
            // zRotationChart
            // 
            this.zRotationChart.AreaAColor = System.Drawing.Color.Magenta;
            this.zRotationChart.DotAColor = System.Drawing.Color.DarkMagenta;
            this.zRotationChart.DotASize = 2F;
            this.zRotationChart.Headline = "Roll";
            this.zRotationChart.MagnitudeScale = 100F;
            // 
            // zoomChart
            // 
            this.zoomChart.AreaAColor = System.Drawing.Color.Peru;
            this.zoomChart.DotAColor = System.Drawing.Color.Sienna;
            this.zoomChart.DotASize = 2F;
            this.zoomChart.Headline = "Zoom";
            this.zoomChart.MagnitudeScale = 0.8F;
            // 
            // hrzTiltChart
            // 
            this.hrzTiltChart.AreaAColor = System.Drawing.Color.Cyan;
            this.hrzTiltChart.DotAColor = System.Drawing.Color.DarkCyan;
            this.hrzTiltChart.DotASize = 2F;
            this.hrzTiltChart.Headline = "Horizontal Tilt";
            this.hrzTiltChart.MagnitudeScale = 100F;
            // 
            // vrtTiltChart
            // 
            this.vrtTiltChart.AreaAColor = System.Drawing.Color.Violet;
            this.vrtTiltChart.DotAColor = System.Drawing.Color.DarkViolet;
            this.vrtTiltChart.DotASize = 2F;
            this.vrtTiltChart.Headline = "Vertical Tilt";
            this.vrtTiltChart.MagnitudeScale = 100F;
            // 
            // AnalyzeMagnitudeChartControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.magnitudeChartControl);
            this.Name = "AnalyzeMagnitudeChartControl";
            this.Size = new System.Drawing.Size(329, 188);
            ((System.ComponentModel.ISupportInitialize)(this.magnitudeChartControl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
