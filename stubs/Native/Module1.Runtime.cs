// Stand-in for the C++/CLI module runtime under Module1 (the <CrtImplementationDetails> helpers:
// module load and unload, exit-callback lists, the startup lock) and for the engine's release
// functions that 010/src/Module1.cs forwards to. Exit lists hold plain function pointers and are
// run in reverse order; releases drop the object's reference in NativeObjects.
using System;
using System.Runtime.InteropServices;
using melveLia.Medulla;

#pragma warning disable CS0649 // LanguageSupport is written through pointers only

namespace d
{
    /// <summary>First 8 bytes: the GCHandle slot that holds the failure message.</summary>
    internal struct LanguageSupport
    {
        public long Handle;
    }

    internal struct Progress
    {
    }

    internal sealed class ThisModule
    {
    }

    internal class ModuleLoadException : Exception
    {
        public ModuleLoadException(string message) : base(message) { }
        public ModuleLoadException(string message, Exception inner) : base(message, inner) { }
    }

    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        public Exception NestedException { get; }

        public ModuleLoadExceptionHandlerException(string message, Exception inner, Exception nested) : base(message, inner)
        {
            NestedException = nested;
        }
    }
}

namespace d.ModuleUninitializer
{
    internal static class _ModuleUninitializer
    {
        /// <summary>The handler runs when the process or the application domain ends.</summary>
        public static void AddHandler(EventHandler handler)
        {
            // Each handler is subscribed to both events directly, so handlers run in the order
            // they were added. The C++/CLI runtime's module uninitializer instead keeps them on a
            // stack and runs the last one added first.
            AppDomain.CurrentDomain.ProcessExit += handler;
            AppDomain.CurrentDomain.DomainUnload += handler;
        }
    }
}

internal enum __scrt_native_startup_state
{
    uninitialized,
    initializing,
    initialized,
}

internal unsafe partial class Module1
{
    internal static int StateFlags;
    internal static void* StateHandle;
    internal static int agm;
    internal static int age;
    internal static bool agl;
    internal static bool agr;
    internal static bool ago;
    internal static bool agj;
    internal static int ProgressCount;
    internal static bool IsBusy;
    internal static d.Progress PrimaryProgress;
    internal static d.Progress SecondaryProgress;
    internal static d.Progress TertiaryProgress;
    internal static d.Progress QuaternaryProgress;
    internal static int __scrt_native_dllmain_reason = -1;
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;
    internal static delegate*<void>* ais;
    internal static delegate*<void>* aiw;
    internal static ulong ait;
    internal static delegate*<void>* __onexitbegin_app_domain;
    internal static delegate*<void>* __onexitend_app_domain;
    internal static ulong __exit_list_size_app_domain;

    /// <summary>No pointer mangling here: encoded and plain pointers are the same.</summary>
    internal static void* EncodePointer(void* p)
    {
        // Windows' EncodePointer returns the pointer mixed with a per-process secret, and only
        // DecodePointer gives the plain pointer back.
        return p;
    }

    internal static void apb(object value)
    {
        StateHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
    }

    internal static object apc()
    {
        return StateHandle == null ? null : GCHandle.FromIntPtr(new IntPtr(StateHandle)).Target;
    }

    internal static void apd()
    {
        if (StateHandle != null)
            GCHandle.FromIntPtr(new IntPtr(StateHandle)).Free();
        StateHandle = null;
    }

    private static void RunExitList(delegate*<void>* begin, delegate*<void>* end)
    {
        for (delegate*<void>* p = end; p > begin;)
        {
            --p;
            if (*p != null)
                (*p)();
        }
    }

    internal static void _exit_callback()
    {
        RunExitList(ais, aiw);
        aiw = ais;
    }

    internal static void _app_exit_callback()
    {
        RunExitList(__onexitbegin_app_domain, __onexitend_app_domain);
        __onexitend_app_domain = __onexitbegin_app_domain;
    }

    internal static void _cexit()
    {
        // The CRT's _cexit also runs the registered atexit and _onexit functions and flushes and
        // closes all streams before returning. Here only the console output is flushed and no exit
        // list is run.
        Console.Out.Flush();
    }

    /// <summary>Module start: the native part counts as started and initialised.</summary>
    internal static void aol(d.LanguageSupport* support)
    {
        _initatexit_m();
        _initatexit_app_domain();
        __scrt_current_native_startup_state = __scrt_native_startup_state.initialized;
        ago = true;
        agl = true;
        agj = true;
    }

    internal static void aoo()
    {
        EndInitialization();
        agj = false;
    }

    internal static void anx()
    {
        throw new d.ModuleLoadException("The C++ module failed to load.");
    }

    internal static bool ant()
    {
        return __scrt_current_native_startup_state == __scrt_native_startup_state.initialized;
    }

    internal static bool anu()
    {
        return agj;
    }

    internal static void __ehvec_dtor(void* ptr, ulong size, ulong count, delegate*<void*, void> destructor)
    {
        for (ulong i = count; i > 0; --i)
            destructor((byte*)ptr + (i - 1) * size);
    }

