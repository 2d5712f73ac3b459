// Stand-in for the native engine's processing worker (ISTProcessingTask with its settings,
// interface dictionary and target stack): a performer, created by class id from the performers
// registered with the engine, runs on a thread of its own, reports its progress through the
// task state and, when it ends without being stopped, calls the finish command.
using System;
using System.Collections.Generic;
using System.Threading;
using NativeEngine;
using melveLia.Medulla;
using melveLia.MedullaClr;

internal unsafe partial class Module1
{
    internal static ComObject ali(IUnknown* p)
    {
        return p == null ? null : new ComObject(p);
    }

    internal static IValueSet* WorkerCreateSettings()
    {
        return NativeObjects.Create<IValueSet>(new ValueStore());
    }

    /// <summary>Starts the performer of class clsid on the settings; null when no such performer exists.</summary>
    internal static ISTProcessingTask* WorkerStart(Guid clsid, IValueSet* settings, IMedullaCommand* finishCommand)
    {
        ProcessingPerformer performer = Performers.Create(clsid);
        if (performer == null)
            return null;
        var task = new ProcessingTask(performer, NativeObjects.Require<ValueStore>(settings), NativeObjects.Get<CommandTarget>(finishCommand), (IntPtr)settings);
        ISTProcessingTask* p = NativeObjects.Create<ISTProcessingTask>(task.State);
        task.Start();
        return p;
    }

    /// <summary>Asks the task to stop and waits until its thread has ended.</summary>
    internal static void WorkerStop(ISTProcessingTask* task)
    {
        NativeObjects.Get<TaskState>(task)?.Stop();
    }
}

namespace NativeEngine
{
    /// <summary>The work of a processing task, registered with the engine under a class id.</summary>
    internal abstract class ProcessingPerformer
    {
        /// <summary>Does the work on settings, reporting progress and checking task.AbortRequested.</summary>
        public abstract void Run(ValueStore settings, TaskState task);
    }

    internal static class Performers
    {
        private static readonly Dictionary<Guid, Func<ProcessingPerformer>> Factories = new Dictionary<Guid, Func<ProcessingPerformer>>();

        static Performers()
        {
            Register(HistogramPerformer.Clsid, () => new HistogramPerformer());
        }

        public static void Register(Guid clsid, Func<ProcessingPerformer> factory)
        {
            lock (Factories)
                Factories[clsid] = factory;
        }

        public static ProcessingPerformer Create(Guid clsid)
        {
            lock (Factories)
                return Factories.TryGetValue(clsid, out var factory) ? factory() : null;
        }
    }

    internal sealed unsafe class ProcessingTask
    {
        private readonly ProcessingPerformer performer;
        private readonly ValueStore settings;
        private readonly CommandTarget finish;
        private readonly IntPtr settingsPointer;
        public readonly TaskState State = new TaskState();

        public ProcessingTask(ProcessingPerformer performer, ValueStore settings, CommandTarget finish, IntPtr settingsPointer)
        {
            this.performer = performer;
            this.settings = settings;
            this.finish = finish;
            this.settingsPointer = settingsPointer;
        }

        public void Start()
        {
            State.Pending = true;
            State.Thread = new Thread(Run) { IsBackground = true, Name = "ProcessingTask" };
            State.Thread.Start();
        }

        private void Run()
        {
            try
            {
                performer.Run(settings, State);
            }
            catch (Exception e)
            {
                Medulla.DebugException(e);
            }
            finally
            {
                State.Pending = false;
            }
            if (!State.AbortRequested && finish != null)
                using (var settingsObj = new ComObject(settingsPointer))
                {
                    finish.Callback(settingsObj, null, out ComObject result);
                    result?.Dispose();
                }
        }
    }
}
