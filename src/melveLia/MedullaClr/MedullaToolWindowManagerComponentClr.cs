/*
 * Keeps track of tool windows keyed by GUID, creating them on demand through the CreateToolWindow
 * event and showing them owned by MainForm. OpenWindow either asks subscribers for a new form or
 * brings an existing one forward, while CloseWindow and the form's own Closed event remove it from
 * ActiveForms. Closed forms are not disposed right away. They go into DisposeForms, and an
 * Application.Idle handler, subscribed only while that queue has work, disposes them and
 * unsubscribes itself. Each change to the open set raises Changed, and exceptions in these paths
 * are reported through Medulla.DebugException rather than thrown.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr
{

    public class MedullaToolWindowManagerComponentClr : Component, ISupportInitialize
    {


        private IContainer components = null;

        /// <summary>
        /// Maps each open tool window's ID to its form; a form stays here from a successful
        /// OpenWindow until it is closed.
        /// </summary>
        private Dictionary<Guid, Form> ActiveForms;

        /// <summary>
        /// Forms that are already closed and waiting to be disposed on the next idle pass, in the
        /// order they were closed.
        /// </summary>
        private List<Form> DisposeForms;

        /// <summary>
        /// True while OnIdle is subscribed to Application.Idle; it keeps the handler from being
        /// added twice.
        /// </summary>
        private bool IdleEventsStarted;

        private bool Initialized;

        /// <summary>
        /// On failure base.Dispose(true) runs Component's own disposal, removing the instance from
        /// the container again without calling PrvDispose.
        /// </summary>
        public MedullaToolWindowManagerComponentClr(IContainer container)
        {
            bool succeeded = false;
            try
            {
                container.Add((IComponent)this);
                InitializeComponent();
                PrvInit();
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                    base.Dispose(true);
            }
        }

        public MedullaToolWindowManagerComponentClr()
        {
            bool succeeded = false;
            try
            {
                InitializeComponent();
                PrvInit();
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                    base.Dispose(true);
            }
        }

        private void PrvInit()
        {
            Initialized = false;
            ActiveForms = new Dictionary<Guid, Form>();
            DisposeForms = new List<Form>();
        }
        /// <summary>
        /// Stops idle processing, then closes every open window through CloseWindow, which queues
        /// each form for delayed disposal, and finally clears the MainForm reference.
        /// </summary>
        private void PrvDispose()
        {
            StopIdelEvents();
            if (ActiveForms != null)
                CloseAllWindows();
            MainForm = null;
        }
        private void PrvSetup()
        {
        }

        private void DisposeManaged()
        {
            PrvDispose();
            if (components != null)
                components.Dispose();
            GC.KeepAlive(this);
        }

        public virtual void BeginInit()
        {
            Initialized = false;
        }

        public virtual void EndInit()
        {
            Initialized = true;
            if (!DesignMode && !Medulla.IsInDesigner)
                PrvSetup();
        }

        public event EventHandler<CreateToolWindowEventArgs> CreateToolWindow;

        [SpecialName]
        protected void raise_CreateToolWindow(object value0, CreateToolWindowEventArgs value1)
        {
            if (CreateToolWindow != null)
                CreateToolWindow(value0, value1);
        }

        public virtual void OnCreateToolWindow(CreateToolWindowEventArgs e)
        {
            raise_CreateToolWindow(this, e);
        }

        /// <summary>
        /// Handlers read WindowID and assign the created form to Window; leaving Window null makes
        /// OpenWindow do nothing.
        /// </summary>
        public class CreateToolWindowEventArgs : EventArgs
        {

            public Guid WindowID;

            public Form Window;

            public CreateToolWindowEventArgs(Guid windowID)
            {
                WindowID = windowID;
            }
        }

        public event EventHandler Changed;

        [SpecialName]
        protected void raise_Changed(object value0, EventArgs value1)
        {
            if (Changed != null)
                Changed(value0, value1);
        }

        public virtual void OnChanged(EventArgs e)
        {
            raise_Changed(this, e);
        }

        [Category("Config")]
        public Form MainForm { get; set; }


        public void CloseAllWindows()
        {
            // The keys are copied first because CloseWindow removes entries from ActiveForms, and
            // changing a Dictionary while enumerating its keys would throw.
            List<Guid> closeIDs = new List<Guid>();
            foreach (Guid activeWindowID in ActiveForms.Keys)
                closeIDs.Add(activeWindowID);
            foreach (Guid closeWindowID in closeIDs)
                CloseWindow(closeWindowID);
        }

        public void CloseWindow(Guid windowID)
        {
            Exception error = null;
            try
            {
                if (ActiveForms.ContainsKey(windowID))
                {
                    Form toolWindow = (Form)ActiveForms[windowID];
                    ActiveForms.Remove(windowID);
                    // The Closed handler is detached before Close so that OnWindowClosed doesn't
                    // pick up the already removed form and queue it a second time.
                    toolWindow.Closed -= new EventHandler(OnWindowClosed);
                    toolWindow.Close();
                    AddToDelayedDisposeQueue(toolWindow);
                    OnChanged(EventArgs.Empty);
                }
            }
            catch (Exception e)
            {
                error = e;
                Medulla.DebugException(error);
            }
            GC.KeepAlive(this);
        }

        public void OpenWindow(Guid windowID)
        {
            CreateToolWindowEventArgs args = null;
            Form toolWindow;
            Exception error = null;
            try
            {
                // For an unknown ID, subscribers are asked to build the form. For a known ID this
                // block is skipped and the existing form is only restored and activated, so
                // repeated calls with the same ID never create a second window.
                if (!ActiveForms.ContainsKey(windowID))
                {
                    args = new CreateToolWindowEventArgs(windowID);
                    OnCreateToolWindow(args);
                    toolWindow = args.Window;
                    // No subscriber supplied a form, so the method returns without showing
                    // anything or raising Changed.
                    if (toolWindow == null)
                        return;
                    toolWindow.Show(MainForm);
                    args.Window.Closed += new EventHandler(OnWindowClosed);
                    ActiveForms.Add(windowID, args.Window);
                }
                toolWindow = (Form)ActiveForms[windowID];
                if (toolWindow.WindowState == FormWindowState.Minimized)
                    toolWindow.WindowState = FormWindowState.Normal;
                toolWindow.Activate();
                OnChanged(EventArgs.Empty);
            }
            catch (Exception error2)
            {
                error = error2;
                Medulla.DebugException(error);
            }
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsWindowOpened(Guid windowID)
        {
            bool result = ActiveForms.ContainsKey(windowID);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Runs when a form closes on its own, for example by the user. The matching entry is found
        /// by reference comparison, removed, unhooked and queued for disposal, and a form that is
        /// not in ActiveForms is ignored. The break right after Remove ends the enumeration before
        /// the changed dictionary could invalidate the enumerator.
        /// </summary>
        private void OnWindowClosed(object sender, EventArgs e)
        {
            Form caller;
            Guid key;
            Exception error = null;
            caller = (Form)sender;
            try
            {
                Dictionary<Guid, Form>.KeyCollection.Enumerator enumerator = ActiveForms.Keys.GetEnumerator();
                
                while (enumerator.MoveNext())
                {
                    key = enumerator.Current;
                    Form value = ActiveForms[key];
                    if ((object)value == (object)caller)
                    {
                        ActiveForms.Remove(key);
                        caller.Closed -= new EventHandler(OnWindowClosed);
                        AddToDelayedDisposeQueue(caller);
                        OnChanged(EventArgs.Empty);
                        break;
                    }
                }
            }
            catch (Exception error2)
            {
                error = error2;
                Medulla.DebugException(error);
            }
            
            GC.KeepAlive(this);
        }

        private void OnIdle(object sender, EventArgs e)
        {
            // Unsubscribes first so the handler fires once per batch; AddToDelayedDisposeQueue
            // subscribes again when a new form is queued.
            StopIdelEvents();
            PerformDisposeForms();
        }
        private void PerformDisposeForms()
        {
            try
            {
                // Each form is removed from the queue before Dispose. If Dispose throws, the loop
                // stops with that form already gone and the remaining forms still in DisposeForms.
                while (DisposeForms.Count > 0)
                {
                    Form win = (Form)DisposeForms[0];
                    DisposeForms.RemoveAt(0);
                    win.Dispose();
                }
            }
            catch (Exception e)
            {
                Medulla.DebugException(e);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Disposal is deferred to Application.Idle so that a form isn't disposed inside its own
        /// Close call or Closed event.
        /// </summary>
        private void AddToDelayedDisposeQueue(Form win)
        {
            DisposeForms.Add(win);
            StartIdelEvents();
        }

        private void StartIdelEvents()
        {
            if (!IdleEventsStarted)
            {
                IdleEventsStarted = true;
                Application.Idle += new EventHandler(OnIdle);
            }
            GC.KeepAlive(this);
        }
        private void StopIdelEvents()
        {
            if (IdleEventsStarted)
            {
                IdleEventsStarted = false;
                Application.Idle -= new EventHandler(OnIdle);
            }
            GC.KeepAlive(this);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(
           [MarshalAs(UnmanagedType.U1)] bool disposing)
        {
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
                base.Dispose(false);
        }

    }

}
