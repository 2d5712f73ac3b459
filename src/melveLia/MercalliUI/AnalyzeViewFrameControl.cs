/*
 * Shows frames that a Mercalli service produces during analysis in a FrameViewControl. View
 * chooses which of the two subscribed service events this control acts on: preview frames or info
 * frames. On a matching event it requests a frame sized to the view's client area in device pixels
 * and repaints it at once. Between BeginInit and EndInit both events are ignored. At runtime,
 * EndInit takes the frame view's background from the current Krypton global palette.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;

namespace melveLia.MercalliUI
{
    public class AnalyzeViewFrameControl : UserControl, ISupportInitialize
    {
        // Fields
        private bool Initialized = true;
        private System.ComponentModel.IContainer components;
        private MercalliMediaServiceComponent mService;
        /// <summary>
        /// Starts at AnalyzingPreview, the enum's first member, which matches the DefaultValue
        /// attribute on View.
        /// </summary>
        private ViewType mView;
        private FrameViewControl frameView;

        // Methods
        public AnalyzeViewFrameControl()
        {
            this.InitializeComponent();
            // PrvInit enables the SupportsTransparentBackColor style before setting a Transparent
            // back color. WinForms rejects a transparent back color without that style.
            this.PrvInit();
        }

        private void PrvInit()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            base.BackColor = Color.Transparent;
        }

        private void PrvDispose()
        {
            // Setting Service to null through the setter detaches both frame handlers.
            this.Service = null;
        }

        public void BeginInit()
        {
            // Clearing Initialized suppresses both frame handlers until EndInit.
            this.Initialized = false;
        }

        public void EndInit()
        {
            // The palette is consulted only at runtime. Both the control's DesignMode and the
            // global designer flag must be false.
            if (!this.DesignMode && !melveLia.MedullaClr.Medulla.IsInDesigner)
            {
                // Uses the normal-state PanelClient background color so the frame view matches
                // Krypton-styled panels around it.
                Color pColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);

                this.frameView.BackColor = pColor;
            }
            this.Initialized = true;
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
                        this.mService.AnalyzingPreviewFrameChanged -= new EventHandler(this.mService_AnalyzingPreviewFrameChanged);
                        this.mService.AnalyzingInfoFrameChanged -= new EventHandler(this.mService_AnalyzingInfoFrameChanged);
                    }
                    this.mService = value;
                    if (this.mService != null)
                    {
                        this.mService.AnalyzingPreviewFrameChanged += new EventHandler(this.mService_AnalyzingPreviewFrameChanged);
                        this.mService.AnalyzingInfoFrameChanged += new EventHandler(this.mService_AnalyzingInfoFrameChanged);
                    }
                }
            }
        }

        // Events
        private void mService_AnalyzingInfoFrameChanged(object sender, EventArgs e)
        {
            // Both events are always subscribed, but each handler acts only when View selects it.
            // The other event is ignored.
            if (this.Initialized && (!this.DesignMode && (this.View == ViewType.AnalyzingInfo)))
            {
                // The frame is requested at the client area's size converted to device pixels, so
                // it fits the view on high-DPI screens.
                this.frameView.DisplayFrame = this.Service.GetAnalyzingInfoFrame(this.LogicalSizeToPixel(this.frameView.ClientSize));
                this.frameView.Refresh();
            }
        }

        private void mService_AnalyzingPreviewFrameChanged(object sender, EventArgs e)
        {
            if (this.Initialized && (!this.DesignMode && (this.View == ViewType.AnalyzingPreview)))
            {
                this.frameView.DisplayFrame = this.Service.GetAnalyzingPreviewFrame(this.LogicalSizeToPixel(this.frameView.ClientSize));
                this.frameView.Refresh();
            }
        }  

        /// <summary>
        /// This property hides the inherited BackColor, exposes only a getter and is not serialized
        /// by the designer. Code working through this type cannot change the Transparent color set
        /// in PrvInit.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Color BackColor
        {
            get
            {
                return base.BackColor;
            }
        }

        [DefaultValue(typeof(ViewType), "AnalyzingPreview"), Category("Style")]
        public ViewType View
        {
            get
            {
                return this.mView;
            }
            set
            {
                // Changing View fetches no frame. The display changes only on the next event
                // matching the new view.
                this.mView = value;
            }
        }

        // Methods
        private Size LogicalSizeToPixel(Size sz)
        {
            // 0x60 is 96, the baseline DPI. Example: a width of 308 at DeviceDpi 144 gives 308 *
            // 144 / 96 = 462. Integer division truncates any fraction.
            return new Size((sz.Width * this.DeviceDpi) / 0x60, (sz.Height * this.DeviceDpi) / 0x60);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.PrvDispose();
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Selects which service event the control displays: AnalyzingPreview reacts to
        /// preview-frame changes and AnalyzingInfo to info-frame changes.
        /// </summary>
        public enum ViewType
        {
            AnalyzingPreview,
            AnalyzingInfo,
        }

        private void InitializeComponent()
        {
            this.frameView = new FrameViewControl();
            this.SuspendLayout();
            // 
            // frameView
            // 
            this.frameView.AllowDrop = true;
            this.frameView.AsynRefresh = false;
            this.frameView.BackColor = Color.Black;
            this.frameView.Dock = DockStyle.Fill;
            this.frameView.ForeColor = Color.White;
            this.frameView.Location = new Point(0, 0);
            this.frameView.Name = "frameView";
            this.frameView.Size = new Size(308, 306);
            this.frameView.TabIndex = 0;
            // 
            // AnalyzeViewFrameControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.frameView);
            this.Name = "AnalyzeViewFrameControl";
            this.Size = new Size(308, 306);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
