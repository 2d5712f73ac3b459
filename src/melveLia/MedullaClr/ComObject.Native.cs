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
        /// Wraps a value object handed out as a plain object (a project unit); a ComObject stays
        /// itself.
        /// </summary>
        public static ComObject FromIValue(object value)
        {
            if (value is ComObject com)
                return com;
            return FromIUnknown(value, Guid.Empty);
        }

        /// <summary>Wraps an engine object (e.g. an IMedia) handed out as a plain object.</summary>
        public static ComObject FromIUnknown(object value, Guid iid)
        {
            if (value == null)
                throw new NullReferenceException("value");
            IUnknown* p = Module1.UnknownOf(value);
            ComObject result = new ComObject(p);
            Module1.ReleaseNativeObject(p);
            return result;
        }

        /// <summary>The engine object this wraps (e.g. an IMediaFrame).</summary>
        internal object Target
        {
            get { return Module1.ObjectOf(NativePointer); }
        }

        /// <summary>Lets go of the held reference, as Dispose does.</summary>
        public void Release()
        {
            Dispose();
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
