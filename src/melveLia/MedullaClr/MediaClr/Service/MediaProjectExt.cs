/*
 * Owns a media clip collection created at construction and exposes it through the read-only Clips
 * property; explicit disposal clears it, while the finalizer leaves it alone.
 */
using System;
using System.Diagnostics;

using melveLia.pSystemClr.ContainerClr;
using melveLia.MedullaClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
	/// <summary>
	/// Summary description for MediaProjectExt.
	/// </summary>
	public class MediaProjectExt : IMediaProjectExt, IDisposable
	{
		#region Fields
		private IMediaClipCollection mClips;
		#endregion

		#region Constructor
		public MediaProjectExt()
		{
			this.mClips = new MediaClipCollection();

		}
		#endregion

		#region Dispose
		~MediaProjectExt()
		{
			Dispose(false);
		}

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ObjectDispose();
			}
		}

		public void ObjectDispose()
		{
			if (mClips != null)
				mClips.Clear();
		}
		#endregion Dispose
		#endregion Constructor

	
		#region Properties
		/// <summary>
		/// The same instance for the object's whole lifetime; callers change its contents, not the
		/// reference.
		/// </summary>
		public IMediaClipCollection Clips
		{
			[DebuggerStepThrough]
			get 
			{ 
				return mClips; 
			}
		}
		#endregion
	}
}
