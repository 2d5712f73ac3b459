// Stand-in for the native engine's IUnknown handling of objects handed around as plain objects:
// a runtime-callable COM wrapper gives its IUnknown, an engine object of the stand-in its
// block in the handle table; and back from a pointer to the object behind it.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// The IUnknown of o with a new reference; null for null. An engine object of the stand-in
    /// stays its holder's: the last release of the pointer does not end it.
    /// </summary>
    internal static IUnknown* UnknownOf(object o)
    {
        if (o == null)
            return null;
        if (Marshal.IsComObject(o))
            return (IUnknown*)Marshal.GetIUnknownForObject(o);
        return NativeObjects.Borrow<IUnknown>(o);
    }

    /// <summary>The object behind p: the stand-in's engine object or a COM wrapper.</summary>
    internal static object ObjectOf(IUnknown* p)
    {
        if (p == null)
            return null;
        return NativeObjects.Get(p) ?? Marshal.GetObjectForIUnknown((IntPtr)p);
    }
}
