/*
 * Provides a process-wide idle notification and taskbar progress helpers as a designer component.
 * The static constructor hooks Application.Idle once, outside the designer. Application_Idle
 * forwards to the static Idle event only when Module1.idleBusy is zero and Module1.bbl of the
 * stored and current Module1.bbm values exceeds 0.05, storing the new value each time it fires.
 * The instance side follows the same BeginInit/EndInit and Dispose pattern as the other
 * components, with PrvSetup run from EndInit only at run time.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System;

namespace melveLia.MedullaClr
{

    public partial class MedullaSingletonComponentClr : Component, ISupportInitialize
    {
        private IContainer components = null;

        private unsafe melveLia.Medulla.pMsWindows.IWinTaskbarList* mTaskbarList;

        private bool Initialized;

        /// <summary>
        /// Runs once per application domain, so this single Application.Idle subscription serves
        /// every instance.
        /// </summary>
        static MedullaSingletonComponentClr()
        {
            if (!Medulla.IsInDesigner)
                Application.Idle += new EventHandler(Application_Idle);
        }

        public MedullaSingletonComponentClr(IContainer container)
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

        public MedullaSingletonComponentClr()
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

        unsafe private void PrvInit()
        {
            Initialized = false;
            mTaskbarList = null;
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

        public static event EventHandler Idle;

        /// <summary>
        /// Subscribers receive a null sender, because the event is static and OnIdle passes no
        /// instance.
        /// </summary>
        [SpecialName]
        protected static void raise_Idle(object value0, EventArgs value1)
        {
            if (Idle != null)
                Idle(value0, value1);
        }

        public static void OnIdle(EventArgs e)
        {
            raise_Idle(null, e);
        }

        static private void Application_Idle(object sender, EventArgs e)
        {
            double num = Module1.bbm();

            // Module1.lastIdleTime is updated only when the event actually fires, so skipped idle
            // calls don't move the reference value used in the 0.05 comparison.
            if (Module1.idleBusy == 0 && Module1.bbl(Module1.lastIdleTime - num) > 0.05)
            {
                Module1.lastIdleTime = num;
                try
                {
                    OnIdle(e);
                }
                catch (Exception error)
                {
                    Medulla.DebugException(error);
                }
            }

        }

        /// <summary>
        /// The three public helpers differ only in the mode passed to SetTaskbarProgress: 0 to
        /// hide, 1 for error, and 2 with the caller's factor for normal progress.
        /// </summary>
        public void HideTaskbarProgress(IntPtr hwnd)
        {
            SetTaskbarProgress(hwnd, 0, 0.0f);
        }

        public void ErrorTaskbarProgress(IntPtr hwnd)
        {
            SetTaskbarProgress(hwnd, 1, 0.0f);
        }

        public void TaskbarProgress(IntPtr hwnd, float progressFactor)
        {
            SetTaskbarProgress(hwnd, 2, progressFactor);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        protected override void Dispose(bool disposing)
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
