using System;

namespace melveLia.MedullaClr
{
    /// <summary>
    /// The native half of ComObject: it holds one reference of an engine object.
    /// </summary>
    public unsafe partial class ComObject
    {
        /// <summary>Wraps p and takes a reference of its own.</summary>
        public ComObject(IntPtr p)
        {
            Object = (IUnknown*)p.ToPointer();
            Module1.AddRefNativeObject(Object);
        }

        internal ComObject(IUnknown* p) : this(new IntPtr(p))
        {
        }

        internal IUnknown* NativePointer
        {
            get
            {
                if (Object == null)
                    throw new NullReferenceException("Object");
                return Object;
            }
        }

        /// <summary>
        /// Creates an engine object of the class clsid. An unknown class throws when
        /// throwOnError is set and gives null otherwise.
        /// </summary>
        public static ComObject Create(Guid clsid, bool throwOnError)
        {
            IUnknown* obj = Module1.CreateInstance(clsid);
            if (obj == null)
            {
                if (throwOnError)
                    throw Medulla.NewExceptionHR(unchecked((int)0x80040154), "ComObject.Create " + clsid.ToString("B")); // REGDB_E_CLASSNOTREG
                return null;
            }
            ComObject result = Module1.WrapComObject(obj);
            Module1.ReleaseNativeObject(obj);
            return result;
        }

        /// <summary>
        /// Wraps a value object handed out as a plain object (a project unit): a ComObject stays
        /// itself, a COM object gives its IUnknown, any other object its engine block.
        /// </summary>
        public static ComObject FromIValue(object value)
        {
            if (value == null)
                throw new NullReferenceException("value");
            if (value is ComObject com)
                return com;
            if (System.Runtime.InteropServices.Marshal.IsComObject(value))
            {
                IntPtr unk = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(value);
                ComObject wrapped = new ComObject(unk);
                System.Runtime.InteropServices.Marshal.Release(unk);
                return wrapped;
            }
            return new ComObject((IUnknown*)NativeObjects.Obtain<IUnknown>(value));
        }

        /// <summary>Stores the object, with a new reference, at the address held by ppv.</summary>
        public int QueryInterface(Guid riid, ref IntPtr ppv)
        {
            if (Object == null)
                return unchecked((int)0x80004003); // E_POINTER
            Module1.AddRefNativeObject(Object);
            *(IUnknown**)ppv.ToPointer() = Object;
            return 0;
        }

        private void DisposeManaged()
        {
            ReleaseNative();
        }

        private void ReleaseNative()
        {
            Module1.ReleaseNativeObject(Object);
            Object = null;
        }
    }
}
