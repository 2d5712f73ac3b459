/*
 * Carries a media clip and the name of one of its properties to event handlers; the one-argument
 * constructor sets the name to an empty string.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.Service
{
	/// <summary>
	/// Summary description for MediaClipEventArgs.
	/// </summary>
	public class MediaClipEventArgs : EventArgs
	{

		public MediaClipEventArgs(MediaClip clip, string propertyName)
		{
			this.Clip = clip;
			this.PropertyName = propertyName;
		}

		public MediaClipEventArgs(MediaClip clip)
			: this(clip, "")
		{
		}

		public MediaClip Clip { get; private set; }
		public string PropertyName { get; private set; }
	}
}
