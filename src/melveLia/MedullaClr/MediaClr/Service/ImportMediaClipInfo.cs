using System;

namespace melveLia.MedullaClr.MediaClr.Service
{
	/// <summary>
	/// What became of one clip on import: its GID in the source, its GID in the collection now
	/// (Guid.Empty when it was not taken), and the key of its entry in the source container.
	/// </summary>
	public class ImportMediaClipInfo
	{
		public Guid OriginalGID = Guid.Empty;
		public Guid CurrentGID = Guid.Empty;
		public Guid ContainerItemKey = Guid.Empty;
	}
}
