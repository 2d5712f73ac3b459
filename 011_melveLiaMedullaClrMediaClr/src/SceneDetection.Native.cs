namespace melveLia.MedullaClr.MediaClr {
    /// <summary>
    /// The rest of SceneDetection (SceneDetection.cs): releasing the detector and its scenes.
    /// </summary>
    public unsafe partial class SceneDetection {
        public void Close() {
            if (mSceneStack != null) {
                Module1.ReleaseNativeObject(mSceneStack);
                mSceneStack = null;
            }
            if (mDetector != null) {
                Module1.ReleaseNativeObject(mDetector);
                mDetector = null;
            }
        }
    }
}
