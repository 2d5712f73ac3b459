using System;

namespace melveLia.pSystemClr.ContainerClr
{
    /// <summary>
    /// Holds back the Modifiled events of a collection from construction to Dispose and then raises
    /// one Modifiled when the collection changed in between. Without a collection it does nothing.
    /// </summary>
    public class ModifySectionRecorder : IDisposable
    {
        private IContainerModifies mCollection;
        private readonly int mStartModifyCount;

        public ModifySectionRecorder()
        {
        }

        public ModifySectionRecorder(IContainerModifies collection)
        {
            mCollection = collection;
            if (mCollection != null)
            {
                mStartModifyCount = mCollection.ModifyCount;
                mCollection.DisableModifyEventCount++;
            }
        }

        public void Dispose()
        {
            IContainerModifies collection = mCollection;
            if (collection != null)
            {
                // A second Dispose finds no collection, so the count is given back only once.
                mCollection = null;
                collection.DisableModifyEventCount--;
                if (collection.DisableModifyEventCount == 0 && collection.ModifyCount != mStartModifyCount)
                    collection.OnModifiled(EventArgs.Empty);
            }
        }
    }
}
