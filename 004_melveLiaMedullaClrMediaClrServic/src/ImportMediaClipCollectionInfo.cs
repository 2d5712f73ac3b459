using System;
using System.Collections.Generic;

namespace melveLia.MedullaClr.MediaClr.Service
{
	/// <summary>
	/// Options and results of loading clips into a collection. InsertIndex below 0 appends; the
	/// import fills ClipInfos and notes the GIDs of new clips taken and of new clips left out.
	/// </summary>
	public class ImportMediaClipCollectionInfo
	{
		public bool SetCaretClip;
		public bool IgnoreExistClips;
		public bool IgnoreNewClips;
		public int InsertIndex = -1;
		public ImportMediaClipInfo[] ClipInfos = new ImportMediaClipInfo[0];

		private readonly List<Guid> mNewClips = new List<Guid>();
		private readonly List<Guid> mIgnoredNewClips = new List<Guid>();

		public void AddMeta_NewClip(Guid gid)
		{
			mNewClips.Add(gid);
		}

		public void AddMeta_IgnoredNewClip(Guid gid)
		{
			mIgnoredNewClips.Add(gid);
		}
	}
}
