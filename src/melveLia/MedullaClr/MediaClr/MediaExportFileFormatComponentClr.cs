using melveLia;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.ExportClr;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace melveLia.MedullaClr.MediaClr
{
    /// <summary>
    /// Provides designer-able environment configuration of D33.MEdia.envarc
    /// </summary>
    public class MediaExportFileFormatComponentClr : Component, ISupportInitialize
    {
        private IContainer components;
        private bool Initialized = false;
        private MediaFileExportService Service;
        private bool mInitLoadsEnv = true;
        private bool mOwnsService = false;
        private EventHandler mModified;

        /// <summary>
        /// Creates a new MediaExportFileFormatComponent instance for passed Service instance
        /// </summary>
        /// <param name="service"></param>
        public MediaExportFileFormatComponentClr(MediaFileExportService service)
        {
            // The flag records whether construction got to the end. If any step throws, the
            // finally block disposes the half-built component before the exception propagates.
            bool flag = false;
            try
            {
                this.Service = service;
                this.InitializeComponent();
                this.PrvInit();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Creates a new MediaExportFileFormatComponent instance setting up a new MediaFileExportService 
        /// attaching it to passed container
        /// </summary>
        /// <param name="container"></param>
        public MediaExportFileFormatComponentClr(IContainer container)
        {
            bool flag = false;
            try
            {
                this.Service = new MediaFileExportService();
                this.mOwnsService = true;
                // The component is added to the container before its own fields are built. On a
                // later failure, base.Dispose also removes it from that container.
                container.Add(this);
                this.InitializeComponent();
                this.PrvInit();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Creates a new MediaExportFileFormatComponent instance setting up a new MediaFileExportService
        /// </summary>
        public MediaExportFileFormatComponentClr()
        {
            bool flag = false;
            try
            {
                this.Service = new MediaFileExportService();
                this.mOwnsService = true;
                this.InitializeComponent();
                this.PrvInit();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Only resets the initialization state. No settings are loaded until EndInit or Load.
        /// </summary>
        private void PrvInit()
        {
            this.Initialized = false;
        }

        /// <summary>
        /// The service is disposed even when no components container exists. This also disposes a
        /// service passed into the constructor or through AttachService, so a caller who shares one
        /// service must not keep using it afterwards.
        /// </summary>
        private void DisposeComponents()
        {
            MediaFileExportService mFileFormats;
            if (this.components != null)
            {
                this.PrvDispose();
                IContainer components = this.components;
                if (components != null)
                {
                    components.Dispose();
                }
                this.components = null;
            }
            mFileFormats = this.Service;
            if (mFileFormats != null)
            {
                mFileFormats.Dispose();
                this.Service = null;
            }
        }

        /// <summary>
        /// called from environment's ISupportInitialize Interface, should not be used usually
        /// </summary>
        public virtual void BeginInit()
        {
            this.Initialized = false;
        }

        /// <summary>
        /// called from environment's ISupportInitialize Interface, should not be used usually
        /// 
        /// triggers load from env if InitLoadEnv is true
        /// </summary>
        public virtual void EndInit()
        {
            // Initialized is set before loading, so a load that throws still leaves the component
            // marked as initialized.
            this.Initialized = true;
            // Loading is skipped in the designer, or when InitLoadsEnv is false, so designing a
            // form never reads the media settings.
            if (this.Service != null && this.InitLoadsEnv && !Medulla.IsInDesigner)
            {
                this.Service.LoadFromEnvarc();
            }
        }

        /// <summary>
        /// provided to simplify implementation of derived components only  - melveLia internal use
        /// </summary>
        protected virtual void PrvDispose()
        {
        }

        /// <summary>
        /// forwards the Modified event in MediaFileExportService
        /// </summary>
        public event EventHandler Modified
        {
            add
            {
                // Unlike remove, add has no null check and throws once the service has been
                // disposed and cleared.
                this.Service.Modified += value;
                this.mModified += value;
            }
            remove
            {
                this.mModified -= value;
                MediaFileExportService mFileFormats = this.Service;
                if (mFileFormats != null)
                {
                    mFileFormats.Modified -= value;
                }
            }
        }

        /// <summary>
        /// [Default=true]
        /// flags whether Loa d() is automatically called at the end of  the initialization.
        /// IMPORTANT - Set do false on Designer usage
        /// </summary>
        [DefaultValue(true)]
        public bool InitLoadsEnv
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.mInitLoadsEnv;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.mInitLoadsEnv = value;
            }
        }

        /// <summary>
        /// get the actual container of exported file formats
        /// </summary>
        public CommonExportFileFormatCollection FileFormats
        {
            get
            {
                return this.Service.CommonFileFormats;
            }
        }

        /// <summary>
        /// gets the modification counter of the service
        /// </summary>
        [Browsable(false)]
        public int ModifyCount
        {
            get
            {
                return this.Service.ModifyCount;
            }
        }

        /// <summary>
        /// Set and get the ID of the selected Export File Format
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid SelectedFileFormatID
        {
            get
            {
                return this.Service.SelectedCommonID;
            }
            set
            {
                this.Service.SelectedCommonID = value;
            }
        }

        /// <summary>
        /// set and gets the selected Export File Format
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ExportFileFormat SelectedFileFormat
        {
            get
            {
                return this.Service.SelectedCommonFileFormat;
            }
            set
            {
                this.Service.SelectedCommonFileFormat = value;
            }
        }

        /// <summary>
        /// gets the automatically selected Export File Format
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ExportFileFormat AutoSelectedFileFormat
        {
            get
            {
                // An explicit selection wins. Without one, or when the selected ID is not in the
                // collection, the preferred template is returned.
                return this.Service.SelectedCommonFileFormat ?? this.Service.PreferedCommonFileFormat;
            }
        }

        /// <summary>
        /// see implementation of MediaFileExportService
        /// </summary>
        /// <returns></returns>
        public melveLia.pSystemClr.ContainerClr.ModifySectionRecorder NewModifySectionRecorder()
        {
            MediaFileExportService service = this.Service;
            // Without a service this returns an empty recorder instead of null.
            return (service == null) ? new melveLia.pSystemClr.ContainerClr.ModifySectionRecorder() : service.NewModifySectionRecorder();
        }

        /// <summary>
        /// Loads all media.EnvArc Export File Format Profiles into content using melveLia's Transcode Settings that doesn't destroy all of the other existing settings
        /// </summary>
        public void Load()
        {
            MediaFileExportService service = this.Service;
            if (service != null)
            {
                service.LoadFromEnvarc();
            }
        }

        /// <summary>
        /// Saves all current content of this components FileFormats content into media.envarc using properties's "D33.Media" and melveLia's TranscodeFileFormat entries
        /// 
        /// IMPORTANT!!!!!!!!!!!!!!!!!
        /// All SaveToEnvarc options NEVER, ALWAYS, CREATE and even ONE_TIME destroys ALL OTHER CURRENT SETTINGS STORED IN MEDIA.ENV.
        /// </summary>
        public void Save()
        {
            MediaFileExportService service = this.Service;
            if (service != null)
            {
                service.SaveToEnvarc();
            }
        }

        /// <summary>
        /// Manually attaches another MediaFileExportService (MOSTLY NOT NEEDED!) AND LOADS all containg formats
        /// </summary>
        /// <param name="service"></param>
        public void AttachService(MediaFileExportService service)
        {
            // Handlers added earlier through Modified move to the new service. The old service
            // is disposed only when this component created it.
            if (service != this.Service && service != null)
            {
                MediaFileExportService old = this.Service;
                if (old != null && this.mModified != null)
                {
                    foreach (Delegate handler in this.mModified.GetInvocationList())
                    {
                        old.Modified -= (EventHandler)handler;
                        service.Modified += (EventHandler)handler;
                    }
                }
                if (old != null && this.mOwnsService)
                {
                    old.Dispose();
                }
                this.mOwnsService = false;
                this.Service = service;
                service.LoadFromEnvarc();
            }
        }

        /// <summary>
        /// Gets list of video formats for specific export file format
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public ICollection<ExportFormat> VideoFormatFor(ExportFileFormat item)
        {
            ICollection<ExportFormat> result;
            // A codec is looked up only when the template has a container. Every unusable input
            // yields a new empty list and never null, though the codec's own Formats may be null.
            if (this.Service != null && item != null && item.Container != null && item.VideoCodec != null)
            {
                ICollection<ExportFormat> formats = item.VideoCodec.Formats;
                result = formats;
            }
            else
            {
                result = new List<ExportFormat>();
            }
            return result;
        }

        /// <summary>
        /// Gets list of audio formats for specific export file format
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public ICollection<ExportFormat> AudioFormatFor(ExportFileFormat item)
        {
            ICollection<ExportFormat> result;
            if (this.Service != null && item != null && item.Container != null && item.AudioCodec != null)
            {
                ICollection<ExportFormat> formats = item.AudioCodec.Formats;
                result = formats;
            }
            else
            {
                result = new List<ExportFormat>();
            }
            return result;
        }

        /// <summary>
        /// Gets list of video codecs for specific export file format
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public ICollection<ExportCodec> VideoCodecFor(ExportFileFormat item)
        {
            ICollection<ExportCodec> result;
            // Any missing link in the chain returns a new empty list. The returned codec list is
            // otherwise the container's live collection.
            if (this.Service != null && item != null && item.Container != null && item.Container.VideoCodecs != null)
            {
                ICollection<ExportCodec> codecs = item.Container.VideoCodecs;
                result = codecs;
            }
            else
            {
                result = new List<ExportCodec>();
            }
            return result;
        }

        /// <summary>
        /// Gets list of audio codecs for specific export file format
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public ICollection<ExportCodec> AudioCodecFor(ExportFileFormat item)
        {
            ICollection<ExportCodec> result;
            if (this.Service != null && item != null && item.Container != null && item.Container.AudioCodecs != null)
            {
                ICollection<ExportCodec> codecs = item.Container.AudioCodecs;
                result = codecs;
            }
            else
            {
                result = new List<ExportCodec>();
            }
            return result;
        }

        /// <summary>
        /// Trigger the Modified (async) event
        /// </summary>
        public void Touch()
        {
            MediaFileExportService service = this.Service;
            if (service != null)
            {
                service.Touch();
            }
        }
        /// <summary>
        /// Clones fileFormat, add to ExportFileFormat collection and return the clone
        /// </summary>
        /// <param name="fileFormat"></param>
        /// <returns></returns>
        public ExportFileFormat Duplicate(ExportFileFormat fileFormat)
        {
            ExportFileFormat result;
            // Throws on a null fileFormat. The duplicate is added to the collection, so it is part
            // of the content the next Save writes.
            ExportFileFormat duplicate = fileFormat.Duplicate();
            this.FileFormats.Add(duplicate);
            result = duplicate;
            return result;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
