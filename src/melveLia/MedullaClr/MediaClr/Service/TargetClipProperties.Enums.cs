/*
 * Options for a target clip's time base and its transcode quality profile.
 */
namespace melveLia.MedullaClr.MediaClr.Service
{
	public enum TargetClipTimeBaseMode
	{
		Original,
		AutoAdjust,
		Custom,
		AutoPalNtsc,
	}
	
	public enum MediaTranscodeProfile
	{
		Medium = 0,
		Low = 1,
		High = 2,
		Unknown = -1
	}
}
