/*
 * A WinForms user control that fills itself with one FrameViewControl and shows the media a
 * Mercalli media service supplies. Assigning Service moves five event subscriptions to the new
 * service and hands its media property to the frame view. Those events then reload the target
 * media, update the media property, force a full repaint, or only invalidate. Most other public
 * members pass straight through to the inner frame view. Between BeginInit and EndInit, media
 * loading is suspended; EndInit does the first load and subscribes to the global media singleton,
 * which PrvDispose unsubscribes again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.MediaClr.FormControls;
using FormControls = melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr;

namespace melveLia.MercalliUI {
    /// <summary> Viewport Control, anzeigen einer Mercalli Media.
    /// Siehe DeshakeViewControl, das zusätzlich DisplayMode's darstellt.
    /// </summary>
    public class DeshakeViewFrameControl : UserControl, ISupportInitialize {

        /// <summary>
        /// Set by PrvDispose before Service is cleared, so that the Service setter does not reload
        /// media into a control that is being torn down.
        /// </summary>
        bool Disposing;
        /// <summary>
        /// True by default, so a control built in code without BeginInit/EndInit reacts to service
        /// events at once; only BeginInit clears it.
        /// </summary>
        bool Initialized = true;
        /// <summary>
        /// Created lazily by the InstantMagnifierEnabled setter and then kept in frameView.Editors;
        /// null until the magnifier is first toggled.
        /// </summary>
        FormControls.FrameViewControl.InstantMagnifierEditor InstantMagnifierEditor;

        MercalliMediaServiceComponent mService;
        RibbonMediaTranscodeUIGrearComponent mUIGrear;
        bool mInstantMagnifierEnabled;
        private System.ComponentModel.IContainer components;
        private melveLia.MedullaClr.MediaClr.FormControls.FrameViewControl frameView;

        public DeshakeViewFrameControl() {
            InitializeComponent();
            PrvInit();
        }
        /// <summary>
        /// Runs after InitializeComponent because frameView must already exist. Hooking CreateMedia
        /// makes the frame view ask this control, via CreateMediaCall, which media to play.
        /// </summary>
        void PrvInit() {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            base.BackColor = System.Drawing.Color.Transparent;

            frameView.CreateMedia += CreateMediaCall;
        }

        /// <summary>
        /// Setting Service to null goes through its setter, which detaches all five service
        /// handlers. Disposing is set first so that this step does not call OnMediaChanged.
        /// </summary>
        void PrvDispose() {
            this.Disposing = true;
            this.Service = null;
            this.InstantMagnifierEditor = null;
            if (frameView != null) {
                frameView.Media = null;
                frameView.MediaProperty = null;
            }
            this.InstantMagnifierEnabledChanged = null;
            melveLia.MedullaClr.MediaClr.Service.MediaSingletonComponent.Singleton.PropertyChanged -= Singleton_PropertyChanged;
        }

        #region ISupportInitialize
        public void BeginInit() {
            // While false, the Service setter and the service event handlers skip their media and
            // refresh work.
            this.Initialized = false;
        }
        public void EndInit() {
            this.Initialized = true;
            // The first media load waits until here so that every property assigned in between,
            // Service above all, is in place. It is skipped in the designer, as is the
            // subscription to the singleton.
            if (!this.DesignMode && !MedullaClr.Medulla.IsInDesigner) {
                this.OnMediaChanged();
                melveLia.MedullaClr.MediaClr.Service.MediaSingletonComponent.Singleton.PropertyChanged += Singleton_PropertyChanged;
            }
        }
        #endregion
        #region Event FrameView.DisplayScaleChanged
        /// <summary> Wird aufgerufen wenn sich die Viewgröße durch DisplayScale ändert </summary>
        public event System.EventHandler DisplayScaleChanged {
            // Nothing is stored here: subscriptions are added to and removed from the inner frame
            // view directly.
            add { this.frameView.DisplayScaleChanged += value; }
            remove { this.frameView.DisplayScaleChanged -= value; }
        }
        #endregion
        #region Event FrameView.SaveImageHandler
        /// <summary> Tritt hier auf, wenn vom Benutzer ein Frame gespeichert werden soll. </summary>
        public event EventHandler<melveLia.MedullaClr.MediaClr.Service.MSSaveImage.ImageEventArgs> SaveImageHandler {
            // Forwarded in the same way, so handlers receive the save requests that the frame view
            // raises.
            add { this.frameView.SaveImageHandler += value; }
            remove { this.frameView.SaveImageHandler -= value; }
        }
        #endregion

        #region Event InstantMagnifierEnabledChanged
        /// <summary> Raised when InstantMagnifierEnabled changed. </summary>
        public event EventHandler InstantMagnifierEnabledChanged;
        /// <summary> Raises the InstantMagnifierEnabledChanged event for this instance. </summary>
        public void OnInstantMagnifierEnabledChanged(EventArgs e) {
            // Does nothing when no handler is attached.
            if (InstantMagnifierEnabledChanged != null)
                InstantMagnifierEnabledChanged(this, e);
        }
        #endregion Event InstantMagnifierEnabledChanged

        #region Property Service
        /// <summary> Mercalli media service to use. </summary>
        [Category("Linking")]
        [DefaultValue(typeof(MercalliMediaServiceComponent), "null")]
        public MercalliMediaServiceComponent Service {
            get { return this.mService; }
            set {
                // Assigning the same instance again is a no-op, so handlers are never attached
                // twice.
                if (this.mService != value) {
                    // detach events
                    if (this.mService != null) {
                        // A new delegate built from the same target and method compares equal, so
                        // this removes the handler added earlier.
                        mService.MediaChanged -= new EventHandler(mService_MediaChanged);
                        mService.PathologyChanged -= new EventHandler(mService_PathologyChanged);
                        mService.MediaPropertyChanged -= new EventHandler(mService_MediaPropertyChanged);
                        mService.RedrawRequired -= new EventHandler(mService_RedrawRequired);
                        mService.SuperLoupeEnabledChanged -= new EventHandler(mService_SuperLoupeEnabledChanged);
                    }
                    // set field
                    mService = value;
                    // attach events
                    if (mService != null) {
                        mService.MediaChanged += new EventHandler(mService_MediaChanged);
                        mService.PathologyChanged += new EventHandler(mService_PathologyChanged);
                        mService.MediaPropertyChanged += new EventHandler(mService_MediaPropertyChanged);
                        mService.RedrawRequired += new EventHandler(mService_RedrawRequired);
                        mService.SuperLoupeEnabledChanged += new EventHandler(mService_SuperLoupeEnabledChanged);
                    }
                    // link FrameViewControl
                    if (mService == null) {
                        frameView.MediaProperty = null;
                    } else {
                        // The media property is linked even before EndInit; only the media reload
                        // below waits for initialization.
                        frameView.MediaProperty = mService.MediaProperty;
                    }

                    // No reload while initializing, in the designer, or during PrvDispose; EndInit
                    // performs the pending reload later.
                    if (Initialized && !this.DesignMode && !Disposing) {
                        this.OnMediaChanged();
                    }
                }
            }
        }

        /// <summary>
        /// The loupe setting only affects drawing, so an invalidate is enough and the media is not
        /// obtained again.
        /// </summary>
        void mService_SuperLoupeEnabledChanged(object sender, EventArgs e) {
            if (this.Initialized && !this.DesignMode)
                this.OnRefresh();
        }

        /// <summary>
        /// The unit's settings, effect values or analysis changed: the frame shown was rendered with
        /// the old ones, so it is rendered again (a plain invalidate may keep the cached frame).
        /// </summary>
        void mService_RedrawRequired(object sender, EventArgs e) {
            // Refresh repaints synchronously, unlike OnRefresh, which only marks the view as
            // dirty.
            if (this.Initialized && !this.DesignMode)
                this.frameView.Refresh();
        }

        void mService_MediaPropertyChanged(object sender, EventArgs e) {
            // Not gated by Initialized, so the frame view follows the service's media property
            // even during initialization.
            frameView.MediaProperty = Service.MediaProperty;
        }

        /// <summary>
        /// A pathology change only triggers a repaint of the current media.
        /// </summary>
        void mService_PathologyChanged(object sender, EventArgs e) {
            if (this.Initialized && !this.DesignMode)
                this.OnRefresh();
        }

        void mService_MediaChanged(object sender, EventArgs e) {
            // A change of media on the service goes through OnMediaChanged, which asks the service
            // for its target media again.
            if (this.Initialized && !this.DesignMode)
                this.OnMediaChanged();
        }
        #endregion

        #region Property UIGrear
        /// <summary>
        /// When set, files dropped onto the frame view are handed to its AutoImportMedia instead of
        /// being handled by the frame view.
        /// </summary>
        [Category("Linking")]
        public RibbonMediaTranscodeUIGrearComponent UIGrear {
            get { return this.mUIGrear; }
            set { this.mUIGrear = value; }
        }
        #endregion

        #region Property MediasServiceTarget passend zu FrameView
        [Category("Linking")]
        [Description("Weiterleitung von hier zugewiesenen Media-Instanzen, um z.B. den Ruler mit erweiterten Daten (wie CacheTimeRegion) zu versorgen.")]
        [DefaultValue(typeof(melveLia.MedullaClr.MediaClr.Service.MediaBinComponent), "null")]
        public melveLia.MedullaClr.MediaClr.Service.MediaServiceComponent MediaServiceTarget {
            // Stored only on the frame view; this control keeps no copy.
            get { return frameView.MediaServiceTarget; }
            set { frameView.MediaServiceTarget = value; }
        }
        #endregion Property MediasServiceTarget

        #region Property MediaBin passend zu FrameView
        [Category("Linking")]
        [DefaultValue(typeof(melveLia.MedullaClr.MediaClr.Service.MediaBinComponent), "null")]
        public melveLia.MedullaClr.MediaClr.Service.MediaBinComponent MediaBinService {
            [DebuggerStepThrough]
            get { return frameView.MediaBinService; }
            set { frameView.MediaBinService = value; }
        }
        #endregion Property MediaBin

        #region Property MediaPlayback passend zu FrameView
        [Category("Linking")]
        [DefaultValue(typeof(melveLia.MedullaClr.MediaClr.Service.MediaPlaybackComponent), "null")]
        public melveLia.MedullaClr.MediaClr.Service.MediaPlaybackComponent MediaPlayback {
            [DebuggerStepThrough]
            get { return frameView.MediaPlayback; }
            set { frameView.MediaPlayback = value; }
        }
        #endregion Property MediaPlayback

        #region Property BackColor3D
        /// <summary>
        /// A private read-only member that shadows BackColor; PrvInit sets the base value to
        /// Transparent. The attribute keeps the designer from serializing it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        Color BackColor { get { return base.BackColor; } }
        #endregion

        #region Property DisplayFieldType passend zu FrameView
        [DefaultValue(MedullaClr.MediaClr.MedullaMedia.DeinterlaceModeType.OnlyTopField)]
        public melveLia.MedullaClr.MediaClr.MedullaMedia.DeinterlaceModeType DisplayFieldType {
            [DebuggerStepThrough]
            get { return frameView.DisplayFieldType; }
            set { frameView.DisplayFieldType = value; }
        }
        #endregion 

        #region Property OverlayControls passend zu FrameView
        /// <summary> Liste mit Controls, die einfach on top angezeigt werden. </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Windows.Forms.Control.ControlCollection OverlayControls {
            // Controls added to this collection become children of the frame view and are
            // therefore shown on top of the frame.
            [DebuggerStepThrough]
            get { return this.frameView.Controls; }
        }
        #endregion Property OverlayControls

        #region Property PlayDetailsViewVisible passend zu FrameView
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool PlayDetailsViewVisible {
            [DebuggerStepThrough]
            get { return frameView.PlayDetailsViewVisible; }
            set { frameView.PlayDetailsViewVisible = value; }
        }
        #endregion PlayDetailsViewVisible
        #region Property FrameView
        /// <summary> FrameView zum bedienen durch die IDE. </summary>
        public FormControls.FrameViewControl FrameView { get { return this.frameView; } }
        #endregion

        #region Property PlaybackFrameStep passend zu FrameView
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public float PlaybackFrameStep {
            [DebuggerStepThrough]
            get { return frameView.PlaybackFrameStep; }
        }
        #endregion PlaybackIdealFrameStep

        #region Property ScrollEnlargement passend zu FrameView
        /// <summary> An den Seiten, die nicht für die Anzeige gebracuht wird, kann über diese Größe noch ein Scrolling ermöglicht werden. </summary>
        [Category("Style")]
        [DefaultValue(typeof(Padding), "0,0,0,0")]
        public Padding ScrollEnlargement { [DebuggerStepThrough] get { return frameView.ScrollEnlargement; } set { frameView.ScrollEnlargement = value; } }
        #endregion

        /// <summary>
        /// Style am Control statt direkt an FrameView einstellen, weil DeshakePositionCorrectionStyle z.B. noch das ConvertToInstantMagnifier ermöglicht.
        /// </summary>
        [Category("Style")]
        [DefaultValue(typeof(float), "1")]
        public float DisplayScale { [DebuggerStepThrough] get { return frameView.DisplayScale; } set { frameView.DisplayScale = value; } }


        #region Property InstantMagnifierEnabled - direkte weiterleitung von FrameView
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool InstantMagnifierEnabled {
            [DebuggerStepThrough]
            get { return mInstantMagnifierEnabled; }
            set {
                // Only a real change creates the editor, switches its visibility and raises the
                // event.
                if (mInstantMagnifierEnabled != value) {
                    // The editor is created only at run time after initialization and added once
                    // to the frame view's editors.
                    if(InstantMagnifierEditor == null && !this.DesignMode && Initialized) {
                        InstantMagnifierEditor = new FormControls.FrameViewControl.InstantMagnifierEditor();
                        this.frameView.Editors.Add(InstantMagnifierEditor);
                    }
                    InstantMagnifierEditor.Visisble = value;
                    // The field, not the editor, answers the getter.
                    mInstantMagnifierEnabled = value;
                    this.OnInstantMagnifierEnabledChanged(EventArgs.Empty);
                }
            }
        }


        #endregion



        void OnRefresh() {
            // Invalidate only schedules a repaint; the frame is drawn on the next paint message.
            this.frameView.Invalidate();
        }

        void OnMediaChanged() {

            // With no service, or a service without media, the view is emptied; otherwise it shows
            // whatever ObtainTargetMedia returns, not necessarily Service.Media itself.
            if (Service == null || Service.Media == null) {
                this.frameView.Media = null;
            } else {
                frameView.Media = Service.ObtainTargetMedia();
            }

            // The background colour is taken from the current Krypton palette each time the media
            // changes, so a palette switch takes effect on the next media change.
            this.UpdateBgStyle();
            // die Anzeige wird nicht ausgefrischt, wenn in der Timeline die Maus über das Video gehalten wird,
            // deshalb Refresh hier mit machen und nicht nur per events in der FrameView!
            OnRefresh();
        }

        MedullaClr.MediaClr.ISuperMedia CreateMediaCall(MedullaClr.MediaClr.ISuperMedia m) {
            // Service media takes precedence: with a Service, the media the frame view proposes is
            // ignored.
            if (Service != null) {
                return Service.ObtainTargetMedia();
            } else if (frameView?.MediaService != null) {
                // when FrameView.MediaService is set by user, then play current bin media
                return m;
            }
            // Neither a Service nor a MediaService on the frame view: the view gets no media.
            return null;
        }

        void UpdateBgStyle() {
            // Reads the first background colour of the ControlClient style in its Normal state
            // from the global palette.
            Color col = ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetBackColor1(
                ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            this.frameView.BackColor = col;
        }

        #region public methods of FrameView
        /// <summary> Erstellt das gleiche Image als wenn während des abspielen das Speichern eines Frame's ausgelöst wurde. </summary>
        public Bitmap CreatePlayingPerformanceImage(System.Drawing.Size sz) {
            return frameView.CreatePlayingPerformanceImage(sz);
        }
        /// <summary> Fordert ein Speichern vom aktuell angezeigten Frame an. </summary>
        public void SaveCurrentFrame() {
            frameView.SaveCurrentFrame();
		}
        public Bitmap GetCurrentSaveableBitmap()
        {
            return frameView.GetCurrentSaveableBitmap();
        }
        #endregion public methods of FrameView

        #region Editors
        /// <summary> Add default editors for control. </summary>
        void InstallDefaultEditor() {
            // Called from frameView_Load outside design mode, so the default editor is added once
            // the frame view has loaded.
            this.frameView.Editors.Add(new FormControls.FrameViewControl.DefaultEditor());
        }
        #endregion

        #region public methods forwarding

        /// <summary> Neue Ausgabe nach einer killTransition bei dem nur die Position auf der Zeit verändert wurde </summary>
        public void RefreshAfterTimeSlide() {
            frameView.RefreshAfterTimeSlide();
        }
        #endregion

        /// <summary>
        /// Raised on any property change of the global media singleton; only a repaint follows, the
        /// media is not reloaded.
        /// </summary>
        void Singleton_PropertyChanged(object sender, EventArgs e) {
            // Refresh working media background
            OnRefresh();
        }

        private void frameView_Load(object sender, EventArgs e) {
            if (!DesignMode) {
                this.InstallDefaultEditor();
            }
        }

        private void frameView_Click(object sender, EventArgs e) {
            // Passes the click on as this control's own Click event, so handlers attached to this
            // control also see clicks on the frame view, which covers the whole client area.
            this.OnClick(e);
        }

        private void frameView_AddMedia(object sender, FormControls.FrameViewControl.AddMediaEventArgs e) {
            if (this.UIGrear != null) {
                // Marking the event handled tells the frame view the files were taken care of;
                // without UIGrear the event is left unhandled.
                e.Handled = true;
                this.UIGrear.AutoImportMedia(e.FileNames);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                // PrvDispose runs before the components and the base control are disposed, while
                // frameView and the service are still usable.
                PrvDispose();
            }

            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Docks the frame view over the whole control and allows dropping onto it. It draws the
        /// logo centred at low opacity when no media is shown. It wires AddMedia, Load and Click to
        /// the handlers above. The frame view's own BeginInit/EndInit wrap these settings.
        /// </summary>
        private void InitializeComponent() {
            this.frameView = new melveLia.MedullaClr.MediaClr.FormControls.FrameViewControl();
            ((System.ComponentModel.ISupportInitialize)(this.frameView)).BeginInit();
            this.SuspendLayout();
            // 
            // frameView
            // 
            this.frameView.AllowDrop = true;
            this.frameView.AutoDetectImageSequence = true;
            this.frameView.AutoScroll = true;
            this.frameView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.frameView.BackgroundImage = global::melveLia.MercalliUI.Properties.Resources.melveLia_Logo_256;
            this.frameView.BackgroundImageColors = 0.8F;
            this.frameView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.frameView.BackgroundImageOpacity = 0.05F;
            this.frameView.DisplayType = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.frameView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameView.ForeColor = System.Drawing.Color.White;
            this.frameView.Location = new System.Drawing.Point(0, 0);
            this.frameView.Name = "frameView";
            this.frameView.NoMediaText = null;
            this.frameView.ReduceEditFrameSize = true;
            this.frameView.ShowDefaultNoMediaText = false;
            this.frameView.Size = new System.Drawing.Size(356, 204);
            this.frameView.TabIndex = 0;
            this.frameView.UseDisplaySizeAtPlaybackEnabled = true;
            this.frameView.AddMedia += new System.EventHandler<melveLia.MedullaClr.MediaClr.FormControls.FrameViewControl.AddMediaEventArgs>(this.frameView_AddMedia);
            this.frameView.Load += new System.EventHandler(this.frameView_Load);
            this.frameView.Click += new System.EventHandler(this.frameView_Click);
            // 
            // DeshakeViewFrameControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.frameView);
            this.Name = "DeshakeViewFrameControl";
            this.Size = new System.Drawing.Size(356, 204);
            ((System.ComponentModel.ISupportInitialize)(this.frameView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
