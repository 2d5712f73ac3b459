/*
 * Defines a point transform contract for display metrics and one spherical variant. The spherical
 * class holds a native spherical-metric pointer, view parameters and a
 * SphericalVideoCaptureMetric, and releases its native side on Dispose. Its TransformPoint2f
 * returns the point unchanged.
 */
using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr.MediaClr {
    public abstract class MediaDisplayMetricClr {
        public abstract System.Drawing.PointF TransformPoint2f(System.Drawing.PointF p);

        public MediaDisplayMetricClr() {
        }
    }

    public partial class MediaSphericalDisplayMetricClr : MediaDisplayMetricClr, IDisposable {
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            MediaSphericalDisplayMetricClr_Release();
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Identity mapping: (0.25, 0.75) comes back as (0.25, 0.75), whatever the stored zoom or
        /// rotations.
        /// </summary>
        public override PointF TransformPoint2f(PointF p) {
            return p; 
        }

        #region Fields
        unsafe melveLia.Medulla.Media.IMediaDisplaySphericalMetric* mDisplay;
        float IPD;
        float Zoom;
        float ZeroParallaxDepth;
        float RotationXAxis;
        float RotationYAxis;
        float RotationZAxis;
        SphericalVideoCaptureMetric SVCM;
        #endregion
    }
}
