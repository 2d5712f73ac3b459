using System;
using System.Drawing;
using melveLia.Medulla;

namespace melveLia.MedullaClr.MediaClr
{
/// <summary>
/// The media calls in the form the playback thread uses: media, decoder and frames held as
/// ComObject references, so that they can be handed between threads and released by each holder.
/// </summary>
public partial class MedullaMedia
{
    private static T TargetOf<T>(ComObject obj) where T : class
    {
        return obj == null ? null : obj.Target as T;
    }

    private static ComObject Wrap(object engineObject)
    {
        return engineObject == null ? null : ComObject.FromIUnknown(engineObject, Guid.Empty);
    }

    /// <summary>A video frame decoder of the media's video stream; null without video.</summary>
    public static ComObject GetVidCpuFrameDecoderFromMedia(ComObject media)
    {
        IMedia m = TargetOf<IMedia>(media);
        return m == null ? null : Wrap(GetVideoCpuFrameDecoder(m));
    }

    /// <summary>The frame at time (seconds) in the stream's own size; null past the end.</summary>
    public static ComObject GetVideoFrameFormDecoder(ComObject decoder, double time, Guid format, Guid purpose, uint s3dEyeMask)
    {
        return GetVideoFrameFormDecoder(decoder, time, format, purpose, Size.Empty, s3dEyeMask);
    }

    /// <summary>The frame at time (seconds) in the given size; null past the end.</summary>
    public static ComObject GetVideoFrameFormDecoder(ComObject decoder, double time, Guid format, Guid purpose, Size size, uint s3dEyeMask)
    {
        IMediaVideoCpuFrameDecoder d = TargetOf<IMediaVideoCpuFrameDecoder>(decoder);
        return Wrap(GetVideoFrame(d, new DisplayFrameParams(size, 0f), TimeCode.FromSeconds(time), format, purpose, s3dEyeMask));
    }

    /// <summary>Locks and unlocks the frame once, so that its pixels are there; false without pixels.</summary>
    public static unsafe bool TryLockUnlockFrame(ComObject frame)
    {
        IObjectLock* l = Module1.LockMediaFrame(TargetOf<IMediaFrame>(frame));
        if (l == null)
            return false;
        Module1.UnlockMediaFrame(l);
        return true;
    }

    public static VideoFrameInfo GetVideoFrameInfo(ComObject frame)
    {
        IMediaFrame f = TargetOf<IMediaFrame>(frame);
        return f == null ? null : GetVideoFrameInfo(f);
    }

    public static void DrawBitmap(ComObject frame, DeinterlaceModeType fields, IntPtr hdc, Rectangle bounds)
    {
        DrawBitmap(TargetOf<IMediaFrame>(frame), fields, hdc, bounds);
    }
}
}
