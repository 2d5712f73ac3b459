/*
 * Bridges managed code and a native media library through raw pointers. The Read methods turn
 * native string pointers or string handles into managed strings, mapping a null character pointer
 * to an empty string. The ToNative methods pass the fields of a managed date-time or time code to
 * native conversion routines. Init methods run a native routine on memory the caller supplies and
 * return the same pointer. Destroy methods pass their pointer, recast to another native type, to
 * one cleanup routine, while the two Delete methods run cleanup and then free the object when bit
 * 0 of flags is set. The COM helpers query an interface, wrap an IUnknown pointer and release a
 * wrapper.
 */
using global::System;

using global::System.Collections.Generic;

using global::System.Data;

using global::System.Diagnostics;

using global::System.Drawing;

using global::System.IO;

using global::System.Runtime.CompilerServices;

using global::System.Runtime.InteropServices;

using global::System.Text;

using global::System.Xml;

using global::melveLia.Medulla;

using global::melveLia.Medulla.Media;

using global::melveLia.MedullaClr;

using global::melveLia.MedullaClr.MediaClr;

using global::std;


internal partial class Module1
{
    /// <summary>
    /// Reads a native wide string handle into a managed string; a null character pointer yields an
    /// empty string, never null.
    /// </summary>
    internal unsafe static string ReadWideStringFromHandle(StdString* s)
    {
        // A null character pointer from the handle gives an empty string rather than being passed
        // on, since PtrToStringUni would return null for it.
        char* chars = apm(s);
        return (string?)((nint)chars != 0L ? Marshal.PtrToStringUni((nint)chars) : "");
    }

    /// <summary>
    /// Reads a native ANSI string handle the same way as the wide version; a null character pointer
    /// yields an empty string.
    /// </summary>
    internal unsafe static string ReadAnsiStringFromHandle(StdStringA* s)
    {
        // Same mapping as the wide reader, but PtrToStringAnsi reads up to the first zero byte and
        // converts with the system ANSI code page.
        sbyte* chars = apl(s);
        return (string?)((nint)chars != 0L ? Marshal.PtrToStringAnsi((nint)chars) : "");
    }

    internal unsafe static string ReadAnsiString(sbyte* s)
    {
        // Reads bytes up to the first zero and converts them with the system ANSI code page; a
        // null pointer gives an empty string.
        return (string?)((nint)s != 0L ? Marshal.PtrToStringAnsi((IntPtr)s) : "");
    }

    internal unsafe static string ReadWideString(char* s)
    {
        // Reads UTF-16 characters up to the first null character; a null pointer gives an empty
        // string.
        return (string?)((nint)s != 0L ? Marshal.PtrToStringUni((IntPtr)s) : "");
    }

    /// <summary>
    /// Unlike the DateTime overload, this keeps the flags and GMT offset of the MedullaDateTime.
    /// </summary>
    internal static melveLia.Medulla.DateTime_Type ToNativeMedullaDateTime(ref MedullaDateTime v)
    {
        // Ticks, flags and offset go to the native call in that order, unchanged.
        return apk(v.Ticks, v.Flags, v.GmtOffset);
    }

    internal unsafe static void DestroyStdCr(cr* ptr)
    {
        // Hands the object, recast, to a single native cleanup routine; this method itself
        // releases no memory.
        app((cr._Bxty*)ptr);
    }

    internal unsafe static void DestroyStdCv(cv* ptr)
    {
        // Uses the same cast and routine as DestroyStdCr, so a change to that routine affects
        // both.
        app((cr._Bxty*)ptr);
    }

    internal unsafe static void DestroyStdCx(cx* ptr)
    {
        apq((cx._Bxty*)ptr);
    }

    internal unsafe static void DestroyStdDb(db* ptr)
    {
        // Shares the cast and routine of DestroyStdCx.
        apq((cx._Bxty*)ptr);
    }

