namespace melveLia.MedullaClr.MediaClr
{
    /// <summary>
    /// Opens the source media of a transcoder (for example through the media service of its clip).
    /// </summary>
    public interface IMediaSourceOpenable
    {
        /// <summary>The opened media (an IMedia), or false when it can't be opened.</summary>
        bool TryOpenMedia(out object media);
    }
}
