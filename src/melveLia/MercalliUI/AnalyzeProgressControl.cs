/*
 * Mirrors a Mercalli service's analysis progress in a progress bar that fills the control. The
 * Service setter attaches a progress handler and, outside design mode, refreshes the bar on every
 * service change and progress event. Disposal clears Service so the handler is detached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;

namespace melveLia.MercalliUI
{
    public class AnalyzeProgressControl : System.Windows.Forms.UserControl
    {
        // Fields
        private System.ComponentModel.IContainer components;
        private MercalliMediaServiceComponent mService;
        private System.Windows.Forms.ProgressBar progressBar;

        // Methods
        public AnalyzeProgressControl()
        {
            this.InitializeComponent();
        }

        // Dispose
        private void PrvDispose()
        {
            // Going through the setter detaches the progress handler and, outside design mode,
            // sets the bar to 0.
            this.Service = null;
        }

        // Properties
        [DefaultValue(typeof(MercalliMediaServiceComponent), "null"), Category("Linking")]
        public MercalliMediaServiceComponent Service
        {
            get
            {
                return this.mService;
            }
            set
            {
                if (this.mService != value)
                {
                    if (this.mService != null)
                    {
                        this.mService.AnalyzingProgressChanged -= new EventHandler(this.mService_AnalyzingProgressChanged);
                    }
                    this.mService = value;
                    if (this.mService != null)
                    {
                        this.mService.AnalyzingProgressChanged += new EventHandler(this.mService_AnalyzingProgressChanged);
                    }
                    // The bar is refreshed on each runtime swap. It shows the new service's
                    // progress, or 0 when the service is null.
                    if (!this.DesignMode)
                    {
                        this.UpdateStatus();
                    }
                }
            }
        }

        // Events
        private void mService_AnalyzingProgressChanged(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                this.UpdateStatus();
            }
        }

        // Methods
        private void UpdateStatus()
        {
            if (this.Service == null)
            {
                this.progressBar.Value = 0;
            }
            else
            {
                // The progress is scaled by the bar's Maximum, which stays at the ProgressBar
                // default of 100. For example, 0.5 gives 50, and 0.999 truncates to 99. The result
                // must lie within Minimum and Maximum, so AnalyzingProgress is expected to be
                // between 0 and 1. The designer value of 30 only shows until the first update.
                this.progressBar.Value = (int)(this.progressBar.Maximum * this.Service.AnalyzingProgress);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaching from the service happens before the child components and base control
                // are disposed.
                this.PrvDispose();
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar.Location = new System.Drawing.Point(0, 0);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(357, 18);
            this.progressBar.TabIndex = 0;
            this.progressBar.Value = 30;
            // 
            // AnalyzeProgressControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.progressBar);
            this.Name = "AnalyzeProgressControl";
            this.Size = new System.Drawing.Size(357, 18);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
