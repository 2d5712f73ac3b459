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

    /// <summary>Native rational: numerator over denominator.</summary>
    public struct Rational_Type
    {
        public long Num;
        public long Den;
    }
}
