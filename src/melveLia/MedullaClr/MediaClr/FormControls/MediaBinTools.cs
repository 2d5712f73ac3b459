/*
 * Provides a small toolbar that works on a media bin and, optionally, a list view. It shows
 * property, open-folder, add, remove and move buttons, enables them from the bin's caret clip and
 * clip list, and sends clicks either to bin operations or to the EditProperties and OpenFolder
 * events. Linking a bin or list view through its property subscribes to their change events, and
 * those events call UpdateStates; the Show* properties and EndInit call UpdateLayout to decide
 * which buttons and separators are visible. Between BeginInit and EndInit the Initialized flag
 * holds refreshes back, and EndInit then applies layout and states once. The clips passed to the
 * events come from ActionClips, which prefers clips marked in the list view over the caret clip.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Medulla            = melveLia.MedullaClr.Medulla;
using MediaBinComponent  = melveLia.MedullaClr.MediaClr.Service.MediaBinComponent;
using MediaClip          = melveLia.MedullaClr.MediaClr.Service.MediaClip;
using MediaClipContainer = melveLia.pSystemClr.ContainerClr.IContainerCollection<melveLia.MedullaClr.MediaClr.Service.MediaClip>;

namespace melveLia.MedullaClr.MediaClr.FormControls
    {
    public partial class MediaBinTools : UserControl, ISupportInitialize
        {
        /// <summary>
        /// Detaches from linked objects on dispose. Assigning null through the MediaClipBin and
        /// ListView setters removes this control's handlers from them, and nulling the events drops
        /// their subscribers.
        /// </summary>
        private void PrvDispose ()
            {
            this.MediaClipBin = null;
            this.ListView = null;

            this.EditProperties = null;
            this.OpenFolder = null;
            }


        /// <summary>
        /// True outside a BeginInit/EndInit pair. While false, property setters and change handlers
        /// skip refreshes, so designer-set properties can be applied in any order.
        /// </summary>
        private bool Initialized = true;

        /// <summary>
        /// Change handlers refresh button states only while this count is zero.
        /// </summary>
        private int DisableNotifyCount = 0;


        public MediaBinTools ()
            {
            // InitializeComponent must run first, because the following lines replace the texts of
            // the buttons it creates with localized strings.
            InitializeComponent ();
            //
            this.moveUpButton.Text = Localize.Txt_Button_MoveUp_E71CB7D7492C4EEEAEA80A582443FA1C;
            this.moveDownButton.Text = Localize.Txt_Button_MoveDown_824FC97166964660891CA1E713D2B43D;
            this.addButton.Text = Localize.Txt_Button_Add_BEE54634A36D465A80F5B2D9C795CAD4;
            this.removeButton.Text = Localize.Txt_Button_Remove_6F2D16F80F5F420CB35B0BDFA5141B78;
            this.propertyButton.Text = Localize.Txt_Button_Properties_2271A02442BB41B3A42E7A0F15269FF3;
            }


        public void BeginInit ()
            {
            this.Initialized = false;
            }

        /// <summary>
        /// Layout and states are skipped in design mode, so the designer keeps the buttons as
        /// InitializeComponent laid them out.
        /// </summary>
        public void EndInit ()
            {
            this.Initialized = true;
            if (!this.DesignMode)
                {
                this.UpdateLayout ();
                this.UpdateStates ();
                }
            }

        
        /// <summary>
        /// Raised by the property button and, when DoubleClickProperty is set, by double-clicking
        /// the linked list view. Handlers receive the clips from ActionClips.
        /// </summary>
        [Description ("Edit Clip Properties, see ActionClips too")]
        public event EventHandler<MediaBinListViewControl.ItemEventArgs> EditProperties;

        /// <summary>
        /// Raised by the open-folder button with the clips from ActionClips, which may be an empty
        /// set.
        /// </summary>
        public event EventHandler<MediaBinListViewControl.ItemEventArgs> OpenFolder;


        /// <summary>
        /// Public so an owner can raise the event with its own clip set. With no subscribers
        /// nothing happens.
        /// </summary>
        public void OnEditProperties (MediaBinListViewControl.ItemEventArgs e)
            {
            if (this.EditProperties != null)
                {
                this.EditProperties (this, e);
                }
            }

        /// <summary>
        /// Raises the event only when there is at least one action clip, so handlers never get an
        /// empty set through this path.
        /// </summary>
        private void OnEditProperties ()
            {
            MediaBinListViewControl.ItemEventArgs e = new MediaBinListViewControl.ItemEventArgs (this.ActionClips);
            //
            if (e.Clips.Length > 0)
                {
                this.OnEditProperties (e);
                }
            }

        public void OnOpenFolder (MediaBinListViewControl.ItemEventArgs e)
            {
            if (this.OpenFolder != null)
                {
                this.OpenFolder (this, e);
                }
            }

        /// <summary>
        /// Unlike OnEditProperties, this raises the event even when ActionClips is empty.
        /// </summary>
        private void OnOpenFolder ()
            {
            MediaBinListViewControl.ItemEventArgs e = new MediaBinListViewControl.ItemEventArgs (this.ActionClips);
            //
            this.OnOpenFolder (e);
            }


        /// <summary>
        /// The setter moves the three subscriptions from the old bin to the new one, so only the
        /// current bin drives UpdateStates. Assigning the same instance does nothing.
        /// </summary>
        [Category ("Linking")]
        [DefaultValue (null)]
        public MediaBinComponent MediaClipBin
            {
            get
                {
                return this.mMediaClipBin;
                }
            set
                {
                if (this.mMediaClipBin != value)
                    {
                    if (this.mMediaClipBin != null)
                        {
                        this.mMediaClipBin.BinClipsChanged -= this.mMediaClipBin_BinClipsChanged;
                        //
                        this.mMediaClipBin.CaretClipChanged -= this.mMediaClipBin_CaretClipChanged;
                        this.mMediaClipBin.SelectedClipsChanged -= this.mMediaClipBin_SelectedClipsChanged;
                        }
                    //
                    this.mMediaClipBin = value;
                    //
                    if (this.mMediaClipBin != null)
                        {
                        this.mMediaClipBin.BinClipsChanged += this.mMediaClipBin_BinClipsChanged;
                        //
                        this.mMediaClipBin.CaretClipChanged += this.mMediaClipBin_CaretClipChanged;
                        this.mMediaClipBin.SelectedClipsChanged += this.mMediaClipBin_SelectedClipsChanged;
                        }
                    //
                    if (this.Initialized)
                        {
                        // Refreshes at once only outside initialization; EndInit covers the
                        // deferred case.
                        this.UpdateStates ();
                        }
                    }
                }
            }
        private MediaBinComponent mMediaClipBin;

        /// <summary>
        /// All three bin handlers share one guard: no refresh during initialization, while
        /// notifications are disabled, or in design mode.
        /// </summary>
        private void mMediaClipBin_SelectedClipsChanged (object sender, EventArgs e)
            {
            if (this.Initialized && this.DisableNotifyCount == 0)
                {
                if (!this.DesignMode)
                    {
                    this.UpdateStates ();
                    }
                }
            }

        private void mMediaClipBin_CaretClipChanged (object sender, EventArgs e)
            {
            if (this.Initialized && this.DisableNotifyCount == 0)
                {
                if (!this.DesignMode)
                    {
                    this.UpdateStates ();
                    }
                }
            }

        private void mMediaClipBin_BinClipsChanged (object sender, EventArgs e)
            {
            if (this.Initialized && this.DisableNotifyCount == 0)
                {
                if (!this.DesignMode)
                    {
                    this.UpdateStates ();
                    }
                }
            }

        /// <summary>
        /// The setter moves DoubleClick and SelectionChanged from the old list view to the new one.
        /// Unlike the MediaClipBin setter, it does not refresh states itself.
        /// </summary>
        [Category ("Linking")]
        [DefaultValue (null)]
        public MediaBinListViewControl ListView
            {
            get
                {
                return this.mListView;
                }
            set
                {
                if (this.mListView != value)
                    {
                    if (this.mListView != null)
                        {
                        this.mListView.DoubleClick -= this.mListView_DoubleClick;
                        this.mListView.SelectionChanged -= this.mListView_SelectionChanged;
                        }
                    //
                    this.mListView = value;
                    //
                    if (this.mListView != null)
                        {
                        this.mListView.DoubleClick += this.mListView_DoubleClick;
                        this.mListView.SelectionChanged += this.mListView_SelectionChanged;
                        }
                    }
                }
            }
        private MediaBinListViewControl mListView;

        private void mListView_SelectionChanged (object sender, EventArgs e)
            {
            if (this.Initialized && this.DisableNotifyCount == 0)
                {
                if (!this.DesignMode)
                    {
                    this.UpdateStates ();
                    }
                }
            }

        /// <summary>
        /// A double-click leads to the properties action only when DoubleClickProperty is true. The
        /// Initialized and DisableNotifyCount guards of the other handlers do not apply here.
        /// </summary>
        private void mListView_DoubleClick (object sender, EventArgs e)
            {
            if (!this.DesignMode)
                {
                if (this.DoubleClickProperty)
                    {
                    this.PerformProperty ();
                    }
                }
            }


        /// <summary>
        /// Each Show* property sets visibility through UpdateLayout, deferred while initializing.
        /// All five default to false, so once layout is applied a fresh control shows no buttons or
        /// separators.
        /// </summary>
        [Category ("Gadgets")]
        [DefaultValue (false)]
        public bool ShowMoveUpDown
            {
            get
                {
                return this.mShowMoveUpDown;
                }
            set
                {
                if (this.mShowMoveUpDown != value)
                    {
                    this.mShowMoveUpDown = value;
                    //
                    if (this.Initialized)
                        {
                        this.UpdateLayout ();
                        }
                    }
                }
            }
        private bool mShowMoveUpDown = false;

        [Category ("Gadgets")]
        [DefaultValue (false)]
        public bool ShowAdd
            {
            get
                {
                return this.mShowAdd;
                }
            set
                {
                if (this.mShowAdd != value)
                    {
                    this.mShowAdd = value;
                    //
                    if (this.Initialized)
                        {
                        this.UpdateLayout ();
                        }
                    }
                }
            }
        private bool mShowAdd = false;

        [Category ("Gadgets")]
        [DefaultValue (false)]
        public bool ShowRemove
            {
            get
                {
                return this.mShowRemove;
                }
            set
                {
                if (this.mShowRemove != value)
                    {
                    this.mShowRemove = value;
                    //
                    if (this.Initialized)
                        {
                        this.UpdateLayout ();
                        }
                    }
                }
            }
        private bool mShowRemove = false;

        [Category ("Gadgets")]
        [DefaultValue (false)]
        public bool ShowProperty
            {
            get
                {
                return this.mShowProperty;
                }
            set
                {
                if (this.mShowProperty != value)
                    {
                    this.mShowProperty = value;
                    //
                    if (this.Initialized)
                        {
                        this.UpdateLayout ();
                        }
                    }
                }
            }
        private bool mShowProperty = false;

        [Category ("Gadgets")]
        [DefaultValue (false)]
        public bool ShowOpenFolder
            {
            get
                {
                return this.mShowOpenFolder;
                }
            set
                {
                if (this.mShowOpenFolder != value)
                    {
                    this.mShowOpenFolder = value;
                    //
                    if (this.Initialized)
                        {
                        this.UpdateLayout ();
                        }
                    }
                }
            }
        private bool mShowOpenFolder = false;

        /// <summary>
        /// A plain flag read by mListView_DoubleClick; changing it needs no refresh.
        /// </summary>
        [Category ("Action")]
        [DefaultValue (false)]
        public bool DoubleClickProperty
            {
            get
                {
                return this.mDoubleClickProperty;
                }
            set
                {
                this.mDoubleClickProperty = value;
                }
            }
        private bool mDoubleClickProperty = false;

        /// <summary>
        /// Hidden from the property grid because the value is computed on each read.
        /// </summary>
        [Browsable (false)]
        public MediaClip[] ActionClips
            {
            get
                {
                // Marked list-view clips win. With two marked clips and a caret clip, the two
                // marked clips are returned; with none marked, only the caret clip; with no caret
                // either, an empty array, never null.
                if (this.ListView != null && this.ListView.MarkedClips.Length > 0)
                    {
                    return this.ListView.MarkedClips;
                    }
                else if (this.MediaClipBin != null && this.MediaClipBin.CaretClip != null)
                    {
                    return new MediaClip[] { this.MediaClipBin.CaretClip };
                    }
                //
                return new MediaClip[] { };
                }
            }

        /// <summary>
        /// Derives enabled states from the bin only, not from the list view's marks. For example, a
        /// bin of three clips with the caret on the first enables add, properties, open folder,
        /// remove and move down, and disables move up.
        /// </summary>
        private void UpdateStates ()
            {
            bool hasCaret = false;
            bool canDelete = false;
            bool caretIsFirst = false;
            bool caretIsLast = false;
            //
            if (this.MediaClipBin != null && this.MediaClipBin.BinClips != null)
                {
                canDelete = this.MediaClipBin.BinClips.Count > 0;
                //
                if (this.MediaClipBin.CaretClip != null)
                    {
                    hasCaret = true;
                    // When a single clip holds the caret it is both first and last, so both move
                    // buttons are disabled.
                    caretIsFirst = this.MediaClipBin.BinClips[0] == this.MediaClipBin.CaretClip;
                    caretIsLast = this.MediaClipBin.BinClips[this.MediaClipBin.BinClips.Count - 1] == this.MediaClipBin.CaretClip;
                    }
                }
            //
            this.addButton.Enabled = hasCaret;
            this.propertyButton.Enabled = hasCaret;
            //
            this.openFolderButton.Enabled = canDelete;
            this.removeButton.Enabled = hasCaret;
            //
            this.moveUpButton.Enabled = hasCaret && !caretIsFirst;
            this.moveDownButton.Enabled = hasCaret && !caretIsLast;
            }

        /// <summary>
        /// Separators follow the buttons they go with: the first tracks ShowProperty alone, and the
        /// second shows if either add or remove is visible.
        /// </summary>
        private void UpdateLayout ()
            {
            this.propertyButton.Visible = this.ShowProperty;
            this.openFolderButton.Visible = this.ShowOpenFolder;
            //
            this.propSeparator.Visible = this.ShowProperty;
            //
            this.moveUpButton.Visible = this.ShowMoveUpDown;
            this.moveDownButton.Visible = this.ShowMoveUpDown;
            //
            this.addButton.Visible = this.ShowAdd;
            this.removeButton.Visible = this.ShowRemove;
            //
            this.addRemSeparator.Visible = this.ShowAdd || this.ShowRemove;
            }

        /// <summary>
        /// Adds by duplicating the bin's caret clip; the add button is enabled only when a caret
        /// exists.
        /// </summary>
        private void PerformAdd ()
            {
            if (this.MediaClipBin != null)
                {
                this.MediaClipBin.DuplicateCaretClip (true);
                }
            }

        /// <summary>
        /// A linked list view takes precedence and handles the delete itself. The bin's
        /// RemoveSelectedClips is used only when no list view is linked.
        /// </summary>
        private void PerformRemove ()
            {
            if (this.ListView != null)
                {
                this.ListView.PerformDelete ();
                }
            else
                {
                if (this.MediaClipBin != null)
                    {
                    this.MediaClipBin.RemoveSelectedClips ();
                    }
                }
            }

        /// <summary>
        /// Casts BinClips to the container collection interface to reach its reorder method and
        /// passes the caret clip as both arguments. The cast throws InvalidCastException if
        /// BinClips is not such a container.
        /// </summary>
        private void PerformMoveUp ()
            {
            if (this.MediaClipBin != null)
                {
                if (this.MediaClipBin.CaretClip != null)
                    {
                    ((MediaClipContainer) this.MediaClipBin.BinClips).MoveBefore (this.MediaClipBin.CaretClip, this.MediaClipBin.CaretClip);
                    }
                }
            }

        /// <summary>
        /// Mirrors PerformMoveUp, using MoveAfter.
        /// </summary>
        private void PerformMoveDown ()
            {
            if (this.MediaClipBin != null)
                {
                if (this.MediaClipBin.CaretClip != null)
                    {
                    ((MediaClipContainer) this.MediaClipBin.BinClips).MoveAfter (this.MediaClipBin.CaretClip, this.MediaClipBin.CaretClip);
                    }
                }
            }

        /// <summary>
        /// Exceptions from EditProperties handlers are caught and passed to
        /// Medulla.VerboseException, so a failing handler does not escape the click or
        /// double-click.
        /// </summary>
        private void PerformProperty ()
            {
            try
                {
                this.OnEditProperties ();
                }
            catch (Exception ex)
                {
                Medulla.VerboseException (ex);
                }
            }

        /// <summary>
        /// OpenFolder handler exceptions are caught and reported the same way.
        /// </summary>
        private void PerformOpenFolder ()
            {
            try
                {
                this.OnOpenFolder ();
                }
            catch (Exception ex)
                {
                Medulla.VerboseException (ex);
                }
            }


        /// <summary>
        /// The click handlers wired in InitializeComponent only forward to the Perform methods,
        /// which hold the logic and can be reached from other paths.
        /// </summary>
        private void addButton_Click (object sender, EventArgs e)
            {
            this.PerformAdd ();
            }

        private void removeButton_Click (object sender, EventArgs e)
            {
            this.PerformRemove ();
            }

        private void moveUpButton_Click (object sender, EventArgs e)
            {
            this.PerformMoveUp ();
            }

        private void moveDownButton_Click (object sender, EventArgs e)
            {
            this.PerformMoveDown ();
            }

        private void propertyButton_Click (object sender, EventArgs e)
            {
            this.PerformProperty ();
            }

        private void openFolderButton_Click (object sender, EventArgs e)
            {
            this.PerformOpenFolder ();
            }


        /// <summary>
        /// PrvDispose runs only when disposing from code. It detaches from the linked bin and list
        /// view before the components and the base control are disposed.
        /// </summary>
        protected override void Dispose (bool disposing)
            {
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
        }
    }
