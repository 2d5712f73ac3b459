/*
 * Prints or previews a single page for the current media through a PrintDocument shared by a
 * preview dialog and a print dialog. Before a dialog opens, the document name is set either from
 * DocumentName or from the file name of the media bin's caret clip. For each page it wraps the
 * page graphics and margin bounds in a Printing object, adds the name and a media description
 * text, and raises PrintPage so subscribers do the actual drawing. The MediaBin and MediaProperty
 * links are plain references with no event subscriptions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;

namespace melveLia.MedullaClr.MediaClr.Service
{
  public partial class MediaPrintComponent : Component, ISupportInitialize
  {
    #region Public Printing Classes

    public class PrintingEventArgs : EventArgs
    {
      public MediaPrintComponent.Printing Printing;

      public PrintingEventArgs(MediaPrintComponent.Printing p)
      {
        Printing = p;
      }
    }

    public class PrintLayout
    {
      public Rectangle Bounds;
      public Point     DPI;

      public PrintLayout()
      {
      }
      public PrintLayout(Rectangle printBounds, Point printerDPI)
      {
        Bounds = printBounds;
        DPI = printerDPI;
      }

      /// <summary>
      /// Shrinks the image to fit the bounds, width first and then height, keeping the aspect ratio
      /// with integer division, and centers it; smaller images are never enlarged. A 2000x1000
      /// image in 800x1000 bounds at (50,50) becomes 800x400 placed at (50,350).
      /// </summary>
      public Rectangle GetBgImageRectangle(Image image)
      {
        // Page graphics use device-independent units, so the printer's X to Y DPI ratio needs no
        // correction here.
        int imgx = image.Width;
        int imgy = image.Height;
        int w = Bounds.Width;
        int h = Bounds.Height;
        int bl = Bounds.Left;
        int bt = Bounds.Top;
        if (imgx > w) // Bild auf Größe des Papiers anpassen
        {
          imgy = imgy * w / imgx;
          imgx = w;
        }
        if (imgy > h) // Bild auf Größe des Papiers anpassen
        {
          imgx = imgx * h / imgy;
          imgy = h;
        }
        int x = bl + (w - imgx) / 2;  // Bild mittig drucken
        int y = bt + (h - imgy) / 2;  // Bild mittig drucken
        return new Rectangle(x, y, imgx, imgy);
      }
    }

    public class Printing
    {
      public  Graphics Graphics;
      public  PrintLayout PrintLayout;
      public  string DocumentName;
      public  string MediaMetaText;

      public Printing(Graphics g, PrintLayout pl)
      {
        Graphics = g;
        PrintLayout = pl;
      }

      /// <summary>
      /// Throws NullReferenceException for a null image; otherwise draws it into the centered,
      /// fitted rectangle.
      /// </summary>
      public void PrintBackgroundImage(Image image)
      {
        if (image == null)
          throw new NullReferenceException("image");

        Rectangle r = PrintLayout.GetBgImageRectangle(image);

        Graphics.DrawImage(image, r.Left, r.Top, r.Width, r.Height);
      }

      public void PrintBackgroundImageHeadText(string text, Image image)
      {
        if (image == null)
          throw new NullReferenceException("image");

        using (Font fnt = new Font(FontFamily.GenericSansSerif, 8.0f))
        {
          Rectangle r = PrintLayout.GetBgImageRectangle(image);
          // Text is measured wrapped to the image width, so the backing box matches the wrapped
          // text block.
          SizeF sz = Graphics.MeasureString(text, fnt, r.Width);

          RectangleF tr = new RectangleF((float)r.Left, (float)r.Top, sz.Width, sz.Height);

          // A translucent white box, alpha 120, is drawn at the image's top-left behind the text;
          // the text is then drawn in black, laid out in the image rectangle.
          using (Brush br = new SolidBrush(Color.FromArgb(120, Color.White)))
            Graphics.FillRectangle(br, tr.Left, tr.Top, tr.Width, tr.Height);
          Graphics.DrawString(text, fnt, Brushes.Black, r);
        }
      }
    }
    #endregion


    #region Data///////////////////////////////////////////////////////////////
    MediaBinComponent mMediaBin = null;
    MediaPropertyComponent mMediaProperty = null;
    string mDocumentName = null;
    #endregion 

    #region Constructors, Destructors, Initialisation /////////////////////////
    public MediaPrintComponent()
    {
      InitializeComponent();
    }

    public MediaPrintComponent(IContainer container)
    {
      container.Add(this);
      InitializeComponent();
    }

    private void PrvDispose()
    {
      // Clears the links and drops all PrintPage subscribers.
      MediaBin = null;
      MediaProperty = null;
      PrintPage = null;
    }
    #endregion

    #region ISupportInitialize ////////////////////////////////////////////////
    public void BeginInit()
    {
    }
    public void EndInit()
    {
    }
    #endregion

    #region Events/////////////////////////////////////////////////////////////
    public event EventHandler<PrintingEventArgs> PrintPage;
    /// <summary>
    /// Called once per page from printDocument_PrintPage; with no subscriber, the page stays blank.
    /// </summary>
    public void OnPrintPage(PrintingEventArgs e)
    {
      if (PrintPage != null)
        PrintPage(this, e);
    }
    #endregion

    #region Public Methods /////////////////////////////////////////////////////
    [Category("Linking"), Description(""), DefaultValue(typeof(MediaBinComponent), "null")]
    public MediaBinComponent MediaBin
    {
      get
      {
        return mMediaBin;
      }
      set
      {
        if (mMediaBin != value)
        {
          mMediaBin = value;
        }
      }
    }

    [Category("Linking"), DefaultValue(typeof(MediaPropertyComponent), "null")]
    public MediaPropertyComponent MediaProperty
    {
      get
      {
        return mMediaProperty;
      }
      set
      {
        if (mMediaProperty != value)
        {
          mMediaProperty = value;
        }
      }
    }

    [Category("Printing"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string DocumentName
    {
      get { return mDocumentName; }
      set { mDocumentName = value; }
    }

    [Category("Printing"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string MediaMetaText
    {
      get { return GetMediaMetaText(); }
    }

    public bool ShowPreviewDialog()
    {
      try
      {
        SetupPrinting();
        // Returns true only when the preview dialog is closed with OK; any exception is reported
        // and yields false.
        return printPreviewDialog.ShowDialog() == DialogResult.OK;
      }
      catch (Exception e)
      {
        Medulla.VerboseException(e);
      }
      return false;
    }

    public bool ShowPrintDialog()
    {
      try
      {
        SetupPrinting();
        // Prints only after the user confirms with OK.
        if (printDialog.ShowDialog() != DialogResult.OK)
          return false;

        return Print();
      }
      catch (Exception e)
      {
        Medulla.VerboseException(e);
      }
      return false;
    }

    /// <summary>
    /// Returns true if PrintDocument.Print completes without throwing. It does not refresh the
    /// document name itself; the two dialog methods call SetupPrinting before printing.
    /// </summary>
    public bool Print()
    {
      try
      {
        printDocument.Print(); return true;
      }
      catch (Exception e)
      {
        Medulla.VerboseException(e);
      }
      return false;
    }

    #endregion //////////////////////////////////////////////

    #region Private Methods ///////////////////////////////////////////////////
    void SetupPrinting()
    {
      printDocument.DocumentName = GetEffectiveDocumentName();
    }

    /// <summary>
    /// An explicit DocumentName wins; otherwise the caret clip's file name without its directory is
    /// used, and failing both an empty string.
    /// </summary>
    string GetEffectiveDocumentName()
    {
      if (!string.IsNullOrEmpty(DocumentName))
        return DocumentName;

      if (MediaBin != null && MediaBin.CaretClip != null && !string.IsNullOrEmpty(MediaBin.CaretClip.FileName))
        return Path.GetFileName(MediaBin.CaretClip.FileName);

      return "";
    }

    /// <summary>
    /// The first line is the name followed by the video and the audio format fields. When video
    /// stream info exists, a second line adds the relative timecode and the stream duration in
    /// SMPTE text; otherwise only the name is returned.
    /// </summary>
    string GetMediaMetaText()
    {
      string vbCrLf = "\n";
      string strMediaText = "";

      strMediaText = GetEffectiveDocumentName();
      if (MediaProperty != null && MediaProperty.VideoStreamInf != null)
      {
        strMediaText +=   "  : " + MediaProperty.VideoFormatText
                          + " " + MediaProperty.VideoRateText
                          + " " + MediaProperty.VideoFieldOrderText
                          + " " + MediaProperty.VideoCodecText
                          + "  : " + MediaProperty.AudioFormatText
                          + " " + MediaProperty.AudioSampleRateText
                          + " " + MediaProperty.AudioCodecText;
        strMediaText +=   vbCrLf + "TimeCode: "
                          + MedullaMedia.SmpteTimeCodeTextFrom(MediaProperty.RelativeMediaTimeCode)
                          + "  (Duration " + MedullaMedia.SmpteTimeCodeTextFrom(MediaProperty.VideoStreamInf.Duration) + ")";
      }
      return strMediaText;
    }
    #endregion

    #region Private Events //////////////////////////////////////////////////

    void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
    {
      try
      {
        // Layout uses the page margin bounds and the printer resolution. HasMorePages keeps its
        // default of false, so each print job produces one page.
        PrintLayout layout = new PrintLayout(e.MarginBounds, new Point(e.PageSettings.PrinterResolution.X, e.PageSettings.PrinterResolution.Y));
        Printing printing = new Printing(e.Graphics, layout);
        printing.DocumentName = GetEffectiveDocumentName();
        printing.MediaMetaText = GetMediaMetaText();

        OnPrintPage(new PrintingEventArgs(printing));
      }
      catch (Exception ex)
      {
        Medulla.VerboseException(ex);
      }
    }

    #endregion

  }
}
