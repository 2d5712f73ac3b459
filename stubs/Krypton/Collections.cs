// Stand-in for the Krypton Suite (ComponentFactory.Krypton.Toolkit): the typed collection its
// components keep their parts in. Written from the project's callers on plain .NET collections.
using System;
using System.Collections.ObjectModel;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>A list of T that tells its owner of each change.</summary>
    public class TypedCollection<T> : Collection<T>
    {
        /// <summary>Raised after an item is added, removed or replaced, or the list cleared.</summary>
        internal event EventHandler Changed;

        public void AddRange(T[] items)
        {
            foreach (T item in items)
                Add(item);
        }

        /// <summary>Looks an item up by name; this base knows no names and reports it missing.</summary>
        public virtual T this[string name]
        {
            get { throw new ArgumentOutOfRangeException(nameof(name), name, "No item of that name."); }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
