namespace melveLia.MedullaClr.an
{
    /// <summary>
    /// The engine-side holder of a managed undo memento (IUndoMementoWrapperClr): the engine's
    /// undo history keeps it like any memento and Module1 forwards Initialize, Undo and Redo to
    /// the managed object.
    /// </summary>
    internal struct CClrUndoMementoWrapper
    {
    }
}
