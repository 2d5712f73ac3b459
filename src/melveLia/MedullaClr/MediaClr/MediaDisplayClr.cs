/*
 * Keeps display settings in managed fields next to a pointer to a native display object and a
 * window handle. The constructor sets the pointer to null and both zero-parallax depth and zoom to
 * 1.0, leaving the rotations at 0. The properties only read or write those fields. Disposing
 * forwards to Close, then finalization is suppressed.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using melveLia.Medulla;

namespace melveLia.MedullaClr.MediaClr {
    public partial class MediaDisplayClr : IDisposable {
        public unsafe MediaDisplayClr() {
            mDisplay = null;
            mZeroParallaxDepth = 1.0f;
            mZoom = 1.0f;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            Close();
        }
        /// <summary>
        /// KeepAlive holds the instance reachable until Dispose(true) and SuppressFinalize have
        /// both returned, so it cannot be collected partway through.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Setters store values as given, with no range check, and nothing here passes them on to
        /// mDisplay.
        /// </summary>
        public Guid DisplayType {
            [System.Diagnostics.DebuggerStepThrough]
            get { return this.mDisplayType; }
            set { this.mDisplayType = value; }
        }

        public float ZeroParallaxDepth {
            [System.Diagnostics.DebuggerStepThrough]
            get { return this.mZeroParallaxDepth; }
            set { this.mZeroParallaxDepth = value; }
        }

        public float Zoom {
            [System.Diagnostics.DebuggerStepThrough]
            get { return this.mZoom; }
            set { this.mZoom = value; }
        }

        public float RotationXAxis {
            [System.Diagnostics.DebuggerStepThrough]
            get { return this.mRotationXAxis; }
            set { this.mRotationXAxis = value; }
        }

        public float RotationYAxis {
            [System.Diagnostics.DebuggerStepThrough]
            get { return this.mRotationYAxis; }
            set { this.mRotationYAxis = value; }
        }

        public float RotationZAxis {
            [System.Diagnostics.DebuggerStepThrough]
            get { return this.mRotationZAxis; }
            set { this.mRotationZAxis = value; }
        }

        public Guid DisplayOrientation {
            [System.Diagnostics.DebuggerStepThrough]
            get { return this.mDisplayOrientation; }
            set    { this.mDisplayOrientation = value; }
        }

        #region Fields
        nint Hwnd;
        /// <summary>
        /// Native display pointer, null after construction.
        /// </summary>
        unsafe melveLia.Medulla.Media.IMediaDisplay*	mDisplay;
        Guid	mDisplayType;
        float	mZeroParallaxDepth;
        float	mZoom;
        float	mRotationXAxis;
        float	mRotationYAxis;
        float	mRotationZAxis;
        Guid	mDisplayOrientation;
        #endregion
    }
}
