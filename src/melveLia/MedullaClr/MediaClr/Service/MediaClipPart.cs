using System;
using melveLia.MedullaClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
	/// <summary>
	/// One source file of a clip; the first part of a clip is its main part and holds the clip's
	/// FileName.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("FileName={FileName}")]
	public class MediaClipPart
	{
		private string mFileName = string.Empty;

		public string FileName
		{
			get { return mFileName; }
			set { mFileName = value ?? string.Empty; }
		}

		public MediaClipPart Clone()
		{
			MediaClipPart part = new MediaClipPart();
			part.mFileName = mFileName;
			return part;
		}

		public void SerializeValue(ValueSet elements)
		{
			elements.SetString(Medulla.ValueKey_Source, FileName);
		}

		public void DeserializeValue(ValueSet elements)
		{
			FileName = elements.GetString(Medulla.ValueKey_Source);
		}
	}
}
