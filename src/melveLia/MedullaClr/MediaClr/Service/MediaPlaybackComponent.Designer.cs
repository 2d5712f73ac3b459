namespace melveLia.MedullaClr.MediaClr.Service
{
  partial class MediaPlaybackComponent
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing)
        PrvDispose();
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.playbackTimer = new System.Windows.Forms.Timer(this.components);
      // 
      // playbackTimer
      // 
      this.playbackTimer.Tick += new System.EventHandler(this.playbackTimer_Tick);

    }

    #endregion

    private System.Windows.Forms.Timer playbackTimer;
  }
}
