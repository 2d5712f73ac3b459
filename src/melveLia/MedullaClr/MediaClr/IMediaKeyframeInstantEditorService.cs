using System;

namespace melveLia.MedullaClr.MediaClr
{
    /// <summary>
    /// Keyframe editor of a parameter's value at an instant.
    /// </summary>
    public interface IMediaKeyframeInstantEditorService : IMediaKeyframeEditorService
    {
        /// <summary>The parameter edited.</summary>
        Guid ID { get; }
    }
}
