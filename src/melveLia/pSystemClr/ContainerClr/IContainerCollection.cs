/*
 * Declares the contract that ContainerCollection implements: an IList that adds, through
 * IContainerModifies, a change count and a Modifiled event, plus item and reorder events and bulk
 * replace, move and remove operations.
 */
using System;
using System.Collections.Generic;

namespace melveLia.pSystemClr.ContainerClr
{
    /// <summary>
    /// A list that announces each insert and removal and counts its changes.
    /// </summary>
    public interface IContainerCollection<T> : IList<T>, IContainerModifies
    {
        event EventHandler Reordered;
        event ContainerCollectionItemHandler<T> ItemInserted;
        event ContainerCollectionItemHandler<T> ItemRemoving;
        event ContainerCollectionItemHandler<T> ItemRemoved;

        bool RemoveIfExists(T item);
        void RemoveRange(IEnumerable<T> items);
        void ExchangeItem(T oldItem, T newItem);
        void Exchange(IEnumerable<T> items);
        /// <summary>
        /// Unlike Exchange, which appends new items at the end, ContainerCollection's
        /// OrderedExchange leaves the held items in the given order and raises Reordered when that
        /// order changed.
        /// </summary>
        void OrderedExchange(IEnumerable<T> items);
        void ClearAddRange(IEnumerable<T> items);
        void MoveBefore(T source, T target);
        void MoveAfter(T source, T target);
        T[] ToArray();
        void ForEach(Action<T> action);
    }
}
