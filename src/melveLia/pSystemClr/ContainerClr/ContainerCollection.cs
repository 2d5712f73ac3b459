using System;
using System.Collections;
using System.Collections.Generic;

namespace melveLia.pSystemClr.ContainerClr
{
    /// <summary>
    /// List that announces its changes. Every insert raises ItemInserted, every removal
    /// ItemRemoving before and ItemRemoved after, Clear raises Clearing and Cleared, and each change
    /// counts up ModifyCount and raises one Modifiled. While DisableModifyEventCount is above zero
    /// ModifyCount still counts but Modifiled stays silent, so a caller can raise it once at the end.
    /// </summary>
    public class ContainerCollection<T> : IContainerCollection<T>, IDisposable
    {
        private List<T> mItems = new List<T>();
        private int mModifyCount;
        private int mDisableModifyEventCount;

        public event EventHandler Modifiled;
        public event EventHandler Reordered;
        public event EventHandler Clearing;
        public event EventHandler Cleared;
        public event ContainerCollectionItemHandler<T> ItemInserted;
        public event ContainerCollectionItemHandler<T> ItemRemoving;
        public event ContainerCollectionItemHandler<T> ItemRemoved;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Modifiled = null;
                Reordered = null;
                Clearing = null;
                Cleared = null;
                ItemInserted = null;
                ItemRemoving = null;
                ItemRemoved = null;
                mItems.Clear();
            }
        }

        #region Notification
        public int ModifyCount
        {
            get { return mModifyCount; }
        }

        public int DisableModifyEventCount
        {
            get { return mDisableModifyEventCount; }
            set { mDisableModifyEventCount = value; }
        }

        /// <summary>
        /// Counts one change; with notify set, Modifiled follows unless it is disabled.
        /// </summary>
        public void TouchModifies(bool notify)
        {
            mModifyCount++;
            if (notify && mDisableModifyEventCount == 0)
                OnModifiled(EventArgs.Empty);
        }

        public virtual void OnModifiled(EventArgs e)
        {
            if (Modifiled != null)
                Modifiled(this, e);
        }

        protected virtual void OnReordered(EventArgs e)
        {
            if (Reordered != null)
                Reordered(this, e);
        }

        protected virtual void OnClearing(EventArgs e)
        {
            if (Clearing != null)
                Clearing(this, e);
        }

        protected virtual void OnCleared(EventArgs e)
        {
            if (Cleared != null)
                Cleared(this, e);
        }

        protected virtual void OnItemInserted(ContainerCollectionItemEventArgs<T> e)
        {
            if (ItemInserted != null)
                ItemInserted(this, e);
        }

        protected virtual void OnItemRemoving(ContainerCollectionItemEventArgs<T> e)
        {
            if (ItemRemoving != null)
                ItemRemoving(this, e);
        }

        protected virtual void OnItemRemoved(ContainerCollectionItemEventArgs<T> e)
        {
            if (ItemRemoved != null)
                ItemRemoved(this, e);
        }
        #endregion

        #region Atomic changes
        /// <summary>
        /// Inserts without counting a change; the events of the item are raised.
        /// </summary>
        private void AtomicInsert(int index, T item)
        {
            mItems.Insert(index, item);
            OnItemInserted(new ContainerCollectionItemEventArgs<T>(item));
        }

        /// <summary>
        /// Removes one item with its events and returns false when it is not held.
        /// </summary>
        protected virtual bool AtomicRemove(T item)
        {
            int index = mItems.IndexOf(item);
            if (index < 0)
                return false;
            ContainerCollectionItemEventArgs<T> e = new ContainerCollectionItemEventArgs<T>(mItems[index]);
            OnItemRemoving(e);
            mItems.RemoveAt(index);
            OnItemRemoved(e);
            return true;
        }

        /// <summary>
        /// Removes all items, each with its events, and returns whether there were any.
        /// </summary>
        protected virtual bool AtomicClear()
        {
            if (mItems.Count == 0)
                return false;
            OnClearing(EventArgs.Empty);
            RemoveAll(item => true);
            OnCleared(EventArgs.Empty);
            return true;
        }
        #endregion

        #region List
        public T this[int index]
        {
            get { return mItems[index]; }
            set
            {
                // Setting an index replaces the item held there by removing it and inserting the
                // new one at the same place.
                T old = mItems[index];
                if (!EqualityComparer<T>.Default.Equals(old, value))
                {
                    ExchangeItem(old, value);
                }
            }
        }

        public int Count
        {
            get { return mItems.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public virtual void Add(T item)
        {
            Insert(mItems.Count, item);
        }

        public void AddRange(IEnumerable<T> items)
        {
            if (items == null)
                throw new ArgumentNullException("items");
            // Each item is added through Add, so derived checks apply, and one Modifiled covers
            // them all.
            int startModifyCount = mModifyCount;
            try
            {
                mDisableModifyEventCount++;
                foreach (T item in items)
                    Add(item);
            }
            finally
            {
                mDisableModifyEventCount--;
            }
            if (mModifyCount != startModifyCount && mDisableModifyEventCount == 0)
                OnModifiled(EventArgs.Empty);
        }

        public virtual void Insert(int index, T item)
        {
            if (index < 0 || index > mItems.Count)
                throw new ArgumentOutOfRangeException("index");
            AtomicInsert(index, item);
            TouchModifies(true);
        }

        public virtual bool Remove(T item)
        {
            bool removed = AtomicRemove(item);
            if (removed)
                TouchModifies(true);
            return removed;
        }

        /// <summary>
        /// Removes the item at index alone; unlike Remove, which a derived collection may widen,
        /// this takes out nothing else.
        /// </summary>
        public void RemoveAt(int index)
        {
            if (AtomicRemove(mItems[index]))
                TouchModifies(true);
        }

        public bool RemoveIfExists(T item)
        {
            return Contains(item) && Remove(item);
        }

        /// <summary>
        /// Removes every item that matches, each with its events, without counting a change; for
        /// an AtomicClear that keeps some items.
        /// </summary>
        protected bool RemoveAll(Predicate<T> match)
        {
            bool removed = false;
            for (int i = mItems.Count - 1; i >= 0; i--)
            {
                if (i < mItems.Count && match(mItems[i]) && AtomicRemove(mItems[i]))
                    removed = true;
            }
            return removed;
        }

        public void Clear()
        {
            if (AtomicClear())
                TouchModifies(true);
        }

        /// <summary>
        /// Puts newItem at the place of oldItem; both insert and remove events are raised and one
        /// change is counted.
        /// </summary>
        public void ExchangeItem(T oldItem, T newItem)
        {
            int index = mItems.IndexOf(oldItem);
            if (index < 0)
                throw new ArgumentException("Item not in collection", "oldItem");
            ContainerCollectionItemEventArgs<T> e = new ContainerCollectionItemEventArgs<T>(oldItem);
            OnItemRemoving(e);
            mItems.RemoveAt(index);
            OnItemRemoved(e);
            AtomicInsert(index, newItem);
            TouchModifies(true);
        }

        /// <summary>
        /// Removes the given items that are held and counts one change for all of them.
        /// </summary>
        public void RemoveRange(IEnumerable<T> items)
        {
            if (items == null)
                throw new ArgumentNullException("items");
            bool removed = false;
            foreach (T item in new List<T>(items))
            {
                if (AtomicRemove(item))
                    removed = true;
            }
            if (removed)
                TouchModifies(true);
        }

        /// <summary>
        /// Clears and fills again with one Modifiled for both steps.
        /// </summary>
        public void ClearAddRange(IEnumerable<T> items)
        {
            if (items == null)
                throw new ArgumentNullException("items");
            List<T> newItems = new List<T>(items);
            bool touched = AtomicClear();
            foreach (T item in newItems)
            {
                AtomicInsert(mItems.Count, item);
                touched = true;
            }
            if (touched)
                TouchModifies(true);
        }

        /// <summary>
        /// Makes the collection hold exactly the given items: items not given are removed, given
        /// items not yet held are added at the end, and the items kept stay where they are. Each
        /// item that leaves or enters raises its own events; one change is counted.
        /// </summary>
        public void Exchange(IEnumerable<T> items)
        {
            if (items == null)
                throw new ArgumentNullException("items");
            List<T> newItems = new List<T>(items);
            bool touched = false;
            for (int i = mItems.Count - 1; i >= 0; i--)
            {
                if (i < mItems.Count && !newItems.Contains(mItems[i]) && AtomicRemove(mItems[i]))
                    touched = true;
            }
            foreach (T item in newItems)
            {
                if (!mItems.Contains(item))
                {
                    AtomicInsert(mItems.Count, item);
                    touched = true;
                }
            }
            if (touched)
                TouchModifies(true);
        }

        /// <summary>
        /// Like Exchange, and afterwards the items stand in the given order; a changed order raises
        /// Reordered.
        /// </summary>
        public void OrderedExchange(IEnumerable<T> items)
        {
            if (items == null)
                throw new ArgumentNullException("items");
            List<T> newItems = new List<T>(items);
            int startModifyCount = mModifyCount;
            try
            {
                mDisableModifyEventCount++;
                Exchange(newItems);
                // Duplicates in items are held only once, so the order is taken from the held
                // items in the order they are first given.
                List<T> ordered = new List<T>();
                foreach (T item in newItems)
                {
                    if (!ordered.Contains(item))
                        ordered.Add(item);
                }
                // A derived collection may refuse a removal; then the held items are not the given
                // ones and the order is left alone.
                bool reordered = false;
                for (int i = 0; i < mItems.Count && mItems.Count == ordered.Count; i++)
                {
                    if (!EqualityComparer<T>.Default.Equals(mItems[i], ordered[i]))
                        reordered = true;
                }
                if (reordered)
                {
                    mItems.Clear();
                    mItems.AddRange(ordered);
                    OnReordered(EventArgs.Empty);
                    TouchModifies(true);
                }
            }
            finally
            {
                mDisableModifyEventCount--;
            }
            if (mModifyCount != startModifyCount && mDisableModifyEventCount == 0)
                OnModifiled(EventArgs.Empty);
        }

        /// <summary>
        /// Moves source to the place just before target. When source is target, the item moves
        /// one place towards the front.
        /// </summary>
        public void MoveBefore(T source, T target)
        {
            int from = mItems.IndexOf(source);
            int to = mItems.IndexOf(target);
            if (from < 0 || to < 0)
                throw new ArgumentException("Item not in collection");
            if (from == to)
                to = from - 1;
            else if (from < to)
                to--;
            Move(from, to);
        }

        /// <summary>
        /// Moves source to the place just after target. When source is target, the item moves one
        /// place towards the end.
        /// </summary>
        public void MoveAfter(T source, T target)
        {
            int from = mItems.IndexOf(source);
            int to = mItems.IndexOf(target);
            if (from < 0 || to < 0)
                throw new ArgumentException("Item not in collection");
            if (from == to || from > to)
                to++;
            Move(from, to);
        }

        private void Move(int from, int to)
        {
            if (to < 0 || to >= mItems.Count || to == from)
                return;
            T item = mItems[from];
            mItems.RemoveAt(from);
            mItems.Insert(to, item);
            OnReordered(EventArgs.Empty);
            TouchModifies(true);
        }

        public T[] ToArray()
        {
            return mItems.ToArray();
        }

        public void ForEach(Action<T> action)
        {
            mItems.ForEach(action);
        }

        public bool Contains(T item)
        {
            return mItems.Contains(item);
        }

        public int IndexOf(T item)
        {
            return mItems.IndexOf(item);
        }

        public T Find(Predicate<T> match)
        {
            return mItems.Find(match);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            mItems.CopyTo(array, arrayIndex);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return mItems.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }
}
