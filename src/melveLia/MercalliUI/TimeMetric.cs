/*
 * Static math for a time ruler. TimeStep picks a rounded tick interval, TimeToPixelPosition and
 * PixelPositionToTime convert between time and an x coordinate using the same scale and offset,
 * and SnapTimeToNearFrame moves a time back to a frame start.
 */
using System;

namespace melveLia.MercalliUI
{
#region CTimeMetric
	/// <summary>
	/// This is the metric for the time display.
	/// </summary>
	public static partial class TimeMetric
	{
#region Methods
		public static double TimeStep(int pixWidth, int pixDistance, double displayStartTime, double displayEndTime, double noniusScale)
		{
			// Time per tick is the visible span divided by the tick count. For example, a 37-unit
			// span over 800 px with 80 px gaps gives 3.7, and the rounding below turns that into 5
			// (0.037 would become 0.05).
			double step = (displayEndTime - displayStartTime) / ((double)Math.Max(1, pixWidth) / (double)Math.Max(1, pixDistance));
			step /= noniusScale;

			if (step <= 0.0)
				step = 1.0;

			if (step >= 1.0)
			{
				int p10 = (int)Math.Log10(step);
				double dp10 = Math.Pow(10, p10);
				step = Math.Round(step / dp10);
				if (step > 5.0)
					step = 10.0;
				else if (step > 2.0)
					step = 5.0;
				else if (step > 1.0)
					step = 2.0;

				step *= dp10;
			}
			else
			{
				int p10 = 1 + (int)Math.Log10((1.0 / step));
				double dp10 = Math.Pow(10, -p10);
				step = Math.Round(step / dp10);
				if (step > 5.0)
					step = 10.0;
				else if (step > 2.0)
					step = 5.0;
				else if (step > 1.0)
					step = 2.0;

				step *= dp10;
			}
			return step;
		}
		
		public static float TimeToPixelPosition(double time, double displayStartTime, double displayEndTime, int leftPixel, int rightPixel, double noniusScale, double noniusOffset)
		{
			time -= noniusOffset;
			// An empty or reversed span is divided as 1, so it cannot
			// divide by zero.
			double pos = (((rightPixel - leftPixel) * (time - displayStartTime)) / ((displayEndTime - displayStartTime) > 0.0 ? (displayEndTime - displayStartTime) : 1.0));
			return (float)(leftPixel + pos * noniusScale);
		}
		
		public static double PixelPositionToTime(int position, double displayStartTime, double displayEndTime, int leftPixel, int rightPixel, double noniusScale, double noniusOffset)
		{
			return ((position - leftPixel) / noniusScale) * (displayEndTime - displayStartTime) / Math.Max(1, (rightPixel - leftPixel)) + displayStartTime + noniusOffset;
		}

		public static double	SnapTimeToNearFrame(double time, double fps)
		{
			if (fps <= 0.0)
				return time;
			
			// This floors rather than rounds: 1.03 at 25 fps gives 25.75, which floors to frame
			// 25, or 1.0.
			time = Math.Floor(time * fps) / fps;
			return time;
		}
#endregion
	}
#endregion
}
