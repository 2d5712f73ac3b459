using System;

namespace melveLia.MedullaClr.MediaClr {
    /// <summary>
    /// The rest of MediaSimpleTranscoderClr (MediaSimpleTranscoderClr.cs): one engine process
    /// that transcodes the source file straight into the target file.
    /// </summary>
    public unsafe partial class MediaSimpleTranscoderClr {
        private const int E_FAIL = unchecked((int)0x80004005);

        /// <summary>
        /// Starts the process with the cut, the enabled streams, the video codec and pixel size.
        /// Encrypted sources or targets can't be handled by the engine and fail.
        /// </summary>
        public virtual int Begin() {
            MediaSimpleTranscoderClr_Release();
            if (mSourceCryptType != Guid.Empty || mTargetCryptType != Guid.Empty)
                return E_FAIL;
            mTranscoderProcess = Module1.StartTranscoderProcess(mSourceFileName, mTargetFileName, mCutIn, mCutOut, mVideoEnabled, mAudioEnabled, mVideoCodec, mPixelSize);
            return mTranscoderProcess != null ? 0 : E_FAIL;
        }

        /// <summary>
        /// Waits for the process's next progress step: 0 while it runs, 1 when it is done.
        /// </summary>
        public virtual int NextFrame() {
            return Module1.TranscoderProcessNext(mTranscoderProcess);
        }

        public virtual int Finish() {
            int hr = Module1.TranscoderProcessFinish(mTranscoderProcess);
            MediaSimpleTranscoderClr_Release();
            return hr;
        }

        public virtual int GetProgress(out long head, out long tail) {
            return Module1.TranscoderProcessProgress(mTranscoderProcess, out head, out tail);
        }

        private void MediaSimpleTranscoderClr_Release() {
            if (mTranscoderProcess != null) {
                Module1.TranscoderProcessAbort(mTranscoderProcess);
                Module1.ReleaseNativeObject(mTranscoderProcess);
                mTranscoderProcess = null;
            }
        }
    }
}
