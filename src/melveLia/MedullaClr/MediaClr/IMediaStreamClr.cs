using System;

namespace melveLia.MedullaClr.MediaClr
{
    /// <summary>
    /// A stream of a transcoder's render graph: a source stream or the output of a render frame
    /// operator over input streams.
    /// </summary>
    public interface IMediaStreamClr
    {
        /// <summary>MediaParam.StreamType_Video or StreamType_Audio.</summary>
        Guid StreamType { get; }
    }
}
