/*
 * Static helpers over the native media layer: file-type filter patterns, deinterlace modes,
 * opening media, stream and frame lookups, value-set access, flusher registration, GPU
 * availability and text for time values. Many public methods are thin overloads that fill in a
 * default, such as stream type, BGRA format, unspecified timecode format or no encryption, and
 * forward to overloads elsewhere in this partial class. The flusher wrappers rely on shared static
 * state: CreateFlushers must succeed for all three flushers before any Call...Flusher method does
 * anything. GPU availability is likewise cached in a static field after its first check.
 */
using melveLia.Medulla;
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Diagnostics.Contracts;
using System.Diagnostics;
namespace melveLia.MedullaClr.MediaClr
{
public partial class MedullaMedia
{
    /// <summary>
    /// Set to Guid.Empty by the static constructor.
    /// </summary>
    public static Guid CLSID_MediaTranscoder;

	public static String ImageSuffixPattern;
	public static String VideoSuffixPattern;
	public static String MediaSuffixPattern;
	public static String MediaFileSuffixPattern;

	public static bool DisableInstalledMediaFileImportService;
	public static bool DisableInstalledMediaTranscoder;

	/// <summary>
	/// True only when all three flusher creations returned a non-negative result; it gates the
	/// Call...Flusher methods.
	/// </summary>
	private static bool mFlushers;

	static MedullaMedia()
	{
		// Patterns are separated by semicolons, so they can be joined with another list using a
		// single ";".
		ImageSuffixPattern = "*.jpg;*.jpeg;*.jpe;*.jfif;*.tif;*.png;*.tga;*.gif;*.bmp;*.dpx;*.pgm";
		VideoSuffixPattern = "*.mov;*.mpg;*.mpeg;*.mp4;*.mts;*.m2t;*.m2ts;*.m2v;*.avi;*.wmv;*.asf;*.mxf;*.vob;*.vcd;*.3gp;*.mkv;*.tod;*.mod;*.mk3d;*.webm;*.m4v;*.trec";

		MediaSuffixPattern = VideoSuffixPattern + ";" + ImageSuffixPattern;
		// This is a file-dialog filter in "label|patterns" pairs: a Media entry with every video
		// and image pattern, followed by an All entry that matches any file.
		MediaFileSuffixPattern = "Media|" + MediaSuffixPattern + "|All|*.*";

        CLSID_MediaTranscoder = Guid.Empty;
    }

