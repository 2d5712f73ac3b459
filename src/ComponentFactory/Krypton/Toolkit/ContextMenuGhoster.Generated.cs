/*
 * Fades a KryptonContextMenu or VisualContextMenu (whichever the constructor received) toward
 * transparency when the mouse, its buttons and the modifier keys are left alone. While Enabled is
 * true, a 50 ms timer calls NextOpacity, which derives a target opacity from mouse movement,
 * button state, modifier keys and idle time. The tick then averages that target with the last
 * applied opacity and passes the result to SetMenuOpacity. CurOpacity is the state carried between
 * ticks, and turning Enabled off stops the timer and restores full opacity.
 */
namespace ComponentFactory.Krypton.Toolkit
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.ComponentModel;


    public class ContextMenuGhoster : Component
    {
        private float mHideDelayTime = 2f;
        private float mFadeOutDuration = 3f;
        private float mMinOpacity = 0.10f;
        private KryptonContextMenu mContextMenu1;
        private VisualContextMenu mContextMenu2;
        private System.Windows.Forms.Timer mTimer;
        private DateTime mLastMoveTime;
        private Point mLastMouseLocation;
        private MouseButtons mLastMouseButtons;
        /// <summary>
        /// Last opacity passed to SetMenuOpacity, starting at 1; each tick reads it to smooth the
        /// change.
        /// </summary>
        private float CurOpacity;

        public ContextMenuGhoster (KryptonContextMenu contextMenu)
        {
            Init();
            mContextMenu2 = null;
            mContextMenu1 = contextMenu;
            mContextMenu1.Opacity = 1f;
        }

        public ContextMenuGhoster (VisualContextMenu contextMenu)
        {
            Init();
            mContextMenu1 = null;
            mContextMenu2 = contextMenu;
            mContextMenu2.Opacity = 1f;
        }

        /// <summary>
        /// Shared by both constructors; a new WinForms timer is stopped, so nothing fades until
        /// Enabled is set to true.
        /// </summary>
        private void Init ()
        {
            mTimer = new System.Windows.Forms.Timer();
            mTimer.Interval = 50;
            mTimer.Tick += new System.EventHandler(mTimer_Tick);
            mLastMoveTime = DateTime.Now;
            mLastMouseLocation = Point.Empty;
            CurOpacity = 1f;
        }

        protected override void Dispose (bool disposing)
        {
            if (disposing)
            {
                if (mTimer != null)
                {
                    mTimer.Tick -= new System.EventHandler(mTimer_Tick);
                    mTimer.Dispose();
                }
                mContextMenu1 = null;
                mContextMenu2 = null;
            }

            base.Dispose(disposing);
        }

        private void mTimer_Tick (object sender, EventArgs e)
        {
            float op = NextOpacity();
            // Averaging halves the gap on every tick. Moving from 1 toward a target of 0.25, the
            // menu goes to 0.625, then about 0.44, and so on, so the fade is smooth rather than a
            // jump.
            op = (op + this.CurOpacity) / 2f;
            SetMenuOpacity(op);
        }

        private bool CanHide { [DebuggerStepThrough] get { return (Control.ModifierKeys & (Keys.Shift | Keys.Control | Keys.Alt)) == 0; } }

        private bool MustTrans { [DebuggerStepThrough] get { return (Control.ModifierKeys & Keys.Control) != 0; } }

        private float NextOpacity ()
        {
            float op = MustTrans ? 0.4f : 1f;

            // Has the mouse moved?
            bool moved = false;
            Point p = Control.MousePosition;
            if (Math.Abs(p.X - this.mLastMouseLocation.X) > 1 || Math.Abs(p.Y - this.mLastMouseLocation.Y) > 1)
            {
                mLastMouseLocation = p;
                moved = true;
            }

            // Have the buttons changed ?
            if (mLastMouseButtons != Control.MouseButtons || Control.MouseButtons != System.Windows.Forms.MouseButtons.None)
            {
                mLastMouseButtons = Control.MouseButtons;
                moved = true;
            }

            // Holding Shift, Control or Alt keeps resetting the idle clock, so no fade starts
            // while a modifier is down; with Control held the result is the fixed 0.4 set above.
            if (moved || !CanHide)
                mLastMoveTime = DateTime.Now;
            else
            {
                TimeSpan t = DateTime.Now - mLastMoveTime;
                double totSec = t.TotalMilliseconds * 0.001;

                // Wait a few seconds before starting!
                if (totSec > mHideDelayTime)
                {
                    // With the defaults (delay 2 s, duration 3 s, no modifiers), 3.5 s of idling
                    // gives op = 1 - 1.5/3 = 0.5, squared to 0.25. At 5 s op reaches 0, is not
                    // squared, and is raised to MinOpacity 0.10.
                    op = (float)(op - (totSec - mHideDelayTime) / mFadeOutDuration);
                    if (op > 0f)
                        op *= op;
                    op = Math.Max(op, mMinOpacity);
                }
            }

            return op;
        }

        private void SetMenuOpacity (float value)
        {
            // Writes to the menu only when the value changes. An instance built by either
            // constructor has exactly one non-null menu field, and both are null after Dispose.
            if (CurOpacity != value)
            {
                if (mContextMenu1 != null)
                    mContextMenu1.Opacity = value;
                if (mContextMenu2 != null)
                    mContextMenu2.Opacity = value;
            }

            CurOpacity = value;
        }

        [DefaultValue(false)]
        public bool Enabled
        {
            [DebuggerStepThrough] get { return mTimer.Enabled; }
            set
            {
                mTimer.Enabled = value;
                // Disabling puts the menu straight back to full opacity so it is not left faded.
                if (!value)
                    SetMenuOpacity(1f);
            }
        }

        [DefaultValue(2f)]
        public float HideDelayTime
        {
            [DebuggerStepThrough] get { return mHideDelayTime; }
            set { mHideDelayTime = value; }
        }

        [DefaultValue(3f)]
        public float FadeOutDuration
        {
            [DebuggerStepThrough] get { return mFadeOutDuration; }
            set { mFadeOutDuration = value; }
        }

        [DefaultValue(0.10f)]
        public float MinOpacity
        {
            [DebuggerStepThrough] get { return mMinOpacity; }
            set { mMinOpacity = value; }
        }
    }
}
