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
    public struct CMediaSettings { }
    public struct IMediaKeyframeInstantEditor { }
    public struct IMediaKeyframeTimeBoundsEditor { }
    public struct CMediaFileExportService { }
    public struct COpenMediaParam { }
    public struct CGetVideoFrameParam { }
    public struct CSerializerElements { }
    public struct bg { }
    public struct bh { }
    public struct gh { }
    public struct gi { }
    public struct gj { }
    public struct gk { }
    public struct gl { }
    public struct gm { }
    public struct ig { }
    public struct ih { }
    public struct ii { }
    public struct ij { }
    public struct je { }
    public struct js { }
    public struct jt { }
    public struct ke { }
    public struct kf { }
    public struct kg { }
    public struct kh { }
    public struct ki { }
    public struct kn { }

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

namespace melveLia.Medulla
{
    public struct CSerializerValues { }
    public struct dz { }
    public struct ea { }
    public struct eb { }
    public struct ec { }
    public struct ed { }
    public struct ef { }
    public struct eg { }
    public struct ek { }
    public struct fk { }
    public struct fq { }
    public struct fy { }
    public struct go { }
    public struct gr { }
    public struct gs { }
    public struct hf { }
    public struct hg { }
    public struct hh { }
    public struct hk { }
    public struct ic { }
    public struct il { }
    public struct im { }
    public struct ir { }
    public struct it { }
    public struct jf { }
    public struct ju { }
    public struct jw { }
    public struct kj { }
    public struct kl { }
    public struct km { }
    public struct ko { }
}

namespace std
{
    /// <summary>A wide string of the engine (a NativeString object).</summary>
    public struct StdString { }

    /// <summary>A narrow string of the engine (a NativeString object).</summary>
    public struct StdStringA { }

    public struct cr { internal struct _Bxty { } }
    public struct cv { }
    public struct cx { internal struct _Bxty { } }
    public struct db { }
}
