/*
 * Lists the selection modes of a media bin list view: none, checkboxes, or standard selection.
 */
namespace melveLia.MedullaClr.MediaClr.FormControls
{
  public enum MediaBinListViewSelecting { None, Checkbox, Standard }
}
