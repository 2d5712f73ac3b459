using System;

namespace melveLia.MedullaClr.MediaClr
{
    /// <summary>
    /// A transcoder that writes several source clips, one after another, into one target file.
    /// </summary>
    public interface IMediaMonolithicTranscoderClr : IDisposable
    {
        string TargetFileName { get; }

        /// <summary>Ends the target file; later calls do nothing.</summary>
        void Close();
    }
}
