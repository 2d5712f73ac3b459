namespace melveLia.MedullaClr
{
    /// <summary>
    /// A managed undo record that the undo service keeps in its history: Initialize captures the
    /// state when recorded, Undo and Redo restore it; each returns an HRESULT (0 is success).
    /// EqualTarget returns 0 when v records the same target, so the two can be fused.
    /// </summary>
    public interface IUndoMementoWrapperClr
    {
        void Distroy();

        int Initialize();

        int Undo();

        int Redo();

        int EqualTarget(IUndoMementoWrapperClr v);
    }
}
