/*
 * Represents one open project as two extensions, the stabilization unit store and the media
 * project data, which GetObject hands out according to the requested interface type. A touch
 * counter tracks edits: Touch increments it, and Saved records the count at the last save; both
 * raise TouchChanged. A difference between TouchCount and LastSaveTouchCount therefore means there
 * are edits since the last save. Disposing the project disposes both extensions.
 */
using System;

using melveLia.Medulla;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pProject;

namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
{
    /// <summary>
    /// Project data.
    /// </summary> 
    public class MercalliProject : IProject
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public MercalliProject()
        {
            // Both extensions are created eagerly, so GetObject never returns null for a supported
            // type.
            this.mMercalliProject = new MercalliProjectExt();
            this.mMediaProject = new MediaProjectExt();
            this.mLastSaveTouchCount = 0;
            this.mTouchCount = 0;
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~MercalliProject()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// IDisposable.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// IDisposable protected.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (true == disposing)
            {
                // dispose managed
                this.ObjectDispose();
            }
            else
            {
                // dispose unmanaged
                this.ObjectDispose();
            }
        }

        /// <summary>
        /// Dispose object.
        /// </summary>
        private void ObjectDispose()
        {
            // Each extension is released through its ObjectDispose, the mercalli units first and
            // then the media data.
            if (this.mMercalliProject != null)
            {
                this.mMercalliProject.ObjectDispose();
            }

            MediaProjectExt mediaProject = this.mMediaProject;
            if (mediaProject != null)
            {
                mediaProject.ObjectDispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Event on touch change.
        /// </summary>
        public virtual event EventHandler TouchChanged;

        /// <summary>
        /// Raise TouchChanged event.
        /// </summary>
        protected virtual void raise_TouchChanged(
            Object sender,
            EventArgs e)
        {
            if (TouchChanged != null)
            {
                TouchChanged(sender, e);
            }
        }

        /// <summary>
        /// Raise TouchChanged event.
        /// </summary>
        public void OnTouchChanged(EventArgs e)
        {
            raise_TouchChanged(this, e);
        }

        /// <summary>
        /// Touch count.
        /// </summary>
        public virtual int TouchCount
        {
            get { return this.mTouchCount; }
        }

        /// <summary>
        /// Last save touch count.
        /// </summary>
        public virtual int LastSaveTouchCount
        {
            get { return this.mLastSaveTouchCount; }
        }

        /// <summary>
        /// Return object of type.
        /// </summary>
        /// <returns>Object of type.</returns>
        public virtual Object GetObject(Type objectType)
        {
            if (objectType == null)
            {
                throw new NullReferenceException("objectType");
            }

            // The mercalli extension answers both IMercalliProjectExt and IProjectExtensionUnits
            // requests, so both return the same instance.
            if (typeof(IMercalliProjectExt) == objectType)
            {
                GC.KeepAlive(this);
                return this.mMercalliProject;
            }

            if (typeof(IMediaProjectExt) == objectType)
            {
                GC.KeepAlive(this);
                return this.mMediaProject;
            }

            if (typeof(IProjectExtensionUnits) == objectType)
            {
                GC.KeepAlive(this);
                return this.mMercalliProject;
            }

            // Any other type is rejected, including a base or derived interface, because matching
            // is by exact Type equality.
            string message = objectType.ToString();
            throw new Exception("Unsupported type: " + message);
        }

        /// <summary>
        /// Inform about touch of data.
        /// </summary>
        public virtual void Touch()
        {
            // Every call increments the count and raises TouchChanged. The count is never reset,
            // so three touches after construction give 3, while LastSaveTouchCount stays 0 until
            // Saved runs.
            this.mTouchCount++;

            EventArgs e = EventArgs.Empty;
            raise_TouchChanged(this, e);
        }

        /// <summary>
        /// Inform about synchronization of project data.
        /// </summary>
        public virtual void Saved()
        {
            // Raises TouchChanged only when the count has moved since the last save. For example,
            // a touch count of 5 and a last save of 3 sets the last save to 5 and notifies
            // listeners; a second Saved call with no touches in between does nothing.
            int touchCount = this.mTouchCount;
            if (this.mLastSaveTouchCount != touchCount)
            {
                this.mLastSaveTouchCount = touchCount;

                EventArgs e = EventArgs.Empty;
                raise_TouchChanged(this, e);
            }
        }

        private MercalliProjectExt mMercalliProject;
        private MediaProjectExt mMediaProject;
        private int mTouchCount;
        private int mLastSaveTouchCount;
    }
}
