/*
 * Plain data types that describe media: how to open a file, a file's capture date, a video or
 * audio stream, a single video frame, and a table of class identifiers. The file and stream
 * classes are mutable reference types. Each has a field-by-field Clone and a static Equals that
 * treats the same reference, including two nulls, as equal and a single null as unequal.
 * MediaFileInfo and VideoStreamInfo write part of their state into a value set keyed by MediaParam
 * IDs, either directly or through a MedullaSerialization's elements. Their DeserializeValue
 * methods read back exactly the IDs that SerializeValue writes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr.MediaClr
{
    /// <summary>
    /// Pair of float angles. Default sets Longitude to the float value of 2π and Latitude to π. The
    /// struct does not override Equals or GetHashCode, so Equals uses the ValueType default rather
    /// than the operators below.
    /// </summary>
    public struct SphericalVideoCaptureMetric
    {
        public float Longitude;
        public float Latitude;

        public static SphericalVideoCaptureMetric Default
        {
            [DebuggerStepThrough]
            get
            {
                SphericalVideoCaptureMetric obj = new SphericalVideoCaptureMetric();
                obj.Longitude = 6.2831855f;
                obj.Latitude = 3.1415927f;
                return obj;
            }
        }

        /// <summary>
        /// Both fields are compared with float ==, so a NaN field makes == false and != true even
        /// against itself, while 0 and -0 compare equal. The MarshalAs attribute makes the result
        /// marshal as a one-byte bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(SphericalVideoCaptureMetric a, SphericalVideoCaptureMetric b)
        {
            return a.Latitude == b.Latitude && a.Longitude == b.Longitude;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(SphericalVideoCaptureMetric a, SphericalVideoCaptureMetric b)
        {
            return !(a.Latitude == b.Latitude && a.Longitude == b.Longitude);
        }
    }

    /// <summary>
    /// Arguments for opening a media file: the path, an optional crypt type and key, and extra
    /// ValueItem properties.
    /// </summary>
    [DebuggerDisplay("FileName:{FileName}")]
    public struct OpenMediaParam
    {
        public string FileName;
        public Guid CryptType;
        public string CryptKey;
        public ValueItem[] Properties;

        /// <summary>
        /// Chaining to this() zeroes every field first. CryptType stays Guid.Empty, and CryptKey
        /// and Properties stay null.
        /// </summary>
        public OpenMediaParam(string path) : this()
        {
            FileName = path;
        }

        public OpenMediaParam(string path, Guid cryptType, string cryptKey) : this()
        {
            FileName = path;
            CryptType = cryptType;
            CryptKey = cryptKey;
        }

        /// <summary>
        /// Assigns all four fields, so it needs no this() chain to satisfy definite assignment.
        /// </summary>
        public OpenMediaParam(string path, Guid cryptType, string cryptKey, ValueItem[] props)
        {
            FileName = path;
            CryptType = cryptType;
            CryptKey = cryptKey;
            Properties = props;
        }
    }

    /// <summary>
    /// Per-file metadata, currently just the capture date. ToString returns an empty string, and
    /// Equals compares only CaptureDateTime through its own Equals.
    /// </summary>
    public class MediaFileInfo
    {
        public MedullaDateTime CaptureDateTime;

        public MediaFileInfo()
        {

        }

        public MediaFileInfo Clone()
        {
            MediaFileInfo New = new MediaFileInfo();
            New.CaptureDateTime = CaptureDateTime;
            return New;
        }

        public override string ToString()
        {
            return "";
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool Equals(MediaFileInfo a, MediaFileInfo b)
        {
            // Check whether the compared objects reference the same data.
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            // Check whether any of the compared objects is null.
            if (a is null || b is null)
            {
                return false;
            }

            return a.CaptureDateTime.Equals(b.CaptureDateTime);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Equals(MediaFileInfo r)
        {
            return MediaFileInfo.Equals(this, r);
        }

        /// <summary>Writes the capture date (ticks, flags, GMT offset) into the writer's elements.</summary>
        public unsafe void SerializeValue(MedullaSerialization writer)
        {
            // Three longs on the stack form one contiguous 24-byte buffer. The order is ticks,
            // flags, GMT offset, which is the layout DeserializeValue reads back. Flags is widened
            // into a long slot.
            long* v = stackalloc long[3];
            v[0] = CaptureDateTime.Ticks; v[1] = CaptureDateTime.Flags; v[2] = CaptureDateTime.GmtOffset;
            writer.ObtainElements().SetData(MediaParam.ID_CaptureDateTime, MediaParam.ValueType_DateTime, new IntPtr(v), 3 * sizeof(long));
        }

        /// <summary>Reads what SerializeValue wrote; without it the capture date is Disabled.</summary>
        public void DeserializeValue(MedullaSerialization reader)
        {
            DeserializeValue(reader.ObtainElements());
        }

        /// <summary>Reads the capture date from a media's or a writer's values.</summary>
        public unsafe void DeserializeValue(ValueSet elements)
        {
            // The reset comes before the lookup, so a value left from an earlier read never
            // survives a missing entry.
            CaptureDateTime = MedullaDateTime.Disabled;
            // Contains checks both the ID and the DateTime value type. An entry under this ID with
            // another value type counts as absent.
            if (!elements.Contains(MediaParam.ID_CaptureDateTime, MediaParam.ValueType_DateTime))
                return;
            long* v = stackalloc long[3];
            elements.GetData(MediaParam.ID_CaptureDateTime, MediaParam.ValueType_DateTime, new IntPtr(v), 3 * sizeof(long));
            // The flags slot is cast back to uint, so only its low 32 bits are kept.
            CaptureDateTime = new MedullaDateTime(v[0], (uint)v[1], v[2]);
        }
    }

    /// <summary>
    /// Description of one video stream: geometry, timing, format and colour GUIDs, spherical
    /// metric, and interlace flags. Clone and Equals each list every field, so a new field must be
    /// added to both.
    /// </summary>
    [DebuggerDisplay("Size: {Size} Rate: {FrameRate.Rate} Duration:{Duration.Time} PAR: {PixelAspectRatio.Rate}")]
    public class VideoStreamInfo
    {
        public Size Size;
        public TimeCode TimeCodeOrigin;
        public TimeCode Duration;
        public Rational FrameRate;
        public Rational PixelAspectRatio;
        public Guid MediaFormat;
        public Guid FramePacking;
        public Guid CameraType;
        public Guid DisplayOrientation;
        public Guid ColorSpace;
        public Guid ColorPrimaries;
        public Guid TransferCharacteristic;
        public Guid ColorRange;

        public string CodecName;

        public SphericalVideoCaptureMetric SVCM;

        public float IPD;
        public bool VariableRate;
        public bool Interlaced;
        public bool TopFieldFirst;

        /// <summary>
        /// Size is zeroed explicitly, IPD defaults to 0.07, TimeCodeOrigin to Ntsc2997Frame0, and
        /// SVCM to its Default. Every GUID stays Guid.Empty and every Rational stays at its
        /// default. GC.KeepAlive keeps the instance reachable up to that point.
        /// </summary>
        public VideoStreamInfo()
        {
            Size.Width = 0;
            Size.Height = 0;
            IPD = 0.07f;
            TimeCodeOrigin = TimeCode.Ntsc2997Frame0;
            SVCM = SphericalVideoCaptureMetric.Default;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Copies all nineteen fields into a fresh instance. CodecName is shared, which is fine
        /// because strings are immutable.
        /// </summary>
        public VideoStreamInfo Clone()
        {
            VideoStreamInfo New = new VideoStreamInfo();
            New.Size = Size;
            New.TimeCodeOrigin = TimeCodeOrigin;
            New.Duration = Duration;
            New.FrameRate = FrameRate;
            New.PixelAspectRatio = PixelAspectRatio;
            New.MediaFormat = MediaFormat;
            New.FramePacking = FramePacking;
            New.CameraType = CameraType;
            New.DisplayOrientation = DisplayOrientation;
            New.ColorSpace = ColorSpace;
            New.ColorPrimaries = ColorPrimaries;
            New.TransferCharacteristic = TransferCharacteristic;
            New.ColorRange = ColorRange;
            New.SVCM = SVCM;
            New.IPD = IPD;
            New.VariableRate = VariableRate;
            New.Interlaced = Interlaced;
            New.TopFieldFirst = TopFieldFirst;
            New.CodecName = CodecName;
            return New;
        }

        public override string ToString()
        {
            // Two decimals for both rates. Size 1920x1080, Duration.Time 12 and FrameRate.Rate
            // 29.97003 give "Size: 1920x1080 Duration: 12.00 FrameRate: 29.97".
            string s = string.Format("Size: {0}x{1} Duration: {2:0.00} FrameRate: {3:0.00}", Size.Width, Size.Height, Duration.Time, FrameRate.Rate);
            GC.KeepAlive(this);
            return s;
        }

        /// <summary>
        /// Compares every field in Clone's order and returns false at the first difference.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool Equals(VideoStreamInfo a, VideoStreamInfo b)
        {
            // Check whether the compared objects reference the same data.
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            // Check whether any of the compared objects is null.
            if (a is null || b is null)
            {
                return false;
            }

            if (!a.Size.Equals(b.Size))
                return false;
            if (!a.TimeCodeOrigin.Equals(b.TimeCodeOrigin))
                return false;
            if (!a.Duration.Equals(b.Duration))
                return false;
            if (!a.FrameRate.Equals(b.FrameRate))
                return false;
            if (!a.PixelAspectRatio.Equals(b.PixelAspectRatio))
                return false;
            if (!a.MediaFormat.Equals(b.MediaFormat))
                return false;
            if (!a.FramePacking.Equals(b.FramePacking))
                return false;
            if (!a.CameraType.Equals(b.CameraType))
                return false;
            if (!a.DisplayOrientation.Equals(b.DisplayOrientation))
                return false;
            if (!a.ColorSpace.Equals(b.ColorSpace))
                return false;
            if (!a.ColorPrimaries.Equals(b.ColorPrimaries))
                return false;
            if (!a.TransferCharacteristic.Equals(b.TransferCharacteristic))
                return false;
            if (!a.ColorRange.Equals(b.ColorRange))
                return false;
            // This goes through ValueType.Equals, not the struct's == operator.
            if (!a.SVCM.Equals(b.SVCM))
                return false;
            // float.Equals treats NaN as equal to NaN, unlike ==.
            if (!a.IPD.Equals(b.IPD))
                return false;
            if (!a.VariableRate.Equals(b.VariableRate))
                return false;
            if (!a.Interlaced.Equals(b.Interlaced))
                return false;
            if (!a.TopFieldFirst.Equals(b.TopFieldFirst))
                return false;
            // Static string.Equals is ordinal and null-tolerant: two nulls match, but null and an
            // empty string do not.
            return string.Equals(a.CodecName, b.CodecName);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Equals(VideoStreamInfo r)
        {
            return VideoStreamInfo.Equals(this, r);
        }

        /// <summary>
        /// Each property passes a GUID field to MediaParam.NameOf together with the prefix of its
        /// own category.
        /// </summary>
        public string FramePackingText => MediaParam.NameOf(FramePacking, "FramePacking_");
        public string CameraTypeText => MediaParam.NameOf(CameraType, "CameraType_");
        public string DisplayOrientationText => MediaParam.NameOf(DisplayOrientation, "DisplayOrientation_");
        public string ColorSpaceText => MediaParam.NameOf(ColorSpace, "ColorSpace_");
        public string ColorPrimariesText => MediaParam.NameOf(ColorPrimaries, "ColorPrimaries_");
        public string TransferCharacteristicText => MediaParam.NameOf(TransferCharacteristic, "TransferCharacteristic_");
        public string ColorRangeText => MediaParam.NameOf(ColorRange, "ColorRange_");

        /// <summary>
        /// Writes only Duration, FrameRate, PixelAspectRatio, Size and MediaFormat. The colour,
        /// packing, orientation, spherical, interlace and codec fields are not stored.
        /// </summary>
        public void SerializeValue(ValueSetObject elements)
        {
            Duration.WriteTo(elements, MediaParam.ID_Duration);
            FrameRate.WriteTo(elements, MediaParam.ID_FrameRate);
            PixelAspectRatio.WriteTo(elements, MediaParam.ID_PixelAspectRatio);
            MediaProperty.SizeWriteTo(Size, elements, MediaParam.ID_FrameSize);
            MediaProperty.GuidWriteTo(MediaFormat, elements, MediaParam.ID_MediaFormat);
            GC.KeepAlive(this);
        }

        public void SerializeValue(MedullaSerialization writer)
        {
            SerializeValue(writer.ObtainElements());
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Reads the same five IDs that SerializeValue writes. Every other field keeps its current
        /// value, so a freshly constructed instance keeps its constructor defaults there. Size and
        /// MediaFormat are out arguments and are always assigned by the call.
        /// </summary>
        public void DeserializeValue(ValueSetObject elements)
        {
            Duration.ReadFrom(elements, MediaParam.ID_Duration);
            FrameRate.ReadFrom(elements, MediaParam.ID_FrameRate);
            PixelAspectRatio.ReadFrom(elements, MediaParam.ID_PixelAspectRatio);
            MediaProperty.SizeReadFrom(out Size, elements, MediaParam.ID_FrameSize);
            MediaProperty.GuidReadFrom(out MediaFormat, elements, MediaParam.ID_MediaFormat);
            GC.KeepAlive(this);
        }

        public void DeserializeValue(MedullaSerialization reader)
        {
            DeserializeValue(reader.ObtainElements());
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Description of one audio stream. ChannelLayout is a bit mask in which each set bit counts as
    /// one channel.
    /// </summary>
    public class AudioStreamInfo
    {
        public TimeCode TimeCodeOrigin;
        public TimeCode Duration;
        public Rational SampleRate;
        public ulong ChannelLayout;
        public Guid MediaFormat;
        public string CodecName;

        /// <summary>Mono, Stereo, or the number of channels that the layout mask holds.</summary>
        public string ChannelLayoutText
        {
            get
            {
                int channels = 0;
                // Each step clears the lowest set bit, so the loop runs once per channel. Mask 0x3
                // goes to 0x2, then 0, and counts 2, giving "Stereo". Mask 0x3F counts 6, giving
                // "6 ch". A zero mask gives an empty string.
                for (ulong m = ChannelLayout; m != 0; m &= m - 1)
                    channels++;
                switch (channels)
                {
                    case 0: return string.Empty;
                    case 1: return "Mono";
                    case 2: return "Stereo";
                    default: return channels + " ch";
                }
            }
        }

        public AudioStreamInfo()
        {
            // Only TimeCodeOrigin gets a non-default value. ChannelLayout starts at 0, so
            // ChannelLayoutText is empty until a layout is set.
            TimeCodeOrigin = TimeCode.Ntsc2997Frame0;
        }

        /// <summary>
        /// Copies all six fields. Like VideoStreamInfo, this and Equals must be extended together
        /// when a field is added.
        /// </summary>
        public AudioStreamInfo Clone()
        {
            AudioStreamInfo New = new AudioStreamInfo();
            New.TimeCodeOrigin = TimeCodeOrigin;
            New.Duration = Duration;
            New.SampleRate = SampleRate;
            New.MediaFormat = MediaFormat;
            New.ChannelLayout = ChannelLayout;
            New.CodecName = CodecName;
            return New;
        }

        /// <summary>
        /// Always an empty string, unlike VideoStreamInfo's formatted text.
        /// </summary>
        public override string ToString()
        {
            return "";
        }

        /// <summary>
        /// Same null and reference rules as the other Equals methods. The fields are compared in
        /// Clone's order, and CodecName is compared ordinally with null-tolerant string.Equals.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool Equals(AudioStreamInfo a, AudioStreamInfo b)
        {
            // Check whether the compared objects reference the same data.
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            // Check whether any of the compared objects is null.
            if (a is null || b is null)
            {
                return false;
            }

            if (!a.TimeCodeOrigin.Equals(b.TimeCodeOrigin))
                return false;
            if (!a.Duration.Equals(b.Duration))
                return false;
            if (!a.SampleRate.Equals(b.SampleRate))
                return false;
            if (!a.MediaFormat.Equals(b.MediaFormat))
                return false;
            if (!a.ChannelLayout.Equals(b.ChannelLayout))
                return false;
            return string.Equals(a.CodecName, b.CodecName);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Equals(AudioStreamInfo r)
        {
            return AudioStreamInfo.Equals(this, r);
        }
    }

    /// <summary>
    /// Description of a single decoded video frame: its size, time code, rates, virtual size,
    /// format, field order and region of interest. It has no Clone or Equals.
    /// </summary>
    [DebuggerDisplay("Size: {Size} Rate: {FrameRate.Rate} PAR: {PixelAspectRatio.Rate} ROI: {ROI}")]
    public class VideoFrameInfo
    {
        public Size Size;
        public TimeCode TimeCode;
        public Rational FrameRate;
        public Rational PixelAspectRatio;
        public SizeF VirtualSize;
        public Guid MediaFormat;
        public bool Interlaced;
        public bool TopFieldFirst;
        public Rectangle ROI;

        /// <summary>
        /// Size.Empty and Rectangle.Empty equal the zeroed defaults, so a new frame starts at 0x0
        /// with an empty ROI.
        /// </summary>
        public VideoFrameInfo()
        {
            Size = Size.Empty;
            ROI = Rectangle.Empty;
        }

        public override string ToString()
        {
            // TimeCode is formatted through its own ToString, and only the frame rate is limited
            // to two decimals.
            string s = string.Format("Size: {0}x{1} TimeCode: {2}  FrameRate: {3:0.00}", Size.Width, Size.Height, TimeCode, FrameRate.Rate);
            GC.KeepAlive(this);
            return s;
        }
    }

    /// <summary>
    /// Static GUID identifiers for settings, bin, collection, factory, FFmpeg and export-format
    /// classes.
    /// </summary>
    public class MediaCLSID
    {
        public static Guid MediaSettingsObject = new Guid(0x711856FC, 0xA810, 0x44F1, 0xBC, 0xFB, 0x62, 0x62, 0xF3, 0x13, 0xFE, 0xAF);

        public static Guid CommonBinFactory = new Guid(0xAEF4F380, 0x6341, 0x4D95, 0xAE, 0x00, 0xC9, 0x11, 0xCB, 0x7C, 0x89, 0x36);
        public static Guid CommonBin = new Guid(0xCFFABF11, 0xEA1E, 0x410B, 0x8B, 0xE1, 0x2F, 0x40, 0x3A, 0x31, 0xC9, 0x6A);
        public static Guid CommonBinCollection = new Guid(0x63F17BB9, 0x327C, 0x4988, 0x85, 0x1F, 0x7E, 0x0F, 0x2A, 0xB5, 0x9E, 0x47);
        public static Guid CommonMediaFactory = new Guid(0xFF9B03E0, 0x6118, 0x438A, 0x9B, 0x80, 0xFC, 0xB9, 0x44, 0xBB, 0xD9, 0xF5);
        public static Guid CommonMediaCollection = new Guid(0x30AEBAEB, 0xD90C, 0x4CA5, 0x82, 0x5E, 0x52, 0x3E, 0x1D, 0x9B, 0xCD, 0xBB);
        public static Guid CommonMediaStreamCollection = new Guid(0x62F54A5A, 0xF64D, 0x4FE1, 0x82, 0xCA, 0xA4, 0x9C, 0xC7, 0x70, 0x18, 0x11);
        public static Guid CommonMediaFrameCollection = new Guid(0x307A3AB4, 0x5DC6, 0x4A86, 0x93, 0x13, 0xB9, 0x15, 0xB2, 0x91, 0x10, 0xDA);
        public static Guid CpuMediaFrameFactory = new Guid(0xBA346D25, 0x71AF, 0x41CE, 0xB5, 0xEA, 0x06, 0xE5, 0x87, 0xED, 0x33, 0x2C);
        public static Guid SplitscreenRenderVideoCpuFrameOperator = new Guid(0x476088FA, 0x9E63, 0x4627, 0xA6, 0x0B, 0x93, 0x42, 0x6A, 0xAC, 0x4B, 0x95);
        public static Guid FFmpegSingleton = new Guid(0x6569F435, 0xED6E, 0x46BE, 0xA6, 0xED, 0xA4, 0xFD, 0x42, 0xC5, 0x43, 0x65);
        public static Guid FFmpegRandomReader = new Guid(0xDFF5A140, 0x1DB4, 0x407E, 0xA8, 0x22, 0x73, 0x77, 0x7A, 0x94, 0xA0, 0x5B);
        public static Guid FFmpegMedia = new Guid(0x2DA50897, 0x6B05, 0x40DB, 0xA9, 0x9E, 0xA7, 0x31, 0xB5, 0xE3, 0xA2, 0x55);
        public static Guid FFmpegMediaVideoStream = new Guid(0x8D8A1D03, 0x3EBD, 0x468A, 0x80, 0x36, 0x57, 0xB0, 0x82, 0xC8, 0x99, 0x07);
        public static Guid FFmpegMediaVideoCpuRandomFrameDecoder = new Guid(0x399A5B8E, 0x0612, 0x49D9, 0x84, 0x3D, 0x8D, 0x33, 0x3F, 0xEB, 0xDA, 0x4C);
        public static Guid FFmpegMediaVideoCpuFrame = new Guid(0x35B1722C, 0x8E35, 0x4554, 0xBF, 0xEE, 0x67, 0xD4, 0x2E, 0x69, 0x6D, 0x58);
        public static Guid FFmpegMediaFileImportService = new Guid(0x3E3D482E, 0x5760, 0x4A02, 0x8C, 0x37, 0x41, 0x4F, 0x03, 0x0B, 0xDC, 0xED);
        // Templates of the export file formats (MediaFileExportService)
        public static Guid ExportFormatMP4H264 = new Guid("c152d065-72a6-4a29-a7de-60c1c166d16b");
        public static Guid ExportFormatMovH264 = new Guid("8a195d8a-82ec-47ef-84ff-19c5fb115291");
        public static Guid ExportFormatMP4Xavc = new Guid("41068822-1ff8-46d9-9659-3aec2c72fa4d");
        public static Guid ExportFormatAviXDcam = new Guid("3e857888-f391-416e-8768-c87e20306db1");
        public static Guid ExportFormatMov_MJPEG_PCM = new Guid("6e89060d-0993-4fac-bfd2-2b77d4a8c180");
        public static Guid ExportFormatAvi_MJPEG_PCM = new Guid("134fb6f6-d0ad-4d8f-9824-9d000ccc253a");

        /// <summary>
        /// The private constructor stops instances being created outside the class, so the
        /// identifiers are reached only through the static fields.
        /// </summary>
        MediaCLSID()
        {
        }
    }
}
