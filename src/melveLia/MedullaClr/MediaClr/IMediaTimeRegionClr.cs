namespace melveLia.MedullaClr.MediaClr
{
    /// <summary>
    /// A time region of a medium (such as the cached region of a clip), as handed between the
    /// media wrappers.
    /// </summary>
    public interface IMediaTimeRegionClr
    {
    }
}
