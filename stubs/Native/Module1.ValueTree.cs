// Stand-in for the native engine's value tree (IValueTree): nodes keyed by GUID under a parent
// key, each with a value set of item values (name, data, data filter ...), written to and read
// from files and combined with a loaded tree by mode.
using System;
using System.Collections.Generic;
using System.IO;
using NativeEngine;
using melveLia.Medulla;

internal unsafe partial class Module1
{
    internal static uint GetCounter()
    {
        return TraceLevel;
    }

    internal static IValueTree* TreeCreate(Guid rootKey)
    {
        return NativeObjects.Create<IValueTree>(new ValueTreeStore(rootKey));
    }

    private static ValueStore TreeItem(IValueTree* tree, Guid parentKey, Guid nodeKey, bool create)
    {
        return NativeObjects.Require<ValueTreeStore>(tree).Item(parentKey, nodeKey, create);
    }

    internal static bool TreeHasObject(IValueTree* tree, Guid parentKey, Guid nodeKey, Guid key)
    {
        ValueStore item = TreeItem(tree, parentKey, nodeKey, false);
        return item != null && item.GetChild(key) != null;
    }

    /// <summary>The item value under key with one reference for the caller, or null.</summary>
    internal static IUnknown* TreeGetObject(IValueTree* tree, Guid parentKey, Guid nodeKey, Guid key)
    {
        object value = TreeItem(tree, parentKey, nodeKey, false)?.GetChild(key);
        return value == null ? null : NativeObjects.Obtain<IUnknown>(value);
    }

    /// <summary>Stores the object (null removes it); a missing node is created under parentKey.</summary>
    internal static void TreeSetObject(IValueTree* tree, Guid parentKey, Guid nodeKey, Guid key, IUnknown* obj)
    {
        ValueStore item = TreeItem(tree, parentKey, nodeKey, true);
        if (obj == null)
            item.Remove(key);
        else
        {
            object target = NativeObjects.Require<object>(obj);
            item.SetChild(key, target is ValueStore ? ValueStore.ContainerType : Guid.Empty, target);
        }
    }

    /// <summary>The keys of the nodes directly below parentKey, in insertion order.</summary>
    internal static Guid[] TreeChildren(IValueTree* tree, Guid parentKey)
    {
        return NativeObjects.Require<ValueTreeStore>(tree).Children(parentKey);
    }

    /// <summary>Removes the node with its whole subtree; an unknown key does nothing.</summary>
    internal static void TreeRemove(IValueTree* tree, Guid nodeKey)
    {
        NativeObjects.Require<ValueTreeStore>(tree).Remove(nodeKey);
    }

    internal static void TreeSave(IValueTree* tree, string fileName, Guid fileID, string rootName, int revision)
    {
        using (var w = new BinaryWriter(File.Create(fileName)))
            NativeObjects.Require<ValueTreeStore>(tree).Write(w, fileID, rootName, revision);
    }

    /// <summary>
    /// Combines the tree of the file with this one below targetParentKey (mode as CombineMode:
    /// 0 add, 1 replace, 2 merge, 3 replace the whole tree if the file's revision is newer, 4
    /// replace the whole tree). Returns the keys of the nodes placed under the target.
    /// </summary>
    internal static Guid[] TreeLoad(IValueTree* tree, string fileName, Guid targetParentKey, int mode, ref int revision)
    {
        ValueTreeStore loaded;
        int fileRevision;
        using (var r = new BinaryReader(File.OpenRead(fileName)))
            loaded = ValueTreeStore.Read(r, out fileRevision);
        ValueTreeStore store = NativeObjects.Require<ValueTreeStore>(tree);
        if (mode == 4 || (mode == 3 && fileRevision > revision))
        {
            revision = fileRevision;
            return store.ReplaceAll(loaded);
        }
        if (mode == 3)
            return new Guid[0];
        return store.Combine(loaded, targetParentKey, mode);
    }

    internal static void TreeDebugPrint(IValueTree* tree, string rootName)
    {
        NativeObjects.Require<ValueTreeStore>(tree).DebugPrint(rootName);
    }
}

namespace NativeEngine
{
    internal sealed class ValueTreeStore
    {
        private sealed class Node
        {
            public Guid Parent;
            public readonly List<Guid> Children = new List<Guid>();
            public ValueStore Values = new ValueStore();
        }

        private readonly Guid rootKey;
        private readonly Dictionary<Guid, Node> nodes = new Dictionary<Guid, Node>();

