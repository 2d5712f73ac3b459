/*
 * Pairs a source clip with a target clip for one transcoding job. The base class reports the
 * clips' file names, trim points, duration and progress, and offers empty lifecycle hooks (Create,
 * Begin, NextFrame, Finish, Abort) for subclasses to override. The shell subclass passes each hook
 * to an IMediaTranscoderClr and turns a negative status into an exception. It computes progress as
 * Head divided by Tail. Only an explicit Dispose reaches the wrapped transcoder, which is aborted
 * and then disposed; the finalizer skips that step.
 */
using System;
using System.Diagnostics;

namespace melveLia.MedullaClr.MediaClr.Service
{
    /// <summary>
    /// The debugger evaluates these properties, so showing this object in the debugger calls
    /// GetFullFileName on both clips.
    /// </summary>
    [DebuggerDisplay("SourceFileName:{SourceFileName} TargetFileName:{TargetFileName} Duration:{Duration}")]
    public class MediaClipTranscoder : IDisposable
    {
        public MediaClipTranscoder(MediaClip sourceClip, MediaClip targetClip)
        {

            SourceClip = sourceClip;
            TargetClip = targetClip;

        }

        /// <summary>
        /// destructor
        /// </summary>
        ~MediaClipTranscoder()
        {

            // Passing false makes Dispose(bool) skip PrvDispose, so the wrapped transcoder is
            // never touched from the finalizer thread.
            Dispose(false);
        }

        /// <summary>
        /// IDisposable interface member. This method implements the IDisposable pattern in accordance to Microsoft. 
        /// </summary>
        public void Dispose()
        {

            Dispose(true);
            // Suppressing finalization after an explicit dispose stops the finalizer from later
            // running Dispose(false) a second time.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {

            if (disposing)
            {
                // PrvDispose is the cleanup point that subclasses override, and it runs only on
                // the explicit Dispose path.
                PrvDispose();
            }
        }

        public virtual void PrvDispose()
        {
        }


        public MediaClip TargetClip { get; protected set; }
        public MediaClip SourceClip { get; protected set; }
        public IMediaMonolithicTranscoderClr MonolithicTranscoder { get; set; }


        public string SourceFileName
        {

            get
            {

                if (SourceClip != null)
                {

                    // With no source clip the result is null, so the debugger display and the
                    // exception messages in the shell can contain an empty name.
                    return SourceClip.GetFullFileName();
                }

                return null;
            }
        }

        public string TargetFileName
        {

            get
            {

                if (TargetClip != null)
                {

                    return TargetClip.GetFullFileName();
                }

                return null;
            }
        }

        /// <summary>
        /// Returns 0 with no target clip and a fixed 100 when either cut point is Disabled.
        /// Otherwise it returns the cut-out time minus the cut-in time, so cut-in 2.5 and cut-out
        /// 10 give 7.5 in whatever unit TimeCode.Time holds.
        /// </summary>
        public float Duration
        {

            get
            {

                if (TargetClip == null)
                {

                    return 0;
                }

                if(
                    TargetClip.CutInTimeCode == TimeCode.Disabled ||
                    TargetClip.CutOutTimeCode == TimeCode.Disabled
                    )
                {

                    return 100f;
                }

                return (float)(TargetClip.CutOutTimeCode.Time - TargetClip.CutInTimeCode.Time);
            }
        }

        public TimeCode CutInTimeCode
        {

            get
            {

                if (TargetClip == null)
                {

                    // Returns the same Disabled value that Duration tests for, so a missing target
                    // clip looks like an untrimmed clip to callers.
                    return TimeCode.Disabled;
                }

                return TargetClip.CutInTimeCode;
            }
        }

        public TimeCode CutOutTimeCode
        {

            get
            {

                if (TargetClip == null)
                {

                    return TimeCode.Disabled;
                }

                return TargetClip.CutOutTimeCode;
            }
        }

        /// <summary>
        /// The base always reports 0; MediaClipTranscoderShell overrides this with the transcoder's
        /// own counters.
        /// </summary>
        public virtual float Progress
        {

            get
            {

                return 0;
            }
        }

