/*
 * Applies a cursor from a background thread that wakes every 500 ms, so the change reaches the
 * screen even while the UI thread is busy. The Cursor setter arms a countdown. On each pass,
 * OnThread decrements the countdown and assigns Cursor.Current once it reaches zero, with
 * AttachThreadInput calls between its own thread and the creating thread before and after.
 * CallbackThreadId is zero except while OnThread runs, and the constructor and Dispose rely on
 * that to wait for the thread to start and to end.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    internal class WaitCursorThread : IDisposable
    {
        #region Fields

        private Thread mThread;
        private uint MainThreadId;
        private uint CallbackThreadId;
        private int DelayCount;
        private Cursor mCursor;

        #endregion

        #region Ctor

        public WaitCursorThread()
        {
            Cursor = Cursors.AppStarting;
            // Resetting the countdown after the setter call above leaves the initial cursor stored
            // but not applied; -1 means nothing is pending.
            DelayCount = -1;
            CallbackThreadId = 0;
            MainThreadId = PI.GetCurrentThreadId();
            mThread = new Thread(new ThreadStart(OnThread));
            mThread.Name = "WaitCursorThread";
            mThread.IsBackground = true;
            mThread.Start();
            // Blocks until the thread has stored its id, so Dispose never sees a thread that has
            // not started yet.
            while (CallbackThreadId == 0)
                Thread.Sleep(1);
        }

        #endregion

        #region Disposal

        public void Dispose()
        {
            if (mThread != null)
            {
                if (CallbackThreadId != 0)
                {
                    mThread.Abort();
                    // Waits for OnThread's finally block to reset the id.
                    while (CallbackThreadId != 0)
                        Thread.Sleep(1);
                    mThread = null;
                }
            }
        }

        #endregion

        #region Public Properties

        public Cursor Cursor
        {
            [DebuggerStepThrough]
            get { return mCursor; }
            // The countdown runs in 500 ms passes: Arrow is applied on the next pass and any other
            // cursor on the second. A different cursor set before the countdown ends restarts it,
            // so only the last cursor is applied.
            set
            {
                if (mCursor != value)
                {
                    mCursor = value;
                    if (mCursor == Cursors.Arrow)
                        DelayCount = 1;
                    else
                        DelayCount = 2;
                }
            }
        }

        #endregion

        #region Implementation

        private void OnThread()
        {
            try
            {
                CallbackThreadId = PI.GetCurrentThreadId();
                while (true)
                {
                    if (DelayCount > 0)
                    {
                        DelayCount--;
                        if (DelayCount <= 0)
                        {
                            try
                            {
                                PI.AttachThreadInput(CallbackThreadId, MainThreadId, true);
                                System.Windows.Forms.Cursor.Current = Cursor;
                            }
                            finally
                            {
                                // This is in finally so the detaching call runs even if the
                                // assignment throws.
                                PI.AttachThreadInput(CallbackThreadId, MainThreadId, false);
                            }
                        }
                    }
                    Thread.Sleep(500);
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                // Zero tells Dispose that the thread has finished.
                CallbackThreadId = 0;
            }
        }

        #endregion
    }
}
