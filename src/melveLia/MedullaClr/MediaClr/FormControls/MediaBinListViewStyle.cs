/*
 * Lists the display styles of a media bin list view: standard, transcode source, and transcode
 * target.
 */
namespace melveLia.MedullaClr.MediaClr.FormControls
{
  public enum MediaBinListViewStyle { Standard, TranscodeSource, TranscodeTarget }
}
