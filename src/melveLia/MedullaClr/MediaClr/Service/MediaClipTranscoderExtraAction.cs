/*
 * Provides the default behaviour for an extra action tied to a source and target clip pair: empty
 * text, zero progress, MoveNext false and no extra objects, all of them virtual for subclasses to
 * replace. Duration follows the same rules as MediaClipTranscoder, computed from the target clip's
 * cut points. Disposal follows the dispose pattern, with an empty Dispose(bool) that subclasses
 * can fill.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.Service
{
    public class MediaClipTranscoderExtraAction : IDisposable
    {

        public MediaClipTranscoderExtraAction(MediaClip sourceClip, MediaClip targetClip)
        {

            SourceClip = sourceClip;
            TargetClip = targetClip;
        }

        /// <summary>
        /// destructor
        /// </summary>
        ~MediaClipTranscoderExtraAction()
        {

            // Passing false tells an overriding Dispose(bool) that it runs from the finalizer and
            // must not touch other managed objects.
            Dispose(false);
        }

        /// <summary>
        /// IDisposable interface member. This method implements the IDisposable pattern in accordance to Microsoft. 
        /// </summary>
        public void Dispose()
        {

            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Does nothing in the base; after an explicit Dispose, finalization is suppressed, so an
        /// override runs once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {

        }


        public MediaClip TargetClip { get; protected set; }
        public MediaClip SourceClip { get; protected set; }


        public virtual string Text
        {

            get
            {

                return "";
            }
        }

        /// <summary>
        /// Returns 0 with no target clip, a fixed 100 when either cut point is Disabled, and
        /// otherwise cut-out time minus cut-in time.
        /// </summary>
        public virtual float Duration
        {

            get
            {

                if (TargetClip == null)
                {

                    return 0;
                }

                if (
                    TargetClip.CutInTimeCode == TimeCode.Disabled ||
                    TargetClip.CutOutTimeCode == TimeCode.Disabled
                    )
                {

                    return 100f;
                }

                return (float)(TargetClip.CutOutTimeCode.Time - TargetClip.CutInTimeCode.Time);
            }
        }

        public virtual float Progress
        {

            get
            {

                return 0;
            }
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
        /// Returns false in the base, so an action that does not override it reports no further
        /// step.
        /// </summary>
        public virtual bool MoveNext()
        {

            return false;
        }

        public virtual Object GetExtraObject(Guid key)
        {

            return null;
        }
    }
}
