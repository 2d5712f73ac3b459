/*
 * Drives a frame-by-frame camera-shake analysis of a source clip as a transcoder extra action: the
 * caller repeatedly calls MoveNext and reads Progress. Both of these read a native analysis
 * iterator that stays null until it is set up, so a fresh action reports no progress and no
 * further steps. The deshaker and iterator pointers are released by ReleaseDeshakerAnalyze, which
 * runs from PrvDispose and from both dispose paths.
 */
using System;

using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;

using static melveLia.Medulla.SDK.Mercalli.CDeshakerNative;

namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
{
    /// <summary>
    /// Transcoder action a analyze mercalli analyze file.
    /// </summary>
    public partial class MercalliClipTranscoderAnalyzeAction : MediaClipTranscoderExtraAction
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="sourceClip">Source clip.</param>
        /// <param name="targetClip">Target clip.</param>
        /// <param name="mercalliUnit">Mercalli unit.</param>
        /// <param name="rangeMode">Mercalli analyze rane mode.</param>
        public MercalliClipTranscoderAnalyzeAction(
            MediaClip sourceClip,
            MediaClip targetClip,
            object mercalliUnit,
            MercalliAnalyzeRangeMode rangeMode)
            : base(sourceClip, targetClip)
        {
            // The throwing flag lets the finally block dispose the base part when validation
            // fails, because a throwing constructor hands no object back for the caller to
            // dispose.
            bool throwing = true;
            try
            {
                unsafe
                {
                    this.MercalliUnit = mercalliUnit;
                    this.Deshaker = null;
                    this.Analyzer = null;
                    this.AnalyzeRange = rangeMode;

                    // The source clip is checked through the base property after base
                    // construction, and the unit must be non-null; the target clip is not checked.
                    if (this.SourceClip == null)
                    {
                        throw new NullReferenceException("sourceClip");
                    }
                    if (this.MercalliUnit == null)
                    {
                        throw new NullReferenceException("mercalliUnit");
                    }
                }
                throwing = false;
            }
            finally
            {
                if (throwing == true)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// IDisposable protected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (true == disposing)
            {
                try
                {
                    // dispose managed
                    this.ReleaseDeshakerAnalyze();
                }
                finally
                {
                    // call base
                    base.Dispose(true);
                }
            }
            else
            {
                // Unlike the transcoder, the finalizer path here also runs ReleaseDeshakerAnalyze
                // before the base.
                try
                {
                    // dispose unmanaged
                    this.ReleaseDeshakerAnalyze();
                }
                finally
                {
                    // call base
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Release.
        /// </summary>
        public virtual void PrvDispose()
        {
            this.ReleaseDeshakerAnalyze();
        }

        /// <summary>
        /// Opens the analysis: a deshaker working on the clip's unit reads the source clip's frames,
        /// over its cut range in ClipRange mode (the whole file while a cut point is disabled) and
        /// over the whole file in Process mode.
        /// </summary>
        public override void Begin()
        {
            unsafe
            {
                this.ReleaseDeshakerAnalyze();
                double start = 0.0;
                double end = -1.0;
                MediaClip clip = this.SourceClip;
                if (this.AnalyzeRange == MercalliAnalyzeRangeMode.ClipRange &&
                    clip.CutInTimeCode != TimeCode.Disabled &&
                    clip.CutOutTimeCode != TimeCode.Disabled)
                {
                    start = clip.CutInTimeCode.Time;
                    end = clip.CutOutTimeCode.Time;
                }
                this.Deshaker = CDeshaker_Create();
                CDeshaker_SetUnit(this.Deshaker, this.MercalliUnit);
                this.Analyzer = CDeshaker_CreateAnalysisIterator(this.Deshaker, CDeshaker_OpenFrameSource(clip.FileName, start, end));
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Progress rate (0-1) is a percentage value (0.0 - 1.0) of the MoveNext() process.
        /// </summary>
        public override float Progress
        {
            get
            {
                unsafe
                {
                    // Returns 0 until an iterator exists; after that it returns the iterator's
                    // value, which runs from 0 to 1.
                    if (this.Analyzer==null)
                        return 0.0f;
                    float progress = this.Analyzer->Progress();
                    GC.KeepAlive(this);
                    return progress;
                }
            }
        }

        /// <summary>
        /// Process next step.
        /// </summary>
        /// <returns>True if there is a next else false.</returns>
        public override bool MoveNext()
        {
            unsafe
            {
                if (this.Analyzer==null)
                    return false;
                // A negative result is an error, raised with the source file name. Zero means more
                // frames remain, and any positive value ends the loop. For example, results 0, 0
                // and 1 give true, true and then false.
                int ret = this.Analyzer->MoveNext();
                if (ret < 0)
                {
                    string error = this.SourceClip.FileName;
                    throw(new Exception("Could not analyze frame: " + error));
                }
                GC.KeepAlive(this);
                return ret == 0;
            }
        }

        private object MercalliUnit;
        private unsafe CDeshakerV4* Deshaker;
        private unsafe CDeshakerV4.AnalysisIterator* Analyzer;
        private MercalliAnalyzeRangeMode AnalyzeRange;

        /// <summary>
        /// Releases the iterator before the deshaker it reads; both pointers are null afterwards,
        /// so a second call does nothing.
        /// </summary>
        private unsafe void ReleaseDeshakerAnalyze()
        {
            CDeshakerV4.AnalysisIterator* analyzer = this.Analyzer;
            this.Analyzer = null;
            if (analyzer != null)
            {
                CDeshaker_ReleaseAnalysisIterator(analyzer);
            }

            CDeshakerV4* deshaker = this.Deshaker;
            this.Deshaker = null;
            if (deshaker != null)
            {
                CDeshaker_Release(deshaker);
            }
        }
    }
}
