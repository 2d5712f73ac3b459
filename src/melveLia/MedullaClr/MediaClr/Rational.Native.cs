namespace melveLia.MedullaClr.MediaClr;

using melveLia.MedullaClr;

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

    /// <summary>
    /// Stores numerator and denominator under id as one ValueType_Rational entry.
    /// </summary>
    public unsafe void WriteTo(ValueSetObject elements, System.Guid id)
    {
        long* v = stackalloc long[2];
        v[0] = Num;
        v[1] = Den;
        elements.SetData(id, MediaParam.ValueType_Rational, new System.IntPtr(v), 2 * sizeof(long));
    }

    /// <summary>
    /// Reads what WriteTo stored under id; without such an entry the value stays as it is.
    /// </summary>
    public unsafe void ReadFrom(ValueSetObject elements, System.Guid id)
    {
        if (!elements.Contains(id, MediaParam.ValueType_Rational))
            return;
        long* v = stackalloc long[2];
        elements.GetData(id, MediaParam.ValueType_Rational, new System.IntPtr(v), 2 * sizeof(long));
        Num = v[0];
        Den = v[1];
    }

    public unsafe void ToRational_Type(melveLia.Medulla.Media.Rational_Type* a)
    {
        a->Num = Num;
        a->Den = Den;
    }
}
