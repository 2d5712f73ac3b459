// Stand-in for the native engine's ITaskProgressable setter: the progress of a task that its
// owner reports (e.g. media being added to a bin), kept in the task's TaskState.
using NativeEngine;
using melveLia.Medulla;

internal unsafe partial class Module1
{
    internal static void TaskSetProgress(ITaskProgressable* p, long done, long total)
    {
        NativeObjects.Require<TaskState>(p).SetProgress(done, total);
    }
}
