using System;
using System.Threading;

namespace melveLia.MedullaClr
{
    /// <summary>
    /// The native half of MedullaCommandComponentClr: the component is an engine command whose
    /// calls reach CommandDispatcher; with AutoRegister it is registered under CmdID, and
    /// Execute calls every command registered under an id.
    /// </summary>
    public unsafe partial class MedullaCommandComponentClr
    {
        private void PrvSetup()
        {
            if (mCommand != null)
                return;
            mThreadID_v = (uint)Thread.CurrentThread.ManagedThreadId;
            mCommand = Module1.CommandCreate(CommandDispatcher);
            if (AutoRegister && CmdID != Guid.Empty)
                mDispatcher = Module1.CommandRegister(CmdID, mCommand);
        }

        /// <summary>
        /// Unregisters and releases the engine command, and ends the operation that PrvInit
        /// started on the creating thread's context (posted calls are dropped from here on).
        /// </summary>
        private void PrvDispose()
        {
            if (AsyncCommandOperation != null)
            {
                AsyncCommandOperation.OperationCompleted();
                AsyncCommandOperation = null;
            }
            if (mDispatcher != null)
                Module1.CommandUnregister(mDispatcher);
            Module1.ReleaseNativeObject(mCommand);
            Module1.ReleaseNativeObject(mService);
            mDispatcher = null;
            mCommand = null;
            mService = null;
        }

        /// <summary>
        /// Raises Command. From another thread, with ThreadCrossCallEnabled, the call is posted to
        /// the thread that set the component up and its result is not waited for.
        /// </summary>
        public virtual void OnCommand(CommandEventArgs e)
        {
            if (ThreadCrossCallEnabled && AsyncCommandOperation != null && (uint)Thread.CurrentThread.ManagedThreadId != mThreadID_v)
                AsyncCommandOperation.Post(MainThreadCallOnCommand, e);
            else
                raise_Command(this, e);
        }

        /// <summary>
        /// None and NotInDesigner (outside the designer) pass every command; OnlyValidStatus
        /// passes a command whose args hold the status ValueStatusParam_Valid under ValueKey_Data.
        /// </summary>
        private static bool Match(FilterType filter, ComObject cmdSettings, ComObject args)
        {
            switch (filter)
            {
                case FilterType.OnlyValidStatus:
                    if (args == null)
                        return false;
                    using (var values = new ValueSetObject(args))
                        return values.ContainsGuid(Medulla.ValueKey_Data) && values.GetGuid(Medulla.ValueKey_Data) == Medulla.ValueStatusParam_Valid;
                case FilterType.NotInDesigner:
                    return !Medulla.IsInDesigner;
                default:
                    return true;
            }
        }

        /// <summary>Runs the commands registered under cmdID; a failing handler's HRESULT is thrown.</summary>
        public static void Execute(Guid cmdID, ComObject args)
        {
            int hr = Module1.CommandExecute(cmdID, Medulla.ValueKey_ID, args);
            if (hr < 0)
                throw Medulla.NewExceptionHR(hr, "Execute " + cmdID.ToString("B"));
        }
    }
}
