/*
 * Links a MediaTranscodeServiceComponent to a progress window and an optional parent form by
 * handling the service's BeginTranscoding, ProgressChanged and EndTranscoding events. Begin opens
 * a progress form, taken from the CreateProgressForm event or a default FormTranscodeProgress,
 * shows it over the parent and disables the parent. Progress updates the parent's title and the
 * taskbar progress. End restores the title, re-enables the parent and closes the form.
 * CurrentProgressForm and ParentFormTitle carry state from opening to closing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.FormControls
    {
    public partial class MediaTranscodeProgressComponent : Component, ISupportInitialize
        {
        public MediaTranscodeProgressComponent ()
            {
            InitializeComponent ();
            //
            this.PrvInit ();
            }

        /// <summary>
        /// Adding to the container first lets the container dispose this component along with its
        /// other components.
        /// </summary>
        public MediaTranscodeProgressComponent (IContainer container)
            {
            container.Add (this);
            //
            InitializeComponent ();
            //
            this.PrvInit ();
            }


        private void PrvInit ()
            {
            }

        /// <summary>
        /// Order matters: CloseProgressForm still needs ParentForm to restore the title and
        /// re-enable it, so ParentForm is cleared last. Clearing MediaTranscodeService detaches the
        /// three service handlers.
        /// </summary>
        private void PrvDispose ()
            {
            // The event is cleared before the window closes so no outside creator is asked for a
            // new form during disposal.
            this.CreateProgressForm = null;
            this.CloseProgressForm ();
            //
            this.MediaTranscodeService = null;
            this.ParentForm = null;
            }


        /// <summary>
        /// Both are empty, so property values take effect as soon as they are set.
        /// </summary>
        public void BeginInit () {}
        public void EndInit () {}


        /// <summary>
        /// When no handler is attached a FormTranscodeProgress is created; when a handler is
        /// attached but leaves ProgressForm null, no window opens.
        /// </summary>
        [Description("Create a new Progress-Form instance. If not used a default Form was used.")]
        public event EventHandler<CreateProgressFormEventArgs> CreateProgressForm;

        /// <summary>
        /// Every attached handler receives the same arguments object, so with several handlers the
        /// last one that assigns ProgressForm decides the result.
        /// </summary>
        public void OnCreateProgressForm (CreateProgressFormEventArgs e)
            {
            if (this.CreateProgressForm != null)
                {
                this.CreateProgressForm (this, e);
                }
            }


        [Category ("Linking")]
        [DefaultValue (null)]
        public melveLia.MedullaClr.MediaClr.Service.MediaTranscodeServiceComponent MediaTranscodeService
            {
            get
                {
                return this.mMediaTranscodeService;
                }
            set
                {
                // The old service is unsubscribed before the new one is subscribed, so each
                // handler is attached at most once; assigning the same service again does nothing.
                if (this.mMediaTranscodeService != value)
                    {
                    if (this.mMediaTranscodeService != null)
                        {
                        this.mMediaTranscodeService.BeginTranscoding -= this.mMediaTranscodeService_BeginTranscoding;
                        this.mMediaTranscodeService.EndTranscoding -= this.mMediaTranscodeService_EndTranscoding;
                        this.mMediaTranscodeService.ProgressChanged -= this.mMediaTranscodeService_ProgressChanged;
                        }
                    //
                    this.mMediaTranscodeService = value;
                    //
                    if (this.mMediaTranscodeService != null)
                        {
                        this.mMediaTranscodeService.BeginTranscoding += this.mMediaTranscodeService_BeginTranscoding;
                        this.mMediaTranscodeService.EndTranscoding += this.mMediaTranscodeService_EndTranscoding;
                        this.mMediaTranscodeService.ProgressChanged += this.mMediaTranscodeService_ProgressChanged;
                        }
                    }
                }
            }
        private melveLia.MedullaClr.MediaClr.Service.MediaTranscodeServiceComponent mMediaTranscodeService;

        private void mMediaTranscodeService_ProgressChanged (object sender, EventArgs e)
            {
            this.OnProgressChanged ();
            }

        private void mMediaTranscodeService_EndTranscoding (object sender, EventArgs e)
            {
            this.CloseProgressForm ();
            }

        private void mMediaTranscodeService_BeginTranscoding (object sender, EventArgs e)
            {
            this.OpenProgressForm ();
            }


        [Category ("Linking")]
        [DefaultValue (null)]
        public System.Windows.Forms.Form ParentForm
            {
            get
                {
                return this.mParentForm;
                }
            set
                {
                // Stored with no other action; the open, close and progress paths each read the
                // current value when they run.
                this.mParentForm = value;
                }
            }
        private System.Windows.Forms.Form mParentForm;


        /// <summary>
        /// Non-null only from a successful OpenProgressForm until CloseProgressForm clears it.
        /// </summary>
        private IMediaTranscodeProgressForm CurrentProgressForm;

        /// <summary>
        /// Parent title captured at open time, or an empty string when there is no parent form.
        /// </summary>
        private string ParentFormTitle;

        /// <summary>
        /// Returns null when handlers are attached but none assigns ProgressForm.
        /// </summary>
        private IMediaTranscodeProgressForm NewProgressForm ()
            {
            CreateProgressFormEventArgs e = new CreateProgressFormEventArgs ();
            //
            if (this.CreateProgressForm == null)
                {
                e.ProgressForm = new FormTranscodeProgress ();
                }
            else
                {
                this.OnCreateProgressForm (e);
                }
            //
            return e.ProgressForm;
            }

        private void OpenProgressForm ()
            {
            if (this.MediaTranscodeService != null)
                {
                IMediaTranscodeProgressForm f = this.NewProgressForm ();
                if (f != null)
                    {
                    // The title is saved before progress text is prefixed, so CloseProgressForm
                    // can restore it.
                    this.ParentFormTitle = (this.ParentForm == null) ? "" : this.ParentForm.Text;
                    //
                    f.MediaTranscodeService = this.MediaTranscodeService;
                    f.Show (this.ParentForm);
                    this.CurrentProgressForm = f;
                    //
                    if (this.ParentForm != null)
                        {
                        // The parent stays disabled until EndTranscoding, and only a form that was
                        // actually shown leads to disabling it.
                        this.ParentForm.Enabled = false;
                        }
                    }
                }
            }

        /// <summary>
        /// Restoring and re-enabling the parent happen only while a progress form is open, so a
        /// stray EndTranscoding does nothing.
        /// </summary>
        private void CloseProgressForm ()
            {
            if (this.CurrentProgressForm != null)
                {
                if (this.ParentForm != null)
                    {
                    this.ParentForm.Text = this.ParentFormTitle;
                    this.ParentForm.Enabled = true;
                    //
                    this.medullaSingleton.HideTaskbarProgress (this.ParentForm.Handle);
                    }
                //
                this.CurrentProgressForm.Close ();
                // Clearing the field after Close and Dispose lets the next BeginTranscoding open a
                // fresh window.
                this.CurrentProgressForm.Dispose ();
                //
                this.CurrentProgressForm = null;
                }
            }

        private void OnProgressChanged ()
            {
            // Without a ParentForm the progress form still opens, but progress updates neither a
            // title nor the taskbar.
            if (this.MediaTranscodeService != null
            &&  this.CurrentProgressForm != null
            &&  this.ParentForm != null)
                {
                float progress = this.MediaTranscodeService.ProgressTotal;
                //
                this.medullaSingleton.TaskbarProgress (this.ParentForm.Handle, progress);
                // ProgressTotal is read as a fraction; 0.4567 shows as "45.67% " before the saved
                // title.
                this.ParentForm.Text = string.Format ("{0:0.00}% {1}", 100.0f * progress, this.ParentFormTitle);
                }
            }


        protected override void Dispose (bool disposing)
            {
            // PrvDispose runs whenever disposing is true, even if components is null, so the
            // service handlers are detached and an open window is closed.
            if (disposing)
                {
                this.PrvDispose ();
                }
            //
            if (disposing && (this.components != null))
                {
                this.components.Dispose ();
                }
            base.Dispose (disposing);
            }


        public class CreateProgressFormEventArgs : EventArgs
            {
            /// <summary>
            /// Starts null, so a handler must set it or OpenProgressForm opens nothing.
            /// </summary>
            public IMediaTranscodeProgressForm ProgressForm { get; set; }
            }
        }
    }
