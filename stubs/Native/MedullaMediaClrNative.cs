// Stand-in for the native helpers the media wrapper (MedullaMedia) calls as
// MedullaMediaClrNative.X: the value-type GUIDs of time codes and time ranges, the engine's
// cache flushers and the stereoscopic 3D export check.
using System;
using System.Runtime.InteropServices;
using melveLia.MedullaClr.MediaClr;

internal static unsafe class MedullaMediaClrNative
{
    private static _GUID* sTimeBoundsType;
    private static _GUID* sTimeCodeType;

    private static _GUID* Pin(Guid g)
    {
        IntPtr block = Marshal.AllocHGlobal(16);
        Marshal.Copy(g.ToByteArray(), 0, block, 16);
        return (_GUID*)block;
    }

    /// <summary>The value type of time ranges in value sets.</summary>
    internal static _GUID* GetGuidPointer()
    {
        if (sTimeBoundsType == null)
            sTimeBoundsType = Pin(MediaParam.ValueType_TimeBounds);
        return sTimeBoundsType;
    }

    /// <summary>The value type of time codes in value sets.</summary>
    internal static _GUID* GetGuidPointerAlt()
    {
        if (sTimeCodeType == null)
            sTimeCodeType = Pin(MediaParam.ValueType_TimeCode);
        return sTimeCodeType;
    }

    internal static Guid GuidFromPointer(_GUID* p)
    {
        byte[] bytes = new byte[16];
        Marshal.Copy((IntPtr)p, bytes, 0, 16);
        return new Guid(bytes);
    }

    /// <summary>The stand-in has no stereoscopic 3D exporter.</summary>
    internal static bool Export3dAvailable()
    {
        return false;
    }

    internal static void CallLowMemoryFlusher()
    {
        Module1.CallMediaFlusher(MedullaMedia.MediaPropertyRegistryCallLowMemoryFlusher);
    }

    internal static void CallEndExportMediaFlusher()
    {
        Module1.CallMediaFlusher(MedullaMedia.MediaPropertyRegistryCallEndExportMediaFlusher);
    }
}
