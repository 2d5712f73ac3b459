/*
 * Collects the settings of a transcode job: source and target file names, cut-in and cut-out time
 * codes, which streams are on, GUID choices for encode profile, video format and codecs, an output
 * pixel size, and crypt types and keys for both sides. The constructor starts with no native
 * transcoder process, both cuts disabled and both streams enabled. Create and Abort are virtual
 * and return 0 here, so any real work comes from an override. Dispose calls the release routine.
 */
using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr.MediaClr {
    public unsafe partial class MediaSimpleTranscoderClr : IMediaTranscoderClr {
        /// <summary>
        /// File names and keys stay null and PixelSize stays 0 by 0 until a caller sets them.
        /// </summary>
        public MediaSimpleTranscoderClr() {
            mTranscoderProcess = null;
            CutIn     = TimeCode.Disabled;
            CutOut    = TimeCode.Disabled;
            VideoEnabled = true;
            AudioEnabled = true;
        }

        #region Fields
        string   mSourceFileName;
        string   mTargetFileName;
        TimeCode mCutIn;
        TimeCode mCutOut;
        bool     mVideoEnabled;
        bool     mAudioEnabled;
        Guid     mEncodeProfile;
        Guid     mVideoFormat;
        Guid     mVideoCodec;
        Guid     mAudioCodec;
        Size     mPixelSize;
        Guid     mSourceCryptType;
        Guid     mTargetCryptType;
        String   mSourceCryptKey;
        String   mTargetCryptKey;
        #endregion

        public String SourceFileName {
            get { return mSourceFileName; }
            set { mSourceFileName = value; }
        }

        public String TargetFileName {
            get { return mTargetFileName; }
            set { mTargetFileName = value; }
        }

        public TimeCode CutIn {
            get { return mCutIn; }
            set { mCutIn      = value; }
        }

        public TimeCode CutOut {
            get { return mCutOut; }
            set { mCutOut      = value; }
        }

        /// <summary>
        /// MarshalAs U1 makes the getter's return and the setter's argument marshal as a single
        /// byte when crossing into native code.
        /// </summary>
        public bool VideoEnabled {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return mVideoEnabled; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { mVideoEnabled = value; }
        }

        public bool AudioEnabled {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return mAudioEnabled; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { mAudioEnabled = value; }
        }

        public Guid EncodeProfile {
            get { return mEncodeProfile; }
            set { mEncodeProfile = value; }
        }

        public Guid VideoFormat {
            get { return mVideoFormat; }
            set { mVideoFormat = value; }
        }

        public Guid VideoCodec {
            get { return mVideoCodec; }
            set { mVideoCodec = value; }
        }

        public Guid AudioCodec {
            get { return mAudioCodec; }
            set { mAudioCodec = value; }
        }

        public System.Drawing.Size PixelSize {
            get { return mPixelSize; }
            set { mPixelSize      = value; }
        }

        public Guid SourceCryptType {
            get { return mSourceCryptType; }
            set { mSourceCryptType = value; }
        }

        public Guid TargetCryptType {
            get { return mTargetCryptType; }
            set { mTargetCryptType = value; }
        }

        /// <summary>
        /// Keys are kept as given; nothing here checks that a key matches its crypt type.
        /// </summary>
        public String SourceCryptKey {
            get { return mSourceCryptKey; }
            set { mSourceCryptKey = value; }
        }

        public String TargetCryptKey {
            get { return mTargetCryptKey; }
            set { mTargetCryptKey = value; }
        }

        /// <summary>
        /// Returns 0 without doing any work; the int is a status code for a derived class to
        /// supply.
        /// </summary>
        public virtual int Create() {
            return 0;
        }

        public virtual int Abort() {
            return 0;
        }

        /// <summary>
        /// Ignores the disposing flag; the release routine runs the same way whatever is passed.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            MediaSimpleTranscoderClr_Release();
        }
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Native transcoder process pointer, set to null by the constructor.
        /// </summary>
        private melveLia.Medulla.Media.IMediaTranscoderProcess* mTranscoderProcess;
    }
}
