// Stand-in for the native engine's value serializer (IValueSerializer, CWriteValueSerializer,
// CReadValueSerializer): a page holds a meta set, an element set, child pages by id and a list of
// committed items, and the whole tree is written as bytes. A stabilizer unit is saved as a page of
// its own bytes.
using System;
using System.Collections.Generic;
using System.IO;
using NativeEngine;
using melveLia.Medulla;
using static melveLia.Medulla.SDK.Mercalli.CDeshakerNative;

internal unsafe partial class Module1
{
    internal static IValueSerializer* SerializerCreate()
    {
        return NativeObjects.Create<IValueSerializer>(new SerializerPage());
    }

    internal static IValueSerializer* SerializerFromBytes(byte[] data)
    {
        using (var r = new BinaryReader(new MemoryStream(data)))
            return NativeObjects.Create<IValueSerializer>(SerializerPage.Read(r));
    }

    internal static byte[] SerializerToBytes(IValueSerializer* s)
    {
        using (var ms = new MemoryStream())
        using (var w = new BinaryWriter(ms))
        {
            NativeObjects.Require<SerializerPage>(s).Write(w);
            w.Flush();
            return ms.ToArray();
        }
    }

    internal static IValueSet* SerializerMetas(IValueSerializer* s)
    {
        return NativeObjects.Obtain<IValueSet>(NativeObjects.Require<SerializerPage>(s).Metas);
    }

    internal static IValueSet* SerializerElements(IValueSerializer* s)
    {
        return NativeObjects.Obtain<IValueSet>(NativeObjects.Require<SerializerPage>(s).Elements);
    }

    internal static IValueSerializer* SerializerCreateChild(IValueSerializer* parent, Guid id)
    {
        var page = new SerializerPage();
        NativeObjects.Require<SerializerPage>(parent).Children.Add(new KeyValuePair<Guid, SerializerPage>(id, page));
        return NativeObjects.Obtain<IValueSerializer>(page);
    }

    /// <summary>The first child page with this id, with one reference for the caller, or null.</summary>
    internal static IValueSerializer* SerializerFindChild(IValueSerializer* parent, Guid id)
    {
        foreach (var child in NativeObjects.Require<SerializerPage>(parent).Children)
            if (child.Key == id)
                return NativeObjects.Obtain<IValueSerializer>(child.Value);
        return null;
    }

    internal static void SerializerCommit(IValueSerializer* s)
    {
        NativeObjects.Require<SerializerPage>(s).Committed = true;
    }

    /// <summary>Closes the page's current values as one item and starts an empty one.</summary>
    internal static void SerializerCommitItem(IValueSerializer* s)
    {
        NativeObjects.Require<SerializerPage>(s).CommitItem();
    }

    internal static int SerializerItemCount(IValueSerializer* s)
    {
        return NativeObjects.Require<SerializerPage>(s).Items.Count;
    }

    /// <summary>Makes item index the page's current values (metas, elements, child pages).</summary>
    internal static void SerializerSelectItem(IValueSerializer* s, int index)
    {
        NativeObjects.Require<SerializerPage>(s).SelectItem(index);
    }

    /// <summary>Meta key of a page that holds a stabilizer unit saved as the project file saves it.</summary>
    private static readonly Guid SavedUnitKey = new Guid("3d9c5e27-8a41-4b6f-b2d0-6e18f7a94c35");

    /// <summary>
    /// A committed page holding obj when it is a stabilizer unit (its settings and analysis, as
    /// CDeshaker_SaveUnit writes them for the project file); null for any other object.
    /// </summary>
    internal static IValueSerializer* SerializerSaveUnit(IUnknown* obj)
    {
        if (!(NativeObjects.Get(obj) is DeshakerEngine unit))
            return null;
        var page = new SerializerPage { Committed = true };
        page.Metas.SetData(SavedUnitKey, melveLia.MedullaClr.MedullaValueType.SINT8, CDeshaker_SaveUnit(unit));
        return NativeObjects.Create<IValueSerializer>(page);
    }

    /// <summary>A new unit from a page that SerializerSaveUnit wrote, with one reference; null for another page.</summary>
    internal static IUnknown* SerializerLoadUnit(IValueSerializer* s)
    {
        byte[] data = NativeObjects.Require<SerializerPage>(s).Metas.GetData(SavedUnitKey, Guid.Empty);
        return data == null ? null : NativeObjects.Create<IUnknown>(CDeshaker_LoadUnit(data));
    }

    internal static IUnknown* BlobCreate(byte[] data)
    {
        return NativeObjects.Create<IUnknown>(new SerializedBlob { Bytes = data });
    }

    internal static byte[] BlobBytes(IUnknown* blob)
    {
        return NativeObjects.Require<SerializedBlob>(blob).Bytes;
    }
}

namespace NativeEngine
{
    internal sealed class SerializedBlob
    {
        public byte[] Bytes;
    }

    internal sealed class SerializerPage
    {
        public ValueStore Metas = new ValueStore();
        public ValueStore Elements = new ValueStore();
        public readonly List<KeyValuePair<Guid, SerializerPage>> Children = new List<KeyValuePair<Guid, SerializerPage>>();
        public readonly List<SerializerPage> Items = new List<SerializerPage>();
        public bool Committed;

        public void CommitItem()
        {
            var item = new SerializerPage { Metas = Metas, Elements = Elements, Committed = true };
            item.Children.AddRange(Children);
            Items.Add(item);
            Metas = new ValueStore();
            Elements = new ValueStore();
            Children.Clear();
        }

        public void SelectItem(int index)
        {
            SerializerPage item = Items[index];
            Metas = item.Metas;
            Elements = item.Elements;
            Children.Clear();
            Children.AddRange(item.Children);
        }

        public void Write(BinaryWriter w)
        {
            Metas.Write(w);
            Elements.Write(w);
            var done = Children.FindAll(c => c.Value.Committed);
            w.Write(done.Count);
            foreach (var child in done)
            {
                w.Write(child.Key.ToByteArray());
                child.Value.Write(w);
            }
            w.Write(Items.Count);
            foreach (SerializerPage item in Items)
                item.Write(w);
        }

        public static SerializerPage Read(BinaryReader r)
        {
            var page = new SerializerPage { Metas = ValueStore.Read(r), Elements = ValueStore.Read(r), Committed = true };
            int count = r.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                Guid id = new Guid(r.ReadBytes(16));
                page.Children.Add(new KeyValuePair<Guid, SerializerPage>(id, Read(r)));
            }
            int items = r.ReadInt32();
            for (int i = 0; i < items; i++)
                page.Items.Add(Read(r));
            return page;
        }
    }
}
