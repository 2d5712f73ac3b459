// Stand-in for the native engine's value set (IValueSet / IModifiedCounter / ITouchModified):
// typed entries keyed by GUID, nested sets, a modified counter, and a binary form for files that
// keeps byte data, nested sets and serialized data (SerializedBlob, e.g. a preset's).
using System;
using System.Collections.Generic;
using System.IO;

namespace NativeEngine
{
    internal sealed class ValueStore
    {
        /// <summary>Type of an entry holding a nested value set.</summary>
        public static readonly Guid ContainerType = new Guid(0x9343967f, 0x89ef, 0x4882, 0xa1, 0x86, 0x87, 0xd3, 0x35, 0xbc, 0x56, 0x7e);

        private sealed class Entry
        {
            public Guid Type;
            public byte[] Data;
            public object Child;
        }

        private readonly List<Guid> order = new List<Guid>();
        private readonly Dictionary<Guid, Entry> entries = new Dictionary<Guid, Entry>();

        public Guid SetType = Guid.Empty;
        public uint ModifiedCounter;

        public int Count => order.Count;

        public void Touch()
        {
            ModifiedCounter++;
        }

        public IList<Guid> Keys => order.AsReadOnly();

        public bool Contains(Guid id, Guid type)
        {
            return entries.TryGetValue(id, out Entry e) && (type == Guid.Empty || e.Type == type);
        }

        public Guid TypeOf(Guid id)
        {
            return entries.TryGetValue(id, out Entry e) ? e.Type : Guid.Empty;
        }

        public void Remove(Guid id)
        {
            if (entries.Remove(id))
            {
                order.Remove(id);
                Touch();
            }
        }

        public void Clear()
        {
            if (order.Count == 0)
                return;
            entries.Clear();
            order.Clear();
            Touch();
        }

        private void Put(Guid id, Entry e)
        {
            if (!entries.ContainsKey(id))
                order.Add(id);
            entries[id] = e;
            Touch();
        }

        public byte[] GetData(Guid id, Guid type)
        {
            return entries.TryGetValue(id, out Entry e) && e.Data != null && (type == Guid.Empty || e.Type == type) ? e.Data : null;
        }

        public void SetData(Guid id, Guid type, byte[] data)
        {
            Put(id, new Entry { Type = type, Data = (byte[])data.Clone() });
        }

        public object GetChild(Guid id)
        {
            return entries.TryGetValue(id, out Entry e) ? e.Child : null;
        }

        public void SetChild(Guid id, Guid type, object child)
        {
            Put(id, new Entry { Type = type, Child = child });
        }

        /// <summary>Deep copy of the entries of source into this set (nested sets are copied too).</summary>
        public void CopyFrom(ValueStore source)
        {
            foreach (Guid id in source.order)
            {
                Entry e = source.entries[id];
                object child = e.Child is ValueStore vs ? vs.Clone() : e.Child;
                Put(id, new Entry { Type = e.Type, Data = e.Data, Child = child });
            }
        }

        public ValueStore Clone()
        {
            var copy = new ValueStore { SetType = SetType };
            copy.CopyFrom(this);
            copy.ModifiedCounter = 0;
            return copy;
        }

        public void Write(BinaryWriter w)
        {
            w.Write(SetType.ToByteArray());
            var saved = new List<Guid>();
            foreach (Guid id in order)
                if (entries[id].Data != null || entries[id].Child is ValueStore || entries[id].Child is SerializedBlob)
                    saved.Add(id);
            w.Write(saved.Count);
            foreach (Guid id in saved)
            {
                Entry e = entries[id];
                w.Write(id.ToByteArray());
                w.Write(e.Type.ToByteArray());
                if (e.Child is ValueStore vs)
                {
                    w.Write((byte)1);
                    vs.Write(w);
                }
                else if (e.Child is SerializedBlob blob)
                {
                    w.Write((byte)2);
                    w.Write(blob.Bytes.Length);
                    w.Write(blob.Bytes);
                }
                else
                {
                    w.Write((byte)0);
                    w.Write(e.Data.Length);
                    w.Write(e.Data);
                }
            }
        }

        public static ValueStore Read(BinaryReader r)
        {
            var vs = new ValueStore { SetType = new Guid(r.ReadBytes(16)) };
            int count = r.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                Guid id = new Guid(r.ReadBytes(16));
                Guid type = new Guid(r.ReadBytes(16));
                byte kind = r.ReadByte();
                if (kind == 1)
                    vs.SetChild(id, type, Read(r));
                else if (kind == 2)
                    vs.SetChild(id, type, new SerializedBlob { Bytes = r.ReadBytes(r.ReadInt32()) });
                else
                    vs.SetData(id, type, r.ReadBytes(r.ReadInt32()));
            }
            vs.ModifiedCounter = 0;
            return vs;
        }

        public byte[] ToBytes()
        {
            using (var ms = new MemoryStream())
            using (var w = new BinaryWriter(ms))
            {
                Write(w);
                w.Flush();
                return ms.ToArray();
            }
        }

        public static ValueStore FromBytes(byte[] data)
        {
            using (var r = new BinaryReader(new MemoryStream(data)))
                return Read(r);
        }
    }
}
