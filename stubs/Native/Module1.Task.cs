// Stand-in for the native engine's task objects (ITaskAbortable, ITaskStatus, ITaskProgressable,
// ITaskDetermineProgress): one TaskState per task, shared by all of its interfaces.
using System;
using NativeEngine;
using melveLia.Medulla;

internal unsafe partial class Module1
{
    /// <summary>The task behind obj seen through interface T with a new reference, or null.</summary>
    internal static T* TaskQuery<T>(IUnknown* obj) where T : unmanaged
    {
        if (!(NativeObjects.Get(obj) is TaskState))
            return null;
        NativeObjects.AddRef(obj);
        return (T*)obj;
    }

    internal static bool TaskPending(ITaskStatus* status)
    {
        return NativeObjects.Require<TaskState>(status).Pending;
    }

    internal static bool TaskAssessable(ITaskDetermineProgress* p)
    {
        return NativeObjects.Require<TaskState>(p).Total > 0;
    }

    internal static void TaskGetProgress(ITaskProgressable* p, out long done, out long total)
    {
        NativeObjects.Require<TaskState>(p).GetProgress(out done, out total);
    }
}

namespace NativeEngine
{
    /// <summary>State of a running task, written by the worker and read by the observers.</summary>
    internal sealed class TaskState
    {
        private readonly object sync = new object();
        private long done;
        private long total;
        public volatile bool Pending;
        public volatile bool AbortRequested;
        public System.Threading.Thread Thread;

        /// <summary>Asks the work to stop and waits for its thread.</summary>
        public void Stop()
        {
            AbortRequested = true;
            Thread?.Join();
        }

        public long Total
        {
            get { lock (sync) return total; }
        }

        public void SetProgress(long value, long of)
        {
            lock (sync)
            {
                done = value;
                total = of;
            }
        }

        public void GetProgress(out long value, out long of)
        {
            lock (sync)
            {
                value = done;
                of = total;
            }
        }
    }
}
