/*
 * Declares a column source for list views: an array of column descriptors, cell text for an item
 * under a column ID, and a comparison of two items under a column.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
  public interface IListViewColumnService
  {
    ListViewColumnDsc[] Columns { get; }
    string ItemText(Guid columnID, int index, object handle);
    int CompareItem(Guid columnID, int indexA, object itemA, int indexB, object itemB);
  }
}
