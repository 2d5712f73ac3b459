// Stand-in for the native media engine's helper functions called as Module1.X by the media
// wrappers of 011 (MediaClr): arithmetic on rationals and time codes.

internal unsafe partial class Module1
{
    /// <summary>Greatest common divisor of a and b (positive; 1 when both are zero).</summary>
    internal static long bff(long a, long b)
    {
        if (a < 0) a = -a;
        if (b < 0) b = -b;
        while (b != 0)
        {
            long t = a % b;
            a = b;
            b = t;
        }
        return a != 0 ? a : 1;
    }
}

internal unsafe partial class Module1
{
    /// <summary>Copies a native value (one pointer-sized slot) and takes a reference on the native object it names.</summary>
    internal static void arl(melveLia.Medulla.NativeValue* target, melveLia.Medulla.NativeValue* source)
    {
        long v = source != null ? *(long*)source : 0L;
        *(long*)target = v;
        NativeObjects.AddRef((void*)v);
    }

    /// <summary>Drops the reference a native value holds and clears it.</summary>
    internal static void arm(melveLia.Medulla.NativeValue* value)
    {
        if (value == null)
            return;
        NativeObjects.Free((void*)*(long*)value);
        *(long*)value = 0L;
    }
}
