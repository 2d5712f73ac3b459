using melveLia.Medulla.Media;

namespace melveLia.MedullaClr.MediaClr {
    /// <summary>
    /// The rest of SceneDetection (SceneDetection.cs): the engine's asynchronous detector finds
    /// the scenes of a media file; once it has finished, its scene stack holds each scene's range.
    /// </summary>
    public unsafe partial class SceneDetection {
        /// <summary>
        /// Starts detecting the scenes of the media file; false when the file has no video.
        /// </summary>
        public bool Open(string fileName) {
            Close();
            mDetector = Module1.SceneDetectorStart(fileName);
            return mDetector != null;
        }

        /// <summary>
        /// True once the detector has gone through the whole file.
        /// </summary>
        public bool Finished {
            get { return mDetector != null && Module1.SceneDetectorFinished(mDetector); }
        }

        /// <summary>
        /// The scenes found, in order, each as its range of the file; empty until Finished.
        /// </summary>
        public TimeBounds[] Scenes {
            get {
                if (!Finished)
                    return new TimeBounds[0];
                if (mSceneStack == null)
                    mSceneStack = Module1.SceneDetectorScenes(mDetector);
                var scenes = new TimeBounds[Module1.SceneStackCount(mSceneStack)];
                for (int i = 0; i < scenes.Length; i++) {
                    TimeBounds_Type scene = Module1.SceneStackAt(mSceneStack, i);
                    scenes[i] = new TimeBounds(TimeCode.FromTimeCode_Type(scene.Start), TimeCode.FromTimeCode_Type(scene.Duration));
                }
                return scenes;
            }
        }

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
