// Stand-in for the native Medulla media engine's value types (melveLia.Medulla.Media): the time
// code, time bounds and rational structs that the managed TimeCode, TimeBounds and Rational copy
// themselves into. The engine itself is not available; the field order follows the managed side.

#pragma warning disable CS0169, CS0649

namespace melveLia.Medulla.Media
{
    /// <summary>Native time code: value, step and scale, in that order.</summary>
    public struct TimeCode_Type
    {
        public long Value;
        public long Step;
        public long Scale;
    }

    /// <summary>Native time range: start and duration.</summary>
    public struct TimeBounds_Type
    {
        public TimeCode_Type Start;
        public TimeCode_Type Duration;
    }

    public struct IMediaTimeRegion { }
    public struct IMediaDisplay { }
    public struct IMediaDisplaySphericalMetric { }
    public struct IMediaDXGraphicsMS { }
    public struct IMediaDXGraphicsViewTools { }
    public struct IMediaAsyncSceneDetector { }
    public struct IExportMediaShell { }
    public struct IMediaFileExportService { }
    public struct IMedia { }
    public struct IMediaFrameFactory { }
    public struct IMediaTranscoderProcess { }
    public struct IMediaExportTranscoder { }
    public struct CMediaExportParam { }

    /// <summary>Native rational: numerator over denominator.</summary>
    public struct Rational_Type
    {
        public long Num;
        public long Den;
    }
}

namespace melveLia.Medulla.Media
{
    /// <summary>The engine's export construction scope (a C++ namespace, seen as a type).</summary>
    public static class MediaExportConstruction2021
    {
        /// <summary>Export parameters of one transcoder run (an ExportSettings object).</summary>
        public struct CConstructor { }

        /// <summary>The exporter writing the target file (an FfmpegExporter object).</summary>
        public struct CMediaExporter { }
    }
}