    internal unsafe static void DestroyMedullaDz(melveLia.Medulla.dz* ptr)
    {
        aqo((melveLia.Medulla.ek*)ptr);
    }

    internal unsafe static void DestroyMedullaEa(melveLia.Medulla.ea* ptr)
    {
        aqe((melveLia.Medulla.eg*)ptr);
    }

    internal unsafe static void DestroyMedullaEb(melveLia.Medulla.eb* ptr)
    {
        apz((melveLia.Medulla.ef*)ptr);
    }

    internal unsafe static void DestroyMedullaEc(melveLia.Medulla.ec* ptr)
    {
        apv((melveLia.Medulla.ed*)ptr);
    }

    /// <summary>
    /// Runs the destructor, then frees the memory only when bit 0 of flags is set. The size 16 must
    /// match the native object's allocation size.
    /// </summary>
    internal unsafe static void* DeleteMediaExporter(melveLia.Medulla.Media.MediaExportConstruction2021.CMediaExporter* ptr, uint flags)
    {
        // Cleanup runs before the free, so the object is not released with its cleanup pending.
        // Example: flags 1 or 3 run both steps; flags 0 or 2 run only the cleanup.
        arf(ptr);
        if ((flags & 1) != 0)
        {
            delete(ptr, 16uL);
        }

        // The same address comes back in both cases; after a free it no longer refers to a live
        // object and must not be read.
        return ptr;
    }

    /// <summary>
    /// Same pattern as DeleteMediaExporter, with an object size of 304 bytes; the destructor always
    /// runs and the free depends on bit 0 of flags.
    /// </summary>
    internal unsafe static void* DeleteMediaExportConstructor(melveLia.Medulla.Media.MediaExportConstruction2021.CConstructor* ptr, uint flags)
    {
        // The object is cleaned up through the CMediaExportParam routine it is cast to.
        are((melveLia.Medulla.Media.CMediaExportParam*)ptr);
        if ((flags & 1) != 0)
        {
            delete(ptr, 304uL);
        }

        return ptr;
    }

    internal unsafe static void DestroyMediaExportConstructor(melveLia.Medulla.Media.MediaExportConstruction2021.CConstructor* ptr)
    {
        // Does what DeleteMediaExportConstructor does with bit 0 of flags clear: cleanup without
        // freeing.
        are((melveLia.Medulla.Media.CMediaExportParam*)ptr);
    }

    internal unsafe static melveLia.Medulla.Media.MediaExportConstruction2021.CConstructor* ClearMediaExportConstructor(melveLia.Medulla.Media.MediaExportConstruction2021.CConstructor* ptr)
    {
        unchecked
        {
            // Runs the native routine in place and returns the same pointer, so the call can be
            // chained.
            aqx((melveLia.Medulla.Media.CMediaExportParam*)ptr);
            return ptr;
        }
    }

    /// <summary>
    /// Same contract as QueryComObjectInterface: a null wrapper gives E_POINTER and a cleared out
    /// pointer.
    /// </summary>
    internal unsafe static int QueryComInterface<T>(ComInterface<T>? obj, _GUID* iid, void** ppv)
    {
        checked
        {
            int result;
            if (obj == null)
            {
                // With no wrapper, the 8 bytes at ppv are zeroed, so the caller's out pointer
                // reads as null.
                result = -2147467261;
                *(long*)ppv = 0L;
            }
            else
            {
                // target holds the address of the caller's out slot, ppv itself, not what it
                // points at; the iid is converted first, and the native result code is returned
                // unchanged.
                IntPtr target = (IntPtr)ppv;
                result = ajx((object)obj.InnerObject, ajv(iid), ref target);
            }

            return result;
        }
    }

    internal unsafe static void DestroyMedullaFp(fp* ptr)
    {
        ato((melveLia.Medulla.fq*)ptr);
    }

