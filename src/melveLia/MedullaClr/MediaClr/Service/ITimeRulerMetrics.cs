/*
 * Time ruler display metrics: start time, scale and pixels per second, with change notification.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.Service
{
	public interface ITimeRulerMetrics
	{
		event EventHandler DisplayMetricChanged;
			
		double DisplayStartTime { get; set; }
		double NoniusScale { get; set; }
		double DisplayPixelPerSecound { get; set; }
		
		float TimeCodeTextDisplayWidth { get; }
	}
}
