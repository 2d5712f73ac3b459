/*
 * Owns a raw IUnknown pointer and turns it into managed forms. GetWrapperObject looks up the
 * engine object behind the pointer. Interface<T> wraps that object in a ComInterface<T> that casts
 * it to T. Dispose routes to DisposeManaged when disposing is true and to ReleaseNative otherwise.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using melveLia.MedullaClr;

namespace melveLia.MedullaClr
{
    public partial class ComObject : IDisposable
    {
        private unsafe IUnknown* Object;

        public unsafe static ComObject Create(Guid clsid)
        {
            // Forwards to the two-argument overload with the second argument fixed to true.
            return Create(clsid, true);
        }

        public unsafe object GetWrapperObject()
        {
            checked
            {
                nint intPtr;
                IUnknown* unknown = Object;
                // A null pointer throws before any lookup, so calling Interface<T> on an empty
                // object fails here rather than inside ComInterface.
                if (unknown == null)
                {
                    throw new NullReferenceException("Object");
                }
                intPtr = new IntPtr((void*)unknown);
                // The engine object behind the pointer (a runtime-callable wrapper for a COM
                // object). Callers such as Interface<T> hand it to ComInterface, which releases it.
                object objectForIUnknown = Module1.ObjectOf(unknown);
                GC.KeepAlive(this);
                return objectForIUnknown;
            }
        }

        public ComInterface<T> Interface<T>()
        {
            return new ComInterface<T>(GetWrapperObject());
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
