/*
 * Converts value sets to and from serialized form, built around a native value serializer pointer.
 * The byte-array overloads turn the bytes into a stream with StreamFromBytes and then forward.
 * Loading opens a reader with BinaryLoadFromObject and deserializes a new ValueSetObject from it.
 * Saving writes through a binary writer, which must be committed before its content is taken out
 * as an object or as bytes.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using melveLia.MedullaClr;

namespace melveLia.MedullaClr
{
    public partial class MedullaSerialization : IDisposable
    {
        internal unsafe melveLia.Medulla.IValueSerializer* mValueSerializer;

        public unsafe MedullaSerialization()
        {
            mValueSerializer = null;
        }

        public static MedullaSerialization BinaryLoadFromObject(byte[] data)
        {
            return BinaryLoadFromObject(StreamFromBytes(data));
        }

        public static ValueSet LoadValueSet(byte[] data)
        {
            return LoadValueSet(StreamFromBytes(data));
        }

        public static ValueSet LoadValueSet(ComObject obj)
        {
            if (obj == null)
            {
                throw new NullReferenceException("obj");
            }
            // The using declaration disposes the reader when the method returns, after
            // DeserializeValue has finished with it.
            ValueSetObject valueSet = null;
            using MedullaSerialization serialization = BinaryLoadFromObject(obj);
            valueSet = new ValueSetObject();
            // The new value set is created with no modified service attached.
            valueSet.Create((IModifiedServiceClr)null);
            valueSet.DeserializeValue(serialization);
            return valueSet;
        }

        public byte[] SaveToBytes()
        {
            byte[] bytes = ToBytes(SaveToObject());
            GC.KeepAlive(this);
            return bytes;
        }

        public static ComObject SaveValueSetAsObject(ValueSet vs)
        {
            if (vs == null)
            {
                throw new NullReferenceException("vs");
            }
            using MedullaSerialization writer = CreateBinaryWriter();
            vs.SerializeValue(writer);
            // CommitFinished comes before SaveToObject, so the saved object reflects the finished
            // write. The writer is disposed only after the return value has been computed.
            writer.CommitFinished();
            return writer.SaveToObject();
        }

        public static byte[] SaveValueSetAsBytes(ValueSet vs)
        {
            return ToBytes(SaveValueSetAsObject(vs));
        }

        public unsafe ComObject ObtainSerializer()
        {
            melveLia.Medulla.IValueSerializer* serializer = mValueSerializer;
            // A null serializer throws rather than producing a wrapper around a null pointer.
            if (serializer == null)
            {
                throw new NullReferenceException();
            }
            nint intPtr = new IntPtr((void*)serializer);
            ComObject result = new ComObject(intPtr);
            GC.KeepAlive(this);
            return result;
        }

        public ValueSetObject ObtainMetas()
        {
            return new ValueSetObject(ObtainMetaObject());
        }

        public ValueSetObject ObtainElements()
        {
            return new ValueSetObject(ObtainElementObject());
        }

        public void Open(MedullaSerialization parent, Guid pageID)
        {
            // The throwing form of OpenIfExist: a missing page turns its false result into an
            // exception.
            if (!OpenIfExist(parent, pageID))
            {
                throw new Exception("MedullaSerialization: Could not find SerializationCmd_Page");
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                ReleaseNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
