using System;
using System.Diagnostics;

using melveLia.Medulla.Media;

namespace melveLia.MedullaClr.MediaClr
{
    /// <summary>
    /// The rest of TimeCode (TimeCodeValue.cs): the fixed values, conversions between time bases,
    /// arithmetic across scales and comparison by time.
    /// </summary>
    public partial struct TimeCode
    {
        /// <summary>
        /// Scale of time codes made from seconds; the same fixed denominator as Rational.From.
        /// </summary>
        public const long SecondsScale = 600000000L;

        static TimeCode()
        {
            DisabledValue = long.MinValue;
            Zero = From( 0, 1, 1 );
            Disabled = From( DisabledValue, 1, 1 );
            Ntsc2997Frame0 = From( 0, Rational.FrameStepNtsc2997 );
        }

        /// <summary>
        /// Seconds on the SecondsScale with a step of one unit, rounded to the nearest unit.
        /// </summary>
        public static TimeCode FromSeconds( double time )
        {
            return From( (long)Math.Round( time * SecondsScale, MidpointRounding.AwayFromZero ), 1, SecondsScale );
        }

        /// <summary>
        /// True for the disabled marker value and for a time code without a usable scale.
        /// </summary>
        public static bool IsDisabledOrInvalid( TimeCode tc )
        {
            return tc._value == DisabledValue || tc._scale <= 0;
        }

        /// <summary>
        /// Moves tc onto the time base of frameStep (numerator as step, denominator as scale).
        /// None truncates, Med rounds to the nearest unit, Floor and Ceil round down and up to a
        /// unit of the new scale; Frame rounds to the nearest whole step, FloorFrame and CeilFrame
        /// down and up to a whole step, NextFrame to the start of the following frame. A disabled
        /// or invalid time code comes back unchanged.
        /// </summary>
        public static TimeCode FromRound( TimeCode tc, Rational frameStep, TimeCodeRound round )
        {
            long step = frameStep.Num;
            long scale = frameStep.Den;
            if ( IsDisabledOrInvalid( tc ) || scale <= 0 )
                return tc;
            decimal units = (decimal)tc._value * scale / tc._scale;
            decimal steps = step != 0 ? units / step : units;
            long unitStep = step != 0 ? step : 1;
            long value;
            switch ( round )
            {
                case TimeCodeRound.Med:
                    value = (long)Math.Round( units, MidpointRounding.AwayFromZero ); break;
                case TimeCodeRound.Floor:
                    value = (long)Math.Floor( units ); break;
                case TimeCodeRound.Ceil:
                    value = (long)Math.Ceiling( units ); break;
                case TimeCodeRound.Frame:
                    value = (long)Math.Round( steps, MidpointRounding.AwayFromZero ) * unitStep; break;
                case TimeCodeRound.FloorFrame:
                    value = (long)Math.Floor( steps ) * unitStep; break;
                case TimeCodeRound.CeilFrame:
                    value = (long)Math.Ceiling( steps ) * unitStep; break;
                case TimeCodeRound.NextFrame:
                    value = ( (long)Math.Floor( steps ) + 1 ) * unitStep; break;
                default:
                    value = (long)Math.Truncate( units ); break;
            }
            return From( value, step, scale );
        }

        /// <summary>
        /// Expresses tc in the time base of frameStep, rounding as FromRound does.
        /// </summary>
        public static TimeCode ChangeTimebase( TimeCode tc, Rational frameStep, TimeCodeRound round )
        {
            return FromRound( tc, frameStep, round );
        }

        /// <summary>
        /// a plus b in the time base of a; b is rounded to the nearest unit of a's scale. When a
        /// has no scale, the result takes b's time base.
        /// </summary>
        public static TimeCode AddAdjust( TimeCode a, TimeCode b )
        {
            if ( a._scale == 0 )
                return From( a._value + b._value, b._step, b._scale );
            // A disabled time code (an unset cut or offset) stays disabled.
            if ( a._value == DisabledValue || b._value == DisabledValue )
                return Disabled;
            TimeCode bInA = FromRound( b, new Rational( a._step, a._scale ), TimeCodeRound.Med );
            return From( a._value + bInA._value, a._step, a._scale );
        }