    internal unsafe static melveLia.Medulla.Media.TimeCode_Type ToNativeTimeCodeValue(melveLia.MedullaClr.MediaClr.TimeCode tc)
    {
        checked
        {
            // Value, Step and Scale go to the native call in that order; the checked block makes
            // any narrowing conversion here throw OverflowException instead of wrapping.
            long step = tc.Step;
            long scale = tc.Scale;
            return ati(tc.Value, step, scale);
        }
    }

    internal unsafe static CMediaFileExportService* InitMediaFileExportService(CMediaFileExportService* ptr)
    {
        // Initialises caller-supplied memory in place and returns the same pointer;
        // DestroyMediaFileExportService takes the same pointer type and cast.
        auj((melveLia.Medulla.fy*)ptr);
        return ptr;
    }

    internal unsafe static void DestroyMediaFileExportService(CMediaFileExportService* ptr)
    {
        aui((melveLia.Medulla.fy*)ptr);
    }

    internal unsafe static void DestroyMedullaGh(gh* ptr)
    {
        awl((melveLia.Medulla.hh*)ptr);
    }

    internal unsafe static void DestroyMedullaGi(gi* ptr)
    {
        awh((melveLia.Medulla.hg*)ptr);
    }

    internal unsafe static void DestroyMedullaGj(gj* ptr)
    {
        awd((melveLia.Medulla.hf*)ptr);
    }

    internal unsafe static COpenMediaParam* InitOpenMediaParam(COpenMediaParam* ptr)
    {
        // The parameter block is initialised through its CMediaSettings cast;
        // DestroyOpenMediaParam uses the same cast.
        asb((melveLia.Medulla.Media.CMediaSettings*)ptr);
        return ptr;
    }

    internal unsafe static void DestroyOpenMediaParam(COpenMediaParam* ptr)
    {
        asa((melveLia.Medulla.Media.CMediaSettings*)ptr);
    }

    internal unsafe static void DestroyMedullaGk(gk* ptr)
    {
        azp((melveLia.Medulla.ic*)ptr);
    }

    internal unsafe static void DestroyMedullaGl(gl* ptr)
    {
        avj((melveLia.Medulla.gs*)ptr);
    }

    internal unsafe static void DestroyMedullaBg(bg* ptr)
    {
        ave((melveLia.Medulla.gr*)ptr);
    }

    internal unsafe static CGetVideoFrameParam* InitGetVideoFrameParam(CGetVideoFrameParam* ptr)
    {
        // Initialises in place and returns the same pointer; DestroyGetVideoFrameParam uses the
        // same cast.
        aup((melveLia.Medulla.fk*)ptr);
        return ptr;
    }

    internal unsafe static void DestroyGetVideoFrameParam(CGetVideoFrameParam* ptr)
    {
        auo((melveLia.Medulla.fk*)ptr);
    }

    internal unsafe static void DestroyMedullaGm(gm* ptr)
    {
        aux((melveLia.Medulla.go*)ptr);
    }

    internal unsafe static void DestroyMedullaBh(bh* ptr)
    {
        axu((melveLia.Medulla.hk*)ptr);
    }

    internal static melveLia.Medulla.Media.TimeCode_Type ToNativeTimeCodeFrame(melveLia.MedullaClr.MediaClr.TimeCode tc)
    {
        // Converts exactly as ToNativeTimeCodeValue does.
        checked
        {
            long step = tc.Step;
            long scale = tc.Scale;
            return ati(tc.Value, step, scale);
        }
    }

    internal unsafe static void DestroyMedullaIg(ig* ptr)
    {
        baq((melveLia.Medulla.it*)ptr);
    }

    internal unsafe static void DestroyMedullaIh(ih* ptr)
    {
        bal((melveLia.Medulla.ir*)ptr);
    }

    internal unsafe static void DestroyMedullaIi(ii* ptr)
    {
        baf((melveLia.Medulla.im*)ptr);
    }

