using System;
using System.Collections.Generic;

namespace melveLia.pSystemClr.ContainerClr
{
    /// <summary>
    /// The child list of a CommonItem, or the top level of a tree of them.
    /// </summary>
    public class CommonItemCollection : ContainerCollection<CommonItem>
    {
        /// <summary>
        /// Maps every item below the top level, at any depth, to the item whose Items hold it.
        /// Top-level items have no entry.
        /// </summary>
        /// <summary>
        /// Returns the first top-level item with this key, or null.
        /// </summary>
        public CommonItem FindKey(Guid key)
        {
            return Find(delegate(CommonItem item) { return item.Key == key; });
        }

        /// <summary>
        /// Walks all items depth first: each item comes before its children.
        /// </summary>
        public IEnumerator<CommonItem> GetTraverseEnumerator()
        {
            foreach (CommonItem item in this)
            {
                yield return item;
                IEnumerator<CommonItem> children = item.Items.GetTraverseEnumerator();
                while (children.MoveNext())
                    yield return children.Current;
            }
        }

        public Dictionary<CommonItem, CommonItem> GetParentMap()
        {
            Dictionary<CommonItem, CommonItem> map = new Dictionary<CommonItem, CommonItem>();
            AddChildren(map, this);
            return map;
        }

        private static void AddChildren(Dictionary<CommonItem, CommonItem> map, CommonItemCollection items)
        {
            foreach (CommonItem parent in items)
            {
                foreach (CommonItem child in parent.Items)
                {
                    map[child] = parent;
                }
                AddChildren(map, parent.Items);
            }
        }
    }
}
