using System;
using melveLia.MedullaClr.MediaClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
    /// <summary>
    /// Opens a clip's media for a transcoder straight from the clip's file, with its crypt
    /// settings, and (with applyProperties) the clip's stream properties set on the media.
    /// </summary>
    public class MediaServiceDirectOpenMedia : IMediaSourceOpenable
    {
        private readonly MediaClip mClip;
        private readonly bool mApplyProperties;

        public MediaServiceDirectOpenMedia(MediaClip clip, bool applyProperties)
        {
            if (clip == null)
                throw new NullReferenceException("clip");
            mClip = clip;
            mApplyProperties = applyProperties;
        }

        public bool TryOpenMedia(out object media)
        {
            OpenMediaParam p = new OpenMediaParam(mClip.FileName, mClip.CryptType, mClip.CryptKey);
            if (!SuperMedia.TryOpenMedia(out media, p))
                return false;
            if (mApplyProperties)
                SuperMedia.FromPathMO(media, mClip.PropertiesToArray());
            return true;
        }
    }
}
