// Stand-in for the native media engine's export file format service (IMediaFileExportService):
// the video/audio formats, codecs, containers and file format templates it can write. The list
// follows the encoders Debian's ffmpeg offers ("ffmpeg -encoders"); codecs it lacks are listed
// as disabled.
using System;
using System.Collections.Generic;
using System.Drawing;
using melveLia.MedullaClr.MediaClr;

namespace NativeEngine
{
    internal sealed class ExportCatalog
    {
        public sealed class Format
        {
            public Guid Id;
            public string Name;
        }

        public sealed class Codec
        {
            public Guid Id;
            public string Name;
            public bool Enabled;
            public bool SimpleProfile;
            public Guid[] Formats;
        }

        public sealed class Container
        {
            public Guid Id;
            public string Name;
            public string Suffix;
            public Guid[] VideoCodecs;
            public Guid[] AudioCodecs;
        }

        public sealed class FileFormat
        {
            public Guid Id;
            public string Name;
            public Guid Container;
            public Guid VideoCodec;
            public Guid AudioCodec;
            public Guid EncodeProfile;
            public Size VideoSize;
        }

        /// <summary>The engine module all entries come from.</summary>
        public static readonly Guid Module = MediaCLSID.FFmpegSingleton;

        public static readonly Guid FormatYuv420 = new Guid("0b6f3c2e-52a4-4a8e-9d0c-7b1f5e3a9c01");
        public static readonly Guid FormatYuv422 = new Guid("0b6f3c2e-52a4-4a8e-9d0c-7b1f5e3a9c02");
        public static readonly Guid FormatPcm16 = new Guid("0b6f3c2e-52a4-4a8e-9d0c-7b1f5e3a9c03");
        public static readonly Guid FormatFloatPlanar = new Guid("0b6f3c2e-52a4-4a8e-9d0c-7b1f5e3a9c04");
        public static readonly Guid CodecMjpeg = new Guid("0b6f3c2e-52a4-4a8e-9d0c-7b1f5e3a9c11");
        public static readonly Guid CodecPcm16 = new Guid("0b6f3c2e-52a4-4a8e-9d0c-7b1f5e3a9c12");

        public readonly List<Format> Formats = new List<Format>();
        public readonly List<Codec> Codecs = new List<Codec>();
        public readonly List<Container> Containers = new List<Container>();
        public readonly List<FileFormat> FileFormats = new List<FileFormat>();

        public static ExportCatalog FromEncoders(ICollection<string> encoders)
        {
            var c = new ExportCatalog();
            c.Formats.Add(new Format { Id = FormatYuv420, Name = "YUV 4:2:0 8 bit" });
            c.Formats.Add(new Format { Id = FormatYuv422, Name = "YUV 4:2:2 8 bit" });
            c.Formats.Add(new Format { Id = FormatPcm16, Name = "PCM 16 bit" });
            c.Formats.Add(new Format { Id = FormatFloatPlanar, Name = "Float planar" });
            c.Codecs.Add(new Codec { Id = MediaParam.MediaCodec_H264, Name = "AVC/H.264", Enabled = encoders.Contains("libx264"), SimpleProfile = true, Formats = new[] { FormatYuv420 } });
            c.Codecs.Add(new Codec { Id = MediaParam.MediaCodec_H265, Name = "HEVC/H.265", Enabled = encoders.Contains("libx265"), SimpleProfile = true, Formats = new[] { FormatYuv420 } });
            c.Codecs.Add(new Codec { Id = CodecMjpeg, Name = "Motion JPEG", Enabled = encoders.Contains("mjpeg"), Formats = new[] { FormatYuv422, FormatYuv420 } });
            c.Codecs.Add(new Codec { Id = MediaParam.MediaCodec_AAC, Name = "AAC", Enabled = encoders.Contains("aac"), Formats = new[] { FormatFloatPlanar } });
            c.Codecs.Add(new Codec { Id = CodecPcm16, Name = "PCM", Enabled = encoders.Contains("pcm_s16le"), Formats = new[] { FormatPcm16 } });
            var avc = new[] { MediaParam.MediaCodec_H264, MediaParam.MediaCodec_H265 };
            c.Containers.Add(new Container { Id = MediaParam.MediaContainerType_MP4, Name = "MPEG-4", Suffix = ".mp4", VideoCodecs = avc, AudioCodecs = new[] { MediaParam.MediaCodec_AAC } });
            c.Containers.Add(new Container { Id = MediaParam.MediaContainerType_MOV, Name = "QuickTime", Suffix = ".mov", VideoCodecs = new[] { MediaParam.MediaCodec_H264, MediaParam.MediaCodec_H265, CodecMjpeg }, AudioCodecs = new[] { MediaParam.MediaCodec_AAC, CodecPcm16 } });
            c.Containers.Add(new Container { Id = MediaParam.MediaContainerType_AVI, Name = "AVI", Suffix = ".avi", VideoCodecs = new[] { CodecMjpeg }, AudioCodecs = new[] { CodecPcm16 } });
            Guid medium = MediaParam.MediaObjectValue_EncodeProfile_NormalMedium;
            c.FileFormats.Add(new FileFormat { Id = MediaCLSID.ExportFormatMP4H264, Name = "AVC/H.264 (mp4)", Container = MediaParam.MediaContainerType_MP4, VideoCodec = MediaParam.MediaCodec_H264, AudioCodec = MediaParam.MediaCodec_AAC, EncodeProfile = medium });
            c.FileFormats.Add(new FileFormat { Id = MediaCLSID.ExportFormatMovH264, Name = "AVC/H.264 (mov)", Container = MediaParam.MediaContainerType_MOV, VideoCodec = MediaParam.MediaCodec_H264, AudioCodec = MediaParam.MediaCodec_AAC, EncodeProfile = medium });
            c.FileFormats.Add(new FileFormat { Id = MediaCLSID.ExportFormatMov_MJPEG_PCM, Name = "Motion JPEG, PCM (mov)", Container = MediaParam.MediaContainerType_MOV, VideoCodec = CodecMjpeg, AudioCodec = CodecPcm16 });
            c.FileFormats.Add(new FileFormat { Id = MediaCLSID.ExportFormatAvi_MJPEG_PCM, Name = "Motion JPEG, PCM (avi)", Container = MediaParam.MediaContainerType_AVI, VideoCodec = CodecMjpeg, AudioCodec = CodecPcm16 });
            return c;
        }
    }
}