        /// <summary>
        /// a minus b in the time base of a, as AddAdjust.
        /// </summary>
        public static TimeCode SubAdjust( TimeCode a, TimeCode b )
        {
            return AddAdjust( a, -b );
        }

        /// <summary>
        /// Compares the times exactly, across different scales.
        /// </summary>
        public static int Compare( TimeCode a, TimeCode b )
        {
            decimal left = (decimal)a._value * ( b._scale != 0 ? b._scale : 1 );
            decimal right = (decimal)b._value * ( a._scale != 0 ? a._scale : 1 );
            return left.CompareTo( right );
        }

        public int CompareTo( object obj )
        {
            if ( !( obj is TimeCode ) )
                throw new ArgumentException( "Object is not a TimeCode", nameof( obj ) );
            return Compare( this, (TimeCode)obj );
        }

        /// <summary>
        /// Fills the native time code with value, step and scale.
        /// </summary>
        public unsafe void ToTimeCode_Type( TimeCode_Type* a )
        {
            a->Value = _value;
            a->Step = _step;
            a->Scale = _scale;
        }

        public static TimeCode FromTimeCode_Type( TimeCode_Type a )
        {
            return From( a.Value, a.Step, a.Scale );
        }

        /// <summary>
        /// Stores value, step and scale under id as one ValueType_TimeCode entry.
        /// </summary>
        public unsafe void WriteTo( ValueSet elements, Guid id )
        {
            long* v = stackalloc long[3];
            v[0] = _value; v[1] = _step; v[2] = _scale;
            elements.SetData( id, MediaParam.ValueType_TimeCode, new IntPtr( v ), 3 * sizeof( long ) );
        }

        /// <summary>
        /// Reads what WriteTo stored under id; without such an entry the time code stays as it is.
        /// </summary>
        public unsafe void ReadFrom( ValueSet elements, Guid id )
        {
            if ( !elements.Contains( id, MediaParam.ValueType_TimeCode ) )
                return;
            long* v = stackalloc long[3];
            elements.GetData( id, MediaParam.ValueType_TimeCode, new IntPtr( v ), 3 * sizeof( long ) );
            _value = v[0]; _step = v[1]; _scale = v[2];
        }

        public override bool Equals( object obj )
        {
            return obj is TimeCode && Compare( this, (TimeCode)obj ) == 0;
        }

        public override int GetHashCode()
        {
            return Time.GetHashCode();
        }

        public static TimeCode operator +( TimeCode a, TimeCode b )
        {
            return AddAdjust( a, b );
        }

        public static TimeCode operator -( TimeCode a, TimeCode b )
        {
            return SubAdjust( a, b );
        }

        public static TimeCode operator -( TimeCode a )
        {
            return From( -a._value, a._step, a._scale );
        }

        /// <summary>Same time, whatever the scales (ValueEquals compares the fields).</summary>
        public static bool operator ==( TimeCode a, TimeCode b )
        {
            return Compare( a, b ) == 0;
        }

        public static bool operator !=( TimeCode a, TimeCode b )
        {
            return Compare( a, b ) != 0;
        }

        public static bool operator <( TimeCode a, TimeCode b )
        {
            return Compare( a, b ) < 0;
        }

        public static bool operator >( TimeCode a, TimeCode b )
        {
            return Compare( a, b ) > 0;
        }

        public static bool operator <=( TimeCode a, TimeCode b )
        {
            return Compare( a, b ) <= 0;
        }

        public static bool operator >=( TimeCode a, TimeCode b )
        {
            return Compare( a, b ) >= 0;
        }
    }
}