        public ValueTreeStore(Guid rootKey)
        {
            this.rootKey = rootKey;
            nodes[rootKey] = new Node();
        }

        public ValueStore Item(Guid parentKey, Guid nodeKey, bool create)
        {
            if (nodes.TryGetValue(nodeKey, out Node node))
                return node.Values;
            if (!create)
                return null;
            if (!nodes.TryGetValue(parentKey, out Node parent))
                throw new ArgumentException("Unknown parent node " + parentKey.ToString("B"));
            nodes[nodeKey] = node = new Node { Parent = parentKey };
            parent.Children.Add(nodeKey);
            return node.Values;
        }

        public Guid[] Children(Guid key)
        {
            return nodes.TryGetValue(key, out Node node) ? node.Children.ToArray() : new Guid[0];
        }

        public void Remove(Guid key)
        {
            if (key == rootKey || !nodes.TryGetValue(key, out Node node))
                return;
            RemoveChildren(key);
            nodes[node.Parent].Children.Remove(key);
            nodes.Remove(key);
        }

        private void RemoveChildren(Guid key)
        {
            Node node = nodes[key];
            foreach (Guid child in node.Children)
            {
                RemoveChildren(child);
                nodes.Remove(child);
            }
            node.Children.Clear();
        }

        /// <summary>Copies the subtree of source below sourceKey into this tree below targetKey.</summary>
        private void CopyChildren(ValueTreeStore source, Guid sourceKey, Guid targetKey, bool merge, List<Guid> placed)
        {
            foreach (Guid key in source.nodes[sourceKey].Children)
            {
                Node from = source.nodes[key];
                if (nodes.TryGetValue(key, out Node existing))
                {
                    if (!merge)
                        continue;
                    existing.Values.CopyFrom(from.Values);
                }
                else
                {
                    Item(targetKey, key, true).CopyFrom(from.Values);
                    placed?.Add(key);
                }
                CopyChildren(source, key, key, merge, null);
            }
        }

        public Guid[] Combine(ValueTreeStore loaded, Guid targetKey, int mode)
        {
            if (!nodes.ContainsKey(targetKey))
                throw new ArgumentException("Unknown target node " + targetKey.ToString("B"));
            if (mode == 1)
                RemoveChildren(targetKey);
            var placed = new List<Guid>();
            CopyChildren(loaded, loaded.rootKey, targetKey, mode == 2, placed);
            return placed.ToArray();
        }

        public Guid[] ReplaceAll(ValueTreeStore loaded)
        {
            RemoveChildren(rootKey);
            nodes[rootKey].Values = loaded.nodes[loaded.rootKey].Values.Clone();
            var placed = new List<Guid>();
            CopyChildren(loaded, loaded.rootKey, rootKey, false, placed);
            return placed.ToArray();
        }

        public void Write(BinaryWriter w, Guid fileID, string rootName, int revision)
        {
            w.Write(fileID.ToByteArray());
            w.Write(rootName ?? "");
            w.Write(revision);
            w.Write(rootKey.ToByteArray());
            WriteNode(w, rootKey);
        }

        private void WriteNode(BinaryWriter w, Guid key)
        {
            Node node = nodes[key];
            node.Values.Write(w);
            w.Write(node.Children.Count);
            foreach (Guid child in node.Children)
            {
                w.Write(child.ToByteArray());
                WriteNode(w, child);
            }
        }

        public static ValueTreeStore Read(BinaryReader r, out int revision)
        {
            r.ReadBytes(16); // file id
            r.ReadString(); // root name
            revision = r.ReadInt32();
            var tree = new ValueTreeStore(new Guid(r.ReadBytes(16)));
            tree.ReadNode(r, tree.rootKey);
            return tree;
        }

        private void ReadNode(BinaryReader r, Guid key)
        {
            nodes[key].Values = ValueStore.Read(r);
            for (int n = r.ReadInt32(); n > 0; n--)
            {
                Guid child = new Guid(r.ReadBytes(16));
                Item(key, child, true);
                ReadNode(r, child);
            }
        }

        public void DebugPrint(string rootName)
        {
            Print(rootKey, rootName, 0);
        }

        private void Print(Guid key, string name, int indent)
        {
            System.Diagnostics.Trace.WriteLine(new string(' ', indent * 2) + name + " " + key.ToString("B") + " (" + nodes[key].Values.Count + " values)");
            foreach (Guid child in nodes[key].Children)
                Print(child, "", indent + 1);
        }
    }
}
