/*
 * Lets an export decide per clip pair whether transcoding is needed, create the target clip,
 * report completion and record an export identity.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.Service
{
	public interface IMediaExportClipRequest
	{
		bool TranscodeRequired(MediaClip sourceClip, MediaClip targetClip);
		MediaClip NewTranscodeTargetClipFrom(MediaClip sourceClip, string targetFileName);
		void TranscodeFinished(MediaClip sourceClip, MediaClip targetClip);
		void SetExportIdentity(Guid key, byte[] identityData, string comment);
	}
}
