/*
 * Holds the managed side of a native media graphics object: raw pointers to a graphics interface,
 * a view-tools interface and an open device-context handle, next to display settings for type,
 * orientation, zero-parallax depth, zoom and three axis rotations. Disposing forwards to Close.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using melveLia.Medulla;

namespace melveLia.MedullaClr.MediaClr {
    public unsafe partial class MediaDXGraphicsClr : IDisposable {
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            Close();
        }
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #region Fields
        unsafe melveLia.Medulla.Media.IMediaDXGraphicsMS*            mG;
        unsafe melveLia.Medulla.Media.IMediaDXGraphicsViewTools*     mVTools;
        unsafe global::HDC__*          mOpenHDC;
        Guid mDisplayType;
        Guid mDisplayOrientation;
        float mZeroParallaxDepth;
        float mZoom;
        float mRotationXAxis;
        float mRotationYAxis;
        float mRotationZAxis;
        #endregion
    }
}
