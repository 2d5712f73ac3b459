using System;
using System.IO;

namespace melveLia.MedullaClr
{
    /// <summary>
    /// The native half of MedullaSerialization. A serializer is a page with meta values, element
    /// values and child pages; a writer's pages become bytes, a reader is built from them.
    /// </summary>
    public unsafe partial class MedullaSerialization
    {
        public static MedullaSerialization CreateBinaryWriter()
        {
            var writer = new MedullaSerialization();
            writer.mValueSerializer = Module1.SerializerCreate();
            return writer;
        }

        public static MedullaSerialization BinaryLoadFromObject(ComObject obj)
        {
            if (obj == null)
                throw new NullReferenceException("obj");
            var reader = new MedullaSerialization();
            reader.mValueSerializer = Module1.SerializerFromBytes(Module1.BlobBytes(obj.NativePointer));
            return reader;
        }

        public static MedullaSerialization LoadBinaryFile(string fileName)
        {
            return BinaryLoadFromObject(StreamFromBytes(File.ReadAllBytes(fileName)));
        }

        /// <summary> Writes the committed stream to a file that LoadBinaryFile reads back. </summary>
        public void SaveFile(string fileName)
        {
            File.WriteAllBytes(fileName, SaveToBytes());
        }

        public static ComObject StreamFromBytes(byte[] data)
        {
            IUnknown* blob = Module1.BlobCreate(data);
            ComObject result = Module1.WrapComObject(blob);
            Module1.ReleaseNativeObject(blob);
            return result;
        }

        public static byte[] ToBytes(ComObject obj)
        {
            if (obj == null)
                throw new NullReferenceException("obj");
            return Module1.BlobBytes(obj.NativePointer);
        }

        /// <summary>The written pages as one stream object.</summary>
        public ComObject SaveToObject()
        {
            return StreamFromBytes(Module1.SerializerToBytes(Serializer));
        }

        private melveLia.Medulla.IValueSerializer* Serializer
        {
            get
            {
                if (mValueSerializer == null)
                    throw new NullReferenceException("MedullaSerialization: not created");
                return mValueSerializer;
            }
        }

        public void CommitFinished()
        {
            Module1.SerializerCommit(Serializer);
        }

        public ComObject ObtainMetaObject()
        {
            melveLia.Medulla.IValueSet* p = Module1.SerializerMetas(Serializer);
            ComObject result = Module1.WrapComObject((IUnknown*)p);
            Module1.ReleaseNativeObject(p);
            return result;
        }

        public ComObject ObtainElementObject()
        {
            melveLia.Medulla.IValueSet* p = Module1.SerializerElements(Serializer);
            ComObject result = Module1.WrapComObject((IUnknown*)p);
            Module1.ReleaseNativeObject(p);
            return result;
        }

        /// <summary>Starts a child page with the given id under parent's page.</summary>
        public void CreateEnum(MedullaSerialization parent, Guid pageID)
        {
            ReleaseNative();
            mValueSerializer = Module1.SerializerCreateChild(parent.Serializer, pageID);
        }

        public bool OpenIfExist(MedullaSerialization parent, Guid pageID)
        {
            melveLia.Medulla.IValueSerializer* child = Module1.SerializerFindChild(parent.Serializer, pageID);
            if (child == null)
                return false;
            ReleaseNative();
            mValueSerializer = child;
            return true;
        }

        /// <summary>Lets go of the opened page, so that this object can open the next one.</summary>
        public void Close()
        {
            ReleaseNative();
        }

        /// <summary>
        /// A value object (a value set or a stabilizer unit) saved as one stream object
        /// (AutoLoadObject reads it back).
        /// </summary>
        public static ComObject AutoSaveObject(ComObject obj)
        {
            melveLia.Medulla.IValueSerializer* unit = Module1.SerializerSaveUnit(obj.NativePointer);
            if (unit == null)
                return SaveValueSetAsObject(new ValueSetObject(obj));
            using (var writer = new MedullaSerialization { mValueSerializer = unit })
                return writer.SaveToObject();
        }

        /// <summary>The value object that AutoSaveObject saved into the stream object obj.</summary>
        public static ComObject AutoLoadObject(ComObject obj)
        {
            using (MedullaSerialization reader = BinaryLoadFromObject(obj))
            {
                IUnknown* unit = Module1.SerializerLoadUnit(reader.Serializer);
                if (unit != null)
                {
                    ComObject result = Module1.WrapComObject(unit);
                    Module1.ReleaseNativeObject(unit);
                    return result;
                }
            }
            return ((ValueSetObject)LoadValueSet(obj)).ToComObject();
        }

        private void DisposeManaged()
        {
            ReleaseNative();
        }

        private void ReleaseNative()
        {
            Module1.ReleaseNativeObject(mValueSerializer);
            mValueSerializer = null;
        }
    }
}
