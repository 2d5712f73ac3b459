namespace melveLia.MedullaClr.MediaClr;

/// <summary>
/// The rest of Rational (Rational.cs): validity and the native form.
/// </summary>
public partial struct Rational
{
    /// <summary>
    /// A rational with a zero numerator or denominator (such as Zero, 0/0) is no usable rate or
    /// aspect ratio.
    /// </summary>
    public static bool IsDisabledOrInvalid(Rational r)
    {
        return r.Num == 0L || r.Den == 0L;
    }

    public unsafe void ToRational_Type(melveLia.Medulla.Media.Rational_Type* a)
    {
        a->Num = Num;
        a->Den = Den;
    }
}
