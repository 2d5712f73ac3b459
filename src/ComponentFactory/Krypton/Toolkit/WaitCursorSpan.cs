/*
 * Shows a wait cursor for as long as at least one instance is alive. A static counter tracks
 * nested instances, so only the first start and the last stop change the cursor. The cursor is set
 * through Application.UseWaitCursor and a shared WaitCursorThread, which is created lazily for the
 * active form and disposed when that form closes. Callers wrap work in a using block, and the
 * finalizer stops a span that was never disposed.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class WaitCursorSpan : IDisposable
    {
        #region Fields

        public static bool TraceEnabled;
        private static int mGlobalCount;
        private static WaitCursorThread WaitThread;
        private Cursor WaitCursor;
        private bool Started;
        private SynchronizationContext mContext;

        #endregion

        #region Static Implementation

        /// <summary>
        /// Returns false when there is no active form with a handle, in which case SetWait changes
        /// nothing.
        /// </summary>
        private static bool Load()
        {
            if (WaitThread == null)
            {
                Form actForm = Form.ActiveForm;
                if ((actForm != null) && actForm.IsHandleCreated)
                {
                    // The thread is tied to this form's lifetime; after the form closes, the next
                    // Load creates a new thread for whichever form is then active.
                    actForm.FormClosed += new FormClosedEventHandler(ActForm_FormClosed);
                    WaitThread = new WaitCursorThread();
                }
            }
            return WaitThread != null;
        }

        private static void ActForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form actForm = (Form)sender;
            actForm.FormClosed -= new FormClosedEventHandler(ActForm_FormClosed);
            if (WaitThread != null)
            {
                WaitThread.Dispose();
                WaitThread = null;
            }
        }

        #endregion

        #region Disposal

        public void Dispose()
        {
            Stop();
            GC.SuppressFinalize(this);
        }

        ~WaitCursorSpan()
        {
            // The cursor and forms belong to the UI thread, so the stop is posted there.
            SynchronizationContext context = mContext;
            if (context != null)
            {
                try
                {
                    context.Post(state => Stop(), null);
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        #endregion

        #region Ctor

        public WaitCursorSpan(Cursor waitCursor)
        {
            WaitCursor = waitCursor;
            mContext = SynchronizationContext.Current;
            Start();
        }

        public WaitCursorSpan()
            : this(Cursors.WaitCursor)
        {
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Started guards the counter so that Dispose followed by the finalizer, or repeated calls,
        /// count only once. Example: span A brings the count to 1 and applies its cursor; a nested
        /// span B makes it 2 with no change; disposing A gives 1; disposing B gives 0 and restores
        /// the default.
        /// </summary>
        private void Start()
        {
            if (!Started)
            {
                int count = Interlocked.Increment(ref mGlobalCount);
                Started = true;
                if (count == 1)
                    SetWait(true);
            }
        }

        private void Stop()
        {
            if (Started)
            {
                int count = Interlocked.Decrement(ref mGlobalCount);
                Started = false;
                if (count == 0)
                    SetWait(false);
            }
        }

        private void SetWait(bool value)
        {
            if (Load())
            {
                Application.UseWaitCursor = value;
                if (value)
                    WaitThread.Cursor = WaitCursor;
                else
                    WaitThread.Cursor = Cursors.Default;
            }
        }

        #endregion
    }
}
