using System;
using System.IO;

namespace melveLia.MedullaClr
{
    /// <summary>
    /// The native half of MedullaValueTreeComponentClr: the engine's value tree with item values
    /// per node, saved to and loaded from files.
    /// </summary>
    public unsafe partial class MedullaValueTreeComponentClr
    {
        private void PrvSetup()
        {
            if (mTree == null)
            {
                mTree = Module1.TreeCreate(Medulla.ValueSetNodeID_Root);
                Disposed += (sender, e) =>
                {
                    Module1.ReleaseNativeObject(mTree);
                    mTree = null;
                };
            }
        }

        private melveLia.Medulla.IValueTree* Tree
        {
            get
            {
                if (mTree == null)
                    throw new InvalidOperationException("MedullaValueTreeComponentClr: not initialized (EndInit)");
                return mTree;
            }
        }

        public bool HasItemObject(Guid parentKey, Guid nodeKey, Guid key)
        {
            return Module1.TreeHasObject(Tree, parentKey, nodeKey, key);
        }

        public ComObject GetItemObject(Guid parentKey, Guid nodeKey, Guid key)
        {
            IUnknown* obj = Module1.TreeGetObject(Tree, parentKey, nodeKey, key);
            if (obj == null)
                return null;
            var result = new ComObject(obj);
            Module1.ReleaseNativeObject(obj);
            return result;
        }

        /// <summary>Sets an item value (null removes it) and reports the change.</summary>
        public void SetItemObject(Guid parentKey, Guid nodeKey, Guid key, ComObject value)
        {
            Module1.TreeSetObject(Tree, parentKey, nodeKey, key, value == null ? null : value.NativePointer);
            RaiseModifiedEvent();
        }

        /// <summary>The keys of the nodes directly below parentKey.</summary>
        public Guid[] GetChildKeys(Guid parentKey)
        {
            return Module1.TreeChildren(Tree, parentKey);
        }

        /// <summary>Removes the node with everything below it and reports the change.</summary>
        public void RemoveItem(Guid nodeKey)
        {
            Module1.TreeRemove(Tree, nodeKey);
            RaiseModifiedEvent();
        }

        public void SaveToFile(string fileName)
        {
            Module1.TreeSave(Tree, fileName, FileID, RootName, MasterPresetRevision);
        }

        /// <summary>The whole tree from the file; a missing file leaves the tree as it is.</summary>
        public Guid[] LoadFromFile(string fileName)
        {
            if (!File.Exists(fileName))
                return new Guid[0];
            return LoadFromFile(fileName, Medulla.ValueSetNodeID_Root, CombineMode.ReplaceMaster);
        }

        public Guid[] LoadFromFile(string fileName, Guid targetParentKey, CombineMode mode)
        {
            Guid[] keys = Module1.TreeLoad(Tree, fileName, targetParentKey, (int)mode, ref MasterPresetRevision);
            RaiseModifiedEvent();
            return keys;
        }

        public void DebugPrint()
        {
            Module1.TreeDebugPrint(Tree, RootName);
        }
    }
}
