/*
 * Keeps a smoothed progress-per-time speed from (progress, time) samples. Each Update is measured
 * against the last kept sample. The first usable interval sets the speed, and later intervals are
 * blended in.
 */
using System;

namespace melveLia.pMathClr
{
    /// <summary>
    /// Estimates the average progress speed from successive progress updates.
    /// </summary>
    public class SimpleEstimateProgress : IEstimateProgress
    {
        private CEvent LastEvent;
        private double mAverageSpeed;
        private int EventCount;

        public SimpleEstimateProgress()
        {
            mAverageSpeed = 0.0;
            EventCount = 0;
        }

        public virtual double AverageSpeed
        {
            get
            {
                return mAverageSpeed;
            }
        }

        public virtual void Reset()
        {
            mAverageSpeed = 0.0;
            EventCount = 0;
        }

        public virtual void Update(double newProgress, double currentTime)
        {
            CEvent newEvent = new CEvent();
            newEvent.Progress = newProgress;
            newEvent.Time = currentTime;

            // The first sample, or the first after a reset, only records a baseline.
            if (EventCount > 0)
            {
                double elapsed = currentTime - LastEvent.Time;
                double progressDelta = newEvent.Progress - LastEvent.Progress;
                if (progressDelta < 0.0)
                {
                    // progress went backwards: start over
                    Reset();
                    // Returning before LastEvent is replaced makes the next sample the new
                    // baseline.
                    return;
                }
                // Samples closer than 2 units are dropped without moving LastEvent, so the
                // interval keeps growing.
                if (elapsed < 2.0)
                    return;

                double speed = progressDelta / elapsed;
                // Weight is half the interval, capped at 8. For example, elapsed 4 gives weight 2,
                // so average 10 and speed 4 give (10+8)/3 = 6.
                double weight = Math.Min(8.0, elapsed * 0.5);
                if (EventCount == 1)
                    mAverageSpeed = speed;
                else
                    mAverageSpeed = (mAverageSpeed + weight * speed) / (weight + 1.0);
            }

            LastEvent = newEvent;
            EventCount++;
        }

        private struct CEvent
        {
            public double Progress;
            public double Time;
        }
    }
}
