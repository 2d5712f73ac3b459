using System;
using System.Xml.Serialization;


namespace melveLia.MedullaClr.MediaClr.Service
{
	public partial class MediaClip : IDisposable
	{
		private object mTag = null;

		[XmlIgnore()]
		public object Tag
		{
			get
			{
				return mTag;
			}
			set
			{
				mTag = value;
			}
		}

	}

}
