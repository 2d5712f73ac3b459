namespace melveLia.MedullaClr
{
    /// <summary>
    /// Lists of items on one page: a writer commits each item's values with CommitContinue and
    /// ends with CommitFinished; a reader counts the items and selects one, after which
    /// ObtainMetas/ObtainElements and child pages read that item.
    /// </summary>
    public unsafe partial class MedullaSerialization
    {
        public void CommitContinue()
        {
            Module1.SerializerCommitItem(Serializer);
        }

        public int GetCount()
        {
            return Module1.SerializerItemCount(Serializer);
        }

        public void Select(int index)
        {
            Module1.SerializerSelectItem(Serializer, index);
        }
    }
}
