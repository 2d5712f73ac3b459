/*
 * Plain value structs for media timing, color and 3D placement. A TimeCode holds a 64-bit Value
 * counted in units of 1/Scale, plus a Step that marks frame boundaries. Its getters turn that into
 * seconds, frame numbers and rates, and its factories snap or round values onto a step grid.
 * TimeBounds pairs a start TimeCode with a duration TimeCode and builds its range operators from
 * TimeCode and TimeBounds helpers. RGBA32f and HSVA32f are float colors that convert between the
 * two color models and to and from System.Drawing.Color, and Orientation3D groups four vectors.
 * Every struct uses sequential layout, and the only shared state is each type's static readonly
 * presets.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

using melveLia.Medulla.Media;

namespace melveLia.MedullaClr.MediaClr
{
    /// <summary>
    /// A time/space coordinate with an additional scale factor and a step value to snap the time/space coordinate.
    /// The TimeCode is a generic structure are used with any time/space stuff that's primarily related to '1' and
    /// where you want better precision than is available with float.
    /// </summary>
    /// <remarks>
    /// Use <see cref="TimeCode.FromSeconds(double)"/> or <see cref="TimeCode.From(long,long,long)"/> to specify a time coordinate.
    /// </remarks>
    [DebuggerDisplay("Value: {Value} Step: {Step} Scale: {Scale} Rate:{Rate} Time:{Time} FrameNumber: {FrameNumber}")]
    [StructLayout( LayoutKind.Sequential )]
    public partial struct TimeCode : IComparable
    {
        #region variables.

        /// <summary>
        /// Number of ticks, where one tick is 1/_scale of a unit; Time divides by _scale and
        /// FrameNumber divides by _step.
        /// </summary>
        long _value;
        /// <summary>
        /// Length of one frame in ticks. With _scale 30000 and _step 1001, each frame lasts
        /// 1001/30000 of a unit.
        /// </summary>
        long _step;
        /// <summary>
        /// Ticks per whole unit. Zero makes Time return 0 and Duration return 1 instead of
        /// dividing.
        /// </summary>
        long _scale;

        #endregion

        public static readonly TimeCode Zero;
        public static readonly TimeCode Null;
        /// <summary>Indicates an unset/non-existent/disabled time code value.</summary>
        public static readonly TimeCode Disabled;
        /// <summary>
        /// Value that Time and FrameNumber treat as "no time": when _value equals it, both getters
        /// return 0.
        /// </summary>
        public static readonly long DisabledValue;
        public static readonly TimeCode Ntsc2997Frame0;

        /// <summary> Time code value in units of the scale. </summary>
        public long Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary> 'Can be used as frame number to snap values' </summary>
        public long Step
        {
            get { return _step; }
            set { _step = value; }
        }

        /// <summary> Base scale of value. Used for as well as 'step'. </summary>
        public long Scale
        {
            get { return _scale; }
            set { _scale = value; }
        }

        /// <summary>
        /// Construct time code object
        /// </summary>
        /// <param name="step">Value that can be used as frame number to snap values</param>
        /// <param name="scale">Base scale of value. Used for as well as 'step'</param>
        public TimeCode( long value, long step, long scale )
        {
            _value = value;
            _step = step;
            _scale = scale;
        }

        /// <summary>
        /// Takes the step from the rational's numerator and the scale from its denominator, so a
        /// frame duration of 1001/30000 gives step 1001 and scale 30000.
        /// </summary>
        public static TimeCode From(long value, Rational frameStep) {
            return new TimeCode(value, frameStep.Num, frameStep.Den);
        }

        /// <summary>
        /// Sets the three fields directly and gives the same result as the three-argument
        /// constructor.
        /// </summary>
        public static TimeCode From(long value, long step, long scale) {
            TimeCode v;
            v._value = value;
            v._step = step;
            v._scale = scale;
            return v;
        }

        /// <summary>
        /// Splits the frame duration into step (numerator) and scale (denominator), then rounds the
        /// time to the nearest whole frame through the overload below.
        /// </summary>
        public static TimeCode FromRoundSeconds( double time, Rational frameStep )
        {
            long step = frameStep.Num;
            long scale = frameStep.Den;
            return FromRoundSeconds( time, step, scale );
        }

        public static TimeCode FromRoundSeconds( double time, long step, long scale )
        {
            TimeCode v;
            // Rounds to the nearest whole step: adds half a step, divides by step,
            // truncates, then multiplies back. With scale 30000, step 1001 and time 1.0, (30000 +
            // 500.5) / 1001 truncates to 30, so the value is 30030. Casting to long
            // truncates toward zero, so negative times round toward zero rather than down.
            v._value = (long)( ( scale * time + step * 0.5 ) / step ) * ( step );
            v._step = step;
            v._scale = scale;
            return v;
        }

        /// <summary>
        /// These helpers only choose a TimeCodeRound mode and pass it to FromRound along with the
        /// frame duration.
        /// </summary>
        public static TimeCode FromRound( TimeCode tc, Rational frameStep )
        {
            return FromRound( tc, frameStep, TimeCodeRound.None );
        }

        public static TimeCode FromRoundFloor( TimeCode tc, Rational frameStep )
        {
            return FromRound( tc, frameStep, TimeCodeRound.Floor );
        }

        public static TimeCode FromRoundCeil( TimeCode tc, Rational frameStep )
        {
            return FromRound( tc, frameStep, TimeCodeRound.Ceil );
        }

        public static TimeCode FromRoundCeilFrame( TimeCode tc, Rational frameStep )
        {
            return FromRound( tc, frameStep, TimeCodeRound.CeilFrame );
        }

        public static TimeCode FromRoundFloorFrame( TimeCode tc, Rational frameStep )
        {
            return FromRound( tc, frameStep, TimeCodeRound.FloorFrame );
        }

        /// <summary>
        /// Modes accepted by FromRound; the four alias names at the end share values with Ceil,
        /// Floor and Med.
        /// </summary>
        public enum TimeCodeRound
        {
            None, Med, Floor, Ceil, Frame, NextFrame, FloorFrame, CeilFrame,
            // Names other callers use for the same roundings.
            Up = Ceil, Down = Floor, Closest = Med, ToNearest = Med
        }

        public double Time
        {
            [DebuggerStepThrough]
            get
            {
                double re;
                long scale = _scale;
                // Scale zero or the disabled marker both give 0 seconds. Example: value 30030 with
                // scale 30000 gives 1.001.
                if ( scale != 0 && _value != DisabledValue )
                    re = (double)_value / (double)scale;
                else
                    re = 0;
                return re;
            }
        }

        public long FrameNumber
        {
            [DebuggerStepThrough]
            get
            {
                long r, step = _step;
                // Integer division truncates toward zero, so value 30029 with step 1001 is frame
                // 29 and value 30030 is frame 30. A negative value in a partial frame rounds up
                // toward zero.
                if ( step != 0 && _value != DisabledValue )
                    r = _value / step;
                else
                    r = 0;
                return r;
            }
        }

        public double Rate
        {
            [DebuggerStepThrough]
            get
            {
                long step = _step;
                // Frames per unit is scale/step, so 30000/1001 is about 29.97; a zero step gives
                // 1.
                return step != 0 ? (double)_scale / (double)step : (double)1;
            }
        }

        public double Duration
        {
            [DebuggerStepThrough]
            get
            {
                long scale = _scale;
                // Length of one frame in units is step/scale, so 1001/30000 is about 0.0334; a
                // zero scale gives 1.
                return scale != 0 ? (double)_step / (double)scale : (double)1;
            }
        }

        public Rational FrameRate
        {
            [DebuggerStepThrough]
            get
            {
                // Scale over step, the reverse of FrameDuration below.
                Rational r = new Rational(_scale, _step);
                return r;
            }
        }

        public Rational FrameDuration
        {
            [DebuggerStepThrough]
            get
            {
                Rational r = new Rational(_step, _scale);
                return r;
            }
        }

        /// <summary>
        /// Fills the caller's native TimeCode_Type through ToTimeCode_Type and hands back the same
        /// pointer. The caller owns that memory, and the pointer must be valid and writable.
        /// </summary>
        public unsafe
            TimeCode_Type* op_Implicit( TimeCode_Type* a )
        {
            ToTimeCode_Type( a );
            return a;
        }

        /// <summary>
        /// Returns a description of the current Object.
        /// </summary>
        public override string ToString()
        {
            // The casts box the long fields before formatting.
            return string.Format( "Value:{0} Step:{1} Scale:{2}", (ValueType)_value, (ValueType)_step, (ValueType)_scale );
        }

        [return: MarshalAs( UnmanagedType.U1 )]
        public static bool ValueEquals( TimeCode tcA, TimeCode tcB )
        {
            // Compares the three fields as stored, so one second stored as 1/1/1 is not equal to
            // one second stored as 30000/1001/30000.
            return tcA._value == tcB._value && tcA._step == tcB._step && tcA._scale == tcB._scale;
        }

        public static void Swap( ref TimeCode a, ref TimeCode b )
        {
            // Swaps each of the three fields through one temporary long.
            long t = a._value; a._value = b._value; b._value = t;
            t = a._step; a._step = b._step; b._step = t;
            t = a._scale; a._scale = b._scale; b._scale = t;
        }

        public static TimeCode Clamp( TimeCode tc, TimeCode minTC, TimeCode maxTC )
        {
            // The lower bound is tested first, so a value below minTC returns minTC even when
            // minTC is greater than maxTC.
            if ( tc < minTC )
            {
                tc = minTC;
            }
            else if ( tc > maxTC )
            {
                tc = maxTC;
            }
            return tc;
        }

        public static TimeCode Min( TimeCode a, TimeCode b )
        {
            // When a and b compare equal, Min returns b, and Max below also returns b.
            return a < b ? a : b;
        }

        public static TimeCode Max( TimeCode a, TimeCode b )
        {
            return a > b ? a : b;
        }
    }

    /// <summary>
    /// Start and duration of a time range.
    /// </summary>
    [DebuggerDisplay( "Start: {Start} Duration: {Duration}" )]
    [StructLayout( LayoutKind.Sequential )]
    public partial struct TimeBounds
    {
        #region Variables.

        /// <summary>
        /// The start and the duration each carry their own step and scale, and the two may differ.
        /// </summary>
        TimeCode _start;
        TimeCode _duration;
    
        #endregion

        /// <summary>
        /// Start and duration both hold long.MinValue, with step 1 and scale 1.
        /// </summary>
        public static readonly TimeBounds Disabled = new TimeBounds( long.MinValue, long.MinValue, 1, 1 );
        public static readonly TimeBounds Zero = new TimeBounds( 0, 0, 1, 1 );
        /// <summary>
        /// Scale zero, so Time on the start or the duration returns 0.
        /// </summary>
        public static readonly TimeBounds Null = new TimeBounds( 0, 0, 0, 0 );

        /// <summary>
        /// Start position of animation.
        /// </summary>
        public TimeCode Start
        {
            get { return _start; }
            set { _start = value; }
        }

        /// <summary>
        /// Duration of animation.
        /// </summary>
        public TimeCode Duration
        {
            get { return _duration; }
            set { _duration = value; }
        }

        /// <summary>
        /// Start and duration share one step and scale.
        /// </summary>
        public TimeBounds( long startValue, long durationValue, long step, long scale )
        {
            _start = TimeCode.From(startValue, step, scale);
            _duration = TimeCode.From(durationValue, step, scale);
        }

        public TimeBounds( long startValue, long startStep, long startScale, long durationValue, long durationStep, long durationScale )
        {
            _start = TimeCode.From(startValue, startStep, startScale);
            _duration = TimeCode.From(durationValue, durationStep, durationScale);
        }

        public TimeBounds( TimeCode start, TimeCode duration )
        {
            _start = start;
            _duration = duration;
        }

        public static TimeBounds FromFromValue( TimeCode start, TimeCode duration )
        {
            TimeBounds re;
            re._start = start;
            re._duration = duration;
            return re;
        }

        public static TimeBounds FromFromValue( long startValue, long durationValue, long step, long scale )
        {
            TimeBounds re = new TimeBounds( startValue, durationValue, step, scale );
            return re;
        }

        /// <summary>
        /// The duration is end minus start as computed by TimeCode.SubAdjust, so both ends may use
        /// different scales.
        /// </summary>
        public static TimeBounds FromFromAbsValue( TimeCode start, TimeCode end )
        {
            TimeCode duration = TimeCode.SubAdjust(end, start);
            TimeBounds re;
            re._start = start;
            re._duration = duration;
            return re;
        }

        public static TimeBounds FromFromAbsValue( long startValue, long endValue, long step, long scale )
        {
            // Subtracts the raw values, which only makes sense because both share one step and
            // scale: start 10 and end 40 give duration 30.
            TimeBounds re = new TimeBounds( startValue, endValue - startValue, step, scale );
            return re;
        }

        public static TimeBounds FromFromSeconds( double start, double duration )
        {
            // Start and duration are converted separately with TimeCode.FromSeconds.
            TimeCode durationCode = TimeCode.FromSeconds(duration);
            TimeBounds re;
            re._start = TimeCode.FromSeconds(start);
            re._duration = durationCode;
            return re;
        }

        public static TimeBounds FromFromAbsSeconds( double start, double end )
        {
            // Subtracts the seconds before converting: start 2.0 and end 5.5 give a 3.5 second
            // duration.
            TimeCode duration = TimeCode.FromSeconds(end - start);
            TimeBounds re;
            re._start = TimeCode.FromSeconds(start);
            re._duration = duration;
            return re;
        }

        public TimeCode End
        {
            [DebuggerStepThrough]
            get
            {
                TimeCode duration = _duration;
                // The end is start plus duration, added by TimeCode.AddAdjust.
                return TimeCode.AddAdjust( _start, duration );
            }
        }

        /// <summary>
        /// Writes this range into the caller's native TimeBounds_Type through ToTimeBounds_Type and
        /// returns the same pointer.
        /// </summary>
        public unsafe TimeBounds_Type* op_Implicit( TimeBounds_Type* a )
        {
            ToTimeBounds_Type( a );
            return a;
        }

        public static TimeBounds operator +( TimeBounds tb, TimeCode add )
        {
            // Passes the offset to Inflate unchanged.
            return TimeBounds.Inflate( tb, add );
        }

        public static TimeBounds operator -( TimeBounds tb, TimeCode sub )
        {
            // Negates the TimeCode and inflates by it, so tb - x gives the same result as tb +
            // (-x).
            TimeCode sub_inv = -sub;
            return TimeBounds.Inflate( tb, sub_inv );
        }

        public static TimeBounds operator &( TimeBounds tb, TimeBounds b )
        {
            // & gives the intersection of the two ranges and | gives their union, both through the
            // named static helpers.
            return TimeBounds.Intersect( tb, b );
        }

        public static TimeBounds operator |( TimeBounds tb, TimeBounds b )
        {
            return TimeBounds.Union( tb, b );
        }

        /// <summary>
        /// Returns a description of the current Object.
        /// </summary>
        public override string ToString()
        {
            return string.Format( "Start: {0} Duration: {1}", this._start, this._duration );
        }
    }

    /// <summary>
    /// Provides a Structure to handle HSVA colors with Float.
    /// </summary>
    [DebuggerDisplay( "H:{H}  S:{S}  V:{V}  A:{A}" )]
    [StructLayout( LayoutKind.Sequential )]
    public struct HSVA32f
    {
        #region Variables.

        float _h;
        float _s;
        float _v;
        float _a;
    
        #endregion


        public float H
        {
            get { return _h; }
            set { _h = value; }
        }

        public float S
        {
            get { return _s; }
            set { _s = value; }
        }

        public float V
        {
            get { return _v; }
            set { _v = value; }
        }

        public float A
        {
            get { return _a; }
            set { _a = value; }
        }

        /// <summary>
        /// Sets alpha to the same value as the three color channels.
        /// </summary>
        public HSVA32f( float all )
        {
            _h = all;
            _s = all;
            _v = all;
            _a = all;
        }

        /// <summary>
        /// Three-channel constructors default alpha to 1.
        /// </summary>
        public HSVA32f( float h, float s, float v )
        {
            _h = h;
            _s = s;
            _v = v;
            _a = 1F;
        }

        public HSVA32f( float h, float s, float v, float a )
        {
            _h = h;
            _s = s;
            _v = v;
            _a = a;
        }

        [return: MarshalAs( UnmanagedType.U1 )]
        public static bool operator ==( HSVA32f x, HSVA32f y )
        {
            // Exact float comparison, with no tolerance; a NaN component makes == false and !=
            // true.
            return x._h == y._h && x._s == y._s && x._v == y._v && x._a == y._a;
        }

        [return: MarshalAs( UnmanagedType.U1 )]
        public static bool operator !=( HSVA32f x, HSVA32f y )
        {
            return x._h != y._h || x._s != y._s || x._v != y._v || x._a != y._a;
        }
    }

    /// <summary>
    /// Provides a Structure to handle RGBA colors with Float.
    /// </summary>
    [DebuggerDisplay( "R:{R}  G:{G}  B:{B}  A:{A}" )]
    [StructLayout( LayoutKind.Sequential )]
    public partial struct RGBA32f
    {
        #region Variables.

        float _r;
        float _g;
        float _b;
        float _a;
    
        #endregion

        /// <summary>
        /// Every channel, alpha included, is -1, so IsDisabledOrInvalid returns true for it.
        /// </summary>
        public static readonly RGBA32f Disabled = new RGBA32f( -1F );
        /// <summary>
        /// All channels are zero, so IsTransparent returns true for it.
        /// </summary>
        public static readonly RGBA32f Null = new RGBA32f( 0F );
        public static readonly RGBA32f Black = new RGBA32f( 0, 0, 0, 1 );
        /// <summary>
        /// Alpha is 1 as well, so White is opaque.
        /// </summary>
        public static readonly RGBA32f White = new RGBA32f( 1F );

        public float R
        {
            get { return _r; }
            set { _r = value; }
        }

        public float G
        {
            get { return _g; }
            set { _g = value; }
        }

        public float B
        {
            get { return _b; }
            set { _b = value; }
        }

        public float A
        {
            get { return _a; }
            set { _a = value; }
        }

        public RGBA32f( float all )
        {
            _r = all;
            _g = all;
            _b = all;
            _a = all;
        }

        public RGBA32f( float r, float g, float b )
        {
            _r = r;
            _g = g;
            _b = b;
            _a = 1F;
        }

        public RGBA32f( float r, float g, float b, float a )
        {
            _r = r;
            _g = g;
            _b = b;
            _a = a;
        }

        public float Gray
        {
            [DebuggerStepThrough]
            get
            {
                // Plain mean of red, green and blue with alpha left out: (0.3, 0.6, 0.9) gives
                // 0.6.
                return (float)(((double)_g + (double)_r + (double)_b) / ((double)3));
            }
        }

        public static RGBA32f FromColor( System.Drawing.Color c )
        {
            RGBA32f re;
            // Each 0..255 byte is divided by 255: a Color of 255, 128, 0 gives R 1, G about 0.502,
            // B 0.
            float alpha = (float)((double)(uint)c.A / ((double)255));
            float blue = (float)((double)(uint)c.B / ((double)255));
            float green = (float)((double)(uint)c.G / ((double)255));
            re._r = (float)((double)(uint)c.R / ((double)255));
            re._g = green;
            re._b = blue;
            re._a = alpha;
            return re;
        }

        public static RGBA32f FromHSV( HSVA32f c )
        {
            float red, green, blue;
            // Zero saturation means gray, so all three channels take V and hue is ignored.
            if ( c.S == 0 )
            {
                blue = green = red = c.V;
            }
            else
            {
                // Hue 0..1 is scaled to six sectors and wrapped into [0, 6). For example, -0.25
                // becomes -1.5, then 4.5. The loops step by 6, so very large hues need many
                // passes.
                float hf = c.H * 6;
                while ( hf < 0 )
                {
                    hf += 6;
                }
                while ( hf >= 6 )
                {
                    hf -= 6;
                }
                // hi selects the sector and hfr is the fraction within it. v1f is the lowest
                // channel, v2f falls across the sector and v3f rises across it.
                int hi = (int)hf;
                double hfr = (double)hf - hi;
                double v1 = 1 - c.S;
                float v1f = (float)( c.V * v1 );
                double v2 = 1 - c.S * hfr;
                float v2f = (float)( c.V * v2 );
                double v3 = 1 - c.S * ( 1 - hfr );
                float v3f = (float)( c.V * v3 );

                // Example: H 0.5, S 1, V 1 gives hf 3, so hi is 3 and hfr is 0. That makes v1f 0
                // and v2f 1, so the result is red 0, green 1, blue 1.
                switch ( hi )
                {
                    case 1:
                        red = v2f; green = c.V; blue = v1f; break;
                    case 2:
                        red = v1f; green = c.V; blue = v3f; break;
                    case 3:
                        red = v1f; green = v2f; blue = c.V; break;
                    case 4:
                        red = v3f; green = v1f; blue = c.V; break;
                    case 5:
                        red = c.V; green = v1f; blue = v2f; break;
                    case 0:
                    default:
                        red = c.V; green = v3f; blue = v1f; break;
                }
            }
            // Alpha passes through unchanged.
            float a = c.A;
            RGBA32f re;
            re._r = red;
            re._g = green;
            re._b = blue;
            re._a = a;
            return re;
        }

        [return: MarshalAs( UnmanagedType.U1 )]
        public static bool IsTransparent( RGBA32f x )
        {
            // Only alpha exactly 0 counts as transparent.
            return x._a == 0F ? true : false;
        }

        [return: MarshalAs( UnmanagedType.U1 )]
        public static bool IsDisabledOrInvalid( RGBA32f x )
        {
            // Any negative alpha marks the color as disabled or invalid, as in the Disabled
            // preset.
            return x._a < 0F ? true : false;
        }

        public static float SquareLength( RGBA32f x )
        {
            // Squared length over all four channels, alpha included, computed in double and
            // narrowed to float once.
            return (float)( (double)x._g * x._g + (double)x._r * x._r + (double)x._b * x._b + (double)x._a * x._a );
        }

        public static float SquareLengthRGB( RGBA32f x )
        {
            // Squared length of red, green and blue only.
            return (float)( (double)x._g * x._g + (double)x._r * x._r + (double)x._b * x._b );
        }

        public static float SquareDistance( RGBA32f x, RGBA32f y )
        {
            RGBA32f diff;
            diff._r = (float)((double)x._r - (double)y._r);
            diff._g = (float)((double)x._g - (double)y._g);
            diff._b = (float)((double)x._b - (double)y._b);
            diff._a = (float)((double)x._a - (double)y._a);
            // Squared distance over all four channel differences.
            return SquareLength( diff );
        }

        public static float SquareDistanceRGB( RGBA32f x, RGBA32f y )
        {
            RGBA32f diff;
            diff._r = (float)((double)x._r - (double)y._r);
            diff._g = (float)((double)x._g - (double)y._g);
            diff._b = (float)((double)x._b - (double)y._b);
            diff._a = (float)((double)x._a - (double)y._a);
            return SquareLengthRGB( diff );
        }

        /// <summary>
        /// Scales 0..1 to 0..255, clamps, then truncates: 0.5 gives 127, 1.2 gives 255 and -0.1
        /// gives 0.
        /// </summary>
        public static int ToColorValue( float v )
        {
            return (int)( System.Math.Max( 0F, System.Math.Min( 255F, v * 255F ) ) );
        }

        public System.Drawing.Color ToColor()
        {
            // converts [0 .. 1] to [0 .. 255]
            int blue = (int)( System.Math.Max( 0F, System.Math.Min( 255F, _b * 255F ) ) );
            int green = (int)( System.Math.Max( 0F, System.Math.Min( 255F, _g * 255F ) ) );
            int red = (int)( System.Math.Max( 0F, System.Math.Min( 255F, _r * 255F ) ) );
            // Color.FromArgb takes alpha first, then red, green, blue.
            return System.Drawing.Color.FromArgb( (int)( System.Math.Max( 0F, System.Math.Min( 255F, _a * 255F ) ) ), red, green, blue );
        }

        public HSVA32f ToHSVA32f()
        {
            HSVA32f hsva = new HSVA32f();
            float h, s;
            // V is the largest channel and delta is its spread from the smallest one.
            float v = System.Math.Max(_r, System.Math.Max(_g, _b));
            float min = System.Math.Min(_r, System.Math.Min(_g, _b));
            float delta = (float)((double)v - (double)min);
            // Black (V 0) and grays (delta 0) both get hue 0 and saturation 0.
            if (v == 0)
            {
                h = 0;
                s = 0;
            }
            else if (delta == 0)
            {
                h = 0;
                s = 0;
            }
            else
            {
                // Saturation is spread over brightness, so (1, 0.5, 0.5) gives 0.5.
                s = (float)((double)delta / (double)v);
                double half = delta * 0.5;
                // hr, hg and hb measure each channel's gap from the maximum, scaled by delta.
                // Their differences give the offset within the sector of the largest channel.
                float hr = (float)((((double)v - (double)_r) / 6.0 + half) / delta);
                float hg = (float)((((double)v - (double)_g) / 6.0 + half) / delta);
                float hb = (float)((((double)v - (double)_b) / 6.0 + half) / delta);
                // Red is checked first when channels tie. Pure red (1, 0, 0) gives hb and hg both
                // 2/3, so h is 0. Yellow (1, 1, 0) gives h = (1/6 + 0.5) - 0.5 = 1/6.
                if (_r == v)
                    h = (float)((double)hb - (double)hg);
                else if (_g == v)
                    h = (float)(hr + (double)(1F / 3F) - hb);
                else if (_b == v)
                    h = (float)(hg + (double)(2F / 3F) - hr);
                else
                    h = 0;
                // Wraps the hue back into [0, 1].
                if (h < 0)
                    h += 1F;
                if (h > 1)
                    h -= 1F;
            }
            hsva.H = h;
            hsva.S = s;
            hsva.V = v;
            hsva.A = _a;
            return hsva;
        }

        public RGBA32f ToTone()
        {
            float gray = (float)(((double)_g + (double)_r + (double)_b) / ((double)3));
            // Only divides when the gray mean is above 1, and alpha is divided too: (3, 3, 0, 1)
            // has gray 2 and becomes (1.5, 1.5, 0, 0.5).
            float divisor = System.Math.Max( 1F, gray );
            return this / divisor;
        }

        [return: MarshalAs( UnmanagedType.U1 )]
        public static bool Contains( IValueEditorService s )
        {
            // A null service counts as not supporting RGBA32f values.
            return s == null ? false : s.Contains( MediaParam.ValueType_RGBA32f );
        }

        [return: MarshalAs( UnmanagedType.U1 )]
        public static bool operator ==( RGBA32f x, RGBA32f y )
        {
            return x._r == y._r && x._g == y._g && x._b == y._b && x._a == y._a;
        }

        [return: MarshalAs( UnmanagedType.U1 )]
        public static bool operator !=( RGBA32f x, RGBA32f y )
        {
            return x._r != y._r || x._g != y._g || x._b != y._b || x._a != y._a;
        }

        /// <summary>
        /// The scalar is added to alpha as well as to the color channels; the other arithmetic
        /// operators also act on all four channels.
        /// </summary>
        public static RGBA32f operator +( RGBA32f x, float y )
        {
            RGBA32f re;
            re._r = (float)((double)x._r + (double)y);
            re._g = (float)((double)x._g + (double)y);
            re._b = (float)((double)x._b + (double)y);
            re._a = (float)((double)x._a + (double)y);
            return re;
        }

        public static RGBA32f operator +( RGBA32f x, RGBA32f y )
        {
            RGBA32f re;
            re._r = (float)((double)x._r + (double)y._r);
            re._g = (float)((double)x._g + (double)y._g);
            re._b = (float)((double)y._b + (double)x._b);
            re._a = (float)((double)y._a + (double)x._a);
            return re;
        }

        public static RGBA32f operator -( RGBA32f x )
        {
            RGBA32f re;
            re._r = -x._r;
            re._g = -x._g;
            re._b = -x._b;
            re._a = -x._a;
            return re;
        }

        public static RGBA32f operator -( RGBA32f x, float y )
        {
            RGBA32f re;
            re._r = (float)((double)x._r - (double)y);
            re._g = (float)((double)x._g - (double)y);
            re._b = (float)((double)x._b - (double)y);
            re._a = (float)((double)x._a - (double)y);
            return re;
        }

        public static RGBA32f operator -( RGBA32f x, RGBA32f y )
        {
            RGBA32f re;
            re._r = (float)((double)x._r - (double)y._r);
            re._g = (float)((double)x._g - (double)y._g);
            re._b = (float)((double)x._b - (double)y._b);
            re._a = (float)((double)x._a - (double)y._a);
            return re;
        }

        public static RGBA32f operator *( RGBA32f x, float y )
        {
            RGBA32f re;
            re._r = (float)((double)x._r * (double)y);
            re._g = (float)((double)x._g * (double)y);
            re._b = (float)((double)x._b * (double)y);
            re._a = (float)((double)x._a * (double)y);
            return re;
        }

        public static RGBA32f operator *( RGBA32f x, RGBA32f y )
        {
            RGBA32f re;
            re._r = (float)((double)x._r * (double)y._r);
            re._g = (float)((double)x._g * (double)y._g);
            re._b = (float)((double)y._b * (double)x._b);
            re._a = (float)((double)y._a * (double)x._a);
            return re;
        }

        /// <summary>
        /// Divides each channel in float arithmetic, so dividing by 0 gives infinities or NaN
        /// rather than throwing.
        /// </summary>
        public static RGBA32f operator /( RGBA32f x, float y )
        {
            RGBA32f re;
            re._r = (float)((double)x._r / (double)y);
            re._g = (float)((double)x._g / (double)y);
            re._b = (float)((double)x._b / (double)y);
            re._a = (float)((double)x._a / (double)y);
            return re;
        }

        /// <summary>
        /// Same result as ToColor, with each channel clamped to 0..255.
        /// </summary>
        public System.Drawing.Color op_Implicit()
        {
            return ToColor();
        }

        /// <summary>
        /// Returns a description of the current Object.
        /// </summary>
        public override string ToString()
        {
            return string.Format( "R:{0}  G:{1}  B:{2}  A:{3}", new object[]
                {
					_r,
					_g,
					_b,
					_a
                } );
        }
    }

    /// <summary>
    /// Provides a Structure to handle Orientations in a 3D Space with Float.
    /// </summary>
    [StructLayout( LayoutKind.Sequential )]
    public partial struct Orientation3D
    {
        #region Variables.

        /// <summary>
        /// Each part is a Vector3D32f: translation, scale, rotation angle and the center they refer
        /// to.
        /// </summary>
        Vector3D32f _translate;
        Vector3D32f _scale;
        Vector3D32f _angle;
        Vector3D32f _center;

        #endregion

        /// <summary>
        /// Built by the float constructor, which sets the fields from Vector3D32f presets.
        /// </summary>
        public static readonly Orientation3D Default = new Orientation3D( 0F );

        public Vector3D32f Translate
        {
            get { return _translate; }
            set { _translate = value; }
        }

        public Vector3D32f Scale
        {
            get { return _scale; }
            set { _scale = value; }
        }

        public Vector3D32f Angle
        {
            get { return _angle; }
            set { _angle = value; }
        }

        public Vector3D32f Center
        {
            get { return _center; }
            set { _center = value; }
        }

        public Orientation3D( float all )
        {
            // Translate, angle and center take Vector3D32f.Null and scale takes Vector3D32f.One;
            // the argument is not read.
            _translate = Vector3D32f.Null;
            _scale = Vector3D32f.One;
            _angle = Vector3D32f.Null;
            _center = Vector3D32f.Null;
        }

        [return: MarshalAs( UnmanagedType.U1 )]
        public static bool Contains( IValueEditorService s )
        {
            // A null service counts as not supporting Orientation3D values.
            return s == null ? false : s.Contains( MediaParam.ValueType_Orientation3D );
        }

        [return: MarshalAs( UnmanagedType.U1 )]
        public static bool operator ==( Orientation3D x, Orientation3D y )
        {
            // Equality applies Vector3D32f's == operator to each of the four parts.
            return x._translate == y._translate && x._scale == y._scale && x._angle == y._angle && x._center == y._center;
        }

        [return: MarshalAs( UnmanagedType.U1 )]
        public static bool operator !=( Orientation3D x, Orientation3D y )
        {
            return x._translate != y._translate || x._scale != y._scale || x._angle != y._angle || x._center != y._center;
        }
    }
}
