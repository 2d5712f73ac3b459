/*
 * Wraps one native task object and exposes the task interface pointers it holds as ComObject
 * values for managed callers. The constructor that takes an IUnknown pointer first sets every
 * interface slot to null and then hands the object to InternalObtain. The parameterless
 * constructor leaves all slots null. Each property getter reads one slot and builds a fresh
 * ComObject around it, or returns null when that slot is empty. Release, Dispose and
 * DisposeManaged all end in InternalRelease, so releasing takes the same path however it is
 * triggered.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using melveLia.MedullaClr;

namespace melveLia.MedullaClr
{
    public partial class AsyncTaskProgress : IAsyncProgress, IDisposable
    {
        /// <summary>
        /// Each of the five pointer slots starts null in both constructors. The getters below treat
        /// a null slot as absent and return null for it.
        /// </summary>
        private unsafe melveLia.Medulla.ITaskAbortable* mAbortable;

        private unsafe melveLia.Medulla.ITaskStatus* mStatus;

        private unsafe melveLia.Medulla.ITaskProgressable* mProgressable;

        private unsafe melveLia.Medulla.ITaskDetermineProgress* mDetermineProgress;

        private unsafe IUnknown* mRootObject;

        /// <summary>
        /// The slots are cleared before InternalObtain runs, so any slot it leaves alone reads as
        /// null.
        /// </summary>
        public unsafe AsyncTaskProgress(IUnknown* obj)
        {
            mAbortable = null;
            mStatus = null;
            mProgressable = null;
            mDetermineProgress = null;
            mRootObject = null;
            InternalObtain(obj);
        }

        public unsafe AsyncTaskProgress()
        {
            mAbortable = null;
            mStatus = null;
            mProgressable = null;
            mDetermineProgress = null;
            mRootObject = null;
        }

        private AsyncTaskProgress(AsyncTaskProgress other)
        {
        }

        private void DisposeManaged()
        {
            InternalRelease();
        }

        private void ReleaseNative()
        {
            InternalRelease();
        }

        /// <summary>
        /// Calls InternalRelease directly, without the GC.SuppressFinalize call that Dispose makes.
        /// </summary>
        public void Release()
        {
            InternalRelease();
        }

        public unsafe ComObject TaskProgressable
        {

            get
            {
                // The field is copied into a local first, so the null check and the wrap use the
                // same pointer value. A new ComObject is built on every read, so two reads give
                // two distinct wrappers.
                melveLia.Medulla.ITaskProgressable* progressable = mProgressable;
                ComObject comObject;
                if (progressable == null)
                {
                    comObject = null;
                }
                else
                {
                    comObject = new ComObject((IUnknown*)progressable);
                }
                return comObject;
            }
        }

        public unsafe ComObject TaskDetermineProgress
        {

            get
            {
                melveLia.Medulla.ITaskDetermineProgress* determineProgress = mDetermineProgress;
                ComObject comObject;
                if (determineProgress == null)
                {
                    comObject = null;
                }
                else
                {
                    comObject = new ComObject((IUnknown*)determineProgress);
                }
                return comObject;
            }
        }

        public unsafe ComObject TaskAbortable
        {

            get
            {
                melveLia.Medulla.ITaskAbortable* abortable = mAbortable;
                ComObject comObject;
                if (abortable == null)
                {
                    comObject = null;
                }
                else
                {
                    comObject = new ComObject((IUnknown*)abortable);
                }
                return comObject;
            }
        }

        public unsafe ComObject TaskStatus
        {
            get
            {
                melveLia.Medulla.ITaskStatus* status = mStatus;
                ComObject comObject;
                if (status == null)
                {
                    comObject = null;
                }
                else
                {
                    comObject = new ComObject((IUnknown*)status);
                }
                return comObject;
            }
        }

        /// <summary>
        /// Unlike the other getters, this one needs no cast, because the slot already holds an
        /// IUnknown pointer.
        /// </summary>
        public unsafe ComObject RootObject
        {
            get
            {
                IUnknown* rootObject = mRootObject;
                ComObject comObject;
                if (rootObject == null)
                {
                    comObject = null;
                }
                else
                {
                    comObject = new ComObject(rootObject);
                }
                return comObject;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches run InternalRelease, so release happens the same way whether disposing
            // is true or false.
            if (disposing)
            {
                InternalRelease();
            }
            else
            {
                InternalRelease();
            }
        }

        public void Dispose()
        {
            // KeepAlive keeps this instance reachable until after SuppressFinalize. The collector
            // therefore cannot treat it as dead while Dispose is still running.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
