using System;

namespace melveLia.MedullaClr
{
    /// <summary>
    /// The native half of AsyncTaskProgress: it holds the task interfaces that the engine object
    /// offers and reads its state through them.
    /// </summary>
    public unsafe partial class AsyncTaskProgress
    {
        public AsyncTaskProgress(IntPtr obj) : this((IUnknown*)obj.ToPointer())
        {
        }

        private void InternalObtain(IUnknown* obj)
        {
            if (obj == null)
                throw new NullReferenceException("obj");
            Module1.AddRefNativeObject(obj);
            mRootObject = obj;
            mAbortable = Module1.TaskQuery<melveLia.Medulla.ITaskAbortable>(obj);
            mStatus = Module1.TaskQuery<melveLia.Medulla.ITaskStatus>(obj);
            mProgressable = Module1.TaskQuery<melveLia.Medulla.ITaskProgressable>(obj);
            mDetermineProgress = Module1.TaskQuery<melveLia.Medulla.ITaskDetermineProgress>(obj);
        }

        private void InternalRelease()
        {
            Module1.ReleaseNativeObject(mDetermineProgress);
            Module1.ReleaseNativeObject(mProgressable);
            Module1.ReleaseNativeObject(mStatus);
            Module1.ReleaseNativeObject(mAbortable);
            Module1.ReleaseNativeObject(mRootObject);
            mDetermineProgress = null;
            mProgressable = null;
            mStatus = null;
            mAbortable = null;
            mRootObject = null;
        }

        /// <summary>True while the task runs; a task without status counts as finished.</summary>
        public bool Pending
        {
            get { return mStatus != null && Module1.TaskPending(mStatus); }
        }

        /// <summary>True when the task knows how much work it has in all.</summary>
        public bool Assessable
        {
            get { return mDetermineProgress != null && Module1.TaskAssessable(mDetermineProgress); }
        }

        /// <summary>Reports how far the task is; (0, 0) when it is done.</summary>
        public void SetProgress(long done, long total)
        {
            if (mProgressable != null)
                Module1.TaskSetProgress(mProgressable, done, total);
        }

        public void GetProgress(out long done, out long total)
        {
            done = 0;
            total = 0;
            if (mProgressable != null)
                Module1.TaskGetProgress(mProgressable, out done, out total);
        }
    }
}
