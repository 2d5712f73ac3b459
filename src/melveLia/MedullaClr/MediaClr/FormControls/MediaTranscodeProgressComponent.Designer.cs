namespace melveLia.MedullaClr.MediaClr.FormControls
    {
    partial class MediaTranscodeProgressComponent
        {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent ()
            {
            this.components = new System.ComponentModel.Container ();
            this.medullaSingleton = new melveLia.MedullaClr.MedullaSingletonComponentClr (this.components);
            ((System.ComponentModel.ISupportInitialize) (this.medullaSingleton)).BeginInit ();
            ((System.ComponentModel.ISupportInitialize) (this.medullaSingleton)).EndInit ();
            }

        private melveLia.MedullaClr.MedullaSingletonComponentClr medullaSingleton;
        }
    }
