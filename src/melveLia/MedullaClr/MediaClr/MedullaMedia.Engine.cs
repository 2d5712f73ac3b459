using melveLia.Medulla;
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr.MediaClr
{
/// <summary>
/// The rest of MedullaMedia (MedullaMedia.cs): opening media, streams and their infos, frame
/// decoding and bitmaps, the engine's cache flushers, SMPTE time code text and time codes in
/// value sets.
/// </summary>
public partial class MedullaMedia
{
    public static readonly Guid MediaPropertyRegistryCallLowMemoryFlusher = new Guid("5b8c0f7e-1d2a-4c51-9a3e-6f0d2b7c8e11");
    public static readonly Guid MediaPropertyRegistryCallBeginExportMediaFlusher = new Guid("5b8c0f7e-1d2a-4c51-9a3e-6f0d2b7c8e12");
    public static readonly Guid MediaPropertyRegistryCallEndExportMediaFlusher = new Guid("5b8c0f7e-1d2a-4c51-9a3e-6f0d2b7c8e13");

    private static bool mClsidsValidated;

    /// <summary>
    /// Checks once that the engine's media classes can work; without them the installed import
    /// service and transcoder are switched off.
    /// </summary>
    private static void ValidateClsids()
    {
        if (mClsidsValidated)
            return;
        mClsidsValidated = true;
        if (!Module1.MediaEngineAvailable())
        {
            DisableInstalledMediaFileImportService = true;
            DisableInstalledMediaTranscoder = true;
        }
    }

    /// <summary>
    /// Opens the media named in the parameter set (path, crypt type and key).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool TryOpenMedia(out object media, ComObject param)
    {
        media = null;
        if (param == null)
            return false;
        using (ValueSetObject vs = new ValueSetObject(param))
        {
            Guid cryptType = vs.ContainsGuid(MediaParam.MediaCryptType) ? vs.GetGuid(MediaParam.MediaCryptType) : Guid.Empty;
            return TryOpenMedia(out media, vs.GetString(MediaParam.MediaObjectValue_Path), cryptType, vs.GetString(MediaParam.MediaCryptKey));
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool TryOpenMedia(out object media, String fileName, Guid cryptType, String cryptKey)
    {
        media = Module1.OpenMediaFile(fileName, cryptType, cryptKey);
        return media != null;
    }

    public static IMediaStream GetStream(IMedia media, Guid streamType)
    {
        return media == null ? null : Module1.GetMediaStream(media, streamType);
    }

    /// <summary>
    /// Null for a missing value set (no stream). The display orientation is the one written into
    /// the stream (UpdateVideoProperty).
    /// </summary>
    public static VideoStreamInfo GetVideoStreamInfo(ValueSetObject vs)
    {
        if (vs == null)
            return null;
        VideoStreamInfo info = new VideoStreamInfo();
        info.DeserializeValue(vs);
        MediaProperty.GuidReadFrom(out info.DisplayOrientation, vs, MediaParam.DisplayOrientation);
        info.CodecName = vs.GetString(MediaParam.ID_CodecName);
        info.Interlaced = vs.GetBool(MediaParam.ID_Interlaced);
        info.TopFieldFirst = vs.GetBool(MediaParam.ID_TopFieldFirst);
        return info;
    }

    public static AudioStreamInfo GetAudioStreamInfo(ValueSetObject vs)
    {
        if (vs == null)
            return null;
        AudioStreamInfo info = new AudioStreamInfo();
        info.Duration.ReadFrom(vs, MediaParam.ID_Duration);
        info.SampleRate.ReadFrom(vs, MediaParam.ID_SampleRate);
        MediaProperty.GuidReadFrom(out info.MediaFormat, vs, MediaParam.ID_MediaFormat);
        return info;
    }

    public static VideoFrameInfo GetVideoFrameInfo(ValueSetObject vs)
    {
        if (vs == null)
            return null;
        VideoFrameInfo info = new VideoFrameInfo();
        MediaProperty.SizeReadFrom(out info.Size, vs, MediaParam.ID_FrameSize);
        MediaProperty.GuidReadFrom(out info.MediaFormat, vs, MediaParam.ID_MediaFormat);
        info.FrameRate.ReadFrom(vs, MediaParam.ID_FrameRate);
        info.PixelAspectRatio.ReadFrom(vs, MediaParam.ID_PixelAspectRatio);
        info.TimeCode.ReadFrom(vs, MediaParam.ID_TimeCode);
        info.VirtualSize = info.Size;
        info.ROI = new Rectangle(Point.Empty, info.Size);
        return info;
    }

    public static IMediaVideoCpuFrameDecoder GetVideoCpuFrameDecoder(IMediaStream stream)
    {
        return stream == null ? null : Module1.CreateVideoCpuFrameDecoder(stream);
    }

    public static IMediaFrame GetVideoFrame(IMediaVideoCpuFrameDecoder decoder, double tc, Guid format, Guid purpose)
    {
        return GetVideoFrame(decoder, Size.Empty, TimeCode.FromSeconds(tc), format, purpose);
    }

    /// <summary>
    /// The frame shown at tc; an empty size keeps the stream's own size. Null without a decoder
    /// or past the end.
    /// </summary>
    public static IMediaFrame GetVideoFrame(IMediaVideoCpuFrameDecoder decoder, Size size, TimeCode tc, Guid format, Guid purpose)
    {
        if (decoder == null || TimeCode.IsDisabledOrInvalid(tc))
            return null;
        return Module1.DecodeVideoFrame(decoder, tc, size, format);
    }

    /// <summary>
    /// A frame for display in the pixel size of param (stream size when empty). The stand-in
    /// decodes one view only, so every eye of the mask gets the same picture.
    /// </summary>
    public static IMediaFrame GetVideoFrame(IMediaVideoCpuFrameDecoder decoder, DisplayFrameParams param, TimeCode tc, Guid format, Guid purpose, uint s3dEyeMask)
    {
        return GetVideoFrame(decoder, param.PixelSize, tc, format, purpose);
    }

    public static Bitmap CreateBitmap(IMediaFrame frame, DeinterlaceModeType fields)
    {
        return frame == null ? null : Module1.CopyFrameToBitmap(frame, (int)fields);
    }

    public static Bitmap CreateBitmapFromLockedFrame(IMediaFrame frame, DeinterlaceModeType fields)
    {
        return CreateBitmap(frame, fields);
    }

    /// <summary>
    /// Draws the frame, scaled into bounds, on the device context hdc.
    /// </summary>
    public static void DrawBitmap(IMediaFrame frame, DeinterlaceModeType fields, IntPtr hdc, Rectangle bounds)
    {
        using (Bitmap bitmap = CreateBitmap(frame, fields))
        {
            if (bitmap == null)
                return;
            using (Graphics g = Graphics.FromHdc(hdc))
                g.DrawImage(bitmap, bounds);
        }
    }

    /// <summary>
    /// Name of a video pixel format for display; empty for formats the engine doesn't name.
    /// </summary>
    public static String VideoFormatStaticText(Guid mediaFormat)
    {
        if (mediaFormat == MediaParam.MediaFormat_BGRA_UNIT8)
            return "BGRA 8 bit";
        if (mediaFormat == MediaParam.MediaFormat_BGR_UNIT8)
            return "BGR 8 bit";
        return "";
    }

    /// <summary>
    /// Name of an audio sample format for display; the engine names none, so it is empty.
    /// </summary>
    public static String AudioFormatStaticText(Guid mediaFormat)
    {
        return "";
    }

    /// <summary>
    /// Writes the wanted output frame size into a settings object (such as a frame worker's).
    /// </summary>
    public static void WriteVideoFrameSizeProperty(ComObject settings, Size size)
    {
        using (ValueSetObject vs = new ValueSetObject(settings))
            MediaProperty.SizeWriteTo(size, vs, MediaParam.ID_FrameSize);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool UpdateVideoProperty(IntPtr videoStream, ValueItem[] props)
    {
        if (videoStream == IntPtr.Zero)
            return false;
        return Module1.UpdateVideoStreamProperties(Marshal.GetObjectForIUnknown(videoStream), props);
    }

    private static int CreateLowMemoryFlusher()
    {
        return Module1.CreateMediaFlusher(MediaPropertyRegistryCallLowMemoryFlusher);
    }

    private static int CreateEndExportMediaFlusher()
    {
        return Module1.CreateMediaFlusher(MediaPropertyRegistryCallEndExportMediaFlusher);
    }

    private static int CreateBeginExportMediaFlusher()
    {
        return Module1.CreateMediaFlusher(MediaPropertyRegistryCallBeginExportMediaFlusher);
    }

    private static void CallFlusher(Guid flusher)
    {
        Module1.CallMediaFlusher(flusher);
    }

    private static void UpdateOglGPUAvailableStatus()
    {
        mOglGPUStatus = Module1.ProbeOpenGL() ? 1 : -1;
    }

    /// <summary>
    /// Start and end of the range, "start - end".
    /// </summary>
    public static String SmpteTimeCodeTextFrom(TimeBounds tb, TimeCodeFormatType fmt)
    {
        return SmpteTimeCodeTextFrom(tb.Start, fmt) + " - " + SmpteTimeCodeTextFrom(tb.End, fmt);
    }

    /// <summary>
    /// "HH:MM:SS:FF" on the frame rate of tc, with ';' before the frames for drop-frame
    /// counting (29.97 and 59.94 fps when fmt is Unspecified, or forced by SSMPTE_DROPPED). A
    /// time code without a frame base (more than 1000 steps per second) shows hundredths of a
    /// second instead, "HH:MM:SS.cc".
    /// </summary>
    public static String SmpteTimeCodeTextFrom(TimeCode tc, TimeCodeFormatType fmt)
    {
        if (TimeCode.IsDisabledOrInvalid(tc))
            return "--:--:--:--";
        double rate = tc.Rate;
        string sign = tc.Value < 0 ? "-" : "";
        if (tc.Step == 0 || rate > 1000)
        {
            long cs = (long)Math.Floor(Math.Abs(tc.Time) * 100 + 1e-9);
            return String.Format(CultureInfo.InvariantCulture, "{0}{1:00}:{2:00}:{3:00}.{4:00}", sign, cs / 360000, cs / 6000 % 60, cs / 100 % 60, cs % 100);
        }
        long fps = (long)Math.Round(rate);
        long frames = Math.Abs(tc.FrameNumber);
        bool drop = IsDropFrame(rate, fmt);
        if (drop)
        {
            long dropFrames = fps / 15;
            long framesPer10Min = (long)Math.Round(rate * 600);
            long framesPerMin = fps * 60 - dropFrames;
            long d = frames / framesPer10Min;
            long m = frames % framesPer10Min;
            frames += dropFrames * 9 * d + (m > dropFrames ? dropFrames * ((m - dropFrames) / framesPerMin) : 0);
        }
        return String.Format(CultureInfo.InvariantCulture, "{0}{1:00}:{2:00}:{3:00}{4}{5:00}", sign,
            frames / (fps * 3600), frames / (fps * 60) % 60, frames / fps % 60, drop ? ";" : ":", frames % fps);
    }

    private static bool IsDropFrame(double rate, TimeCodeFormatType fmt)
    {
        long fps = (long)Math.Round(rate);
        if (fps % 30 != 0 || fmt == TimeCodeFormatType.SmpteNonDropped)
            return false;
        return fmt == TimeCodeFormatType.SSMPTE_DROPPED || Math.Abs(rate - fps) > 1e-6;
    }

    /// <summary>
    /// Reads "[[HH:]MM:]SS:FF" (';' before the frames for drop-frame) into a time code on the
    /// frame rate's base. False for text that is no time code or frames beyond the rate.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool TryParseSmpteTimeCode(out TimeCode tc, String text, Rational frameRate, TimeCodeFormatType fmt)
    {
        tc = TimeCode.Disabled;
        if (String.IsNullOrWhiteSpace(text) || Rational.IsDisabledOrInvalid(frameRate))
            return false;
        string t = text.Trim();
        bool negative = t.StartsWith("-");
        if (negative)
            t = t.Substring(1);
        bool drop = t.Contains(";") || IsDropFrame(frameRate.Rate, fmt);
        string[] parts = t.Split(':', ';', '.');
        if (parts.Length < 2 || parts.Length > 4)
            return false;
        long[] v = new long[4];
        for (int i = 0; i < parts.Length; i++)
        {
            if (!long.TryParse(parts[i], NumberStyles.None, CultureInfo.InvariantCulture, out v[4 - parts.Length + i]))
                return false;
        }
        long fps = (long)Math.Round(frameRate.Rate);
        if (v[3] >= fps || v[2] >= 60 || v[1] >= 60)
            return false;
        long totalMinutes = v[0] * 60 + v[1];
        long frames = ((totalMinutes * 60) + v[2]) * fps + v[3];
        if (drop)
            frames -= (fps / 15) * (totalMinutes - totalMinutes / 10);
        Rational step = frameRate.Reciprocal;
        tc = TimeCode.From((negative ? -frames : frames) * step.Num, step);
        return true;
    }

    /// <summary>
    /// The time code stored under id, or Disabled when there is none.
    /// </summary>
    public static TimeCode GetTimeCode(ValueSet vs, Guid id)
    {
        TimeCode tc = TimeCode.Disabled;
        tc.ReadFrom(vs, id);
        return tc;
    }

    public static void SetTimeCode(ValueSet vs, Guid id, TimeCode tc)
    {
        tc.WriteTo(vs, id);
    }

    /// <summary>
    /// The range stored under id, or Disabled when there is none.
    /// </summary>
    public static unsafe TimeBounds GetTimeBounds(ValueSet vs, Guid id)
    {
        if (!ContainsTimeBounds(vs, id))
            return TimeBounds.Disabled;
        long* v = stackalloc long[6];
        vs.GetData(id, MediaParam.ValueType_TimeBounds, new IntPtr(v), 6 * sizeof(long));
        return new TimeBounds(v[0], v[1], v[2], v[3], v[4], v[5]);
    }

    public static unsafe void SetTimeBounds(ValueSet vs, Guid id, TimeBounds tb)
    {
        long* v = stackalloc long[6];
        v[0] = tb.Start.Value; v[1] = tb.Start.Step; v[2] = tb.Start.Scale;
        v[3] = tb.Duration.Value; v[4] = tb.Duration.Step; v[5] = tb.Duration.Scale;
        vs.SetData(id, MediaParam.ValueType_TimeBounds, new IntPtr(v), 6 * sizeof(long));
    }
}
}
