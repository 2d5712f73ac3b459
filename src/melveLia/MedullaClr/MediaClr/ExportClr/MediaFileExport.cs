using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace melveLia.MedullaClr.MediaClr.ExportClr
{
    /// <summary>
    /// Provides Values of the Proper Media.envarc "mediafileexport#" entries
    /// </summary>
    public partial class MediaFileExportService : IDisposable
    {
        /// <summary>
        /// Pointer to the native export service. It is read and released only in members that live
        /// in the other part of this partial class.
        /// </summary>
        private unsafe melveLia.Medulla.Media.IMediaFileExportService* mService;
        private int mLastEnvarcModifyCount;
        private Guid mSelectedCommonID = Guid.Empty;
        /// <summary>
        /// Priority order for PreferedCommonID. The first of these IDs that the loaded common
        /// collection contains wins, so reordering this array changes which template is preferred
        /// by default.
        /// </summary>
        private Guid[] mDefaultIDs =
        {
          MediaCLSID.ExportFormatMP4H264,
          MediaCLSID.ExportFormatMovH264,
          MediaCLSID.ExportFormatMP4Xavc,
          MediaCLSID.ExportFormatAviXDcam,
          MediaCLSID.ExportFormatMov_MJPEG_PCM,
          MediaCLSID.ExportFormatAvi_MJPEG_PCM
        };
        private Dictionary<Guid, ExportFormat> mFormats;
        private Dictionary<Guid, ExportCodec> mCodecs;
        private Dictionary<Guid, ExportContainer> mContainers;
        private Dictionary<Guid, ExportFileFormat> mFileFormats;
        private CommonExportFileFormatCollection mCommonFileFormats;


        // Events  ---------------------

        /// <summary>
        /// triggers when the content or sclicked or default Item has been changed by the user
        /// </summary>
        public event EventHandler Modified;
        /// <summary>
        /// Passes the sender and arguments through unchanged. ForwardModifiedEvent, by contrast,
        /// always substitutes this service as sender.
        /// </summary>
        protected void raise_Modified(Object value0, EventArgs value1)
        {
            // Copies the delegate to a local before the null check, so a handler removed on
            // another thread between the check and the call cannot cause a null invocation.
            EventHandler handler = this.Modified;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }


        // Properties ----------------------------------

        /// <summary>
        /// Use this to detect changes on the Values applied by the Codec System
        /// </summary>
        public int ModifyCount
        {
            // Reads as zero before any load has created the common collection. A caller comparing
            // counts therefore sees one change on the first load.
            get
            {
                CommonExportFileFormatCollection collection = this.mCommonFileFormats;
                return (collection == null) ? 0 : collection.ModifyCount;
            }
        }

        /// <summary>
        /// The currently selected (by the user) Template ID
        /// </summary>
        public Guid SelectedCommonID
        {
            get
            {
                return this.mSelectedCommonID;
            }
            set
            {
                // Assigning the same ID again is a no-op, so redundant assignments never bump the
                // modify count or fire Modified.
                if (this.mSelectedCommonID != value)
                {
                    this.mSelectedCommonID = value;
                    // Touch does nothing while the common collection is still null. Selecting
                    // before the first load stores the ID but signals no change.
                    this.Touch();
                }
            }
        }

        /// <summary>
        /// The Codec/Container/Format-ID that should commonly be used
        /// </summary>
        public Guid PreferedCommonID
        {
            // The defaults are tried in array order. If none is present, the first loaded template
            // is used. With an empty collection the result is Guid.Empty.
            get
            {
                Guid[] defaultIDs = this.mDefaultIDs;
                for (int index = 0; index < defaultIDs.Length; index++)
                {
                    Guid id = defaultIDs[index];
                    // Load is repeated before each access, here and in the getters below. This
                    // keeps every lookup against the current collection rather than a reference
                    // cached earlier in the call.
                    this.Load();
                    if (this.mCommonFileFormats.ContainsID(id))
                    {
                        return id;
                    }
                }
                this.Load();
                if (this.mCommonFileFormats.Count > 0)
                {
                    this.Load();
                    return this.mCommonFileFormats[0].ID;
                }
                return Guid.Empty;
            }
        }

        /// <summary>
        /// The currently selected (by the user) Common File Format
        /// </summary>
        public ExportFileFormat SelectedCommonFileFormat
        {
            get
            {
                this.Load();
                ExportFileFormat result;
                // Checked after Load, so null here means loading produced no collection. The
                // getter then returns null rather than throwing.
                if (this.mCommonFileFormats == null)
                {
                    result = null;
                }
                else
                {
                    Guid selectedCommonID = this.mSelectedCommonID;
                    this.Load();
                    // An ID with no matching template, including Guid.Empty, goes to FindByID as
                    // is. Callers such as AutoSelectedFileFormat rely on a null result to fall
                    // back to the preferred template.
                    result = this.mCommonFileFormats.FindByID(selectedCommonID);
                }
                return result;
            }
            set
            {
                this.Load();
                // A null value, or no loaded collection, clears the selection to Guid.Empty
                // instead of keeping the old one.
                if (this.mCommonFileFormats != null && value != null)
                {
                    this.SelectedCommonID = value.ID;
                }
                else
                {
                    this.SelectedCommonID = Guid.Empty;
                }
            }
        }

        /// <summary>
        /// The Templates that should commonly be used
        /// </summary>
        public ExportFileFormat PreferedCommonFileFormat
        {
            get
            {
                // If PreferedCommonID finds nothing, the lookup below searches for Guid.Empty.
                Guid preferedCommonID = this.PreferedCommonID;
                this.Load();
                return this.mCommonFileFormats.FindByID(preferedCommonID);
            }
        }

        /// <summary>
        /// List of all audio/video Formats (for either video or audio encoding configurations )
        /// </summary>
        public ICollection<ExportFormat> Formats
        {
            get
            {
                // Unlike Containers and FileFormats, this getter and Codecs do not call Load
                // first. Reading them before any load sees whatever the dictionary holds at that
                // time, which may be null.
                return this.mFormats.Values;
            }
        }

        /// <summary>
        /// List of all audio/video Codecs (for either video or audio encoding configurations )
        /// </summary>
        public ICollection<ExportCodec> Codecs
        {
            get
            {
                return this.mCodecs.Values;
            }
        }

        /// <summary>
        /// List of all export result file containers (something like Container menu)
        /// </summary>
        public ICollection<ExportContainer> Containers
        {
            get
            {
                this.Load();
                return this.mContainers.Values;
            }
        }

        /// <summary>
        /// List of ExportFileFormats, Internally should be considered Read-Only
        /// </summary>
        public ICollection<ExportFileFormat> FileFormats
        {
            get
            {
                this.Load();
                // Returns the live dictionary view, so later loads show through it. Editing
                // through it bypasses the modify count.
                return this.mFileFormats.Values;
            }
        }

        /// <summary>
        /// Actual ExportFileFormat collection
        /// </summary>
        public CommonExportFileFormatCollection CommonFileFormats
        {
            get
            {
                this.Load();
                return this.mCommonFileFormats;
            }
        }

        // Implementation ---------------------------

        /// <summary>
        /// Triggers the Modified event
        /// </summary>
        public void Touch()
        {
            CommonExportFileFormatCollection collection = this.mCommonFileFormats;
            if (collection != null)
            {
                // The modify count and the Modified notification come from the collection. The
                // service keeps no counter of its own.
                collection.TouchModifies(true);
            }
        }

        /// <summary>
        /// Return a ModifySectionRecorder for the Media's Export-File-Format Service
        /// </summary>
        /// <returns></returns>
        public melveLia.pSystemClr.ContainerClr.ModifySectionRecorder NewModifySectionRecorder()
        {
            // Before the first load this passes a null collection to the recorder.
            return new melveLia.pSystemClr.ContainerClr.ModifySectionRecorder(this.mCommonFileFormats);
        }

        // //this function should only be used internally!!!
        internal void InitForwardModifiedEvent()
        {
            // Must run only after the common collection exists. A null collection here throws on
            // the subscription line.
            CommonExportFileFormatCollection collection = this.mCommonFileFormats;
            EventHandler value = new EventHandler(this.ForwardModifiedEvent);
            // The member name is spelled this way and must be kept as is.
            collection.Modifiled += value;
        }

        // //this function should only be used internally!!!
        internal void ForwardModifiedEvent(object sender, EventArgs e)
        {
            EventHandler handler = this.Modified;
            if (handler != null)
            {
                // Forwards with this service as sender, so subscribers see the service rather than
                // the inner collection.
                handler(this, e);
            }
        }


        // IDispoable  -------------------------------

        private void PrvDispose()
        {
            this.PrvFinalize();
        }

        #region IDisposable Members

        /// <summary>
        /// Opts this method into catching corrupted-state exceptions under .NET Framework 4.x,
        /// where they otherwise escape managed catch blocks.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in PrvFinalize, so native teardown runs the same way whether
            // called from Dispose or from a finalizer.
            if (disposing)
            {
                this.PrvDispose();
            }
            else
            {
                this.PrvFinalize();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // After an explicit Dispose no finalizer run is needed, so finalization is suppressed.
            GC.SuppressFinalize(this);
        }

        #endregion
    }

    /// <summary>
    /// Represent an audio/video container type (i.e Export Mp4, Export Avi, Export Mp3, etc)
    /// </summary>
    [DebuggerDisplay("Name:{Name}")]
    public class ExportFormat
    {
        private Guid mModuleType;

        private Guid mID;

        private string mName;

        /// <summary>
        /// Creates a new ExportFormat instance for pass internal ID, ModuleType Id and Name
        /// </summary>
        /// <param name="id"></param>
        /// <param name="moduleType"></param>
        /// <param name="name"></param>
        public ExportFormat(Guid id, Guid moduleType, string name)
        {
            this.mID = id;
            this.mModuleType = moduleType;
            this.mName = name;
        }

        /// <summary>
        /// Internal ID
        /// </summary>
        public Guid ID
        {
            get
            {
                return this.mID;
            }
        }

        /// <summary>
        /// Type ID of the Video or Audio Export Plugin
        /// </summary>
        public Guid ModuleType
        {
            get
            {
                return this.mModuleType;
            }
        }

        /// <summary>
        /// Formats' Name whether shown on codec configuration ui
        /// </summary>
        public string Name
        {
            get
            {
                return this.mName;
            }
        }
    }

    /// <summary>
    /// Represent an audio/video encoder type (i.e Export Baseline H.264(AVC), Export Main H.264(AVC), Export AVCintra, Export AVC-Ultra, etc)
    /// </summary>
    [DebuggerDisplay("Name:{Name}")]
    public class ExportCodec
    {
        private Guid mModuleType;
        private Guid mID;
        private string mName;
        private ExportFormat mPreferedFormat;
        /// <summary>
        /// Feeds ExportFileFormat.Enabled: a template is disabled as soon as either of its codecs
        /// reports false here.
        /// </summary>
        private bool mEnabled;
        private bool mSimpleProfileSupported;
        /// <summary>
        /// Stored by reference and not copied, so the owner of the passed collection can change
        /// what Formats shows later.
        /// </summary>
        private ICollection<ExportFormat> mFormats;


        /// <summary>
        /// Create a new ExportCodecconstructor passing all internal paramer
        /// </summary>
        /// <param name="id">internal ID</param>
        /// <param name="moduleType">Type Id of the plugin module</param>
        /// <param name="enabled">state flags whether plugin is enabled</param>
        /// <param name="name">Printable Name of this codec/encoder</param>
        /// <param name="formats">List of encode formats that this plugin supports</param>
        /// <param name="preferedFormat">Default Format and as a fallback format</param>
        /// <param name="simpleProfileSupported">Whether this plugin supports simple profiles</param>
        public ExportCodec(Guid id, Guid moduleType, [MarshalAs(UnmanagedType.U1)] bool enabled, string name, ICollection<ExportFormat> formats, ExportFormat preferedFormat, [MarshalAs(UnmanagedType.U1)] bool simpleProfileSupported)
        {
            this.mID = id;
            this.mModuleType = moduleType;
            this.mName = name;
            this.mEnabled = enabled;
            this.mFormats = formats;
            this.mPreferedFormat = preferedFormat;
            this.mSimpleProfileSupported = simpleProfileSupported;
        }

        /// <summary>
        /// Internal ID
        /// </summary>
        public Guid ID
        {
            get
            {
                return this.mID;
            }
        }

        /// <summary>
        /// Unique Type ID of the codec plugin implementation
        /// </summary>
        public Guid ModuleType
        {
            get
            {
                return this.mModuleType;
            }
        }

        /// <summary>
        /// flags whether the module is enabled
        /// </summary>
        public bool Enabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.mEnabled;
            }
        }

        /// <summary>
        /// Printable name of this codec
        /// </summary>
        public string Name
        {
            get
            {
                return this.mName;
            }
        }

        /// <summary>
        /// List of export formats that are supported by this plugin
        /// </summary>
        public ICollection<ExportFormat> Formats
        {
            get
            {
                return this.mFormats;
            }
        }

        /// <summary>
        /// Default export format instance and as fall back if encoding failed
        /// </summary>
        public ExportFormat PreferedFormat
        {
            get
            {
                return this.mPreferedFormat;
            }
        }

        /// <summary>
        /// Whether this plugin supports simple profiles
        /// </summary>
        public bool SimpleProfileSupported
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.mSimpleProfileSupported;
            }
        }
    }

    /// <summary>
    /// Represent a container type (something like Container menu at export dialog)
    /// </summary>
    [DebuggerDisplay("Name:{Name}  Suffix:{Suffix}")]
    public class ExportContainer
    {
        private Guid mModuleType;

        private Guid mID;

        private string mName;

        private string mSuffix;

        private ExportCodec mPreferedVideoCodec;

        private ExportCodec mPreferedAudioCodec;

        /// <summary>
        /// Both codec lists are kept by reference as passed and may be null. VideoCodecFor and
        /// AudioCodecFor in the component check for null before use.
        /// </summary>
        private ICollection<ExportCodec> mVideoCodecs;

        private ICollection<ExportCodec> mAudioCodecs;


        /// <summary>
        /// Create a new ExportContainer instance passing internal ID, type ID, Name, File suffix, list of video/audio codecs and preferred video/audio codec
        /// 
        /// Common File suffixes are
        ///    avi
        ///    mov
        ///    mpg
        ///    m2v
        ///    mp4
        ///    m4v
        /// </summary>
        /// <param name="id">internal ID</param>
        /// <param name="moduleType">unique type ID of this container plugin</param>
        /// <param name="name">printable name of this container</param>
        /// <param name="suffix">file suffix used for generating video filenames</param>
        /// <param name="vidCodecs">list of video codecs that are available for this container</param>
        /// <param name="audCodecs">list of audio codecs that are available for this container</param>
        /// <param name="preferedVideoCodec">required default video codec if not otherwise set</param>
        /// <param name="preferedAudioCodec">required default audio codec if not otherwise set</param>
        public ExportContainer(Guid id, Guid moduleType, string name, string suffix, ICollection<ExportCodec> vidCodecs, ICollection<ExportCodec> audCodecs, ExportCodec preferedVideoCodec, ExportCodec preferedAudioCodec)
        {
            this.mID = id;
            this.mModuleType = moduleType;
            this.mName = name;
            this.mSuffix = suffix;
            this.mVideoCodecs = vidCodecs;
            this.mAudioCodecs = audCodecs;
            this.mPreferedVideoCodec = preferedVideoCodec;
            this.mPreferedAudioCodec = preferedAudioCodec;
        }

        /// <summary>
        /// internal ID
        /// </summary>
        public Guid ID
        {
            get
            {
                return this.mID;
            }
        }

        /// <summary>
        /// unique type ID of this container plugin
        /// </summary>
        public Guid ModuleType
        {
            get
            {
                return this.mModuleType;
            }
        }

        /// <summary>
        /// printable name of this container
        /// </summary>
        public string Name
        {
            get
            {
                return this.mName;
            }
        }

        /// <summary>
        /// File suffix name used for generating output video files
        /// 
        /// Common file suffixes are
        ///   avi
        ///   mov
        ///   mpg
        ///   m2v
        ///   mp4
        ///   m4v
        /// 
        /// </summary>
        public string Suffix
        {
            get
            {
                return this.mSuffix;
            }
        }

        /// <summary>
        /// Collection of video codecs that are available for this container
        /// </summary>
        public ICollection<ExportCodec> VideoCodecs
        {
            get
            {
                return this.mVideoCodecs;
            }
        }

        /// <summary>
        /// Collection of audio codecs that are available for this container
        /// </summary>
        public ICollection<ExportCodec> AudioCodecs
        {
            get
            {
                return this.mAudioCodecs;
            }
        }

        /// <summary>
        /// Default video codec if not otherwise set
        /// </summary>
        public ExportCodec PreferedVideoCodec
        {
            get
            {
                return this.mPreferedVideoCodec;
            }
        }

        /// <summary>
        /// Default audio codec if not otherwise set
        /// </summary>
        public ExportCodec PreferedAudioCodec
        {
            get
            {
                return this.mPreferedAudioCodec;
            }
        }
    }

    /// <summary>
    /// Represents a template of a complete file export setup (e.g. Container & Codec & Format for audio and video part - or Preset and Profile)
    /// </summary>
    [DebuggerDisplay("Name:{Name} ID:{ID}")]
    public partial class ExportFileFormat
    {
        private Guid mModuleType;
        private Guid mID;
        
        private string mName;
        private bool mReadOnly;
        private ExportContainer mContainer;
        private ExportCodec mVideoCodec;
        private ExportCodec mAudioCodec;
        private ExportFormat mVideoFormat;
        private ExportFormat mAudioFormat;
        private Size mVideoSize;
        /// <summary>
        /// Starts as Guid.Empty, meaning no encode profile has been applied.
        /// </summary>
        private Guid mEncodeProfile = Guid.Empty;

        /// <summary>
        /// Internal ID
        /// </summary>
        public Guid ID
        {
            get
            {
                return this.mID;
            }
        }

        /// <summary>
        /// Flags whether this configuration is enabled. If video codec or audio codec are not available, this configuration gets disabled.
        /// </summary>
        public bool Enabled
        {
            // A missing codec counts as enabled. Only a present codec whose Enabled is false
            // disables the template, so a template with no codecs at all reports true.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ExportCodec videoCodec = this.mVideoCodec;
                bool result;
                if (videoCodec != null && !videoCodec.Enabled)
                {
                    result = false;
                }
                else
                {
                    ExportCodec audioCodec = this.mAudioCodec;
                    result = (audioCodec == null || audioCodec.Enabled);
                }
                return result;
            }
        }

        /// <summary>
        /// Unique type ID of the Media.Render.Export file format plugin
        /// </summary>
        public Guid ModuleType
        {
            get
            {
                return this.mModuleType;
            }
        }

        /// <summary>
        /// Printable name of this transcode template or file format
        /// </summary>
        public string Name
        {
            get
            {
                return this.mName;
            }
            set
            {
                this.mName = value;
            }
        }

        /// <summary>
        /// flags whether the missing information of this template
        /// is missing - i.e this template is fixed by melveLia
        /// </summary>
        public bool ReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.mReadOnly;
            }
        }

        /// <summary>
        /// The container (eg. what Container t click on in the Export dialog)
        /// </summary>
        public ExportContainer Container
        {
            get
            {
                return this.mContainer;
            }
            internal set
            {
                this.mContainer = value;
            }
        }

        /// <summary>
        /// The Video Codec ID (eg. what VideoCodec I chose in the Export dialog)
        /// </summary>
        public ExportCodec VideoCodec
        {
            get
            {
                return this.mVideoCodec;
            }
            internal set
            {
                this.mVideoCodec = value;
            }
        }

        /// <summary>
        /// The Audio Codec ID (eg. what AudioCodec I chose in the Export dialog)
        /// </summary>
        public ExportCodec AudioCodec
        {
            get
            {
                return this.mAudioCodec;
            }
            internal set
            {
                this.mAudioCodec = value;
            }
        }

        /// <summary>
        /// The Video Pixelformat (eg. what VideoFormat I chose in the Export dialog)
        /// </summary>
        public ExportFormat VideoFormat
        {
            get
            {
                return this.mVideoFormat;
            }
            internal set
            {
                this.mVideoFormat = value;
            }
        }

        /// <summary>
        /// The Audio Sample Rate (eg. what AudioFormat I chose in the Export dialog)
        /// </summary>
        public ExportFormat AudioFormat
        {
            get
            {
                return this.mAudioFormat;
            }
            internal set
            {
                this.mAudioFormat = value;
            }
        }

        /// <summary>
        /// The Render Dimension size (eg. pixel size of the output video)
        /// </summary>
        public Size VideoSize
        {
            get
            {
                return this.mVideoSize;
            }
            internal set
            {
                this.mVideoSize = value;
            }
        }

        /// <summary>
        /// The applied Top-Level encode profile Id
        /// </summary>
        public Guid EncodeProfile
        {
            get
            {
                return this.mEncodeProfile;
            }
            internal set
            {
                this.mEncodeProfile = value;
            }
        }

        /// <summary>
        /// Whether Simple Profiles are supported by this transcode
        /// </summary>
        public bool SimpleProfileSupported
        {
            // True if either codec supports simple profiles. Null codecs count as not supporting
            // them.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ExportCodec videoCodec = this.mVideoCodec;
                bool result;
                if (videoCodec != null && videoCodec.SimpleProfileSupported)
                {
                    result = true;
                }
                else
                {
                    ExportCodec audioCodec = this.mAudioCodec;
                    result = (audioCodec != null && audioCodec.SimpleProfileSupported);
                }
                return result;
            }
        }

        /// <summary>
        /// Creates a clone of this instance,
        /// </summary>
        /// <returns></returns>
        public ExportFileFormat Clone()
        {
            // A shallow copy. Container, codecs and formats are shared with the source, and the ID
            // is kept, so the clone stands for the same template. ReadOnly is always cleared so
            // the copy can be edited.
            ExportFileFormat clone;
            clone = new ExportFileFormat();
            clone.mID = this.mID;
            clone.mModuleType = this.mModuleType;
            clone.mReadOnly = false;
            clone.mName = this.mName;
            clone.mContainer = this.mContainer;
            clone.mVideoCodec = this.mVideoCodec;
            clone.mAudioCodec = this.mAudioCodec;
            clone.mVideoFormat = this.mVideoFormat;
            clone.mAudioFormat = this.mAudioFormat;
            clone.mVideoSize = this.mVideoSize;
            clone.mEncodeProfile = this.mEncodeProfile;
            return clone;
        }

        /// <summary>
        /// Creates a clone of this instance, create new Internal ID, resets ReadOnly flag and and concats (+) to name.
        /// </summary>
        /// <returns></returns>
        public ExportFileFormat Duplicate()
        {
            ExportFileFormat duplicate = this.Clone();
            // A fresh ID keeps the duplicate from colliding with its source in ID lookups.
            // Example: "HD 1080" becomes "HD 1080 (+)", and duplicating that gives "HD 1080 (+)
            // (+)".
            duplicate.mID = Guid.NewGuid();
            duplicate.mModuleType = this.mModuleType;
            duplicate.mReadOnly = false;
            string name = this.mName;
            string text = " (+)";
            duplicate.mName = name + text;
            return duplicate;
        }
    }
}
