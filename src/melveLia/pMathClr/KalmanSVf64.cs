/*
 * Allocates a fixed-size unmanaged block, has KalmanNativeState.Construct set it up, and reads
 * three doubles through pointers that KalmanNativeState returns for it. Dispose frees the block
 * and clears the pointer.
 */
using System;
using System.Runtime.InteropServices;
using melveLia.pMath;

namespace melveLia.pMathClr
{
    /// <summary>
    /// Managed wrapper around the native Kalman filter state.
    /// </summary>
    public unsafe class KalmanSVf64 : IDisposable
    {
        /// <summary>
        /// Bytes requested from AllocHGlobal for the native state.
        /// </summary>
        private const int NativeStateSize = 88;

        private KalmanNativeState* mK;

        public KalmanSVf64()
        {
            KalmanNativeState* state = (KalmanNativeState*)Marshal.AllocHGlobal(NativeStateSize);
            // Set only after the try body finishes, so if Construct throws, the finally block
            // frees the raw allocation.
            bool constructed = false;
            KalmanNativeState* result;
            try
            {
                if (state != null)
                    result = KalmanNativeState.Construct(state);
                else
                    result = null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    Marshal.FreeHGlobal((IntPtr)state);
            }
            // Holds Construct's returned pointer, or null when the allocation pointer was null.
            mK = result;
        }

        public double Value
        {
            get
            {
                return *KalmanNativeState.Value(mK);
            }
        }

        public double Velocity
        {
            get
            {
                return *KalmanNativeState.Velocity(mK);
            }
        }

        public double Variance
        {
            get
            {
                return *KalmanNativeState.Variance(mK);
            }
        }

        private void ReleaseState()
        {
            // Clearing mK makes a repeated Dispose pass IntPtr.Zero, which FreeHGlobal ignores.
            Marshal.FreeHGlobal((IntPtr)mK);
            mK = null;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                ReleaseState();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
