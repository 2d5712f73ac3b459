/*
 * Builds the export render path for one clip. It wraps the clip's source video stream in a
 * stabilization render operator and hands the result to the export span, after passing it through
 * the base class splitscreen composition. Create delegates to PerformBestRenderCreate. The native
 * engine pointer is null after construction and is released by ReleaseEngine, which runs from both
 * Cleanup and Dispose(true).
 */
using System;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;

using static melveLia.Medulla.SDK.Mercalli.CDeshakerNative;

namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
{
    /// <summary>
    /// Mercalli clip transcoder.
    /// </summary>
    public partial class MercalliClipTranscoder : MediaBaseTranscoderClr
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="config">MediaTranscoderConfigClr reference.</param>
        /// <param name="mercalliUnit">Mercalli unit.</param>
        public MercalliClipTranscoder(
            MediaTranscoderConfigClr config,
            object mercalliUnit)
            : base(config)
        {
            unsafe
            {
                // The unit is kept as given and the engine starts as null, so nothing native is
                // acquired in the constructor.
                this.MercalliUnit = mercalliUnit;
                this.Engine = null;
            }
        }

        /// <summary>
        /// IMediaTranscoderClr.
        /// </summary>
        public override int Create()
        {
            return this.PerformBestRenderCreate();
        }

        /// <summary>
        /// IMediaTranscoderClr.
        /// </summary>
        protected override void SetupSpan(ExportSetupSpan span)
        {
        }

        /// <summary>
        /// IMediaTranscoderClr.
        /// </summary>
        protected override void CreateAndAddVideoStream(ExportSetupSpan span)
        {
            // get source stream
            ComInterface<IMediaStreamClr> srcVideo = this.SourceVideoStream();

            // compose stream to render operator
            ComInterface<IMediaStreamClr>[] inVideo = new ComInterface<IMediaStreamClr>[1];
            inVideo[0] = srcVideo;
            // The operator from CreateVidRenderOperator receives exactly one input, the source
            // video, and its output stream is what gets composed for the span.
            ComInterface<IMediaStreamClr> outVideo = base.ComposeVideoStream(CreateVidRenderOperator(), inVideo);

            // setup job with Splitscreen automation
            span.AddOperatorStream(base.AutoComposeSplitscreenStream(outVideo));
            GC.KeepAlive(this);
        }

        /// <summary>
        /// IMediaTranscoderClr.
        /// </summary>
        protected override void Cleanup()
        {
            // release engine
            this.ReleaseEngine();
        }

        /// <summary>
        /// IDisposable protected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (true == disposing)
            {
                // ReleaseEngine sits inside try so that base.Dispose(true) still runs if it
                // throws. The finalizer path skips ReleaseEngine and goes straight to the base.
                try
                {
                    // dispose managed
                    this.ReleaseEngine();
                }
                finally
                {
                    // call base
                    base.Dispose(true);
                }
            }
            else
            {
                // call base
                base.Dispose(false);
            }
        }

        private object MercalliUnit;
        private unsafe IMercalliEngineV4* Engine;

        /// <summary>
        /// Creates the render engine on the unit (replacing one from an earlier Create) and hands
        /// out its video render operator, which stabilizes each frame with the unit's analysis.
        /// </summary>
        private unsafe ComInterface<IMediaRenderFrameOperatorClr> CreateVidRenderOperator()
        {
            this.ReleaseEngine();
            this.Engine = CMercalliEngine_Create(this.MercalliUnit);
            ComInterface<IMediaRenderFrameOperatorClr> renderOperator = new ComInterface<IMediaRenderFrameOperatorClr>(CMercalliEngine_GetRenderOperator(this.Engine));
            GC.KeepAlive(this);
            return renderOperator;
        }

        /// <summary>
        /// Releases the render engine; the pointer is null afterwards, so a second call does
        /// nothing.
        /// </summary>
        private unsafe void ReleaseEngine()
        {
            IMercalliEngineV4* engine = this.Engine;
            this.Engine = null;
            if (engine != null)
            {
                CMercalliEngine_Release(engine);
            }
        }
    }
}
