// Stand-in for the native helpers of the media wrappers' Module1 (011): engine strings, GUIDs,
// COM queries, date and time code values, and the destructors and in-place constructors of the
// engine's media objects. An object is a block registered in NativeObjects; its destructor drops
// that registration (unknown blocks are left alone), an in-place constructor has no engine state
// to set up in the caller's block.
using System;
using System.Runtime.InteropServices;

namespace NativeEngine
{
    /// <summary>An engine string, with its characters kept in unmanaged memory while it lives.</summary>
    internal sealed class NativeString : IDisposable
    {
        public readonly string Text;
        private IntPtr mWide;
        private IntPtr mAnsi;

        public NativeString(string text)
        {
            Text = text ?? "";
        }

        public IntPtr Wide
        {
            get { return mWide != IntPtr.Zero ? mWide : (mWide = Marshal.StringToHGlobalUni(Text)); }
        }

        public IntPtr Ansi
        {
            get { return mAnsi != IntPtr.Zero ? mAnsi : (mAnsi = Marshal.StringToHGlobalAnsi(Text)); }
        }

        public void Dispose()
        {
            if (mWide != IntPtr.Zero) Marshal.FreeHGlobal(mWide);
            if (mAnsi != IntPtr.Zero) Marshal.FreeHGlobal(mAnsi);
            mWide = mAnsi = IntPtr.Zero;
        }
    }
}

internal unsafe partial class Module1
{
    /// <summary>The characters of a wide engine string; null for no string.</summary>
    internal static char* apm(std.StdString* s)
    {
        var text = NativeObjects.Get<NativeEngine.NativeString>(s);
        return text == null ? null : (char*)text.Wide;
    }

    internal static sbyte* apl(std.StdStringA* s)
    {
        var text = NativeObjects.Get<NativeEngine.NativeString>(s);
        return text == null ? null : (sbyte*)text.Ansi;
    }

    internal static Guid ajv(_GUID* iid)
    {
        byte[] bytes = new byte[16];
        Marshal.Copy((IntPtr)iid, bytes, 0, 16);
        return new Guid(bytes);
    }

    /// <summary>
    /// QueryInterface on o: a COM object answers through the runtime; any other object is handed
    /// out as its engine block (with a new reference) at the address held by ppv.
    /// </summary>
    internal static int ajx(object o, Guid iid, ref IntPtr ppv)
    {
        if (o == null)
            return unchecked((int)0x80004003);
        IntPtr result;
        if (Marshal.IsComObject(o))
        {
            IntPtr unk = Marshal.GetIUnknownForObject(o);
            int hr = Marshal.QueryInterface(unk, ref iid, out result);
            Marshal.Release(unk);
            if (hr < 0)
                return hr;
        }
        else
            result = (IntPtr)NativeObjects.Obtain<IUnknown>(o);
        *(IntPtr*)ppv = result;
        return 0;
    }

    internal static melveLia.Medulla.DateTime_Type apk(long ticks, uint flags, long gmtOffset)
    {
        return new melveLia.Medulla.DateTime_Type { Ticks = ticks, Flags = flags, GmtOffset = gmtOffset };
    }

    internal static melveLia.Medulla.Media.TimeCode_Type ati(long value, long step, long scale)
    {
        return new melveLia.Medulla.Media.TimeCode_Type { Value = value, Step = step, Scale = scale };
    }

    /// <summary>Resets export parameters to an empty export.</summary>
    internal static void aqx(melveLia.Medulla.Media.CMediaExportParam* param)
    {
        var settings = NativeObjects.Get<NativeEngine.ExportSettings>(param);
        if (settings != null)
        {
            settings.TargetFileName = null;
            settings.CutIn = melveLia.MedullaClr.MediaClr.TimeCode.Disabled;
            settings.CutOut = melveLia.MedullaClr.MediaClr.TimeCode.Disabled;
        }
    }

    internal static void asb(melveLia.Medulla.Media.CMediaSettings* p) { }
    internal static void auj(melveLia.Medulla.fy* p) { }
    internal static void aup(melveLia.Medulla.fk* p) { }
    internal static void app(std.cr._Bxty* p) { NativeObjects.Free(p); }
    internal static void apq(std.cx._Bxty* p) { NativeObjects.Free(p); }
    internal static void apv(melveLia.Medulla.ed* p) { NativeObjects.Free(p); }
    internal static void apz(melveLia.Medulla.ef* p) { NativeObjects.Free(p); }
    internal static void aqe(melveLia.Medulla.eg* p) { NativeObjects.Free(p); }
    internal static void aqo(melveLia.Medulla.ek* p) { NativeObjects.Free(p); }
    internal static void asa(melveLia.Medulla.Media.CMediaSettings* p) { NativeObjects.Free(p); }
    internal static void ato(melveLia.Medulla.fq* p) { NativeObjects.Free(p); }
    internal static void aui(melveLia.Medulla.fy* p) { NativeObjects.Free(p); }
    internal static void auo(melveLia.Medulla.fk* p) { NativeObjects.Free(p); }
    internal static void aux(melveLia.Medulla.go* p) { NativeObjects.Free(p); }
    internal static void ave(melveLia.Medulla.gr* p) { NativeObjects.Free(p); }
    internal static void avj(melveLia.Medulla.gs* p) { NativeObjects.Free(p); }
    internal static void awd(melveLia.Medulla.hf* p) { NativeObjects.Free(p); }
    internal static void awh(melveLia.Medulla.hg* p) { NativeObjects.Free(p); }
    internal static void awl(melveLia.Medulla.hh* p) { NativeObjects.Free(p); }
    internal static void axu(melveLia.Medulla.hk* p) { NativeObjects.Free(p); }
    internal static void azp(melveLia.Medulla.ic* p) { NativeObjects.Free(p); }
    internal static void baa(melveLia.Medulla.il* p) { NativeObjects.Free(p); }
    internal static void baf(melveLia.Medulla.im* p) { NativeObjects.Free(p); }
    internal static void bal(melveLia.Medulla.ir* p) { NativeObjects.Free(p); }
    internal static void baq(melveLia.Medulla.it* p) { NativeObjects.Free(p); }
    internal static void bba(melveLia.Medulla.jf* p) { NativeObjects.Free(p); }
    internal static void bbk(melveLia.Medulla.CSerializerValues* p) { NativeObjects.Free(p); }
    internal static void bcr(melveLia.Medulla.ju* p) { NativeObjects.Free(p); }
    internal static void bcv(melveLia.Medulla.jw* p) { NativeObjects.Free(p); }
    internal static void bdx(melveLia.Medulla.kj* p) { NativeObjects.Free(p); }
    internal static void bea(melveLia.Medulla.kl* p) { NativeObjects.Free(p); }
    internal static void bee(melveLia.Medulla.km* p) { NativeObjects.Free(p); }
    internal static void bek(melveLia.Medulla.ko* p) { NativeObjects.Free(p); }
}
