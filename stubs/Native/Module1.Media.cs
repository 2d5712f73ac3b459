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
