namespace melveLia.MedullaClr.MediaClr {
    /// <summary>
    /// The rest of MediaSphericalDisplayMetricClr (MediaDisplayMetric.cs): releasing the engine's
    /// spherical metric.
    /// </summary>
    public partial class MediaSphericalDisplayMetricClr {
        private unsafe void MediaSphericalDisplayMetricClr_Release() {
            if (mDisplay != null) {
                Module1.ReleaseNativeObject(mDisplay);
                mDisplay = null;
            }
        }
    }
}
