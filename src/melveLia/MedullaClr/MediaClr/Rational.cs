/*
 * Holds a rational number as a numerator and denominator pair of longs, with preset media frame
 * rates and frame steps. Values come from the constructors, from From (which scales a double onto
 * a 600000000 denominator and divides both parts by Module1.bff's result) or from the presets
 * built in the static constructor. Rate and IRate turn the pair into doubles and give 1.0 when the
 * divisor is zero. op_Implicit passes a pointer to ToRational_Type and returns that same pointer.
 */
using global::System;

using global::System.Collections.Generic;

using global::System.Data;

using global::System.Diagnostics;

using global::System.Runtime.CompilerServices;

using global::System.Runtime.InteropServices;

using global::melveLia.Medulla.Media;

using global::melveLia.MedullaClr;

namespace melveLia.MedullaClr.MediaClr;

[DebuggerDisplay("Num: {Num} Den: {Den} Rate:{Rate}")]
public partial struct Rational
{
    public static readonly Rational Quadratic;

    public static readonly Rational One;

    public static readonly Rational Zero;

    public static readonly Rational RateNtsc2997;

    public static readonly Rational RatePal25;

    public static readonly Rational FrameStepNtsc2997;

    public static readonly Rational FrameStepPal25;

    public long Num { get; set; }

    public long Den { get; set; }

    public Rational(long v)
    {
        // Both parts get v, so Rate is 1.0 for any v, including 0.
        Num = (Den = v);
    }

    public Rational(long num, long den)
    {
        Num = num;
        Den = den;
    }

    public static Rational From(double v)
    {
        // Adding 0.5 before truncating rounds positive inputs to the nearest step: 0.5 becomes
        // 300000000.
        long num = (long)(v * 600000000.0 + 0.5);
        long num2 = global::Module1.bff(num, 600000000L);
        return new Rational(num / num2, 600000000L / num2);
    }

    public static Rational From(long num, long den)
    {
        return new Rational(num, den);
    }

    public double Rate
    {
        [DebuggerStepThrough]
        get
        {
            unchecked
            {
                long den = Den;
                checked
                {
                    // A zero denominator yields 1.0, not infinity, so Zero (0/0) reports a Rate of
                    // 1.0. For example, RateNtsc2997 gives 30000/1001, about 29.97.
                    return (den != 0L) ? ((double)Num / (double)den) : 1.0;
                }
            }
        }
    }

    public double IRate
    {
        [DebuggerStepThrough]
        get
        {
            unchecked
            {
                long num = Num;
                checked
                {
                    // Mirrors Rate: Den/Num, with 1.0 when Num is zero, so FrameStepPal25 gives
                    // 25.
                    return (num != 0L) ? ((double)Den / (double)num) : 1.0;
                }
            }
        }
    }

    public Rational Reciprocal
    {
        [DebuggerStepThrough]
        get
        {
            unchecked
            {
                // Swaps the parts without checking either one, so a zero Num becomes a zero Den.
                return new Rational(Den, Num);
            }
        }
    }

    public Rational Inverse
    {
        [DebuggerStepThrough]
        get
        {
            unchecked
            {
                return new Rational(Den, Num);
            }
        }
    }

    public double ToDouble()
    {
        return Rate;
    }

    [SpecialName]
    public unsafe melveLia.Medulla.Media.Rational_Type* op_Implicit(melveLia.Medulla.Media.Rational_Type* a)
    {
        unchecked
        {
            ToRational_Type(a);
            return a;
        }
    }

    public static bool operator ==(Rational t, Rational v)
    {
        checked
        {
            // Compares the stored parts, not the values they stand for: 1/2 and 2/4 are unequal.
            return t.Num == v.Num && t.Den == v.Den;
        }
    }

    public static bool operator !=(Rational t, Rational v)
    {
        checked
        {
            return t.Num != v.Num || t.Den != v.Den;
        }
    }

    public override string ToString()
    {
        unchecked
        {
            long den = Den;
            long num = Num;
            return $"Num: {num} Den: {den}";
        }
    }

    static Rational()
    {
        Quadratic = new Rational(1L, 1L);
        One = new Rational(1L, 1L);
        // Zero has both parts 0, so a value equals it only when Den is also 0.
        Zero = new Rational(0L, 0L);
        RateNtsc2997 = new Rational(30000L, 1001L);
        RatePal25 = new Rational(25L, 1L);
        // Each frame step is the swapped pair of its rate, as Reciprocal would produce.
        FrameStepNtsc2997 = new Rational(1001L, 30000L);
        FrameStepPal25 = new Rational(1L, 25L);
    }
}
