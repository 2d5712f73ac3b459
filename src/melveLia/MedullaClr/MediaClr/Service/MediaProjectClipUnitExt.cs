/*
 * Stores at most one unit object per clip and Type, in a dictionary keyed by clip Guid whose
 * values map Type to object. Units are added and removed with SetProjectClipUnit and read with
 * GetProjectClipUnit, each under a lock on the outer dictionary. While MediaProjectExt is set,
 * removing a clip from its Clips collection disposes and drops that clip's units; Dispose or
 * ObjectDispose detaches the project, disposes every stored IDisposable and empties the store.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using melveLia.pSystemClr.ContainerClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
	/// <summary>
	/// Summary description for MediaProjectClipUnitExt.
	/// </summary>
	public class MediaProjectClipUnitExt : IMediaProjectClipUnitExt, IDisposable
	{
		private class UnitDic : Dictionary<Type, object>
		{

		}

		private class ClipDic : Dictionary<Guid, UnitDic>
		{

		}

		private ClipDic Clips;

		private IMediaProjectExt mMediaProjectExt;

        public MediaProjectClipUnitExt()
		{
			Clips = new ClipDic();
			
		}

		~MediaProjectClipUnitExt()
		{
			// The finalizer path does nothing; only explicit disposal touches the stored objects.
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
			this.MediaProjectExt  = null;

			if (Clips != null)
			{
				// An exception from one Dispose is logged and stops disposal of the rest, but the
				// store is still cleared.
				try
				{

					// First dispose objects:
					foreach (UnitDic u in Clips.Values)
					{
						foreach (object obj in u.Values)
						{
							if (obj is IDisposable)
								((IDisposable)obj).Dispose();
						}
					}
				}
				catch(Exception ex)
				{
					Medulla.VerboseException(ex);
				}

				Clips.Clear();
			}
		}

		#endregion

		public IMediaProjectExt MediaProjectExt
		{
			[DebuggerStepThrough]
			get
			{
				return mMediaProjectExt;
			}
			set
			{
                // Moves the ItemRemoved subscription from the old project's Clips to the new one;
                // null only detaches.
                if (MediaProjectExt != value)
				{

					if (mMediaProjectExt != null)
					{
						mMediaProjectExt.Clips.ItemRemoved -=new ContainerCollectionItemHandler<MediaClip>(Clips_ItemRemoved);
					}

					mMediaProjectExt = value;


					if (mMediaProjectExt != null)
					{
						mMediaProjectExt.Clips.ItemRemoved +=new ContainerCollectionItemHandler<MediaClip>(Clips_ItemRemoved);
					}
				}
			}
		}

		private void Clips_ItemRemoved(object sender, ContainerCollectionItemEventArgs<MediaClip> e)
		{
			this.RemoveProjectClipUnits(e.Item.GID, true);
		}


		public object GetProjectClipUnit(Guid clipID, Type unitObjectType)
		{
			if (unitObjectType is null)
				throw new NullReferenceException("unitObjectType");

			lock(Clips)
			{
				// Returns null both for an unknown clip and for a clip with no unit of that exact
				// Type; base types are not matched.
				if (!Clips.ContainsKey(clipID))
					return null;

				UnitDic dic = Clips[clipID];

				if (!dic.ContainsKey(unitObjectType))
					return null;

				return dic[unitObjectType];
			}
		}

		public void SetProjectClipUnit(Guid clipID, Type unitObjectType, object unitObject)
		{
			if (unitObjectType is null)
				throw new NullReferenceException("unitObjectType");

			lock(Clips)
			{
				// A non-null unitObject is added, and a second one for the same clip and Type
				// throws instead of replacing. A null unitObject removes and disposes the stored
				// one, leaving the clip's inner dictionary in place even when empty.
				if (unitObject != null)
				{
					if (!Clips.ContainsKey(clipID))
					{
						Clips.Add(clipID, new UnitDic());
					}
					UnitDic dic = Clips[clipID];
					// INFO: If it exists, then there is a sematical error
					if (dic.ContainsKey(unitObjectType))
						throw new Exception("Unit-Object already exists");

					dic.Add(unitObjectType, unitObject);
				}
				else
				{
					// remove
					if (Clips.ContainsKey(clipID))
					{
						UnitDic dic = Clips[clipID];

						if (dic.ContainsKey(unitObjectType))
						{
							object old = dic[unitObjectType];
							dic.Remove(unitObjectType);

							if (old is IDisposable)
								((IDisposable)old).Dispose();

						}
					}
				}
			}
		}

		public void RemoveProjectClipUnits(Guid clipID, bool disposeObjects)
		{

			lock(Clips)
			{
				if (Clips.ContainsKey(clipID))
				{

					// With disposeObjects false the units are only forgotten, and the caller keeps
					// ownership of them.
					if (disposeObjects)
					{
						foreach (object obj in Clips[clipID].Values)
						{
							if (obj is IDisposable)
								((IDisposable)obj).Dispose();
						}
					}

					Clips.Remove(clipID);
				}
			}
		}


	}
}
