// Stand-in for the native export calls of the media transcoder wrapper (MediaBaseTranscoderClr):
// export constructor and exporter objects, the render graph and the exporter's frame loop, on
// the ffmpeg exporter of FfmpegExport.cs.
using melveLia.Medulla.Media;
using static melveLia.Medulla.Media.MediaExportConstruction2021;
using melveLia.MedullaClr.MediaClr;
using NativeEngine;

internal unsafe partial class Module1
{
    private const int MediaExportFailed = unchecked((int)0x80004005);

    /// <summary>Destructor of the exporter: stops what still runs.</summary>
    internal static void arf(CMediaExporter* exporter)
    {
        NativeObjects.Get<FfmpegExporter>(exporter)?.Abort();
    }

    /// <summary>Destructor of the export parameters; their block goes with delete.</summary>
    internal static void are(CMediaExportParam* param)
    {
    }

    /// <summary>Frees an engine object made by one of the Create calls below.</summary>
    internal static void delete(void* p, ulong size)
    {
        NativeObjects.Free(p);
    }

    internal static IMedia* ObtainNativeMedia(object media)
    {
        return NativeObjects.Create<IMedia>(media);
    }

    internal static CConstructor* CreateMediaExportConstructor(MediaTranscoderConfigClr config)
    {
        var settings = new ExportSettings
        {
            TargetFileName = config.TargetFileName,
            CutIn = config.CutIn,
            CutOut = config.CutOut,
            VideoCodec = config.VideoCodec,
            PixelSize = config.PixelSize,
            KeepSourceResolution = config.KeepSourceResolution,
            AudioEnabled = config.AudioEnabled,
            DisplayOrientation = config.DisplayOrientation,
        };
        return NativeObjects.Create<CConstructor>(settings);
    }

    internal static object GetSourceGraphStream(IMedia* media, System.Guid streamType)
    {
        var source = NativeObjects.Get<FfmpegMedia>(media);
        FfmpegStream stream = source == null ? null : streamType == MediaParam.StreamType_Video ? source.Video : streamType == MediaParam.StreamType_Audio ? source.Audio : null;
        return stream == null ? null : new GraphStream { StreamType = streamType, Source = stream };
    }

    internal static object ComposeGraphStream(System.Guid streamType, IMediaRenderFrameOperatorClr renderOperator, IMediaStreamClr[] inputs)
    {
        return new GraphStream { StreamType = streamType, Operator = renderOperator, Inputs = inputs };
    }

    // The engine's split-screen modes beside MediaParam's only target and target with overlay.
    internal static readonly System.Guid MediaSplitscreenValue_OnlySource = new System.Guid("3f0c9a6e-2b7d-4e51-8c3a-9d6b1e4f7a20");
    internal static readonly System.Guid MediaSplitscreenValue_HorizontalSplit = new System.Guid("3f0c9a6e-2b7d-4e51-8c3a-9d6b1e4f7a21");
    internal static readonly System.Guid MediaSplitscreenValue_VerticalSplit = new System.Guid("3f0c9a6e-2b7d-4e51-8c3a-9d6b1e4f7a22");

    internal static object CreateSplitscreenFrameOperator(System.Guid mode, System.Drawing.Bitmap sourceDecoImage, System.Drawing.Bitmap targetDecoImage)
    {
        return new SplitscreenOperator { Mode = mode, SourceDecoImage = sourceDecoImage, TargetDecoImage = targetDecoImage };
    }

    /// <summary>The exporter for the video graph; null without export parameters or source.</summary>
    internal static CMediaExporter* CreateMediaExporter(CConstructor* constructor, IMediaStreamClr video, IMedia* source)
    {
        var settings = NativeObjects.Get<ExportSettings>(constructor);
        var media = NativeObjects.Get<FfmpegMedia>(source);
        if (settings == null || media == null)
            return null;
        return NativeObjects.Create<CMediaExporter>(new FfmpegExporter(settings, video as GraphStream, media));
    }

    internal static int MediaExporterBegin(CMediaExporter* exporter)
    {
        return NativeObjects.Get<FfmpegExporter>(exporter)?.Begin() ?? MediaExportFailed;
    }

    internal static int MediaExporterNextFrame(CMediaExporter* exporter)
    {
        return NativeObjects.Get<FfmpegExporter>(exporter)?.NextFrame() ?? MediaExportFailed;
    }

    internal static int MediaExporterFinish(CMediaExporter* exporter)
    {
        return NativeObjects.Get<FfmpegExporter>(exporter)?.Finish() ?? MediaExportFailed;
    }

    internal static int MediaExporterAbort(CMediaExporter* exporter)
    {
        return NativeObjects.Get<FfmpegExporter>(exporter)?.Abort() ?? 0;
    }

    internal static int MediaExporterGetProgress(CMediaExporter* exporter, out long head, out long tail)
    {
        var e = NativeObjects.Get<FfmpegExporter>(exporter);
        head = e?.Head ?? 0;
        tail = e?.Tail ?? 0;
        return e != null ? 0 : MediaExportFailed;
    }
}

// The export file format service.
internal unsafe partial class Module1
{
    internal static IMediaFileExportService* CreateMediaFileExportService()
    {
        return NativeObjects.Create<IMediaFileExportService>(ExportCatalog.FromEncoders(GetMediaEncoderNames()));
    }

    internal static ExportCatalog GetExportCatalog(IMediaFileExportService* service)
    {
        return NativeObjects.Require<ExportCatalog>(service);
    }
}

// The direct transcoder process.
internal unsafe partial class Module1
{
    /// <summary>Starts a direct transcode; null when the source can't be read.</summary>
    internal static IMediaTranscoderProcess* StartTranscoderProcess(string source, string target, TimeCode cutIn, TimeCode cutOut, bool video, bool audio, System.Guid videoCodec, System.Drawing.Size pixelSize)
    {
        var process = new FfmpegTranscodeProcess();
        if (!process.Start(source, target, cutIn, cutOut, video, audio, videoCodec, pixelSize))
            return null;
        return NativeObjects.Create<IMediaTranscoderProcess>(process);
    }

    internal static int TranscoderProcessNext(IMediaTranscoderProcess* p)
    {
        return NativeObjects.Get<FfmpegTranscodeProcess>(p)?.Next() ?? unchecked((int)0x8000FFFF);
    }

    internal static int TranscoderProcessFinish(IMediaTranscoderProcess* p)
    {
        return NativeObjects.Get<FfmpegTranscodeProcess>(p)?.Finish() ?? unchecked((int)0x8000FFFF);
    }

    internal static int TranscoderProcessAbort(IMediaTranscoderProcess* p)
    {
        return NativeObjects.Get<FfmpegTranscodeProcess>(p)?.Abort() ?? 0;
    }

    internal static int TranscoderProcessProgress(IMediaTranscoderProcess* p, out long head, out long tail)
    {
        var process = NativeObjects.Get<FfmpegTranscodeProcess>(p);
        head = process?.Head ?? 0;
        tail = process?.Tail ?? 0;
        return process != null ? 0 : unchecked((int)0x8000FFFF);
    }
}