    internal static Guid alf(_GUID* g)
    {
        return *(Guid*)g;
    }

    internal static DateTime_Type aux(long ticks, uint flags, long gmtOffset)
    {
        return new DateTime_Type { Ticks = ticks, Flags = flags, GmtOffset = gmtOffset };
    }

    internal static melveLia.MedullaClr.IUndoMementoWrapperClr ams(melveLia.MedullaClr.an.CClrUndoMementoWrapper* wrapper)
    {
        return NativeObjects.Require<melveLia.MedullaClr.IUndoMementoWrapperClr>(wrapper);
    }

    internal static char* aus(std.dj* s)
    {
        return (char*)(NativeObjects.Get<NativeEngine.NativeText>(s)?.Wide ?? IntPtr.Zero);
    }

    internal static sbyte* aur(std.di* s)
    {
        return (sbyte*)(NativeObjects.Get<NativeEngine.NativeText>(s)?.Ansi ?? IntPtr.Zero);
    }

    // The engine's release entry points: each drops one reference of its object.
    internal static void ReleaseAbortable(Dado* p) { NativeObjects.Free(p); }
    internal static void ReleaseStatus(Jetsam* p) { NativeObjects.Free(p); }
    internal static void ReleaseProgressable(Inlay* p) { NativeObjects.Free(p); }
    internal static void ReleaseTaskProgress(Hasp* p) { NativeObjects.Free(p); }
    internal static void ReleaseDialogLink(Beacon* p) { NativeObjects.Free(p); }
    internal static void ReleaseMasterBootstrap(Mullion* p) { NativeObjects.Free(p); }
    internal static void ReleaseValueEditorList(Lantern* p) { NativeObjects.Free(p); }
    internal static void CreateValueEditorList(Lantern* p) { NativeObjects.AddRef(p); }
    internal static void aqd(Estuary* p) { NativeObjects.Free(p); }
    internal static void apt(Nave* p) { NativeObjects.Free(p); }
    internal static void aso(Finial* p) { NativeObjects.Free(p); }
    internal static void aro(Dovetail* p) { NativeObjects.Free(p); }
    internal static void asj(Header* p) { NativeObjects.Free(p); }
    internal static void ati(CEnvarc* p) { NativeObjects.Free(p); }
    internal static void asc(ok* p) { NativeObjects.Free(p); }
    internal static void arv(Fascia* p) { NativeObjects.Free(p); }
    internal static void aut(std.ja._Bxty* p) { NativeObjects.Free(p); }
    internal static void auv(std.jb._Bxty* p) { NativeObjects.Free(p); }
    internal static void avl(Xyst* p) { NativeObjects.Free(p); }
    internal static void avg(Yardarm* p) { NativeObjects.Free(p); }
    internal static void axa(qh* p) { NativeObjects.Free(p); }
    internal static void aww(qg* p) { NativeObjects.Free(p); }
    internal static void axg(qk* p) { NativeObjects.Free(p); }
    internal static void aze(Ziggurat* p) { NativeObjects.Free(p); }
    internal static void ayz(Gusset* p) { NativeObjects.Free(p); }
    internal static void bbc(Impost* p) { NativeObjects.Free(p); }
    internal static void bay(Dynamo* p) { NativeObjects.Free(p); }
    internal static void bbk(rp* p) { NativeObjects.Free(p); }
    internal static void bce(Ridge* p) { NativeObjects.Free(p); }
    internal static void bci(Knee* p) { NativeObjects.Free(p); }
    internal static void bej(Trestle* p) { NativeObjects.Free(p); }
    internal static void bec(en* p) { NativeObjects.Free(p); }
    internal static void bdh(Rafter* p) { NativeObjects.Free(p); }
    internal static void bca(Lath* p) { NativeObjects.Free(p); }
    internal static void bcw(el* p) { NativeObjects.Free(p); }
    internal static void bbw(Pennon* p) { NativeObjects.Free(p); }
    internal static void bbq(Manifold* p) { NativeObjects.Free(p); }
    internal static void beu(Vane* p) { NativeObjects.Free(p); }
    internal static void bfe(Keel* p) { NativeObjects.Free(p); }
    internal static void bfa(Stile* p) { NativeObjects.Free(p); }
    internal static void bgf(Yard* p) { NativeObjects.Free(p); }
    internal static void bfz(Truss* p) { NativeObjects.Free(p); }
    internal static void bfv(Xebec* p) { NativeObjects.Free(p); }
}

namespace NativeEngine
{
    /// <summary>A native string (std::string / std::wstring) with its ANSI and UTF-16 buffers.</summary>
    internal sealed class NativeText : IDisposable
    {
        public readonly IntPtr Ansi;
        public readonly IntPtr Wide;

        public NativeText(string text)
        {
            Ansi = Marshal.StringToHGlobalAnsi(text);
            Wide = Marshal.StringToHGlobalUni(text);
        }

        public void Dispose()
        {
            Marshal.FreeHGlobal(Ansi);
            Marshal.FreeHGlobal(Wide);
        }
    }
}
