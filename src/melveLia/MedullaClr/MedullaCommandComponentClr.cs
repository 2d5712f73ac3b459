/*
 * A designer-friendly component that binds a command identifier to a managed Command event.
 * Properties are set between BeginInit and EndInit. EndInit marks the component as initialized and
 * runs PrvSetup only outside design mode; CommandObject stays null until then. CommandDispatcher
 * applies the Filter test. If the test passes, OnCommand packs the arguments into
 * CommandEventArgs, raises the event and reads Result and HR back once the handlers return. An
 * AsyncOperation captured at construction lets command handling be posted back to the creating
 * thread's synchronization context.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;

using Kind = System.Guid;


namespace melveLia.MedullaClr
{
    public partial class MedullaCommandComponentClr : Component, ISupportInitialize
    {
        /// <summary>
        /// Carries one command call to the handlers and back. Handlers read CmdSettings and Args
        /// and may set Result and HR, which start as null and 0.
        /// </summary>
        public class CommandEventArgs : EventArgs
        {
            public ComObject CmdSettings;

            public ComObject Args;

            public ComObject Result;

            public int HR;

            public CommandEventArgs(ComObject cmdSettings, ComObject args)
            {
                HR = 0;
                CmdSettings = cmdSettings;
                Args = args;
            }
        }

        public enum FilterType
        {
            None,
            OnlyValidStatus,
            NotInDesigner
        }

        private IContainer components;

        private AsyncOperation AsyncCommandOperation;

        private SendOrPostCallback MainThreadCallOnCommand;

        private bool Initialized;

        private uint mThreadID_v;

        private unsafe IUnknown* mService;

        private unsafe melveLia.Medulla.IMedullaCommand* mCommand;

        private unsafe melveLia.Medulla.ICommonCommandDispatcher* mDispatcher;

        private EventHandler<CommandEventArgs> mCommandHandlers;

        [Category("Config"), DefaultValue("")]
        public string DebugName
        {
            get
            {
                return this.mDebugName;
            }
            set
            {
                this.mDebugName = value;
            }
        }
        private string mDebugName;


        [Category("Config"), DefaultValue(typeof(Kind), "00000000-0000-0000-0000-000000000000")]
        public Kind CmdID
        {
            get
            {
                return this.mCmdID;
            }
            set
            {
                this.mCmdID = value;
            }
        }
        private Guid mCmdID;

        [DefaultValue(typeof(FilterType), "None"), Category("Config")]
        public FilterType Filter
        {
            get
            {
                return this.mFilter;
            }
            set
            {
                this.mFilter = value;
            }
        }
        private FilterType mFilter;


        [Category("Config"), DefaultValue(false)]
        public Boolean AutoRegister
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mAutoRegister;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mAutoRegister = value;
            }
        }
        private Boolean mAutoRegister;

        [Browsable(false)]
        public unsafe ComObject CommandObject
        {
            get
            {
                ComObject comObject;
                if (Initialized)
                {
                    comObject = NativeGlobals.ToComObject((IUnknown*)mCommand);
                }
                else
                {
                    comObject = null;
                }
                GC.KeepAlive(this);
                return comObject;
            }
        }

        [Category("Config"), DefaultValue(false)]
        public Boolean ThreadCrossCallEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return mThreadCrossCallEnabled;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                mThreadCrossCallEnabled = value;
            }
        }
        private Boolean mThreadCrossCallEnabled;

        /// <summary>
        /// Adding this component to the container first means the container disposes it later. If
        /// any later step throws, base.Dispose(true) runs in the finally block and removes the
        /// half-built component from the container again.
        /// </summary>
        public MedullaCommandComponentClr(IContainer container)
        {
            bool flag = false;
            try
            {
                container.Add(this);
                InitializeComponent();
                PrvInit();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        public MedullaCommandComponentClr()
        {
            bool flag = false;
            try
            {
                InitializeComponent();
                PrvInit();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        private unsafe void PrvInit()
        {
            Initialized = false;
            ThreadCrossCallEnabled = false;
            mCommand = null;
            mService = null;
            mDispatcher = null;
            // CreateOperation captures the synchronization context that is current during
            // construction. Posts through this operation therefore run on the thread that created
            // the component.
            AsyncCommandOperation = AsyncOperationManager.CreateOperation(null);
            MainThreadCallOnCommand = MainThreadAsyncOnCommand;
        }

        private void DisposeManaged()
        {
            PrvDispose();
            IContainer iContainer = components;
            if (iContainer != null)
            {
                iContainer.Dispose();
            }
            GC.KeepAlive(this);
        }

        public virtual void BeginInit()
        {
            // Clearing the flag makes CommandObject return null while properties are still being
            // set.
            Initialized = false;
        }

        public virtual void EndInit()
        {
            Initialized = true;
            // PrvSetup is skipped both in the component's own design mode and when Medulla reports
            // a designer, so no setup runs inside a designer.
            if (!DesignMode && !Medulla.IsInDesigner)
            {
                PrvSetup();
            }
        }

        public event EventHandler<MedullaCommandComponentClr.CommandEventArgs> Command
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot lose
            // each other's handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.mCommandHandlers = (EventHandler<MedullaCommandComponentClr.CommandEventArgs>)Delegate.Combine(this.mCommandHandlers, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.mCommandHandlers = (EventHandler<MedullaCommandComponentClr.CommandEventArgs>)Delegate.Remove(this.mCommandHandlers, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected void raise_Command(object value0, MedullaCommandComponentClr.CommandEventArgs value1)
        {
            // The delegate is read into a local first. A handler removed during the call therefore
            // cannot turn the field null between the check and the invoke.
            EventHandler<MedullaCommandComponentClr.CommandEventArgs> handler = this.mCommandHandlers;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Handlers run synchronously, so Result and HR are read only after all of them have
        /// returned. With no handlers attached, the call yields a null result and 0.
        /// </summary>
        public int OnCommand(ComObject cmdSettings, ComObject args, out ComObject result)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(cmdSettings, args);
            OnCommand(eventArgs);
            result = eventArgs.Result;
            return eventArgs.HR;
        }

        public virtual int CommandDispatcher(ComObject cmdSettings, ComObject args, out ComObject result)
        {
            // When the filter does not match, the method returns 1 with a null result and raises
            // no event.
            if (!Match(Filter, cmdSettings, args))
            {
                result = null;
                GC.KeepAlive(this);
                return 1;
            }
            return OnCommand(cmdSettings, args, out result);

        }

        public static void Execute(Guid cmdID, ValueSetObject args)
        {
            // A null ValueSetObject is passed on as a null ComObject instead of being converted.
            ComObject argsObj;
            if (args == null)
            {
                argsObj = null;
            }
            else
            {
                argsObj = args.ToComObject();
            }
            Execute(cmdID, argsObj);
        }

        public static void Execute(Guid cmdID)
        {
            Execute(cmdID, (ComObject)null);
        }

        private unsafe void MainThreadAsyncOnCommand(object arg)
        {
            // A null mCommand skips the event, so a post that arrives when no command is set is
            // dropped.
            if (mCommand != null)
            {
                OnCommand((CommandEventArgs)arg);
            }
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // DisposeManaged runs inside try, so base.Dispose(true) still runs if it throws. The
            // non-disposing path only calls the base with false.
            if (disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
