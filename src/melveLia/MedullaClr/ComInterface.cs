/*
 * Holds a managed wrapper object together with its cast to the interface type T, and drops the
 * wrapper's COM reference when disposed. The constructor performs the cast once and keeps both the
 * wrapper and the result. ReleaseNative is reached from both Dispose branches and from
 * DisposeManaged. It clears WrapperObject, so a second call finds nothing and does nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr
{
    public class ComInterface<T> : IDisposable
    {
        private Object WrapperObject;
        private T Intf;

        public T Interface { get { return Intf; } }

        public Object InnerObject { get { return WrapperObject; } }

        private void DisposeManaged()
        {
            ReleaseNative();
        }

        private void ReleaseNative()
        {
            Object mWrapperObject = WrapperObject;
            if (mWrapperObject != null)
            {
                // Only runtime-callable wrappers hold a COM reference; engine objects of the
                // stand-in are managed and left to the collector.
                if (Marshal.IsComObject(mWrapperObject))
                    Marshal.ReleaseComObject(mWrapperObject);
                WrapperObject = null;
            }
        }

        /// <summary>
        /// If the cast to T throws, the local still holds the wrapper, and the finally block
        /// releases its COM reference. On success the local is cleared first, so the finally block
        /// skips the release and WrapperObject keeps ownership.
        /// </summary>
        public ComInterface(Object wrapperObject)
        {
            if (wrapperObject == null)
            {
                throw new NullReferenceException("wrapperObject");
            }
            WrapperObject = wrapperObject;
            try
            {
                Intf = (T)WrapperObject;
                wrapperObject = null;
            }
            finally
            {
                if (wrapperObject != null && Marshal.IsComObject(wrapperObject))
                {
                    Marshal.ReleaseComObject(wrapperObject);
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the same T value that the Interface property returns.
        /// </summary>
        [SpecialName]
        public T op_Implicit()
        {
            return Intf;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseNative();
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
