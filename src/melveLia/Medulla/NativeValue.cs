/*
 * Wraps an 8-byte native value as a sequential struct. Copying and release go only through the
 * static helpers CopyFrom and ReleaseValue, which hand raw pointers to Module1 routines.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;


namespace melveLia.Medulla
{
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  public struct NativeValue
  {
    /// <summary>
    /// Copies only when target is non-null, so a null target makes the call a no-op; source is
    /// passed on without a check.
    /// </summary>
    [SpecialName]
    unsafe public static void CopyFrom(NativeValue* target, NativeValue* source)
    {
      if (target != null)
      {
        Module1.arl(target, source);
      }
    }

    /// <summary>
    /// Unlike CopyFrom, forwards the pointer with no null check.
    /// </summary>
    [SpecialName]
    unsafe public static void ReleaseValue(NativeValue* value)
    {
      Module1.arm(value);
    }

    /// <summary>
    /// The only field, a long, fills the 8 bytes the layout declares.
    /// </summary>
    private long mValue;
  }
} // namespace melveLia.Medulla
