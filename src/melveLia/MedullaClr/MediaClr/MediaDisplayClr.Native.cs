namespace melveLia.MedullaClr.MediaClr {
    /// <summary>
    /// The rest of MediaDisplayClr (MediaDisplayClr.cs): ending the engine's display.
    /// </summary>
    public partial class MediaDisplayClr {
        /// <summary>
        /// Releases the engine display and forgets the window; later calls do nothing.
        /// </summary>
        public unsafe void Close() {
            if (mDisplay != null) {
                Module1.ReleaseNativeObject(mDisplay);
                mDisplay = null;
            }
            Hwnd = 0;
        }
    }
}
