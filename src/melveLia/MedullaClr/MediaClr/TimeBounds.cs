using melveLia.Medulla.Media;

namespace melveLia.MedullaClr.MediaClr
{
    /// <summary>
    /// The rest of TimeBounds (TimeCodeValue.cs): validity, growing, intersection and union of
    /// ranges, and the native form.
    /// </summary>
    public partial struct TimeBounds
    {
        public static bool IsDisabledOrInvalid( TimeBounds tb )
        {
            return TimeCode.IsDisabledOrInvalid( tb._start ) || TimeCode.IsDisabledOrInvalid( tb._duration );
        }

        /// <summary>
        /// Grows the range by add on both sides: the start moves back by add and the end forward
        /// by add. A negative add shrinks it.
        /// </summary>
        public static TimeBounds Inflate( TimeBounds tb, TimeCode add )
        {
            TimeCode start = TimeCode.SubAdjust( tb._start, add );
            TimeCode end = TimeCode.AddAdjust( tb.End, add );
            return FromFromAbsValue( start, end );
        }

        /// <summary>
        /// The part both ranges share; Disabled when they do not overlap.
        /// </summary>
        public static TimeBounds Intersect( TimeBounds a, TimeBounds b )
        {
            TimeCode start = TimeCode.Max( a._start, b._start );
            TimeCode end = TimeCode.Min( a.End, b.End );
            if ( end < start )
                return Disabled;
            return FromFromAbsValue( start, end );
        }

        /// <summary>
        /// The smallest range holding both.
        /// </summary>
        public static TimeBounds Union( TimeBounds a, TimeBounds b )
        {
            TimeCode start = TimeCode.Min( a._start, b._start );
            TimeCode end = TimeCode.Max( a.End, b.End );
            return FromFromAbsValue( start, end );
        }

        /// <summary>Same start time and same duration, whatever the scales.</summary>
        public static bool operator ==( TimeBounds a, TimeBounds b )
        {
            return a._start == b._start && a._duration == b._duration;
        }

        public static bool operator !=( TimeBounds a, TimeBounds b )
        {
            return !( a == b );
        }

        public override bool Equals( object obj )
        {
            return obj is TimeBounds && this == (TimeBounds)obj;
        }

        public override int GetHashCode()
        {
            return _start.GetHashCode() ^ _duration.GetHashCode();
        }

        public unsafe void ToTimeBounds_Type( TimeBounds_Type* a )
        {
            _start.ToTimeCode_Type( &a->Start );
            _duration.ToTimeCode_Type( &a->Duration );
        }
    }
}