        public virtual void Create()
        {
        }

        public virtual void Begin()
        {
        }

        public virtual void Finish()
        {
        }

        public virtual void Abort()
        {
        }

        /// <summary>
        /// The base reports false at once; in the shell, true means the transcoder returned exactly
        /// 0 for the frame.
        /// </summary>
        public virtual bool NextFrame()
        {

            return false;
        }

        public virtual Object GetExtraObject(Guid key)
        {

            return null;
        }
    }

    public class MediaClipTranscoderShell : MediaClipTranscoder
    {

		/// <summary>
		/// Set once in the constructor, which throws on null, so the lifecycle overrides call it
		/// without a null check.
		/// </summary>
		private IMediaTranscoderClr Transcoder;


        public MediaClipTranscoderShell(MediaClip sourceClip, MediaClip targetClip, IMediaTranscoderClr transcoder)
            : base(sourceClip, targetClip)
        {

            if (transcoder == null)
            {

                // The null transcoder is rejected before anything is stored.
                throw new NullReferenceException("transcoder");
            }

            Transcoder = transcoder;
            // Only a MediaBaseTranscoderClr gets a MediaServiceDirectOpenMedia built over the
            // source clip as its SourceOpenable; other implementations are used as given.
            if (transcoder is MediaBaseTranscoderClr)
            {

                ((MediaBaseTranscoderClr)transcoder).SourceOpenable = new MediaServiceDirectOpenMedia(sourceClip, true);
            }
        }

        /// <summary>
        /// The explicit casts throw InvalidCastException if the config holds clip objects that are
        /// not MediaClip instances.
        /// </summary>
        public MediaClipTranscoderShell(MediaTranscoderConfigClr config, IMediaTranscoderClr transcoder)
            : this((MediaClip)config.SourceClip, (MediaClip)config.TargetClip, transcoder)
        {
        }

        /// <summary>
        /// Builds the transcoder from the same config, so on this path the SourceOpenable branch
        /// above always applies.
        /// </summary>
        public MediaClipTranscoderShell(MediaTranscoderConfigClr config)
            : this(config, new MediaBaseTranscoderClr(config))
        {
        }



        public override float Progress
        {

            get
            {

                if (Transcoder == null)
                {

                    return 0;
                }

                long Head, Tail;
                // A negative result from GetProgress means the counters are not usable, and
                // progress reads as 0.
                if(Transcoder.GetProgress(out Head, out Tail) < 0)
                {

                    return 0;
                }

                // Guards the division. For example, Head 30 and Tail 120 give 0.25, while a Tail
                // of 0 gives 0 instead of infinity or NaN.
                if(Tail < 1)
                {

                    return 0;
                }                

                return (float)Head / (float)Tail;
            }
        }


        public override void PrvDispose()
        {

            if(Transcoder != null)
            {

                // Abort is called before Dispose, and its status is ignored here, unlike the Abort
                // override, which throws on a negative result.
                Transcoder.Abort();
                Transcoder.Dispose();
            }
        }

        public override void Create()
        {

            // Each lifecycle override throws a plain Exception naming the source file when the
            // transcoder returns a negative status.
            if(Transcoder.Create() < 0)
            {

                throw new Exception("Transcoder.Create failed: " + SourceFileName);
            }
        }

        public override void Begin()
        {

            if(Transcoder.Begin() < 0)
            {

                throw new Exception("Transcoder.Begin failed: " + SourceFileName);
            }
        }

        public override void Finish()
        {

            if(Transcoder.Finish() < 0)
            {

                throw new Exception("Transcoder.Finish failed: " + SourceFileName);
            }
        }

        public override void Abort()
        {

            if(Transcoder.Abort() < 0)
            {

                throw new Exception("Transcoder.Abort failed: " + SourceFileName);
            }
        }

        public override bool NextFrame()
        {

            int ret = Transcoder.NextFrame();
            if (ret < 0)
            {

                throw new Exception("Transcoder.NextFrame failed: " + SourceFileName);
            }

            // A negative status has already thrown; 0 maps to true and any positive value maps to
            // false.
            return ret == 0;
        }
    }
}
