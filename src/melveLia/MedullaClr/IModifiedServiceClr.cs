namespace melveLia.MedullaClr
{
    /// <summary>
    /// A change counter: TouchModified counts one change, ModifiedCounter tells how many there
    /// were, so a reader compares the counter with the value it saw last.
    /// </summary>
    public interface IModifiedServiceClr
    {
        uint ModifiedCounter { get; }

        void TouchModified();
    }
}
