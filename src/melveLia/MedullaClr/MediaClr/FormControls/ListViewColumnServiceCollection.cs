/*
 * Merges the column descriptions of several IListViewColumnService instances into one column list
 * and routes each per-column text or compare call to the service that supplied that column. Add
 * and Remove only mark the merged state stale; Columns, ItemText and CompareItem rebuild it lazily
 * on their next call. As a column service itself, the collection can be placed inside another
 * collection.
 */
using System;
using System.Collections.Generic;

namespace melveLia.MedullaClr.MediaClr.FormControls {
	/// <summary>
	/// Container-Class for services
	/// </summary>
	public class ListViewColumnServiceCollection:ICollection<IListViewColumnService>, IListViewColumnService {
        /// <summary>
        /// Kept in insertion order, which decides the owner of a column ID that several services
        /// supply.
        /// </summary>
        List<IListViewColumnService> Services = new List<IListViewColumnService>();
        /// <summary>
        /// Maps each column ID to its owning service; filled only by Rebuild.
        /// </summary>
        Dictionary<Guid, IListViewColumnService> ServMap = new Dictionary<Guid, IListViewColumnService>();
        ListViewColumnDsc[] ColumnDsc = new ListViewColumnDsc[0];
        bool NeedRebuild = false;
        void Rebuild() {
            List<ListViewColumnDsc> LDsc = new List<ListViewColumnDsc>();
            ServMap.Clear();
            // If one service throws, the error is logged and the remaining services are still
            // merged. A column whose ID is already taken by an earlier service is skipped.
            foreach (IListViewColumnService S in Services) {
                try {
                    ListViewColumnDsc[] S_Columns = S.Columns;
                    for (int i = 0; i < S_Columns.Length; i++) {
                        // Example: A supplies X and Y, B supplies Y and Z, so Columns is X, Y, Z
                        // and Y is routed to A. A service added twice contributes nothing the
                        // second time.
                        if (ServMap.ContainsKey(S_Columns[i].ID)) continue;
                        ServMap.Add(S_Columns[i].ID, S);
                        LDsc.Add(S_Columns[i]);
                    }
                } catch (Exception e) { Medulla.DebugException(e); }
            }
            ColumnDsc = LDsc.ToArray();
        }
        void AutoRebuild() {
            if (NeedRebuild) {
                NeedRebuild = false;
                Rebuild();
            }
        }

        public void Add(IListViewColumnService item) {
            this.Services.Add(item);
            NeedRebuild = true;
        }

        public void Clear() {
            this.Services.Clear(); NeedRebuild = true;
            // Cached state is emptied at once; the flag still makes the next access rebuild from
            // the now empty list, with the same result.
            ColumnDsc = new ListViewColumnDsc[0];
            ServMap.Clear();
        }

        public bool Contains(IListViewColumnService item) {
            return this.Services.Contains(item);
        }

        public void CopyTo(IListViewColumnService[] array, int arrayIndex) {
            this.Services.CopyTo(array, arrayIndex);
        }

        public int Count { get { return this.Services.Count; } }

        public bool IsReadOnly { get { return false; } }

        public bool Remove(IListViewColumnService item) {
            // List.Remove drops only the first occurrence; the flag is set even when nothing was
            // removed.
            bool result = this.Services.Remove(item); NeedRebuild = true; return result;
        }

        public IEnumerator<IListViewColumnService> GetEnumerator() {
            return Services.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return Services.GetEnumerator();
        }

        #region IListViewColumnService Members

        public ListViewColumnDsc[] Columns {
            // Returns the cached array itself, so callers share it until the next rebuild.
            get { AutoRebuild(); return ColumnDsc; }
        }

        public string ItemText(Guid columnID, int index, object handle) {
            try {
                AutoRebuild();
                // An ID that no service supplied makes the lookup throw KeyNotFoundException; it
                // is logged and "?" is returned.
                return ServMap[columnID].ItemText(columnID, index, handle);
            } catch (Exception e) { Medulla.DebugException(e); return "?"; }
        }


        public int CompareItem(Guid columnID, int indexA, object itemA, int indexB, object itemB) {
            try {
                AutoRebuild();
                // Any failure, including an unknown column ID, is logged and 0 is returned, which
                // ranks the two items as equal.
                return ServMap[columnID].CompareItem(columnID, indexA, itemA, indexB, itemB);
            } catch (Exception e) { Medulla.DebugException(e); return 0; }
        }

        #endregion
    }
}
