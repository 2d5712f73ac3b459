using System;
using System.Collections.Generic;

namespace melveLia.MedullaClr.MediaClr.Service
{
	/// <summary>
	/// Options for writing a clip collection: per-clip overrides by GID and, when set, the bin's
	/// export flag to store next to the clips.
	/// </summary>
	public class ExportMediaClipCollectionInfo
	{
		public Dictionary<Guid, ExportMediaClipInfo> ClipOverwrite = new Dictionary<Guid, ExportMediaClipInfo>();
		public bool? ExportMediaEnabled;
	}
}
