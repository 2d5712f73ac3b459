/*
 * Tells Tracking listeners and ITrackingTrigger objects whether tracking started (true) or ended
 * (false).
 */
using System;

namespace ComponentFactory.Krypton.Toolkit
{
    public class TrackingEventArgs : EventArgs
    {
        private bool mTracked;

        public TrackingEventArgs(bool tracked)
        {
            mTracked = tracked;
        }

        public bool Tracked
        {
            get { return mTracked; }
        }
    }
}
