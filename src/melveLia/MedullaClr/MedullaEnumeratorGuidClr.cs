/*
 * Enumerates GUIDs from a native enumerator pointer as a managed IEnumerator<Guid>. Both Current
 * properties read through GetCurrent; the non-generic one boxes the Guid into an object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr
{
    public partial class MedullaEnumeratorGuidClr : IEnumerator<Guid>
    {
        private unsafe melveLia.Medulla.IEnumeratorGUID* mEnum;

        object IEnumerator.Current
        {
            get
            {
                return GetCurrent();
            }
        }

        public virtual Guid Current
        {
            get
            {
                return GetCurrent();
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Explicit disposal goes through DisposeManaged; the non-disposing path goes only
            // through ReleaseNative.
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
