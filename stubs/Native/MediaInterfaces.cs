// Stand-in for the native media engine's COM interfaces (melveLia.Medulla): a medium, its
// streams, a CPU frame decoder and a decoded frame. In the engine these are COM objects; here
// they are managed objects of NativeEngine (FfmpegMedia.cs) that hand their work to ffmpeg.

namespace melveLia.Medulla
{
    /// <summary>An engine object that describes itself in a value set.</summary>
    public interface IMediaSettings
    {
        void GetValueSet(out object valueSet);
    }

    public interface IMedia : IMediaSettings { }

    public interface IMediaStream : IMediaSettings { }

    public interface IMediaVideoCpuFrameDecoder { }

    public interface IMediaFrame { }

    /// <summary>A lock held on a decoded frame while its pixels are read.</summary>
    public struct IObjectLock { }
}
