// Stand-in for the native engine's start-up (IMasterBootstrap) and class factory: the engine
// here is managed code in this assembly, so the bootstrap only keeps its module folders and
// whether it runs, and the factory knows the value set classes.
using System;
using System.Collections.Generic;
using NativeEngine;
using melveLia.Medulla;

internal unsafe partial class Module1
{
    private static readonly Guid ClsidValueSet = new Guid(0xb34097ec, 0xe7ef, 0x45ac, 0xa3, 0xbe, 0x18, 0x56, 0x4a, 0xdf, 0x92, 0x21);
    private static readonly Guid ClsidUnsafeValueSet = new Guid(0xD09ABE85, 0x004A, 0x4213, 0xBD, 0x6D, 0xE0, 0x0B, 0xD1, 0x4A, 0x95, 0xB4);
    private static readonly Guid ClsidLockableValueSet = new Guid(0xaad89f2e, 0x35bc, 0x47d8, 0x95, 0x66, 0x0b, 0xd4, 0xe4, 0xe7, 0xb0, 0xbd);

    /// <summary>A new object of a known class with one reference, or null.</summary>
    internal static IUnknown* CreateInstance(Guid clsid)
    {
        if (clsid == ClsidValueSet || clsid == ClsidUnsafeValueSet || clsid == ClsidLockableValueSet)
            return NativeObjects.Create<IUnknown>(new ValueStore());
        return null;
    }

    internal static IMasterBootstrap* MasterBootstrapCreate()
    {
        return NativeObjects.Create<IMasterBootstrap>(new BootstrapState());
    }

    internal static void MasterBootstrapClearFolders(IMasterBootstrap* b)
    {
        NativeObjects.Require<BootstrapState>(b).Folders.Clear();
    }

    internal static void MasterBootstrapAddFolder(IMasterBootstrap* b, string path)
    {
        NativeObjects.Require<BootstrapState>(b).Folders.Add(path);
    }

    internal static void MasterBootstrapStartup(IMasterBootstrap* b)
    {
        NativeObjects.Require<BootstrapState>(b).Running = true;
    }

    internal static void MasterBootstrapCleanup(IMasterBootstrap* b)
    {
        NativeObjects.Require<BootstrapState>(b).Running = false;
    }
}

namespace NativeEngine
{
    internal sealed class BootstrapState
    {
        public readonly List<string> Folders = new List<string>();
        public bool Running;
    }
}
