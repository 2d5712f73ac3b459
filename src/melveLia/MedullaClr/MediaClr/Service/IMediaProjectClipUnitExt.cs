/*
 * Stores, fetches and removes arbitrary per-clip objects keyed by clip identifier and object type.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.Service
{
	public interface IMediaProjectClipUnitExt
	{
		object GetProjectClipUnit(Guid clipID, Type unitObjectType);
		void SetProjectClipUnit(Guid clipID, Type unitObjectType, object unitObject);
		void RemoveProjectClipUnits(Guid clipID, bool disposeObjects);
	}
}
