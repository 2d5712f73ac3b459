using System;

namespace melveLia.pSystemClr.ContainerClr
{
    /// <summary>
    /// Names the item that a ContainerCollection inserts or removes.
    /// </summary>
    public class ContainerCollectionItemEventArgs<T> : EventArgs
    {
        private readonly T mItem;

        public ContainerCollectionItemEventArgs(T item)
        {
            mItem = item;
        }

        public T Item
        {
            get { return mItem; }
        }
    }
}
