using System;

namespace melveLia.MedullaClr.MediaClr
{
    /// <summary>
    /// Transcodes one source clip into a target file, frame by frame. Results follow HRESULT:
    /// negative fails; NextFrame gives 0 while frames follow and 1 after the last one.
    /// </summary>
    public interface IMediaTranscoderClr : IDisposable
    {
        int Create();

        int Begin();

        int NextFrame();

        int Finish();

        int Abort();

        /// <summary>Frames done (head) of all frames (tail).</summary>
        int GetProgress(out long head, out long tail);
    }
}
