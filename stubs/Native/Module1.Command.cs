// Stand-in for the native engine's command dispatch (IMedullaCommand, ICommonCommandDispatcher,
// CommandHandle): commands registered under an id; executing the id calls each of them.
using System;
using System.Collections.Generic;
using NativeEngine;
using melveLia.Medulla;
using melveLia.MedullaClr;

internal unsafe partial class Module1
{
    private static readonly Dictionary<Guid, List<IntPtr>> Commands = new Dictionary<Guid, List<IntPtr>>();

    internal delegate int CommandCallback(ComObject cmdSettings, ComObject args, out ComObject result);

    internal static IMedullaCommand* CommandCreate(CommandCallback callback)
    {
        return NativeObjects.Create<IMedullaCommand>(new CommandTarget { Callback = callback });
    }

    internal static ICommonCommandDispatcher* CommandRegister(Guid cmdID, IMedullaCommand* command)
    {
        lock (Commands)
        {
            if (!Commands.TryGetValue(cmdID, out List<IntPtr> list))
                Commands[cmdID] = list = new List<IntPtr>();
            NativeObjects.AddRef(command);
            list.Add((IntPtr)command);
            return NativeObjects.Create<ICommonCommandDispatcher>(new CommandRegistration { CmdID = cmdID, Command = (IntPtr)command });
        }
    }

    internal static void CommandUnregister(ICommonCommandDispatcher* registration)
    {
        var r = NativeObjects.Get<CommandRegistration>(registration);
        if (r != null)
            lock (Commands)
                if (Commands.TryGetValue(r.CmdID, out List<IntPtr> list) && list.Remove(r.Command))
                    NativeObjects.Free((void*)r.Command);
        NativeObjects.Free(registration);
    }

    /// <summary>
    /// Calls every command registered under cmdID with its settings (a value set holding the id
    /// under idKey) and args; returns the first failing HRESULT, else 0, or 1 when none is
    /// registered.
    /// </summary>
    internal static int CommandExecute(Guid cmdID, Guid idKey, ComObject args)
    {
        IntPtr[] targets;
        lock (Commands)
            targets = Commands.TryGetValue(cmdID, out List<IntPtr> list) ? list.ToArray() : new IntPtr[0];
        if (targets.Length == 0)
            return 1;
        var store = new ValueStore();
        store.SetData(idKey, new Guid(0xa77a1ca0, 0x3a90, 0x4233, 0xb9, 0x9b, 0x8d, 0xe6, 0x8a, 0x06, 0xee, 0x5a), cmdID.ToByteArray());
        IUnknown* settingsObj = NativeObjects.Create<IUnknown>(store);
        try
        {
            using (var settings = new ComObject(settingsObj))
            {
                int hr = 0;
                foreach (IntPtr p in targets)
                {
                    var target = NativeObjects.Get<CommandTarget>((void*)p);
                    if (target == null)
                        continue;
                    int r = target.Callback(settings, args, out ComObject result);
                    result?.Dispose();
                    if (r < 0 && hr == 0)
                        hr = r;
                }
                return hr;
            }
        }
        finally
        {
            NativeObjects.Free(settingsObj);
        }
    }
}

namespace NativeEngine
{
    internal sealed class CommandTarget
    {
        public Module1.CommandCallback Callback;
    }

    internal sealed class CommandRegistration
    {
        public Guid CmdID;
        public IntPtr Command;
    }
}
