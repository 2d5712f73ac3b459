using System;

namespace melveLia.pSystemClr.ContainerClr
{
    /// <summary>
    /// The change count of a collection, apart from its item type, so that a ModifySectionRecorder
    /// can hold back and raise Modifiled of any collection.
    /// </summary>
    public interface IContainerModifies
    {
        event EventHandler Modifiled;
        int ModifyCount { get; }
        int DisableModifyEventCount { get; set; }
        void OnModifiled(EventArgs e);
    }
}
