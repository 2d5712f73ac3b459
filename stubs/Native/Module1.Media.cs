// Stand-in for the native media engine's helper functions called as Module1.X by the media
// wrappers of 011 (MediaClr): arithmetic on rationals and time codes.

internal unsafe partial class Module1
{
    /// <summary>Greatest common divisor of a and b (positive; 1 when both are zero).</summary>
    internal static long bff(long a, long b)
    {
        if (a < 0) a = -a;
        if (b < 0) b = -b;
        while (b != 0)
        {
            long t = a % b;
            a = b;
            b = t;
        }
        return a != 0 ? a : 1;
    }
}

internal unsafe partial class Module1
{
    /// <summary>Copies a native value (one pointer-sized slot) and takes a reference on the native object it names.</summary>
    internal static void arl(melveLia.Medulla.NativeValue* target, melveLia.Medulla.NativeValue* source)
    {
        long v = source != null ? *(long*)source : 0L;
        *(long*)target = v;
        NativeObjects.AddRef((void*)v);
    }

    /// <summary>Drops the reference a native value holds and clears it.</summary>
    internal static void arm(melveLia.Medulla.NativeValue* value)
    {
        if (value == null)
            return;
        NativeObjects.Free((void*)*(long*)value);
        *(long*)value = 0L;
    }
}

// Opening, decoding and frame access of the media engine, handed on to ffmpeg (FfmpegMedia.cs).
internal unsafe partial class Module1
{
    private static readonly System.Collections.Generic.Dictionary<System.Guid, int> sMediaFlushers = new System.Collections.Generic.Dictionary<System.Guid, int>();

    internal static bool MediaEngineAvailable()
    {
        return NativeEngine.FfmpegTools.Available();
    }

    /// <summary>
    /// Opens a media file; null when it can't be read. Encrypted media (a crypt type) can't be
    /// decrypted by the stand-in and is refused.
    /// </summary>
    internal static object OpenMediaFile(string path, System.Guid cryptType, string cryptKey)
    {
        if (cryptType != System.Guid.Empty)
            return null;
        return NativeEngine.FfmpegMedia.Open(path);
    }

    internal static melveLia.Medulla.IMediaStream GetMediaStream(melveLia.Medulla.IMedia media, System.Guid streamType)
    {
        var m = media as NativeEngine.FfmpegMedia;
        if (m == null)
            return null;
        if (streamType == melveLia.MedullaClr.MediaClr.MediaParam.StreamType_Video)
            return m.Video;
        if (streamType == melveLia.MedullaClr.MediaClr.MediaParam.StreamType_Audio)
            return m.Audio;
        return null;
    }

    internal static melveLia.Medulla.IMediaVideoCpuFrameDecoder CreateVideoCpuFrameDecoder(melveLia.Medulla.IMediaStream stream)
    {
        var s = stream as NativeEngine.FfmpegStream;
        return s != null && s.StreamType == melveLia.MedullaClr.MediaClr.MediaParam.StreamType_Video ? new NativeEngine.FfmpegDecoder(s) : null;
    }

    internal static melveLia.Medulla.IMediaFrame DecodeVideoFrame(melveLia.Medulla.IMediaVideoCpuFrameDecoder decoder, melveLia.MedullaClr.MediaClr.TimeCode tc, System.Drawing.Size size, System.Guid format)
    {
        return (decoder as NativeEngine.FfmpegDecoder)?.Decode(tc, size, format);
    }

