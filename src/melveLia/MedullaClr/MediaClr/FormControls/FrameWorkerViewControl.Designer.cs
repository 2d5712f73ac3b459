using melveLia.MedullaClr.MediaClr.FormControls;
namespace melveLia.MedullaClr.MediaClr.FormControls
{
    partial class FrameWorkerViewControl
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        MediaFrameWorkerComponentClr mediaFrameWorker;
        FrameViewControl frameView;
        MedullaCommandComponentClr finishCommand;
        private System.Windows.Forms.Timer visibleCheckTimer;

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                PrvDispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mediaFrameWorker = new melveLia.MedullaClr.MediaClr.MediaFrameWorkerComponentClr(this.components);
            this.finishCommand = new melveLia.MedullaClr.MedullaCommandComponentClr(this.components);
            this.visibleCheckTimer = new System.Windows.Forms.Timer(this.components);
            this.frameView = new melveLia.MedullaClr.MediaClr.FormControls.FrameViewControl();
            ((System.ComponentModel.ISupportInitialize)(this.mediaFrameWorker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.finishCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frameView)).BeginInit();
            this.SuspendLayout();
            // 
            // mediaFrameWorker
            // 
            this.mediaFrameWorker.FinishCommand = this.finishCommand;
            this.mediaFrameWorker.MaxPendings = 0;
            // 
            // finishCommand
            // 
            this.finishCommand.DebugName = "Frame Worker View Finish";
            this.finishCommand.Filter = melveLia.MedullaClr.MedullaCommandComponentClr.FilterType.NotInDesigner;
            this.finishCommand.Command += new System.EventHandler<melveLia.MedullaClr.MedullaCommandComponentClr.CommandEventArgs>(this.finishCommand_Command);
            // 
            // visibleCheckTimer
            // 
            this.visibleCheckTimer.Interval = 800;
            this.visibleCheckTimer.Tick += new System.EventHandler(this.visibleCheckTimer_Tick);
            // 
            // frameView
            // 
            this.frameView.AllowDrop = true;
            this.frameView.AsynRefresh = false;
            this.frameView.BackColor = System.Drawing.Color.FromArgb(64,64,64);
            this.frameView.BorderSize = 0;
            this.frameView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameView.ForeColor = System.Drawing.Color.White;
            this.frameView.Location = new System.Drawing.Point(0, 0);
            this.frameView.Name = "frameView";
            this.frameView.NoMediaText = null;
            this.frameView.Size = new System.Drawing.Size(150, 150);
            this.frameView.TabIndex = 0;
            this.frameView.SizeChanged += new System.EventHandler(this.frameView_SizeChanged);
            // 
            // FrameWorkerViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.frameView);
            this.Name = "FrameWorkerViewControl";
            this.Load += new System.EventHandler(this.FrameWorkerViewControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mediaFrameWorker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.finishCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frameView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
