using System;

namespace melveLia.MedullaClr.MediaClr.Service
{
	/// <summary>
	/// Options and results of loading clips into a collection. InsertIndex below 0 appends; the
	/// import fills ClipInfos. The notes that the import makes of new clips taken and left out
	/// (AddMeta_...) keep nothing, as nothing reads them.
	/// </summary>
	public class ImportMediaClipCollectionInfo
	{
		public bool SetCaretClip;
		public bool IgnoreExistClips;
		public bool IgnoreNewClips;
		public int InsertIndex = -1;
		public ImportMediaClipInfo[] ClipInfos = new ImportMediaClipInfo[0];

		public void AddMeta_NewClip(Guid gid)
		{
		}

		public void AddMeta_IgnoredNewClip(Guid gid)
		{
		}
	}
}