    /// <summary>
    /// A bitmap of the frame's pixels. fieldMode 1 repeats the top field's lines (even rows),
    /// 2 the bottom field's (odd rows), 3 blends each row pair of the two fields; 0 copies all rows.
    /// </summary>
    internal static System.Drawing.Bitmap CopyFrameToBitmap(melveLia.Medulla.IMediaFrame frame, int fieldMode)
    {
        var f = frame as NativeEngine.FfmpegFrame;
        if (f == null)
            return null;
        var format = f.BytesPerPixel == 3 ? System.Drawing.Imaging.PixelFormat.Format24bppRgb : System.Drawing.Imaging.PixelFormat.Format32bppArgb;
        var bitmap = new System.Drawing.Bitmap(f.Size.Width, f.Size.Height, format);
        var data = bitmap.LockBits(new System.Drawing.Rectangle(System.Drawing.Point.Empty, f.Size), System.Drawing.Imaging.ImageLockMode.WriteOnly, format);
        try
        {
            byte[] row = new byte[f.Stride];
            for (int y = 0; y < f.Size.Height; y++)
            {
                int top = y & ~1, bottom = System.Math.Min(y | 1, f.Size.Height - 1);
                int source = fieldMode == 1 ? top : fieldMode == 2 ? bottom : y;
                if (fieldMode == 3)
                    for (int i = 0; i < f.Stride; i++)
                        row[i] = (byte)((f.Pixels[top * f.Stride + i] + f.Pixels[bottom * f.Stride + i] + 1) / 2);
                else
                    System.Array.Copy(f.Pixels, source * f.Stride, row, 0, f.Stride);
                System.Runtime.InteropServices.Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, f.Stride);
            }
        }
        finally
        {
            bitmap.UnlockBits(data);
        }
        return bitmap;
    }

    /// <summary>Takes a lock on a decoded frame; null for no frame.</summary>
    internal static melveLia.Medulla.IObjectLock* LockMediaFrame(melveLia.Medulla.IMediaFrame frame)
    {
        var f = frame as NativeEngine.FfmpegFrame;
        if (f == null)
            return null;
        System.Threading.Interlocked.Increment(ref f.LockCount);
        return NativeObjects.Create<melveLia.Medulla.IObjectLock>(f);
    }

    internal static void UnlockMediaFrame(melveLia.Medulla.IObjectLock* objectLock)
    {
        var f = NativeObjects.Get<NativeEngine.FfmpegFrame>(objectLock);
        if (f != null)
            System.Threading.Interlocked.Decrement(ref f.LockCount);
        NativeObjects.Free(objectLock);
    }

    /// <summary>
    /// Releases an engine object: a COM wrapper through the runtime, a stand-in object by
    /// disposing it once no pointer handed out for it is still referenced. Returns the remaining
    /// COM count, 0 for stand-in objects.
    /// </summary>
    internal static int ReleaseMediaObject(object o)
    {
        if (System.Runtime.InteropServices.Marshal.IsComObject(o))
            return System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
        NativeObjects.Disown(o);
        return 0;
    }

    /// <summary>
    /// Writes the given properties into the video stream's settings; false when there is no
    /// stand-in stream or nothing to write.
    /// </summary>
    internal static bool UpdateVideoStreamProperties(object stream, melveLia.MedullaClr.ValueItem[] props)
    {
        var s = stream as NativeEngine.FfmpegStream;
        bool updated = false;
        if (s == null || props == null)
            return false;
        foreach (var item in props)
        {
            if (item.Value is System.Guid g) s.Settings.SetGuid(item.Key, g);
            else if (item.Value is bool b) s.Settings.SetBool(item.Key, b);
            else if (item.Value is int i) s.Settings.SetSINT32(item.Key, i);
            else if (item.Value is float x) s.Settings.SetFLOAT32(item.Key, x);
            else if (item.Value is double d) s.Settings.SetFLOAT64(item.Key, d);
            else if (item.Value is string t) s.Settings.SetString(item.Key, t);
            else continue;
            updated = true;
        }
        return updated;
    }

    /// <summary>Registers a cache flusher under id; S_OK.</summary>
    internal static int CreateMediaFlusher(System.Guid id)
    {
        lock (sMediaFlushers)
            sMediaFlushers[id] = 0;
        return 0;
    }

    /// <summary>
    /// Runs the flusher registered under id. The stand-in keeps no decoded frames between
    /// calls, so there is nothing to drop; the call is counted. False for an unknown id.
    /// </summary>
    internal static bool CallMediaFlusher(System.Guid id)
    {
        lock (sMediaFlushers)
        {
            if (!sMediaFlushers.ContainsKey(id))
                return false;
            sMediaFlushers[id]++;
            return true;
        }
    }

    /// <summary>The stand-in renders on the CPU only: no OpenGL renderer.</summary>
    internal static bool ProbeOpenGL()
    {
        return false;
    }
}

internal unsafe partial class Module1
{
    private static System.Collections.Generic.HashSet<string> sMediaEncoders;

    /// <summary>The names of the encoders ffmpeg offers ("ffmpeg -encoders"); empty without ffmpeg.</summary>
    internal static System.Collections.Generic.ICollection<string> GetMediaEncoderNames()
    {
        if (sMediaEncoders != null)
            return sMediaEncoders;
        var names = new System.Collections.Generic.HashSet<string>();
        byte[] text = null;
        try
        {
            text = NativeEngine.FfmpegTools.Run(NativeEngine.FfmpegTools.FfmpegPath, "-hide_banner -encoders");
        }
        catch (System.ComponentModel.Win32Exception)
        {
        }
        bool list = false;
        foreach (string line in System.Text.Encoding.UTF8.GetString(text ?? new byte[0]).Split('\n'))
        {
            string[] parts = line.Trim().Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
            if (list && parts.Length >= 2)
                names.Add(parts[1]);
            else if (parts.Length == 1 && parts[0].StartsWith("---"))
                list = true;
        }
        return sMediaEncoders = names;
    }
}