    /// <summary>
    /// Several names share the same values, so a value converts back to one name only and any alias
    /// compares equal to its base mode.
    /// </summary>
    public enum DeinterlaceModeType
    {
        None = 0,
        OnlyTopField = 1,
        OnlyBottomField = 2,
        // Both fields blended line by line.
        Average = 3,
        // Names other callers use for the same modes.
        Weave = None,
        DeinterlaceNone = None,
        DeMix_Field_1 = OnlyTopField,
        DeMix_Field_2 = OnlyBottomField,
        DeMix_Frame = Average,
        DeinterlaceMerge = Average,
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool HasInstalledMediaFileImportService()
    {
        // ValidateClsids runs on every call, even when the disable flag then forces the result to
        // false.
        ValidateClsids();
        if (DisableInstalledMediaFileImportService)
        {
            return false;
        }
        return MedullaMediaClrNative.Export3dAvailable();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool TryOpenMedia(out object media, ValueSetObject param)
    {
        // A null parameter set fails at once and leaves media null, without touching the native
        // layer.
        if (param == null)
        {
            media = null;
            return false;
        }
        return TryOpenMedia(out media, param.ToComObject());
    }

    [return: MarshalAs(UnmanagedType.U1)]
	public static bool TryOpenMedia(out object media, String fileName)
	{
		// No encryption is used: the crypt type is empty and the key is null.
		return TryOpenMedia(out media, fileName, Guid.Empty, null);
	}

	public static void FlushMedia()
    {
        // Calls the native flushers directly, so it does not depend on CreateFlushers having
        // succeeded the way the wrappers below do.
        MedullaMediaClrNative.CallLowMemoryFlusher();
        MedullaMediaClrNative.CallEndExportMediaFlusher();
	}

	public static IMediaStream GetVideoStream(IMedia media)
    {
        return GetStream(media, MediaParam.StreamType_Video);
	}

	public static IMediaStream GetAudioStream(IMedia media)
    {
        return GetStream(media, MediaParam.StreamType_Audio);
    }
			
	public static VideoStreamInfo GetVideoStreamInfo(IMediaStream stream)
	{
		return GetVideoStreamInfo(GetValueSet(stream));
	}

	public static VideoStreamInfo GetVideoStreamInfo(IMediaSettings settings)
	{
		return GetVideoStreamInfo(GetValueSet(settings));
	}

	public static AudioStreamInfo GetAudioStreamInfo(IMediaStream stream)
	{
		return GetAudioStreamInfo(GetValueSet(stream));
	}

	public static AudioStreamInfo GetAudioStreamInfo(IMediaSettings settings)
	{
		return GetAudioStreamInfo(GetValueSet(settings));
    }

	public static IMediaVideoCpuFrameDecoder GetVideoCpuFrameDecoder(IMedia media)
    {
        IMediaStream stream = GetStream(media, MediaParam.StreamType_Video);
		return GetVideoCpuFrameDecoder(stream);
	}

	public static IMediaFrame GetVideoFrame(IMediaVideoCpuFrameDecoder decoder, double tc, Guid purpose)
	{
        // BGRA 8-bit is the default when the caller does not choose a format.
        Guid format = MediaParam.MediaFormat_BGRA_UNIT8;
		return GetVideoFrame(decoder, tc, format, purpose);
	}

	public static VideoFrameInfo GetVideoFrameInfo(IMediaFrame frame)
	{
		// The cast requires the frame to implement IMediaSettings as well; otherwise it throws
		// InvalidCastException.
		return GetVideoFrameInfo(GetValueSet((IMediaSettings)frame));
    }

	public static VideoFrameInfo GetVideoFrameInfo(IMediaSettings settings)
	{
		return GetVideoFrameInfo(GetValueSet(settings));
	}

	public static void CreateFlushers()
	{
		// && short-circuits: if creating the low-memory flusher fails, the two export flushers are
		// never created and the flag stays false.
		mFlushers = (CreateLowMemoryFlusher() >= 0
					  && CreateEndExportMediaFlusher() >= 0
					  && CreateBeginExportMediaFlusher() >= 0
					 );
	}
	
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool HasFlushers()
	{return mFlushers;
	}
			
	public static void CallLowMemoryFlusher()
	{
		if (mFlushers)
		{
			CallFlusher(MediaPropertyRegistryCallLowMemoryFlusher);
		}
	}
	
	public static void CallBeginExportMediaFlusher()
	{
		if (mFlushers)
		{
			CallFlusher(MediaPropertyRegistryCallBeginExportMediaFlusher);
		}
	}
	
	public static void CallEndExportMediaFlusher()
	{
		if (mFlushers)
		{
			CallFlusher(MediaPropertyRegistryCallEndExportMediaFlusher);
		}
    }

    public static Boolean OglGPUAvailable
    {
        [DebuggerStepThrough]
        [return: MarshalAs(UnmanagedType.U1)]
        get
        {
            Boolean availableEnvarc;
            // The setting is read on every access, so switching it off takes effect at once,
            // whatever status is cached.
            Medulla.EnvarcGetBool(MediaParam.EnvarcGpuEnabled, out availableEnvarc, true);
            if(!availableEnvarc) {
                return false;
            }
            // Only a status of zero triggers a refresh. Any nonzero value is reused, and only a
            // positive one counts as available.
            if (mOglGPUStatus == 0)
            {
                UpdateOglGPUAvailableStatus();
            }
            return mOglGPUStatus > 0;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool NonDroppedTimeCodeFormat(TimeCodeFormatType fmt)
    {
        return fmt == TimeCodeFormatType.SmpteNonDropped;
    }

    public static String SmpteTimeCodeTextFrom(TimeBounds tb)
    {
        return SmpteTimeCodeTextFrom(tb, TimeCodeFormatType.Unspecified);
    }

    public static String SmpteTimeCodeTextFrom(TimeCode tc)
    {
        return SmpteTimeCodeTextFrom(tc, TimeCodeFormatType.Unspecified);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool TryParseSmpteTimeCode(out TimeCode tc, String text, Rational frameRate)
    {
        return TryParseSmpteTimeCode(out tc, text, frameRate, TimeCodeFormatType.Unspecified);
    }
        
    private static int mOglGPUStatus = 0; // 0=unknown, >0=available
    /// <summary>
    /// Draws the image onto a new 24 bpp RGB bitmap of the same size. The target has no alpha
    /// channel, so the background color shows wherever the source is transparent.
    /// </summary>
    public static System.Drawing.Bitmap CloneBitmap(System.Drawing.Image image, System.Drawing.Color backgroundColor)
    {
        int width = image.Width;
        int height = image.Height;

        System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, width, height);

        System.Drawing.Bitmap newBitmap = new System.Drawing.Bitmap(image.Width, image.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

        // The Graphics and the brush are disposed once drawing is done, so their GDI handles are
        // released right away.
        using (System.Drawing.Graphics newGraphics = System.Drawing.Graphics.FromImage(newBitmap))
        using (System.Drawing.SolidBrush backgroundBrush = new System.Drawing.SolidBrush(backgroundColor))
        {
            // Fill the new offscreen graphics with the background color
            newGraphics.FillRectangle(backgroundBrush, rect);

            // Copy the pixels
            newGraphics.DrawImage(image, rect, rect, System.Drawing.GraphicsUnit.Pixel);
        }
        return newBitmap;
    }

	public static ValueSetObject GetValueSet(IMediaSettings settings)
	{
		Object value = null;
		if (settings != null)
			settings.GetValueSet(out value);
		// Null when settings is null or it returned no value set; the cast throws if the returned
		// object is not a value set.
		return (ValueSetObject)value;
	}

	/// <summary>
	/// Returns null when the settings give no value set; otherwise the lookup is left to the value
	/// set.
	/// </summary>
	public static String GetString(IMediaSettings settings, Guid paramKey)
	{
		ValueSetObject vs = GetValueSet(settings);
		if (vs == null)
			return null;
		return vs.GetString(paramKey);
	}

	public static String GetPath(IMediaSettings settings)
	{
		return GetString(settings, MediaParam.MediaObjectValue_Path);
    }

    /// <summary>
    /// Builds text such as "1 hour  2 minutes  " for 3725 s: 3725/3600 gives 1 hour, the remaining
    /// 125 s gives 2 minutes, and the 5 s left over are dropped because the total is at least 300
    /// s. Every part ends with two spaces, and a time of 0 gives "".
    /// </summary>
    public static String HumanDurationTimeText(double time, String textSecond, String textSeconds, String textMinute, String textMinutes, String textHour, String textHours)
    {
        String rslt = "";
        double workTime = time; 
        int dHour = (int)(time / 3600);
        // A unit is split off only when the label for that count is non-empty. Otherwise its count
        // resets to 0 and the time stays in smaller units; for example, 7200 s with an empty hours
        // label gives 120 minutes.
        if (dHour == 1 && !String.IsNullOrEmpty(textHour) || dHour > 1 && !String.IsNullOrEmpty(textHours))
        {
            time = time - dHour * 3600;
        }
        else dHour = 0;
        int dMinute = (int)(time / 60);
        if (dMinute == 1 && !String.IsNullOrEmpty(textMinute) || dMinute > 1 && !String.IsNullOrEmpty(textMinutes))
        {
            time = time - dMinute * 60;
        }
        else dMinute = 0;
        int dSecond = (int)(time);

        if (dHour == 1 && !String.IsNullOrEmpty(textHour))
        {
            rslt += String.Format("{0} {1}  ", 1, textHour);
        }
        else if (dHour > 0)
        {
            rslt += String.Format("{0} {1}  ", dHour, textHours);
        }
        
        // The limits use the original total: at 18000 s or more only hours are shown, and at 300 s
        // or more seconds are dropped.
        if (workTime < 5 * 60 * 60)
        {
            if (dMinute == 1 && !String.IsNullOrEmpty(textMinute))
            {
                rslt += String.Format("{0} {1}  ", 1, textMinute);
            }
            else if (dMinute > 0)
            {
                rslt += String.Format("{0} {1}  ", dMinute, textMinutes);
            }
            
            if (workTime < 5 * 60)
            {
                if (dSecond == 1 && !String.IsNullOrEmpty(textSecond))
                {
                    rslt += String.Format("{0} {1}  ", 1, textSecond);
                }
                else if (dSecond > 0)
                {
                    rslt += String.Format("{0} {1}  ", dSecond, textSeconds);
                }
            }
        }
        return rslt;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool ContainsTimeCode(ValueSet vs, Guid id)
    {
        // Checks whether id is stored under the type GUID read from native memory; the two methods
        // differ only in which native pointer supplies that GUID.
        return vs.Contains(id, MedullaMediaClrNative.GuidFromPointer(MedullaMediaClrNative.GetGuidPointerAlt()));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool ContainsTimeBounds(ValueSet vs, Guid id)
    {
        return vs.Contains(id, MedullaMediaClrNative.GuidFromPointer(MedullaMediaClrNative.GetGuidPointer()));
    }
}
}
