namespace melveLia.MedullaClr.MediaClr.Service
{
  partial class MediaPrintComponent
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MediaPrintComponent));
      this.printDocument = new System.Drawing.Printing.PrintDocument();
      this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
      this.printDialog = new System.Windows.Forms.PrintDialog();
      // 
      // printDocument
      // 
      this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
      // 
      // printPreviewDialog
      // 
      this.printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
      this.printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
      this.printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
      this.printPreviewDialog.Document = this.printDocument;
      this.printPreviewDialog.Enabled = true;
      this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
      this.printPreviewDialog.Name = "printPreviewDialog";
      this.printPreviewDialog.Visible = false;
      // 
      // printDialog
      // 
      this.printDialog.Document = this.printDocument;
      this.printDialog.UseEXDialog = true;

    }

    #endregion

    private System.Drawing.Printing.PrintDocument printDocument;
    private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
    private System.Windows.Forms.PrintDialog printDialog;
  }
}