    internal unsafe static void DestroyMedullaIj(ij* ptr)
    {
        baa((melveLia.Medulla.il*)ptr);
    }

    internal unsafe static void DestroyMedullaJe(je* ptr)
    {
        bba((melveLia.Medulla.jf*)ptr);
    }

    internal unsafe static void DestroySerializerElements(CSerializerElements* ptr)
    {
        // The elements are cleaned up through the CSerializerValues routine they are cast to.
        bbk((melveLia.Medulla.CSerializerValues*)ptr);
    }

    /// <summary>
    /// Returns true if any item's key is frame rotation or frame flip. Once true, later items
    /// cannot reset it. A null or empty array gives false.
    /// </summary>
    internal static bool HasRotationOrFlipParam(ValueItem[]? properties)
    {
        bool result = false;
        if (properties != null)
        {
            checked
            {
                int num = properties.Length - 1;
                // Every item is scanned, even after a match. Example: a rotation key followed by
                // any other key gives true; a single unrelated key gives false.
                for (int i = 0; i <= num; i++)
                {
                    ValueItem valueItem = properties[i];
                    // Keeps the previous result unless this key is rotation or flip, which makes
                    // the result sticky.
                    result = ((valueItem.Key == melveLia.MedullaClr.MediaClr.MediaParam.MediaFrameRotation) ? true : ((valueItem.Key != melveLia.MedullaClr.MediaClr.MediaParam.MediaFrameFlip) ? result : true));
                }
            }
        }

        return result;
    }

    internal unsafe static void DestroyMedullaJs(js* ptr)
    {
        bcv((melveLia.Medulla.jw*)ptr);
    }

    internal unsafe static void DestroyMedullaJt(jt* ptr)
    {
        bcr((melveLia.Medulla.ju*)ptr);
    }

    internal static melveLia.Medulla.Media.TimeCode_Type ToNativeTimeCodeRecord(melveLia.MedullaClr.MediaClr.TimeCode tc)
    {
        // Converts exactly as ToNativeTimeCodeValue does.
        checked
        {
            long step = tc.Step;
            long scale = tc.Scale;
            return ati(tc.Value, step, scale);
        }
    }

    internal unsafe static void DestroyMedullaKe(ke* ptr)
    {
        bee((melveLia.Medulla.km*)ptr);
    }

    internal unsafe static void DestroyMedullaKf(kf* ptr)
    {
        bea((melveLia.Medulla.kl*)ptr);
    }

    internal unsafe static void DestroyMedullaKg(kg* ptr)
    {
        // Same cast and routine as DestroyMedullaKe.
        bee((melveLia.Medulla.km*)ptr);
    }

    internal unsafe static void DestroyMedullaKh(kh* ptr)
    {
        // Same cast and routine as DestroyMedullaKf.
        bea((melveLia.Medulla.kl*)ptr);
    }

    internal unsafe static void DestroyMedullaKi(ki* ptr)
    {
        bdx((melveLia.Medulla.kj*)ptr);
    }

    internal unsafe static void DestroyMedullaKn(kn* ptr)
    {
        bek((melveLia.Medulla.ko*)ptr);
    }

    internal static object? GetObjectForIntPtr(IntPtr p)
    {
        // A zero pointer gives null; otherwise Marshal returns the runtime wrapper for the
        // IUnknown, which ReleaseComObjectRef can release.
        return (p != IntPtr.Zero) ? Marshal.GetObjectForIUnknown(p) : null;
    }

    /// <summary>
    /// Returns the remaining reference count from ReleaseComObject, or -1 for null so callers can
    /// tell nothing was released.
    /// </summary>
    internal static int ReleaseComObjectRef(object? o)
    {
        int result = -1;
        if (o != null)
        {
            // Marshal.ReleaseComObject throws ArgumentException when o is not a COM object
            // wrapper.
            result = Marshal.ReleaseComObject(o);
        }

        return result;
    }
}
