using System;

namespace melveLia.MedullaClr.MediaClr.Service
{
	/// <summary>
	/// Values that replace a clip's own when it is written for export; an empty name or an empty
	/// crypt type leaves the clip's value in place.
	/// </summary>
	public class ExportMediaClipInfo
	{
		public string FileName;
		public string OutFileName;
		public string CryptKey;
		public Guid CryptType = Guid.Empty;
	}
}
