/*
 * Exposes a project's clip collection as an extension interface.
 */
namespace melveLia.MedullaClr.MediaClr.Service
{
	public interface IMediaProjectExt
	{
		IMediaClipCollection Clips { get; }
	}
}
