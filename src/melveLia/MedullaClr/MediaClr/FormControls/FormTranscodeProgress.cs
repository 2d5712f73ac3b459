/*
 * Displays the progress of a MediaTranscodeServiceComponent in a small dialog and lets the user
 * stop it. Assigning MediaTranscodeService subscribes the form to the service's ProgressChanged
 * and StatusChanged events. A status change refreshes the file name, progress bar and cancel
 * button, while a progress change refreshes only the bar. Load centres the dialog on its owner and
 * applies the service's current state. While the service is Running, both the cancel button and
 * closing the window call Stop.
 */
using melveLia.MedullaClr.MediaClr.Service;
using System;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
    public partial class FormTranscodeProgress : Form, IMediaTranscodeProgressForm
    {
        #region private

        /// <summary>
        /// Changed only through MediaTranscodeService, so subscribing and unsubscribing always
        /// happen as a pair.
        /// </summary>
        private MediaTranscodeServiceComponent mMediaTranscodeService = null;

        /// <summary>
        /// Clears through the property setter rather than the field, so the event handlers are
        /// removed rather than left pointing at a disposed form.
        /// </summary>
        private void PrvDispose()
        {
            // Setting null unhooks the service events during Dispose.
            MediaTranscodeService = null;
        }

        #endregion

        #region public

        public FormTranscodeProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null default lets the designer skip serializing the property when no service is
        /// linked.
        /// </summary>
        [System.ComponentModel.Category("Linking")]
        [System.ComponentModel.DefaultValue(typeof(MediaTranscodeServiceComponent), "null")]
        public MediaTranscodeServiceComponent MediaTranscodeService
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return mMediaTranscodeService;
            }
            set
            {
                // Reassigning the same service is a no-op, so handlers are never attached twice.
                if (mMediaTranscodeService != value)
                {
                    if (mMediaTranscodeService != null)
                    {
                        // Detaches from the old service so it no longer updates this form after
                        // being replaced or disposed.
                        mMediaTranscodeService.ProgressChanged -= new EventHandler(mMediaTranscodeService_ProgressChanged);
                        mMediaTranscodeService.StatusChanged -= new EventHandler(mMediaTranscodeService_StatusChanged);
                    }
                    mMediaTranscodeService = value;
                    if (mMediaTranscodeService != null)
                    {
                        // The handlers read the service through the property, so after a swap they
                        // only see the service just assigned.
                        mMediaTranscodeService.ProgressChanged += new EventHandler(mMediaTranscodeService_ProgressChanged);
                        mMediaTranscodeService.StatusChanged += new EventHandler(mMediaTranscodeService_StatusChanged);
                    }
                }
            }
        }

        /// <summary>
        /// A status change can alter the target clip, the bar style and whether cancelling is
        /// allowed, so all three are refreshed.
        /// </summary>
        private void mMediaTranscodeService_StatusChanged(object sender, EventArgs e)
        {
            UpdateFileName();
            UpdateProgressBar();
            UpdateCancelButton();
        }

        /// <summary>
        /// Only the bar depends on the progress value, so the label and button are left untouched.
        /// </summary>
        private void mMediaTranscodeService_ProgressChanged(object sender, EventArgs e)
        {
            UpdateProgressBar();
        }

        /// <summary>
        /// Passing the parent makes it the Owner, which CenterOnOwner needs on Load; without an
        /// owner the dialog keeps its default position.
        /// </summary>
        public void Show(Form parentForm)
        {
            base.Show(parentForm);
        }

        #endregion

        #region private

        private void UpdateFileName()
        {
            if (MediaTranscodeService != null)
            {
                // A null clip clears the label so the previous file name does not linger.
                if (MediaTranscodeService.CurrentTranscodingTargetClip == null)
                {
                    fileNameLabel.Text = "";
                }
                else
                {
                    fileNameLabel.Text = MediaTranscodeService.CurrentTranscodingTargetClip.FileName;
                }
                // Refresh repaints the control at once instead of waiting for the next paint
                // message.
                fileNameLabel.Refresh();
            }
        }

        private void UpdateProgressBar()
        {
            if (MediaTranscodeService != null)
            {
                if (MediaTranscodeService.CurrentStatus == MediaTranscodeServiceComponent.ProcessStatus.Running)
                {
                    progressBar.Style = ProgressBarStyle.Blocks;
                    // Minimum and Maximum are set before Value, and ProgressTotal must stay
                    // between 0 and 1, because ProgressBar.Value throws outside that range.
                    progressBar.Minimum = 0;
                    progressBar.Maximum = 1000;
                    // Progress is read as a fraction; with a maximum of 1000 the bar shows tenths
                    // of a percent, e.g. 0.4567 gives 456.
                    progressBar.Value = (Int32)(MediaTranscodeService.ProgressTotal * progressBar.Maximum);
                }
                else
                {
                    // Outside the started state there is no measurable progress, so the bar just
                    // animates.
                    progressBar.Style = ProgressBarStyle.Marquee;
                }
                progressBar.Refresh();
            }
        }

        /// <summary>
        /// The button is enabled only while Running, the same state in which cancelButton_Click and
        /// FormClosing call Stop.
        /// </summary>
        private void UpdateCancelButton()
        {
            if (MediaTranscodeService != null)
            {
                if (MediaTranscodeService.CurrentStatus == MediaTranscodeServiceComponent.ProcessStatus.Running)
                {
                    cancelButton.Enabled = true;
                }
                else
                {
                    cancelButton.Enabled = false;
                }
                cancelButton.Refresh();
            }
        }

        /// <summary>
        /// Keeps the dialog centred over its owner but never past the top or left screen edge.
        /// </summary>
        private void CenterOnOwner()
        {
            if (Owner != null)
            {
                // Example: an owner at x 100 and 800 wide with a 300-wide dialog gives 100 + 250 =
                // 350; an owner at x 0 and 200 wide with a 400-wide dialog gives -100, which is
                // clamped to 0.
                Int32 x = Owner.Location.X + (Owner.Size.Width - Size.Width) / 2;
                Int32 y = Owner.Location.Y + (Owner.Size.Height - Size.Height) / 2;
                if (x < 0)
                {
                    x = 0;
                }
                if (y < 0)
                {
                    y = 0;
                }
                Location = new System.Drawing.Point(x, y);
            }
        }

        #endregion

        #region eventhandler

        /// <summary>
        /// Applies the current state once, so the dialog is correct before any service event
        /// arrives.
        /// </summary>
        private void FormTranscodeProgress_Load(object sender, EventArgs e)
        {
            CenterOnOwner();
            UpdateFileName();
            UpdateProgressBar();
            UpdateCancelButton();
        }

        /// <summary>
        /// With no service, or when it is not Running, the close goes ahead.
        /// </summary>
        private void FormTranscodeProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MediaTranscodeService != null)
            {
                if (MediaTranscodeService.CurrentStatus == MediaTranscodeServiceComponent.ProcessStatus.Running)
                {
                    MediaTranscodeService.Stop();
                    // Closing while running only asks the service to stop and keeps the form open.
                    e.Cancel = true;
                }
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (MediaTranscodeService != null)
            {
                if (MediaTranscodeService.CurrentStatus == MediaTranscodeServiceComponent.ProcessStatus.Running)
                {
                    // Stop is only requested while started; at other times the button is disabled
                    // by UpdateCancelButton.
                    MediaTranscodeService.Stop();
                }
            }
        }

        #endregion
    }
}
