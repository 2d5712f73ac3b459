namespace melveLia.MedullaClr.MediaClr.Service
{
	/// <summary>
	/// Unit of the time ruler, from fine to coarse; Auto lets the ruler choose by zoom.
	/// </summary>
	public enum TimeMeasureType
	{
		Auto = 0,
		Frame,
		Seconds,
		Minutes,
		Hours
	}
}
