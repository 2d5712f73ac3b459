using System;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr
{
    /// <summary>
    /// The native half of ValueEditor: an editor of one entry of an engine value set. Derived
    /// editors override the virtual members to hold their value themselves.
    /// </summary>
    public unsafe partial class ValueEditor
    {
        /// <summary>Wraps the engine editor p, with a reference of its own.</summary>
        public ValueEditor(IntPtr p)
        {
            Object = (melveLia.Medulla.IValueEditor*)p.ToPointer();
            Module1.AddRefNativeObject(Object);
            Module1.AddRefNativeObject(Object);
            ModifiedCounter = (melveLia.Medulla.IModifiedCounter*)Object;
        }

        public virtual uint ModifyCount
        {
            get { return Object == null ? 0u : Module1.ValueEditorModifiedCounter(ModifiedCounter); }
        }

        /// <summary>True when the edited entry holds a value.</summary>
        public virtual bool Valid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return Object != null && Module1.ValueEditorContains(Object, Guid.Empty); }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Contains(Guid dataType)
        {
            return Object != null && Module1.ValueEditorContains(Object, dataType);
        }

        public virtual int GetData(Guid dataType, IntPtr data, int size)
        {
            if (Object == null)
                throw new NullReferenceException("Object");
            return Module1.ValueEditorGetData(Object, dataType, data, size);
        }

        public virtual void SetData(Guid dataType, IntPtr data, int size)
        {
            if (Object == null)
                throw new NullReferenceException("Object");
            Module1.ValueEditorSetData(Object, dataType, data, size);
        }

        public sbyte GetSINT8()
        {
            sbyte value = 0;
            GetData(MedullaValueType.SINT8, new IntPtr(&value), sizeof(sbyte));
            return value;
        }

        public void SetSINT8(sbyte value)
        {
            SetData(MedullaValueType.SINT8, new IntPtr(&value), sizeof(sbyte));
        }

        public Guid GetGuid()
        {
            Guid value = Guid.Empty;
            GetData(MedullaValueType.GUID, new IntPtr(&value), sizeof(Guid));
            return value;
        }

        /// <summary>Stores the engine editor, with a new reference, at the address held by ppv.</summary>
        public int QueryInterface(Guid riid, ref IntPtr ppv)
        {
            if (Object == null)
                return unchecked((int)0x80004003); // E_POINTER
            Module1.AddRefNativeObject(Object);
            *(void**)ppv.ToPointer() = Object;
            return 0;
        }

        private void ReleaseNative()
        {
            Module1.ReleaseNativeObject(ModifiedCounter);
            Module1.ReleaseNativeObject(Object);
            ModifiedCounter = null;
            Object = null;
        }
    }
}
