/*
 * Delays hover tracking so that a UI element only counts as tracked after the cursor has rested on
 * it, and shows cursor feedback meanwhile. Callers report BeginTracking and EndTracking, and
 * trackingTimer defers the decision. On each tick, UpdateTrackingStatus compares the pending
 * object and value with the last ones sent and raises end or start notifications through
 * TriggerTrackingEnd and TriggerTrackingStart. A static slot lets only one controller track at a
 * time, so activating one aborts the previous holder. A second timer applies the current cursor
 * state to the active form every 200 ms until the state is back to normal.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace ComponentFactory.Krypton.Toolkit
{
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class KryptonTrackingController : Component
    {
        #region Static Fields

        /// <summary>
        /// The one controller, across all instances, whose tracking is currently active. It is
        /// changed only through ActiveController, so the previous holder is always aborted first.
        /// </summary>
        private static KryptonTrackingController ActiveTrackingController;

        #endregion

        #region Type Definitions

        /// <summary>
        /// Cursor state that cursorTimer applies to the active form: Normal maps to the default
        /// cursor, Tracking to the hand and Delayed to the app-starting cursor.
        /// </summary>
        private enum CursorType
        {
            Normal,
            Tracking,
            Delayed
        }

        #endregion

        #region Instance Fields

        /// <summary>
        /// mTrackingObject and mTrackingValue hold the pending request from callers. The two Sent
        /// fields hold what the last start notification announced, and UpdateTrackingStatus acts
        /// only while the two pairs differ.
        /// </summary>
        private object mTrackingObject;
        private object mTrackingValue;
        private object mTrackingSentObject;
        private object mTrackingSentValue;
        /// <summary>
        /// An object whose tracking was aborted and must not start again until a different sender
        /// calls BeginTracking, or until DirectTracking or AbortTracking clears it.
        /// </summary>
        private object mForbiddenObject;
        private bool mTracked;
        /// <summary>
        /// Desired cursor state; the Show and Clear helpers write it and cursorTimer_Tick reads it.
        /// </summary>
        private CursorType Cursor;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer trackingTimer;
        private System.Windows.Forms.Timer cursorTimer;

        #endregion
        #region Identity

        public KryptonTrackingController()
        {
            InitializeComponent();

            this.Disposed += new System.EventHandler(KryptonTrackingController_Disposed);
        }

        public KryptonTrackingController(IContainer container)
        {
            container.Add(this);
            InitializeComponent();

            this.Disposed += new System.EventHandler(KryptonTrackingController_Disposed);
        }

        /// <summary>
        /// Runs on Dispose. It releases the static slot if this controller holds it, which ends any
        /// tracking still announced, then drops its references and all event subscribers.
        /// </summary>
        private void KryptonTrackingController_Disposed(object sender, EventArgs e)
        {
            this.Disposed -= new System.EventHandler(KryptonTrackingController_Disposed);
            this.trackingTimer.Dispose();

            if (ActiveTrackingController == this)
                ActiveController(null);

            mTrackingObject = null;
            mTrackingValue = null;
            mTrackingSentObject = null;
            mTrackingSentValue = null;
            mForbiddenObject = null;

            this.Tracking = null;
            this.OpeningTracking = null;
            this.ClosingTracking = null;
        }

        #endregion

        #region Public Methods

        public void BeginTracking(object sender, object value)
        {
            // A forbidden sender stays blocked only while it keeps calling BeginTracking; a call
            // from any other sender lifts the block.
            if (mForbiddenObject != sender)
                mForbiddenObject = null;

            // Because the timer restarts on every call, only the last request within one interval
            // takes effect.
            trackingTimer.Stop();

            // When another object is still pending or tracked, the switch waits the shorter next
            // interval (100 ms by default) instead of the first one (400 ms). Only a fresh start
            // shows the delay cursor.
            if (mTrackingObject != null)
                trackingTimer.Interval = Preferences.TrackingNextTimerInterval;
            else
            {
                trackingTimer.Interval = Preferences.TrackingFirstTimerInterval;
                if (mTrackingSentObject != sender)
                    ShowDelayTrackingCursor();
            }

            mTrackingObject = sender;
            mTrackingValue = value;

            trackingTimer.Start();
        }

        public void BeginTracking(object sender)
        {
            BeginTracking(sender, null);
        }

        /// <summary>
        /// The end is deferred as well: clearing the pending pair and restarting the timer lets
        /// UpdateTrackingStatus send the end one interval later, using whichever interval was set
        /// last. A sender that isn't pending only clears the delay cursor.
        /// </summary>
        public void EndTracking(object sender)
        {
            ClearDelayTrackingCursor();

            if (mTrackingObject == sender)
            {
                mTrackingObject = null;
                mTrackingValue = null;
                trackingTimer.Stop();
                trackingTimer.Start();
            }
        }

        /// <summary>
        /// Ends at once without waiting for the timer and lifts any forbidden object.
        /// </summary>
        public void AbortTracking()
        {
            ClearDelayTrackingCursor();

            PerformTrackingEnd();

            mForbiddenObject = null;
        }

        /// <summary>
        /// Ends at once like AbortTracking but then blocks sender, so a later tick for that same
        /// object leaves UpdateTrackingStatus doing nothing.
        /// </summary>
        public void AbortAndForbidTracking(object sender)
        {
            ClearDelayTrackingCursor();

            PerformTrackingEnd();

            mForbiddenObject = sender;
        }

        /// <summary>
        /// Starts tracking sender at once, skipping both the delay and the forbidden check;
        /// mTrackingValue keeps whatever was stored last.
        /// </summary>
        public void DirectTracking(object sender)
        {
            mForbiddenObject = null;
            mTrackingObject = sender;
            trackingTimer.Stop();
            UpdateTrackingStatus();
        }

        /// <summary>
        /// Has an effect only when sender is the pending object; the end is then sent immediately.
        /// </summary>
        public void DirectEndTracking(object sender)
        {
            if (mTrackingObject == sender)
                PerformTrackingEnd();
        }

        public void ModifyTrackingStatus(object sender, TrackingEventArgs e)
        {
            if (e.Tracked)
                BeginTracking(sender);
            else
                EndTracking(sender);
        }

        #endregion

        #region Static Methods
        /// <summary>
        /// Close the menu strip tracking controller if there is currently any active.
        /// </summary>
        public static void CancelTracking()
        {
            // When a controller is active, this runs its AbortTracking, which ends its announced
            // tracking and lifts its forbidden object. With no controller active it does nothing.
            ActiveController(null);
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Returns the object of the last start notification, not the pending one, so it stays null
        /// during the delay until the start has been sent.
        /// </summary>
        public object TrackingObject
        {
            [DebuggerStepThrough]
            get { return mTrackingSentObject; }
        }

        public bool Tracked
        {
            [DebuggerStepThrough]
            get { return mTracked; }
            // OpeningTracking or ClosingTracking is raised only on an actual change, so restarting
            // the same object with a new value raises no second opening.
            private set
            {
                if (mTracked != value)
                {
                    mTracked = value;
                    if (mTracked)
                        OnOpeningTracking(EventArgs.Empty);
                    else
                        OnClosingTracking(EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Public Events

        [Description("Zeigt die Veränderung des Tracking-Zustandes an")]
        public event EventHandler<TrackingEventArgs> Tracking;

        public event EventHandler OpeningTracking;
        public event EventHandler ClosingTracking;

        protected virtual void OnTracking(TrackingEventArgs e)
        {
            if (Tracking != null)
                Tracking(this, e);
        }

        protected virtual void OnOpeningTracking(EventArgs e)
        {
            if (OpeningTracking != null)
                OpeningTracking(this, e);
        }

        protected virtual void OnClosingTracking(EventArgs e)
        {
            if (ClosingTracking != null)
                ClosingTracking(this, e);
        }
        #endregion

        #region Static Implementation
        /// <summary>
        /// The static slot is cleared before AbortTracking is called on the old holder. The nested
        /// UpdateTrackingStatus therefore sees that holder is no longer active and calls
        /// TriggerTrackingEnd directly instead of re-entering here. Passing the current holder does
        /// nothing.
        /// </summary>
        private static void ActiveController(KryptonTrackingController value)
        {
            if (ActiveTrackingController != value)
            {
                if (ActiveTrackingController != null)
                {
                    KryptonTrackingController old = ActiveTrackingController;
                    ActiveTrackingController = null;
                    old.AbortTracking();
                }
                ActiveTrackingController = value;
            }
        }
        #endregion

        #region Implementation
        private void trackingTimer_Tick(object sender, EventArgs e)
        {
            // One-shot: only BeginTracking and EndTracking re-arm the timer.
            trackingTimer.Stop();
            UpdateTrackingStatus();
        }

        /// <summary>
        /// Clears the pending pair so that UpdateTrackingStatus sends an end if something was
        /// announced, then resets the cursor state.
        /// </summary>
        private void PerformTrackingEnd()
        {
            mTrackingObject = null;
            mTrackingValue = null;
            trackingTimer.Stop();
            UpdateTrackingStatus();
            ClearTrackingCursor();
        }


        private void UpdateTrackingStatus()
        {
            // Worked example: A was announced with value 1 and the caller now sends A with value
            // 2. The objects are equal, so no end is sent, but TriggerTrackingStart runs again
            // with the new value.
            if ((mTrackingSentObject != mTrackingObject) || (mTrackingSentValue != mTrackingValue))
            {
                if (mTrackingObject == null)
                {
                    if (mTrackingSentObject != null)
                    {
                        // When this controller holds the slot, releasing it runs
                        // ActiveController(null), then AbortTracking, then PerformTrackingEnd, and
                        // comes back here with the slot empty, where TriggerTrackingEnd runs.
                        if (ActiveTrackingController == this)
                            ActiveController(null);
                        else
                            TriggerTrackingEnd();
                    }
                    ClearTrackingCursor();
                }
                else
                {
                    // A forbidden object is ignored entirely: there is no activation, no end of
                    // the old object and no cursor change.
                    if (mForbiddenObject != mTrackingObject)
                    {
                        // Taking the slot aborts any other controller before this one announces.
                        ActiveController(this);
                        // When switching from one object to another, the old end is sent before
                        // the new start, so listeners never see two objects tracked at once.
                        if ((mTrackingSentObject != null) && (mTrackingSentObject != mTrackingObject))
                            TriggerTrackingEnd();
                        ShowTrackingCursor();
                        TriggerTrackingStart();
                    }
                }
            }
        }

        /// <summary>
        /// Records the sent pair first so TrackingObject already reports the new object inside
        /// handlers. Notifications go to the controller's listeners and then to the object itself
        /// when it implements ITrackingTrigger. If any of these throws, the end sequence runs to
        /// undo the partial start, and the failure is rethrown as a plain Exception wrapping the
        /// original.
        /// </summary>
        private void TriggerTrackingStart()
        {
            try
            {
                mTrackingSentObject = mTrackingObject;
                mTrackingSentValue = mTrackingValue;
                ITrackingTrigger sentTriggerer = mTrackingSentObject as ITrackingTrigger;
                Tracked = true;
                OnTracking(new TrackingEventArgs(true));
                if (sentTriggerer != null)
                    sentTriggerer.OnTriggerTracking(new TrackingEventArgs(true));
            }
            catch (Exception ex)
            {
                TriggerTrackingEnd();
                throw new System.Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Sends the end to the object, then to the Tracking listeners, then to the Tracked
        /// property, while removeProcedure records how far it got. On failure the loop replays from
        /// that index and swallows each step's own errors. For example, if the object's handler
        /// throws at step 0, the loop skips index 0 (it has no case), raises Tracking(false),
        /// clears Tracked and then rethrows. The finally always clears the sent pair, so a failed
        /// end still counts as ended.
        /// </summary>
        private void TriggerTrackingEnd()
        {
            ITrackingTrigger sentTriggerer = mTrackingSentObject as ITrackingTrigger;
            int removeProcedure = 0;
            try
            {
                if (sentTriggerer != null)
                    sentTriggerer.OnTriggerTracking(new TrackingEventArgs(false));
                removeProcedure = 1;
                OnTracking(new TrackingEventArgs(false));
                removeProcedure = 2;
                Tracked = false;
                removeProcedure = 3;
            }
            catch (Exception ex)
            {
                for (; removeProcedure < 3; removeProcedure++)
                    try
                    {
                        switch (removeProcedure)
                        {
                            case 1:
                                OnTracking(new TrackingEventArgs(false));
                                break;
                            case 2:
                                Tracked = false;
                                break;
                        }
                    }
                    catch
                    {
                    }

                throw new Exception(ex.Message, ex);
            }
            finally
            {
                mTrackingSentObject = null;
                mTrackingSentValue = null;
            }
        }

        private void ClearTrackingCursor()
        {
            Cursor = CursorType.Normal;
        }

        /// <summary>
        /// Only undoes the delay state, so a hand cursor that is already shown survives an
        /// EndTracking.
        /// </summary>
        private void ClearDelayTrackingCursor()
        {
            if (Cursor == CursorType.Delayed)
                Cursor = CursorType.Normal;
        }

        /// <summary>
        /// Restarting cursorTimer makes the new state appear at the next 200 ms tick; the timer
        /// keeps running and reapplying it.
        /// </summary>
        private void ShowTrackingCursor()
        {
            Cursor = CursorType.Tracking;
            cursorTimer.Stop();
            cursorTimer.Start();
        }

        private void ShowDelayTrackingCursor()
        {
            Cursor = CursorType.Delayed;
            cursorTimer.Stop();
            cursorTimer.Start();
        }

        private void UpdateCursor()
        {
            // The state is applied to Form.ActiveForm only; with no active form it waits for a
            // later tick.
            Control p = Form.ActiveForm;
            if (p != null)
            {
                switch (Cursor)
                {
                    case CursorType.Normal:
                        p.Cursor = System.Windows.Forms.Cursors.Default;
                        break;
                    case CursorType.Tracking:
                        p.Cursor = System.Windows.Forms.Cursors.Hand;
                        break;
                    case CursorType.Delayed:
                        p.Cursor = System.Windows.Forms.Cursors.AppStarting;
                        break;
                }
            }
        }

        private void cursorTimer_Tick(object sender, EventArgs e)
        {
            UpdateCursor();
            // The timer stops itself once it has applied the normal cursor, so a cleared state
            // reaches the form on the tick after the clear.
            if (Cursor == CursorType.Normal && Form.ActiveForm != null)
                cursorTimer.Stop();
        }
        #endregion

        #region Dispose

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns both timers, so they are disposed together with the controller.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.trackingTimer = new System.Windows.Forms.Timer(this.components);
            this.cursorTimer = new System.Windows.Forms.Timer(this.components);
            // 
            // trackingTimer
            // 
            this.trackingTimer.Tick += new System.EventHandler(this.trackingTimer_Tick);
            // 
            // cursorTimer
            // 
            this.cursorTimer.Interval = 200;
            this.cursorTimer.Tick += new System.EventHandler(this.cursorTimer_Tick);
        }

        #endregion
    }
}
