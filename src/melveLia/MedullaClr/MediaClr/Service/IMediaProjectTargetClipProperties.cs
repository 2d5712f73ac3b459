/*
 * Gets, sets and removes target clip properties stored per clip identifier.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.Service
{
	public interface IMediaProjectTargetClipProperties
	{
		TargetClipProperties GetTargetClipProperties(Guid clipID);
		void SetTargetClipProperties(Guid clipID, TargetClipProperties pValue);
		void RemoveTargetClipProperties(Guid clipID);
	}
}
