using System.Diagnostics;

namespace melveLia.pSystemClr
{
    /// <summary>
    /// The high-resolution clock for measuring intervals: seconds since the first call in this
    /// process.
    /// </summary>
    public static class Performence
    {
        private static readonly Stopwatch mClock = Stopwatch.StartNew();

        public static double PerformanceTime()
        {
            return mClock.Elapsed.TotalSeconds;
        }
    }
}
