namespace melveLia.MedullaClr
{
    /// <summary>
    /// Progress of work running in the background. Pending is true while it runs; when
    /// Assessable, GetProgress gives the part done and the whole (done / total).
    /// </summary>
    public interface IAsyncProgress
    {
        bool Pending { get; }

        bool Assessable { get; }

        void GetProgress(out long done, out long total);
    }
}
