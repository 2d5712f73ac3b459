namespace melveLia.pMathClr
{
    /// <summary>
    /// Estimates how fast a job progresses: Update gets the progress at a time, AverageSpeed is
    /// the progress per time unit seen so far.
    /// </summary>
    public interface IEstimateProgress
    {
        double AverageSpeed { get; }

        void Update(double newProgress, double currentTime);
    }
}
