using melveLia.Medulla.Media;

namespace melveLia.MedullaClr.MediaClr
{
  /// <summary>
  /// The rest of MediaBaseMonolithicTranscoderClr (MediaBaseMonolithicTranscoderClr.cs): closing
  /// the export shell that holds the one target file.
  /// </summary>
  unsafe public partial class MediaBaseMonolithicTranscoderClr
  {
    /// <summary>
    /// Releases the export shell once; the target file is complete afterwards.
    /// </summary>
    public virtual void Close()
    {
      if (mIsClosed)
        return;
      mIsClosed = true;
      if (mExportMediaShell != null)
      {
        Module1.ReleaseNativeObject(mExportMediaShell);
        mExportMediaShell = null;
      }
    }
  }
}
