namespace melveLia.MedullaClr.MediaClr
{
    /// <summary>
    /// Keyframe editor of a parameter over a time range.
    /// </summary>
    public interface IMediaKeyframeTimeBoundsEditorService : IMediaKeyframeEditorService
    {
    }
}
