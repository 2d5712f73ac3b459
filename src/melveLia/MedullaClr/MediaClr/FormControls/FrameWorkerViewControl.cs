/*
 * Shows frames in an inner FrameViewControl after running each through a
 * MediaFrameWorkerComponentClr. A frame comes in when the linked TriggerFrameView changes its
 * displayed frame, or through UpdateDisplayFrame, which re-reads that view's current frame.
 * PushFrame then starts the worker, writes the inner view's size into the worker settings, raises
 * UpdateSettings and BeginFrameProcessing, and hands the frame over. When the worker signals
 * through its finish command, the latest result is popped, FinishFrameProcessing is raised and the
 * frame is displayed. A timer, started only at runtime, tracks whether the control is really
 * visible and reprocesses the current frame when it becomes visible again.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using melveLia.MedullaClr.MediaClr.FormControls;
namespace melveLia.MedullaClr.MediaClr.FormControls
{
    /// <summary>
    /// This is a Control, that displays the Frames given in the TriggerFrame-Propertie and 
    /// analyzes them via the PerformerClsid for each Frame (based on MediaFrameworker).
    /// </summary>
    /// <seealso cref="MediaFrameWorkerComponentClr"/>
    public partial class FrameWorkerViewControl : UserControl, ISupportInitialize
    {
        /// <summary>
        /// Set while the control was last seen as not really visible; only a change from true to
        /// false causes a redraw.
        /// </summary>
        bool UnvisibleState;
        FrameViewControl mTriggerFrameView;

        public FrameWorkerViewControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Occurs for each frame before processing.
        /// </summary>
        [Category("Actions"), Description("Called for each Frame before processing.")]
        public event EventHandler UpdateSettings;
        /// <summary>
        /// Occurs when frame processing has started.
        /// </summary>
        [Category("Actions"), Description("The frame processing is to be started.")]
        public event EventHandler BeginFrameProcessing;


        /// <summary>
        /// Occurs when frame processing is finished.
        /// </summary>
        [Category("Actions"), Description("After a frame has been processed.")]
        public event EventHandler FinishFrameProcessing;


        /// <summary>
        /// Raises the UpdateSettings event.
        /// </summary>
        /// <param name="e">A object that contains the event data.</param>
        /// <seealso cref="UpdateSettings" />
        /// <internalRem>Event-Methodes sollten virtual sein,
        /// damit man einzelne Event-Methodes von man von außen
        /// überschreiben kann. Dennoch: Ich Habe hier NICHT virtuell gemacht</internalRem>
        public void OnUpdateSettings(EventArgs e)
        {
            // Raised from InternalUpdateSettings after the frame size has been written, so
            // handlers can add their own values to Settings before the frame is pushed.
            if (UpdateSettings != null)
            {
                UpdateSettings(this, e);
            }
        }

        /// <summary>
        /// Raises the BeginFrameProcessing event.
        /// </summary>
        /// <param name="e">A object that contains the event data.</param>
        /// <seealso cref="BeginFrameProcessing" />
        public void OnBeginFrameProcessing(EventArgs e)
        {
            // Raised by PushFrame after the settings update and before the frame is handed to the
            // worker.
            if (BeginFrameProcessing != null)
            {
                BeginFrameProcessing(this, e);
            }
        }


        /// <summary>
        /// Raises the FinishFrameProcessing event.
        /// </summary>
        /// <param name="e">A object that contains the event data.</param>
        /// <seealso cref="FinishFrameProcessing" />
        public void OnFinishFrameProcessing(EventArgs e)
        {
            // Raised by finishCommand_Command before the processed frame is assigned, so handlers
            // run while the inner view still shows the previous frame.
            if (FinishFrameProcessing != null)
            {
                FinishFrameProcessing(this, e);
            }
        }

        /// <summary>
        /// Gets or sets the FrameViewControl used to trigger processing for each new displayed Frame. 
        /// </summary>
        [Category("Linking"), DefaultValue(typeof(FrameViewControl), "null")]
        public FrameViewControl TriggerFrameView
        {
            [DebuggerStepThrough]
            get { return mTriggerFrameView; }
            set
            {
                // Assigning the current view again does nothing, so the handler is never attached
                // twice to the same view.
                if (mTriggerFrameView != value)
                {
                    // The old view is detached first so it no longer pushes frames into this
                    // control.
                    if (TriggerFrameView != null)
                    {
                        TriggerFrameView.DisplayFrameChanged -= new EventHandler<FrameViewControl.DisplayFrameEventArgs>(TriggerFrameView_DisplayFrameChanged);
                    }
                    mTriggerFrameView = value;
                    if (TriggerFrameView != null)
                    {
                        TriggerFrameView.DisplayFrameChanged += new EventHandler<FrameViewControl.DisplayFrameEventArgs>(TriggerFrameView_DisplayFrameChanged);
                    }

                }
            }
        }
        /// <summary>
        /// Frames arriving between BeginInit and EndInit, or in the designer, are dropped.
        /// </summary>
        void TriggerFrameView_DisplayFrameChanged(object sender, FrameViewControl.DisplayFrameEventArgs e)
        {
            if (Initialized && !this.DesignMode)
                PushFrame(e.Frame, e.TC);
        }
        [Browsable(false)]
        public FrameViewControl InnerFrameView
        {
            [DebuggerStepThrough]
            get { return frameView; }
        }

        /// <summary>
        /// Forwarded to the worker; without a worker the getter gives Guid.Empty and a set value is
        /// ignored.
        /// </summary>
        [Category("Config"), DefaultValue(typeof(Guid), "476088FA-9E63-4627-A60B-93426AAC4B95")]
        public Guid PerformerClsid
        {
            [DebuggerStepThrough]
            get { return mediaFrameWorker == null ? System.Guid.Empty : mediaFrameWorker.PerformerClsid; }
            set
            {
                if (mediaFrameWorker != null)
                {
                    mediaFrameWorker.PerformerClsid = value;
                }
            }
        }
        /// <summary>
        /// Without a worker the getter returns -1 and a set value is ignored.
        /// </summary>
        [Category("Config"), DefaultValue(0)]
        public int MaxPendings
        {
            [DebuggerStepThrough]
            get { return mediaFrameWorker == null ? -1 : mediaFrameWorker.MaxPendings; }
            set
            {
                if (mediaFrameWorker != null)
                {
                    mediaFrameWorker.MaxPendings = value;
                }
            }
        }

        /// <summary>
        /// The same object that PushFrame fills with the frame size before each push; null when
        /// there is no worker.
        /// </summary>
        [Browsable(false)]
        public ComObject Settings
        {
            [DebuggerStepThrough]
            get { return mediaFrameWorker == null ? null : mediaFrameWorker.Settings; }
        }

        [Browsable(false)]
        bool Started
        {
            get { return mediaFrameWorker != null && mediaFrameWorker.Started; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsControlReallyVisible
        {
            // Delegates to the inner view and gives false before that view exists.
            [DebuggerStepThrough]
            get { return frameView == null ? false : frameView.IsControlReallyVisible; }
        }
        /// <summary>
        /// Hides UserControl.BackColor so the color goes to the inner view, which is docked to fill
        /// the whole control.
        /// </summary>
        [Category("Style"), Browsable(true), DefaultValue(typeof(Color), "64;64;64")]
        public new Color BackColor
        {
            [DebuggerStepThrough]
            get { return frameView.BackColor; }
            set { frameView.BackColor = value; }
        }


        [Category("Style"), DefaultValue(typeof(Color), "Gray")]
        public Color EmptyBackgroundForeColor
        {
            [DebuggerStepThrough]
            get { return frameView.EmptyBackgroundForeColor; }
            set { frameView.EmptyBackgroundForeColor = value; }
        }

        [Category("Style"), DefaultValue(typeof(Color), "Black")]
        public Color EmptyBackgroundColor
        {
            [DebuggerStepThrough]
            get { return frameView.EmptyBackgroundColor; }
            set { frameView.EmptyBackgroundColor = value; }
        }

        [Category("Style"), Browsable(true), DefaultValue(typeof(BorderStyle), "None")]
        public new BorderStyle BorderStyle
        {
            [DebuggerStepThrough]
            get { return frameView.BorderStyle; }
            set { frameView.BorderStyle = value; }
        }

        /// <summary>
        /// True from construction, so a control used outside a BeginInit/EndInit block processes
        /// frames at once; BeginInit clears it until EndInit.
        /// </summary>
        bool Initialized=true;
        /// <summary>
        /// Clears and restarts the Processing of the actual Frame in
        /// InnerFrameView.
        /// </summary>
        /// <seealso cref="InnerFrameView"/>
        public void UpdateDisplayFrame()
        {
            // Without a trigger view there is no frame to re-read, so the call does nothing.
            if (TriggerFrameView != null)
                PushFrame( TriggerFrameView.DisplayFrame,TriggerFrameView.CurrentTC);
        }
        /// <summary>
        /// Displays the given Text.
        /// </summary>
        /// <param name="text">The text that wil be displayed.</param>
        /// <seealso cref="FrameViewControl.DisplayExtraText"/>
        public void DisplayText(String text)
        {
            frameView.DisplayExtraText(text);
        }
        /// <summary>
        /// Removes the Text last displayed by DisplayText().
        /// </summary>
        public void ClearDisplayText()
        {
            frameView.ClearDisplayText();
        }

        /// <summary>
        /// The time code is accepted but not passed on; only the frame reaches the worker.
        /// </summary>
        void PushFrame(ISuperVidFrame frame,TimeCode tc){
            if (Initialized && !this.DesignMode)
            {
                // A null frame clears the inner view without starting the worker or raising any
                // event.
                if (frame == null)
                {
                    frameView.DisplayFrame = null;
                    return;
                }
                // Start is called on every push; the frame itself goes in last, after the settings
                // are written and the BeginFrameProcessing handlers have run.
                mediaFrameWorker.Start();
                InternalUpdateSettings();
                OnBeginFrameProcessing(EventArgs.Empty);
                mediaFrameWorker.PushSource(frame);
            }
        }

        void InternalUpdateSettings()
        {
            // Throwing here stops PushFrame before the frame reaches the worker.
            ComObject s = mediaFrameWorker.Settings;
            if (s == null) throw new NullReferenceException("WorkerSettings");
            // The worker gets the inner view's current size; frameView_SizeChanged reprocesses the
            // frame so this value follows every resize.
            MedullaMedia.WriteVideoFrameSizeProperty(s, this.frameView.Size);
            OnUpdateSettings(EventArgs.Empty);
        }

        void EnterUnvisibleState()
        {
            // Entering only records the state; frames pushed meanwhile are still processed.
            if (UnvisibleState) return;
            UnvisibleState = true;
        }

        void LeaveUnvisibleState(bool needRedraw)
        {
            if (!UnvisibleState) return;
            UnvisibleState = false;
            // The redraw re-reads TriggerFrameView's current frame through UpdateDisplayFrame.
            if (needRedraw)
                UpdateDisplayFrame();
        }

        private void FrameWorkerViewControl_Load(object sender, EventArgs e)
        {
            // Both the control's own DesignMode and the global designer flag must be false;
            // otherwise the timer never runs and the state is never marked invisible.
            if ((!this.DesignMode)&&(!Medulla.IsInDesigner))
            {
                // The timer interval is 800 ms, so a visibility change is noticed up to that long
                // after it happens.
                visibleCheckTimer.Start();
                if (!IsControlReallyVisible)
                    EnterUnvisibleState();
            }
        }

        /// <summary>
        /// Reached through mediaFrameWorker.FinishCommand, which InitializeComponent links to this
        /// command component.
        /// </summary>
        private void finishCommand_Command(object sender, MedullaCommandComponentClr.CommandEventArgs e)
        {
            if (Initialized)
            {
                // Only the latest result is taken; if none is ready, no event is raised and the
                // display stays unchanged.
                ISuperVidFrame frame = mediaFrameWorker.TryPopLastSuperVidFrame();
                if (frame != null)
                {
                    
                    OnFinishFrameProcessing(EventArgs.Empty);
                    frameView.DisplayFrame = frame;
                }
            }
        }

        private void visibleCheckTimer_Tick(object sender, EventArgs e)
        {
            // Example: hidden at Load, the flag is set; the first tick after the control is shown
            // clears it and reprocesses the current trigger frame.
            if (IsControlReallyVisible)
                LeaveUnvisibleState(true);
            else
                EnterUnvisibleState();
        }

        private void frameView_SizeChanged(object sender, EventArgs e)
        {
            // A resize reprocesses the current frame at the new size, at runtime only.
            if (Initialized)
                if (!this.DesignMode && (!Medulla.IsInDesigner))
                    UpdateDisplayFrame();
        }

        /// <summary>
        /// Runs from Dispose when disposing is true: stops the worker, detaches from the trigger
        /// view and drops every subscriber of the three events.
        /// </summary>
        private void PrvDispose()
        {
            if (mediaFrameWorker != null)
            {
                mediaFrameWorker.Stop();
            }
            // Going through the property unhooks DisplayFrameChanged from the trigger view.
            TriggerFrameView = null;
            UpdateSettings = null;
            BeginFrameProcessing = null;
            FinishFrameProcessing = null;
        }

        #region ISupportInitialize Members

        /// <summary>
        /// Clearing Initialized makes trigger pushes, finish results and resize redraws be ignored
        /// until EndInit.
        /// </summary>
        void System.ComponentModel.ISupportInitialize.BeginInit()
        {
            Initialized = false;
        }

        void System.ComponentModel.ISupportInitialize.EndInit()
        {
            Initialized = true;
        }

        #endregion
    }
}
