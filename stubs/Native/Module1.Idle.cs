// Stand-in for the native engine's idle throttle state (a clock in seconds, the time of the last
// idle event, a busy count) and its taskbar progress list (pMsWindows.IWinTaskbarList), which
// keeps the progress state per window since Mono has no taskbar interface.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using NativeEngine;
using melveLia.Medulla.pMsWindows;

internal unsafe partial class Module1
{
    internal static int idleBusy;
    internal static double lastIdleTime;
    private static readonly Stopwatch Clock = Stopwatch.StartNew();

    /// <summary>Seconds since start-up.</summary>
    internal static double bbm()
    {
        return Clock.Elapsed.TotalSeconds;
    }

    internal static double bbl(double x)
    {
        return Math.Abs(x);
    }

    internal static IWinTaskbarList* TaskbarListCreate()
    {
        return NativeObjects.Create<IWinTaskbarList>(new TaskbarProgressList());
    }

    /// <summary>state 0 hides, 1 marks an error, 2 shows progress (0..1).</summary>
    internal static void TaskbarSetProgress(IWinTaskbarList* list, IntPtr hwnd, int state, float progress)
    {
        var states = NativeObjects.Require<TaskbarProgressList>(list).States;
        if (state == 0)
            states.Remove(hwnd);
        else
            states[hwnd] = new KeyValuePair<int, float>(state, Math.Max(0f, Math.Min(1f, progress)));
    }
}

namespace NativeEngine
{
    internal sealed class TaskbarProgressList
    {
        public readonly Dictionary<IntPtr, KeyValuePair<int, float>> States = new Dictionary<IntPtr, KeyValuePair<int, float>>();
    }
}
