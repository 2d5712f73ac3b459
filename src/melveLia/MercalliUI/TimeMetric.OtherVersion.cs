/*
 * Maps between times and pixel positions on a horizontal time axis, picks a rounded tick spacing
 * for it, and snaps times to video frames. TimeToPixelPosition and PixelPositionToTime invert each
 * other when span and pixel range are positive and both get the same range, scale and offset.
 */
using System;
using System.Linq;

namespace melveLia.MercalliUI
{
    public static partial class TimeMetric
    {
        public static double TimeStep(int pixWidth, int pixDistance, double displayStartTime, double displayEndTime, double noniusScale)
        {
            // Span divided by how many pixDistance-wide gaps fit in pixWidth; for example, span
            // 10, width 500, distance 50 gives 1.
            double result = (displayEndTime - displayStartTime) / ((double)Math.Max(1, pixWidth) / (double)Math.Max(1, pixDistance));
            result /= noniusScale;

            // A zero or reversed span would break the logarithms below, so it falls back to 1.
            if (result <= 0)
                result = 1;

            if (result >= 1.0)
            {
                // Rounds the mantissa up to 1, 2, 5 or 10; for example, 370 gives e=2, f=100, 3.7
                // rounds to 4, so the step is 500.
                int e = (int)Math.Log10((double)result);
                double f = Math.Pow(10.0, (double)e);
                result = Math.Round(result / f);
                if (result > 5)
                    result = 10;
                else
                if (result > 2)
                    result = 5;
                else
                if (result > 1)
                    result = 2;

                result = result * f;
            }
            else
            {
                // For example, 0.037 gives e=2, f=0.01, 3.7 rounds to 4, so the step is 0.05.
                int e = 1 + (int)Math.Log10(1.0 / (double)result);
                double f = Math.Pow(10.0, -(double)e);
                result = Math.Round(result / f);
                if (result > 5)
                    result = 10;
                else
                if (result > 2)
                    result = 5;
                else
                if (result > 1)
                    result = 2;

                result = result * f;
            }
            return result;
        }

        public static float TimeToPixelPosition(double time, double displayStartTime, double displayEndTime, int leftPixel, int rightPixel, double noniusScale, double noniusOffset)
        {
            time -= noniusOffset;
            // A non-positive span divides by 1 instead.
            double result = (rightPixel - leftPixel) * (time - displayStartTime) / ((displayEndTime - displayStartTime) > 0 ? (displayEndTime - displayStartTime) : 1.0);
            result = leftPixel + result * noniusScale;
            return (float)result;
        }

        public static double PixelPositionToTime(int position, double displayStartTime, double displayEndTime, int leftPixel, int rightPixel, double noniusScale, double noniusOffset)
        {
            double result = ((double)position - leftPixel) / noniusScale * (displayEndTime - displayStartTime) / (double)Math.Max(1, rightPixel - leftPixel) + displayStartTime + noniusOffset;
            return result;
        }

        public static double SnapTimeToNearFrame(double time, double fps)
        {
            if (fps <= 0)
                return time;
            // Floors rather than rounds; for example, 1.26 s at 25 fps gives 31.5, then 31, so
            // 1.24 s.
            time = Math.Floor(time * fps) / fps;
            return time;
        }
    }

}
