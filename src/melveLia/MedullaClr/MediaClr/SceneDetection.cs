/*
 * Wraps a native asynchronous scene detector and a native IStack, both held as raw pointers that
 * the constructor sets to null. Disposing forwards to Close and then suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using melveLia.Medulla;


namespace melveLia.MedullaClr.MediaClr {
    public unsafe partial class SceneDetection : IDisposable {
        public SceneDetection() {
            mDetector = null;
            mSceneStack = null;
        }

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
        private unsafe melveLia.Medulla.Media.IMediaAsyncSceneDetector*	mDetector;
        private unsafe IStack*	mSceneStack;
        #endregion
    }
}
