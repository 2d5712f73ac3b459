/*
 * Plays an animated image list inside a tooltip on a Windows Forms timer. Start arms the timer at
 * the list's frame rate. Each tick first waits out a short start delay, then writes the elapsed
 * time, wrapped to the list's preferred duration, into the list's Time. Changes to the list's
 * animation state or time make the tooltip refresh, and Stop or assigning a new list turns
 * animation off.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class ToolTipImageAnimator : IDisposable
    {
        #region Fields

        private VisualPopupBetterToolTip mToolTip;
        private IImageList mImageList;
        private Timer mTimer;
        private double StartTime;
        private bool StartDelayed;
        #endregion

        /// <summary>
        /// Seconds to wait after Start before the animation begins.
        /// </summary>
        private double StartDelayDuration = 0.75;

        #region Ctor

        public ToolTipImageAnimator(VisualPopupBetterToolTip toolTip)
        {
            mToolTip = toolTip;
            mTimer = new Timer();
            StartDelayed = false;
            mTimer.Tick += new System.EventHandler(mTimer_Tick);
        }
        #endregion

        #region Disposal

        public void Dispose()
        {
            mTimer.Tick -= new System.EventHandler(mTimer_Tick);
            mToolTip = null;
            // Animated is cleared here only while the timer is running; setting ImageList to null
            // then detaches the handlers and calls Stop.
            if ((mImageList != null) && (mTimer != null) && (mTimer.Enabled))
                mImageList.Animated = false;
            ImageList = null;
            if (mTimer != null)
                mTimer.Dispose();
        }
        #endregion

        #region Implementation

        private double Seconds
        {
            // DateTime ticks are 100 ns units, so dividing by 1e7 gives seconds.
            [DebuggerStepThrough]
            get { return System.DateTime.Now.Ticks / 1e7; }
        }

        public IImageList ImageList
        {
            set
            {
                if (mImageList != null)
                {
                    mImageList.AnimatedChanged -= new EventHandler(mImageList_AnimatedChanged);
                    mImageList.TimeChanged -= new EventHandler(mImageList_AnimatedChanged);
                    // The old list stops animating, and the new one waits for Start.
                    Stop();
                }
                mImageList = value;
                if (mImageList != null)
                {
                    mImageList.AnimatedChanged += new EventHandler(mImageList_AnimatedChanged);
                    // Both events share one handler that repaints the tooltip.
                    mImageList.TimeChanged += new EventHandler(mImageList_AnimatedChanged);
                }
            }
        }

        private void mImageList_AnimatedChanged(object sender, EventArgs e)
        {
            if (mToolTip != null)
                mToolTip.Refresh();
        }

        public void Start()
        {
            StartDelayed = true;
            StartTime = Seconds;
            // With no list, a list that can't animate or a non-positive frame rate, the timer
            // isn't started and the list stays static. Example: 25 frames per second gives a 40 ms
            // interval.
            if ((mImageList != null) && (mImageList.CanAnimate) && (mImageList.PreferedFrameRate > 0))
            {
                // Animation stays off until the start delay has passed.
                mImageList.Animated = false;
                mTimer.Interval = (int)(1000 / mImageList.PreferedFrameRate);
                mTimer.Start();
            }
        }

        public void Stop()
        {
            mTimer.Stop();
            if (mImageList != null)
                mImageList.Animated = false;
        }

        private void mTimer_Tick(object sender, EventArgs e)
        {
            if (mImageList != null)
            {
                if (StartDelayed)
                {
                    double currentTime = Seconds;
                    // Once more than 0.75 s has passed, the clock restarts at this tick with time
                    // 0.
                    if (currentTime - StartTime > StartDelayDuration)
                    {
                        StartTime = currentTime;
                        StartDelayed = false;
                        mImageList.Time = 0;
                        mImageList.Animated = true;
                    }
                }
                else
                {
                    double timePassed = Seconds - StartTime;
                    double prefDuration = (double)mImageList.PreferedDuration;
                    if (prefDuration > 0)
                    {
                        // Example: with a duration of 2 s and 5.3 s elapsed, two subtractions give
                        // 1.3 s and move StartTime 4 s forward, so later ticks subtract less. With
                        // a non-positive duration, the time is not wrapped.
                        while (timePassed > prefDuration)
                        {
                            timePassed -= prefDuration;
                            StartTime += prefDuration;
                        }
                    }
                    mImageList.Time = (decimal)timePassed;
                }
            }
        }
        #endregion
    }
}
