namespace melveLia.MedullaClr.MediaClr {
    /// <summary>
    /// The rest of MediaDXGraphicsClr (MediaDXGraphicsClr.cs): releasing the graphics objects.
    /// </summary>
    public unsafe partial class MediaDXGraphicsClr {
        /// <summary>
        /// Releases the view tools, then the graphics object, and drops the open device context.
        /// </summary>
        public void Close() {
            if (mVTools != null) {
                Module1.ReleaseNativeObject(mVTools);
                mVTools = null;
            }
            if (mG != null) {
                Module1.ReleaseNativeObject(mG);
                mG = null;
            }
            mOpenHDC = null;
            CloseBuffer();
        }
    }
}
