using System.Drawing;

namespace melveLia.MedullaClr.MediaClr
{
    /// <summary>
    /// Renders one output frame from the frames of its input streams at the same time code.
    /// </summary>
    public interface IMediaRenderFrameOperatorClr
    {
        /// <summary>
        /// inputs are the input streams' frames in the order the streams were composed; the
        /// operator returns a new bitmap and leaves the inputs as they are.
        /// </summary>
        Bitmap RenderFrame(TimeCode tc, Bitmap[] inputs);
    }
}
