// Stand-in for the native engine's value serializer (IValueSerializer, CWriteValueSerializer,
// CReadValueSerializer): a page holds a meta set, an element set and child pages by id, and the
// whole tree is written as bytes.
using System;
using System.Collections.Generic;
using System.IO;
using NativeEngine;
using melveLia.Medulla;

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
        public bool Committed;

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
            return page;
        }
    }
}
