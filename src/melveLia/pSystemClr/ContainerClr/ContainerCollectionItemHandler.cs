namespace melveLia.pSystemClr.ContainerClr
{
    /// <summary>
    /// Handler of the ItemInserted, ItemRemoving and ItemRemoved events of a ContainerCollection.
    /// </summary>
    public delegate void ContainerCollectionItemHandler<T>(object sender, ContainerCollectionItemEventArgs<T> e);
}
