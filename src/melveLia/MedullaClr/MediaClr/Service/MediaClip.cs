/*
 * Keeps the state of one clip and turns each change into a typed event plus a rise of TouchCount.
 * The source file name lives on the main entry of the parts collection. Crypt settings, camera
 * type, frame packing and orientation live in the lazily created Properties map under MediaParam
 * keys. Most property setters notify, while the copy helpers, Clone, NewInstance and
 * deserialization write fields directly and raise nothing. State is written either as one flat
 * ValueSet with nested sets for slices and parts, or through MedullaSerialization with child
 * enumerations that also carry file and video stream info, and each reader mirrors its writer.
 */
using melveLia;
using melveLia.MedullaClr;
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;

namespace melveLia.MedullaClr.MediaClr.Service
{
    /// <summary>
    /// One clip with its names, ranges, stream info and free properties; the debugger view uses
    /// OutputFileName with its fallback to FileName, and VideoSize reads Size.Empty when there is
    /// no video stream. Dispose only empties the parts collection.
    /// </summary>
    [DebuggerDisplay("FileName: {FileName} Output: {OutputFileName} Video: {VideoSize} Status: {Status}")]
    public partial class MediaClip : IDisposable
    {
        /// <summary>
        /// Stored output name; it may stay null or empty, in which case OutputFileName reports
        /// FileName. The ValueSet writer emits this raw value, not the fallback.
        /// </summary>
        private string mOutputFileName = null;
        private bool mSelected = false;
        /// <summary>
        /// Starts at Unknown, which is 0 and so also the enum's default value.
        /// </summary>
        private StatusType mStatus = StatusType.Unknown;

        /// <summary>
        /// Stream and file descriptions; Clone and NewInstance assign the same object references to
        /// the copy, and only SetMediaInfos, the private setters and deserialization replace them.
        /// </summary>
        private VideoStreamInfo mVideoStreamInf = null;
        private AudioStreamInfo mAudioStreamInf = null;
        private MediaFileInfo mMediaFileInfo = null;

        /// <summary>
        /// Change counter raised by Touch; Clone and NewInstance never copy it, so a copy starts at
        /// 0.
        /// </summary>
        private int mTouchCount = 0;
        /// <summary>
        /// Guid.Empty means no slice is selected; the writer then omits the entry.
        /// </summary>
        private Guid mSelectedSlice = Guid.Empty;
        /// <summary>
        /// Created in Initialize; every constructor calls Initialize first because FileName and
        /// MainPart read through this collection and would fail on null.
        /// </summary>
        private MediaClipPartCollection mParts = null;
        /// <summary>
        /// Created lazily by the Properties getter, so code that reads this field directly must
        /// allow for null, as CopyPropertiesTo and SerializeValue do.
        /// </summary>
        private Dictionary<Guid, object> mProperties = null;

        private void Initialize()
        {
            this.mParts = new MediaClipPartCollection();
        }

        /// <summary>
        /// Both ranges and the offset start Disabled; the writer omits a disabled or invalid
        /// offset, and the reader restores Disabled when it is missing.
        /// </summary>
        private TimeCode mCutInTimeCode = TimeCode.Disabled;
        private TimeCode mCutOutTimeCode = TimeCode.Disabled;
        private TimeCode mMarkInTimeCode = TimeCode.Disabled;
        private TimeCode mMarkOutTimeCode = TimeCode.Disabled;
        private TimeCode mOffsetTimeCode = TimeCode.Disabled;
        /// <summary>
        /// Unlike mParts this collection comes from a field initializer; Clone replaces it with a
        /// copy and NewInstance with the source's own instance.
        /// </summary>
        private MediaTimeSliceCollection mTimeSlices = new MediaTimeSliceCollection();

        //---------------------------------------------------------------------------------------
        #region Constructors
        //---------------------------------------------------------------------------------------
        public MediaClip(string fileName, Guid gid)
        {
            // Parts must exist before MainPart is used below.
            this.Initialize();

            // Takes the caller's key as is, so two clips built this way may share a GID.
            this.GID = gid;

            // A null or empty name leaves the main part's name as the part starts out; the
            // assignment goes to the part directly, so construction raises no FileNameChanged and
            // no Touch.
            if (!string.IsNullOrEmpty(fileName))
            {
                this.MainPart.FileName = fileName;
            }
        }

        public MediaClip(string fileName, string outputFileName)
        {
            this.Initialize();
            this.mOutputFileName = outputFileName;
            // Every clip made through this constructor, and through the two that chain to it, gets
            // a fresh GID.
            this.GID = Guid.NewGuid();

            if (!string.IsNullOrEmpty(fileName))
            {
                this.MainPart.FileName = fileName;
            }
        }

        /// <summary>
        /// Passes an empty output name, so OutputFileName falls back to FileName.
        /// </summary>
        public MediaClip(string fileName)
            : this(fileName, "")
        {
        }

        /// <summary>
        /// Ends in a clip with no names and a new GID; Clone and NewInstance start from this.
        /// </summary>
        public MediaClip()
            : this("")
        {
        }

        ~MediaClip()
        {
            // Passing false does nothing in Dispose(bool), so finalization never touches the parts
            // collection.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                // Only the disposing path clears parts. Because NewInstance hands out the same
                // Parts collection, disposing either clip empties it for both.
                if (this.mParts != null)
                {
                    this.mParts.Clear();
                }
            }
        }

        /// <summary>
        /// Builds a separate copy: slices and parts are cloned and properties go into a new map,
        /// while the file and stream info objects are the same references. A non-strict copy keeps
        /// the fresh GID from the parameterless constructor, and strict also copies the GID.
        /// Selected, Tag, TouchCount and event subscribers are not carried over.
        /// </summary>
        public MediaClip Clone(bool strict)
        {
            MediaClip clip = new MediaClip();

            clip.mMediaFileInfo = this.mMediaFileInfo;
            clip.mVideoStreamInf = this.mVideoStreamInf;
            clip.mAudioStreamInf = this.mAudioStreamInf;
            // Copies the getter result, so a source with no stored output name gives the copy an
            // explicit output name equal to the source file name.
            clip.mOutputFileName = this.OutputFileName;
            clip.mStatus = this.mStatus;

            clip.mTimeSlices = this.TimeSlices.Clone();
            clip.mSelectedSlice = this.SelectedSlice;
            // Replaces the parts created by the constructor, so the copy's MainPart and FileName
            // come from the cloned collection.
            clip.mParts = this.Parts.Clone();

            if (strict == true)
            {
                clip.GID = this.GID;
            }

            // Both copies write fields directly and raise no events; the new clip has no property
            // map yet, so CopyPropertiesTo creates one and cannot meet a duplicate key.
            this.CopyTimeValuesTo(clip);
            this.CopyPropertiesTo(clip);

            return clip;
        }

        /// <summary>
        /// Works like Clone, except that slices, parts and the property map are the very same
        /// instances, so an edit through one clip, including Dispose clearing parts, shows in the
        /// other.
        /// </summary>
        public MediaClip NewInstance(bool strict)
        {
            MediaClip clip = new MediaClip();

            clip.mMediaFileInfo = this.mMediaFileInfo;
            clip.mVideoStreamInf = this.mVideoStreamInf;
            clip.mAudioStreamInf = this.mAudioStreamInf;
            clip.mOutputFileName = this.OutputFileName;
            clip.mStatus = this.mStatus;

            clip.mTimeSlices = this.TimeSlices;
            clip.mSelectedSlice = this.SelectedSlice;
            clip.mParts = this.Parts;

            if (strict == true)
            {
                clip.GID = this.GID;
            }

            this.CopyTimeValuesTo(clip);
            // Shares the map even when it is null; in that case the first Properties access on
            // each clip creates a separate map.
            clip.mProperties = this.mProperties;

            return clip;
        }

        public MediaClip Clone()
        {
            // Non-strict, so the copy gets a new GID.
            return this.Clone(false);
        }
        #endregion

        //---------------------------------------------------------------------------------------
        #region Events
        //---------------------------------------------------------------------------------------
        [Description("Zeigte eine Veränderung der Eigenschaft 'FileName' oder 'OutputFileName' an")]
        public event EventHandler FileNameChanged;
        /// <summary>
        /// Raised by SetMediaInfos when the file or stream info differs;
        /// SetMediaInfos_DontRiseEvent never raises it.
        /// </summary>
        public event EventHandler MediaOrStreamChanged;
        [Description("Zeigte eine Veränderung der Eigenschaft 'CutInTimeCode' bzw. 'CutOutTimeCode' an")]
        public event EventHandler TimeRangeChanged;
        [Description("Zeigte eine Veränderung der Eigenschaft 'MarkInTimeCode' bzw. 'MarkOutTimeCode' an")]
        public event EventHandler MarkRangeChanged;
        [Description("Zeigte eine Veränderung der Eigenschaft 'Selected' an")]
        public event EventHandler SelectedChanged;
        [Description("Zeigte eine Veränderung der Eigenschaft 'Status' an")]
        public event EventHandler StatusChanged;
        [Description("Veränderungszähler 'TouchCount' wurde erhöht")]
        public event EventHandler TouchCountChanged;
        [Description("Zeigte eine Veränderung der Eigenschaft 'OffsetTimeCode' an")]
        public event EventHandler OffsetTimeCodeChanged;
        [Description("Zeigte eine Veränderung der Eigenschaften 'CryptType' oder 'CryptKey' an")]
        public event EventHandler CryptChanged;
        [Description("Zeigte eine Veränderung der Eigenschaften 'Properties' an")]
        public event EventHandler PropertiesChanged;
        /// <summary>
        /// Raised only through FirePartsChangedEvent; GetPartAt and edits to the collection do not
        /// raise it.
        /// </summary>
        [Description("Elemente 'Parts' oder deren Properties wurden verändert")]
        public event EventHandler PartsChanged; 

        /// <summary>
        /// Each On method raises its event with the clip as sender only when there is a subscriber;
        /// they are public so outside code can raise them, and none of them calls Touch.
        /// </summary>
        public void OnStatusChanged(EventArgs e)
        {
            if (this.StatusChanged != null)
            {
                this.StatusChanged(this, e);
            }
        }

        public void OnSelectedChanged(EventArgs e)
        {
            if (this.SelectedChanged != null)
            {
                this.SelectedChanged(this, e);
            }
        }

        public void OnTimeRangeChanged(EventArgs e)
        {
            if (this.TimeRangeChanged != null)
            {
                this.TimeRangeChanged(this, e);
            }
        }

        public void OnMarkRangeChanged(EventArgs e)
        {
            if (this.MarkRangeChanged != null)
            {
                this.MarkRangeChanged(this, e);
            }
        }

        public void OnMediaOrStreamChangedChanged(EventArgs e)
        {
            if (this.MediaOrStreamChanged != null)
            {
                this.MediaOrStreamChanged(this, e);
            }
        }

        public void OnFileNameChanged(EventArgs e)
        {
            if (this.FileNameChanged != null)
            {
                this.FileNameChanged(this, e);
            }
        }

        public void OnOffsetTimeCodeChanged(EventArgs e)
        {
            if (this.OffsetTimeCodeChanged != null)
            {
                this.OffsetTimeCodeChanged(this, e);
            }
        }

        public void OnTouchCountChanged(EventArgs e)
        {
            if (this.TouchCountChanged != null)
            {
                this.TouchCountChanged(this, e);
            }
        }

        public void OnCryptChanged(EventArgs e)
        {
            if (this.CryptChanged != null)
            {
                this.CryptChanged(this, e);
            }
        }

        public void OnPropertiesChanged(EventArgs e)
        {
            if (this.PropertiesChanged != null)
            {
                this.PropertiesChanged(this, e);
            }
        }

        public void OnPartsChanged(EventArgs e)
        {
            if (this.PartsChanged != null)
            {
                this.PartsChanged(this, e);
            }
        }
        #endregion

        //---------------------------------------------------------------------------------------
        #region Public Variables
        //---------------------------------------------------------------------------------------
        // Quelldatei
        public string FileName
        {
            // Reads and writes the main part, so the value follows whatever Parts.Main currently
            // is.
            get { return this.MainPart.FileName; }
            set
            {
                // Only a real change raises FileNameChanged, then Touch; handlers run while
                // TouchCount still holds the old value.
                if (this.MainPart.FileName != value)
                {
                    this.MainPart.FileName = value;
                    this.OnFileNameChanged(EventArgs.Empty);
                    this.Touch();
                }
            }
        }

        // Ausgabedatei
        public string OutputFileName
        {
            // For a clip built with "a.mp4" and no output name this returns "a.mp4".
            get { return string.IsNullOrEmpty(this.mOutputFileName) ? this.FileName : this.mOutputFileName; }
            set
            {
                // Compares with the stored field, not the fallback: setting the value the getter
                // already returns stores it explicitly and still raises FileNameChanged, and
                // replacing null with an empty string also counts as a change.
                if (this.mOutputFileName != value)
                {
                    this.mOutputFileName = value;
                    this.OnFileNameChanged(EventArgs.Empty);
                    this.Touch();
                }
            }
        }

        // Key (Guid)
        public Guid GID { get; internal set; }

        // Markiert ob Clip im ClipCenter-Window selektiert ist
        public bool Selected 
        {
            get { return this.mSelected; }
            // DeserializeValue sets the flag through this setter, so loading can raise
            // SelectedChanged and Touch.
            set
            {
                if (this.mSelected != value)
                {
                    this.mSelected = value;
                    this.OnSelectedChanged(EventArgs.Empty);
                    this.Touch();
                }
            }
        }

        // Aktueller Status
        [XmlIgnore]
        public StatusType Status 
        {
            // Left out of XML and of both value-set writers, so status exists only in memory;
            // Clone and NewInstance copy it.
            get { return this.mStatus; }
            set 
            {
                if (this.mStatus != value)
                {
                    this.mStatus = value;
                    this.OnStatusChanged(EventArgs.Empty);
                    this.Touch();
                }
            }
        }
            
        // Schnitt-Start
        public TimeCode CutInTimeCode
        {
            get { return this.mCutInTimeCode; }
            set 
            {
                // Each time-code setter compares with !=, raises its range event, then calls
                // Touch; SetCutInOut changes both ends with one event and one Touch instead of
                // two.
                if (this.mCutInTimeCode != value)
                {
                    this.mCutInTimeCode = value;
                    this.OnTimeRangeChanged(EventArgs.Empty);
                    this.Touch();
                }
            }
        }

        // Schnitt-Ende
        public TimeCode CutOutTimeCode
        {
            get { return this.mCutOutTimeCode; }
            set
            {
                if (this.mCutOutTimeCode != value)
                {
                    this.mCutOutTimeCode = value;
                    this.OnTimeRangeChanged(EventArgs.Empty);
                    this.Touch();
                }
            }
        }

        // Markierungs-Start
        public TimeCode MarkInTimeCode
        {
            get { return this.mMarkInTimeCode; }
            set
            {
                // The mark range raises MarkRangeChanged, separate from the cut range's
                // TimeRangeChanged.
                if (this.mMarkInTimeCode != value)
                {
                    this.mMarkInTimeCode = value;
                    this.OnMarkRangeChanged(EventArgs.Empty);
                    this.Touch();
                }
            }
        }

        // Markierungs-Ende
        public TimeCode MarkOutTimeCode
        {
            get { return this.mMarkOutTimeCode; }
            set
            {
                if (this.mMarkOutTimeCode != value)
                {
                    this.mMarkOutTimeCode = value;
                    this.OnMarkRangeChanged(EventArgs.Empty);
                    this.Touch();
                }
            }
        }

        // Offset in Output zur Synchronisierung
        public TimeCode OffsetTimeCode
        {
            get { return this.mOffsetTimeCode; }
            set
            {
                if (this.mOffsetTimeCode != value)
                {
                    // A Disabled offset is also what the reader assigns when no offset was stored.
                    this.mOffsetTimeCode = value;
                    this.OnOffsetTimeCodeChanged(EventArgs.Empty);
                    this.Touch();
                }
            }
        }

        // 'Video'-Stream Info
        public VideoStreamInfo VideoStreamInf
        {
            get { return this.mVideoStreamInf; }
            // Private setter; outside code changes stream info only through SetMediaInfos, which
            // also decides on MediaOrStreamChanged.
            private set { this.mVideoStreamInf = value; }
        }

        // 'Audio'-Stream Info
        public AudioStreamInfo AudioStreamInf
        {
            get { return this.mAudioStreamInf; }
            private set { this.mAudioStreamInf = value; }
        }

        // Hat es einen 'Video'-Stream
        [XmlIgnore]
        public bool HasVideoStream
        {
            get { return (this.VideoStreamInf != null); }
        }

        // Hat es einen 'Audio'-Stream
        [XmlIgnore]
        public bool HasAudioStream
        {
            get { return (this.AudioStreamInf != null); }
        }

        // (Video-)Duration als TimeCode
        [XmlIgnore]
        public TimeCode VideoDurationTimeCode
        {
            // Reports TimeCode.Zero, not Disabled, when there is no video stream.
            get { return this.VideoStreamInf == null ? TimeCode.Zero : this.VideoStreamInf.Duration; }
        }

        // Auflösung/Größe (Video)
        [XmlIgnore]
        public Size VideoSize
        {
            get { return this.VideoStreamInf == null ? Size.Empty : this.VideoStreamInf.Size; }
        }

        // Media-File-Infos
        public MediaFileInfo MediaFileInf
        {
            get { return this.mMediaFileInfo; }
            private set { this.mMediaFileInfo = value; }
        }

        // Für Xml serialisierung
        [XmlElement("GID")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public Guid XmlGID
        {
            // Public mirror of GID so that XmlSerializer, which needs a public getter and setter,
            // can round-trip the key; hidden from designers and code completion.
            get { return this.GID; }
            set { this.GID = value; }
        }

        // touch-Counter
        public int TouchCount
        {
            get { return this.mTouchCount; }
            private set 
            {
                // Touch always passes a different number, so every Touch raises TouchCountChanged.
                if (this.mTouchCount != value)
                {
                    this.mTouchCount = value;
                    this.OnTouchCountChanged(EventArgs.Empty);
                }
            }
        }

        // frei verwendbares Objekt
        [XmlIgnore]
        public object Tag { get; set; }

        // CryptType
        public Guid CryptType
        {
            get
            {
                // Reading goes through Properties, which creates the map if needed; a missing key
                // gives Guid.Empty, and a non-Guid value under the key makes the cast throw.
                Dictionary<Guid, object> p = this.Properties;

                return !p.ContainsKey(MediaParam.MediaCryptType) ? Guid.Empty : (Guid)p[MediaParam.MediaCryptType];
            }

            set
            {
                // Setting Guid.Empty on a clip without the key counts as no change and stores
                // nothing.
                if (this.CryptType != value)
                {
                    this.Properties[MediaParam.MediaCryptType] = value;
                    this.OnCryptChanged(EventArgs.Empty);
                    this.Touch();
                }
            }
        }

        // CryptTKey
        public string CryptKey
        {
            get
            {
                Dictionary<Guid, object> p = this.Properties;

                // A missing key reads as an empty string, so assigning "" to such a clip stores
                // nothing and raises no event.
                return !p.ContainsKey(MediaParam.MediaCryptKey) ? "" : (string)p[MediaParam.MediaCryptKey];
            }

            set
            {
                if (this.CryptKey != value)
                {
                    this.Properties[MediaParam.MediaCryptKey] = value;
                    this.OnCryptChanged(EventArgs.Empty);
                    this.Touch();
                }
            }
        }

        // TimeSlices
        public MediaTimeSliceCollection TimeSlices
        {
            // Read-only reference; callers edit the collection itself, which raises nothing on the
            // clip.
            get { return this.mTimeSlices; }
        }

        // selected TimeSlice
        public Guid SelectedSlice
        {
            get { return this.mSelectedSlice; }
            // Plain setter with no event and no Touch.
            set { this.mSelectedSlice = value; }
        }

        // Parts
        public MediaClipPartCollection Parts
        {
            get { return this.mParts; }
        }

        // Main-Part
        public MediaClipPart MainPart
        {
            // FileName reads and writes through this entry.
            get { return this.mParts.Main; }
        }

        // Allgemeine Property-Map
        [XmlIgnore]
        public Dictionary<Guid, object> Properties
        {
            get
            {
                // The map is created on first access, even by a plain read such as CryptType or
                // PropertiesToArray.
                if (this.mProperties == null)
                {
                    this.mProperties = new Dictionary<Guid, object>();
                }

                return this.mProperties;
            }
        }

        // versucht das Property 'CameraType' zu holen
        public bool TryGetCameraType(out Guid value)
        {
            // Unboxes the stored value, so a non-Guid value under this key throws.
            if (!this.Properties.ContainsKey(MediaParam.ValueType_CameraTypeProperty))
            {
                value = Guid.Empty;
                return false;
            }
            value = (Guid)this.Properties[MediaParam.ValueType_CameraTypeProperty];
            return true;
        }

        // setzte das Property 'CameraType'
        public bool SetCameraType(Guid value, bool riseEvent = true)
        {
            // A missing key counts as a change even for Guid.Empty, so the first call always
            // stores a value and returns true. Touch runs before PropertiesChanged here, the
            // reverse of the property setters, and riseEvent false skips only the event.
            Guid current;
            bool change = true;

            if (this.TryGetCameraType(out current) && value == current)
            {
                change = false;
            }

            if (change == true)
            {
                this.Properties[MediaParam.ValueType_CameraTypeProperty] = value;
                this.Touch();

                if (riseEvent == true)
                {
                    this.OnPropertiesChanged(EventArgs.Empty);
                }
            }

            return change;
        }

        // sucht nach einem beliebigen Wert
        public bool TryGetProperty(Guid propertyKey, out object value)
        {
            // A stored null comes back as true with a null value, so the return value, not null,
            // tells whether the key exists.
            if (!this.Properties.ContainsKey(propertyKey))
            {
                value = null;
                return false;
            }

            value = this.Properties[propertyKey];
            return true;
        }

        // versucht das Property 'FramePacking' abzurufen
        public bool TryGetFramePacking(out Guid value)
        {
            // Same pattern as TryGetCameraType under the frame packing key.
            if (!this.Properties.ContainsKey(MediaParam.ValueType_FramePackingProperty))
            {
                value = Guid.Empty;
                return false;
            }
            value = (Guid)this.Properties[MediaParam.ValueType_FramePackingProperty];
            return true;
        }

        // setzt das Property 'FramePacking'
        public bool SetFramePacking(Guid value, bool riseEvent = true)
        {
            Guid current;
            bool change = true;

            // Same rules as SetCameraType: a missing key counts as a change, and Touch comes
            // before the optional event.
            if (this.TryGetFramePacking(out current) && value == current)
            {
                change = false;
            }

            if (change == true)
            {
                this.Properties[MediaParam.ValueType_FramePackingProperty] = value;
                this.Touch();

                if (riseEvent == true)
                {
                    this.OnPropertiesChanged(EventArgs.Empty);
                }
            }

            return change;
        }

        // versucht das Property 'MediaParam.DisplayOrientation' abzurufen
        public bool TryGetDisplayOrientation(out Guid value)
        {
            // Same pattern as the other typed readers; a non-Guid value throws on the cast.
            if (!this.Properties.ContainsKey(MediaParam.DisplayOrientation))
            {
                value = Guid.Empty;
                return false;
            }

            value = (Guid)this.Properties[MediaParam.DisplayOrientation];
            return true;
        }

        // setzt das Property 'MediaParam.DisplayOrientation'
        public bool SetDisplayOrientation(Guid value, bool riseEvent = true)
        {
            Guid current;
            bool change = true;

            // Same rules as SetCameraType under the orientation key.
            if (this.TryGetDisplayOrientation(out current) && value == current)
            {
                change = false;
            }

            if (change == true)
            {
                this.Properties[MediaParam.DisplayOrientation] = value;
                this.Touch();

                if (riseEvent == true)
                {
                    this.OnPropertiesChanged(EventArgs.Empty);
                }
            }

            return change;
        }
        #endregion

        //---------------------------------------------------------------------------------------
        #region Private Functions
        //---------------------------------------------------------------------------------------
        private static void CopyProperties(Dictionary<Guid, object> from, Dictionary<Guid, object> to)
        {
            // Uses Add, so a key already present in the target throws ArgumentException; values
            // are assigned rather than cloned, so reference-type values are shared by both maps.
            foreach (Guid key in from.Keys)
            {
                to.Add(key, from[key]);
            }
        }
        #endregion

        //---------------------------------------------------------------------------------------
        #region Public Functions
        //---------------------------------------------------------------------------------------
        // Nach Änderung aufrufen
        public void Touch()
        { 
            // Raises TouchCountChanged through the private setter; the notifying setters call this
            // after their own event.
            this.TouchCount++; 
        }

        // löst das PartsChanged-Event aus
        public void FirePartsChangedEvent()
        {
            // The class raises PartsChanged nowhere else, so code that edits Parts or calls
            // GetPartAt calls this itself.
            this.OnPartsChanged(EventArgs.Empty);
        }

        // holt den absoluten Pfad der Datei (MediaPath)
        public string GetFullFileName()
        {
            // Resolves the raw FileName, not OutputFileName, through MediaSingletonComponent.
            return MediaSingletonComponent.SolveMediaPath(this.FileName);
        }

        // kopiert die Properties
        public void CopyPropertiesTo(Dictionary<Guid, object> target)
        {
            // Does nothing when this clip never created a map or the target is null; keys already
            // in the target throw from CopyProperties.
            if (this.mProperties != null)
            {
                if (target != null)
                {
                    MediaClip.CopyProperties(this.mProperties, target);
                }
            }
        }

        // kopiert die Properties
        public void CopyPropertiesTo(MediaClip target)
        {
            // Skips a null target, the clip itself and a clip without its own map; the target's
            // map is created when needed, but no PropertiesChanged and no Touch follow.
            if (target != null && this.mProperties != null && this != target)
            {
                if (target.mProperties == null)
                {
                    target.mProperties = new Dictionary<Guid, object>();
                }

                MediaClip.CopyProperties(this.mProperties, target.mProperties);
            }
        }

        // kopiert die TimeCode-Werte in den Ziel-Clip
        public void CopyTimeValuesTo(MediaClip target)
        {
            // Writes all five time codes straight into fields, so the target raises no range
            // events and its TouchCount stays as it was.
            if (target != null && this != target)
            {
                target.mMarkInTimeCode = this.mMarkInTimeCode;
                target.mMarkOutTimeCode = this.mMarkOutTimeCode;
                target.mCutInTimeCode = this.mCutInTimeCode;
                target.mCutOutTimeCode = this.mCutOutTimeCode;
                target.mOffsetTimeCode = this.mOffsetTimeCode;
            }
        }

        // Part holen (ggf. erstellen)
        public MediaClipPart GetPartAt(int index, bool create)
        {
            // With create true, appends empty parts until the index exists: with Count 1 and index
            // 3 it adds three parts and returns the fourth. With create false an index past the end
            // gives null. No Touch or PartsChanged follows.
            if (create == false && index >= this.mParts.Count)
            {
                return null;
            }

            while (index >= this.mParts.Count)
            {
                this.mParts.Add(new MediaClipPart());
            }

            return this.mParts[index];
        }

        // PropertyMap umwandeln
        public ValueItem[] PropertiesToArray()
        { 
            // Entries appear in the dictionary's enumeration order; a map that is empty or was
            // never created gives an empty array, and in the second case the map is created.
            ValueItem[] items = new ValueItem[this.Properties.Count];

            int i=0;
            foreach (Guid key in this.Properties.Keys)
            {
                items[i] = new ValueItem(key, this.Properties[key]);
                i++;
            }

            return items;
        }
        #endregion

        //---------------------------------------------------------------------------------------
        #region Internal Functions
        //---------------------------------------------------------------------------------------
        // erzwinge eine neue GID
        public void ForceOverwriteGID(Guid gid)
        {
            // Replaces the key with no event and no Touch.
            this.GID = gid;
        }

        // setzt alle MediaInfos
        private bool _SetMediaInfos(int riseEvent, MediaFileInfo mi, VideoStreamInfo vi, AudioStreamInfo ai)
        {          
            // change is true when any of the three pairs differs by the static Equals comparison;
            // the new values are stored even when nothing changed.
            bool change = !(MediaFileInfo.Equals(this.MediaFileInf, mi) &&
                            VideoStreamInfo.Equals(this.VideoStreamInf, vi) &&
                            AudioStreamInfo.Equals(this.AudioStreamInf, ai));

            this.MediaFileInf = mi;
            this.VideoStreamInf = vi;
            this.AudioStreamInf = ai;

            // A positive riseEvent always raises, 0 raises only on change and a negative value
            // never raises; SetMediaInfos passes 0 and SetMediaInfos_DontRiseEvent passes -1. No
            // path calls Touch.
            if (riseEvent > 0 || (riseEvent == 0 && change == true))
            {
                this.OnMediaOrStreamChangedChanged(EventArgs.Empty);
            }

            return change;
        }

        // setzt alle MediaInfos (ohne event auszulösen)
        public bool SetMediaInfos_DontRiseEvent(MediaFileInfo mi, VideoStreamInfo vi, AudioStreamInfo ai)
        {
            // Returns whether anything changed, so the caller can react without the event.
            return _SetMediaInfos(-1, mi, vi, ai);
        }

        // setzt alle MediaInfos
        public void SetMediaInfos(MediaFileInfo mi, VideoStreamInfo vi, AudioStreamInfo ai)
        {
            _SetMediaInfos(0, mi, vi, ai);
        }

        // setze In/Out
        public void SetCutInOut(TimeCode cutIn, TimeCode cutOut)
        {
            bool change = false;

            // One test covers both ends, so changing either raises a single TimeRangeChanged and
            // one Touch.
            if (this.mCutInTimeCode != cutIn || this.mCutOutTimeCode != cutOut)
            {
                change = true;
                this.mCutInTimeCode = cutIn;
                this.mCutOutTimeCode = cutOut;
            }

            if (change == true)
            {
                this.OnTimeRangeChanged(EventArgs.Empty);
                this.Touch();
            }
        }

        // setze Markierung In/Out
        public void SetMarkInOut(TimeCode markIn, TimeCode markOut)
        {
            bool change = false;

            // Same single-event rule for the mark range with MarkRangeChanged.
            if (this.mMarkInTimeCode != markIn || this.mMarkOutTimeCode != markOut)
            {
                change = true;
                this.mMarkInTimeCode = markIn;
                this.mMarkOutTimeCode = markOut;
            }

            if (change == true)
            {
                this.OnMarkRangeChanged(EventArgs.Empty);
                this.Touch();
            }
        }
        #endregion

        //---------------------------------------------------------------------------------------
        #region Serialization/Medulla Service
        //---------------------------------------------------------------------------------------
        // erzeugt einen i32 (rund 1/5000)
        private static int SerPackI32(int a, int b)
        { 
            // Keeps the low 15 bits of each value, a in bits 0 to 14 and b in bits 16 to 30.
            // Example: longitude 1.5 and latitude 0.25 scaled by 5000 give 7500 and 1250, packed
            // as 7500 | (1250 << 16) = 81927500. Only 0 to 32767 pass through unchanged.
            return (a & 0x7fff) | ((b & 0x7fff) << 16); 
        }

        // entpackt einen i32 (rund 1/5000)
        private static void SerUnPackI32(int v, out int a, out int b)
        { 
            // Reverses SerPackI32: 81927500 gives a = 7500 and b = 1250.
            a = v & 0x7fff;
            b = (v >> 16) & 0x7fff; 
        }

        // TimeSlice serialisieren
        private void SerializeTimeSlices(ValueSet elements)
        {
            // Nothing is written for an empty collection; the reader skips the missing key and
            // leaves the existing slices as they are.
            if (this.TimeSlices.Count > 0)
            {
                // The nested set is disposed when the block ends, after SetValueSet has been
                // called with it.
                using (ValueSetObject vs = new ValueSetObject())
                {
                    vs.Create();
                    this.TimeSlices.SerializeValue(vs);                
                    elements.SetValueSet(MediaParam.MediaObjectValue_TimeSliceCollection, vs);
                }
            }
        }

        // TimeSlice deserialisieren
        private void DeserializeTimeSlices(ValueSet elements)
        {
            // Loads into the existing collection rather than a new one.
            if (elements.Contains(MediaParam.MediaObjectValue_TimeSliceCollection))
            {
                using (ValueSet vs = elements.GetValueSet(MediaParam.MediaObjectValue_TimeSliceCollection))
                {
                    this.TimeSlices.DeserializeValue(vs);
                }
            }
        }

        // ClipParts serialisieren
        private void SerializeClipParts(ValueSet elements)
        {
            // Same pattern as the time slices, under the part collection key.
            if (this.Parts.Count > 0)
            {
                using (ValueSetObject vs = new ValueSetObject())
                {
                    vs.Create();
                    this.Parts.SerializeValue(vs);
                    elements.SetValueSet(MediaParam.MediaObjectValue_MediaClipPartCollection, vs);
                }
            }
        }

        // ClipParts deserialisieren
        private void DeserializeClipParts(ValueSet elements)
        {
            if (elements.Contains(MediaParam.MediaObjectValue_MediaClipPartCollection))
            {
                using (ValueSet vs = elements.GetValueSet(MediaParam.MediaObjectValue_MediaClipPartCollection))
                {
                    this.Parts.DeserializeValue(vs);
                }
            }
        }

        // serialisierung (value)
        private void SerializeValue(ValueSet elements, ExportMediaClipCollectionInfo info)
        {
            // Looks up per-clip overrides by GID; a null info, a null ClipOverwrite map or no
            // entry for this GID all mean no override.
            ExportMediaClipInfo overwriteInfo = (info == null || info.ClipOverwrite == null) ? null : 
                info.ClipOverwrite.ContainsKey(this.GID) ? info.ClipOverwrite[this.GID] : null;

            // Starts from the stored output name, not the OutputFileName fallback, so an empty
            // value round-trips as empty.
            string clipFileName = this.FileName;
            string clipOutputFileName = this.mOutputFileName;

            // Only non-empty override names replace the clip's own.
            if (overwriteInfo != null)
            {
                if (string.IsNullOrEmpty(overwriteInfo.FileName) == false)
                {
                    clipFileName = overwriteInfo.FileName;
                }

                if (string.IsNullOrEmpty(overwriteInfo.OutFileName) == false)
                {
                    clipOutputFileName = overwriteInfo.OutFileName;
                }
            }

            elements.SetBool(MediaParam.ID_Selected, this.Selected);
            elements.SetGuid(MediaParam.ID_ClipID, this.GID);

            // für plugins... Daten liefern
            elements.SetGuid(Medulla.ValueKey_DataType, MediaParam.MediaObjectValue_Clip);
            // The source name goes out twice, under the path key and under the file name key;
            // DeserializeValue reads back only the file name key.
            elements.SetString(MediaParam.MediaObjectValue_Path, clipFileName);
            elements.SetString(MediaParam.ID_FileName, clipFileName);
            elements.SetString(MediaParam.ID_OutFileName, clipOutputFileName);
            // The name comes from the clip's own OutputFileName with its fallback and ignores any
            // override; "out/take1.mp4" becomes "take1.mp4".
            elements.SetString(Medulla.ValueKey_Name, Path.GetFileName(this.OutputFileName));

            MedullaMedia.SetTimeCode(elements, MediaParam.ID_CutInTime, this.mCutInTimeCode);
            MedullaMedia.SetTimeCode(elements, MediaParam.ID_CutOutTime, this.mCutOutTimeCode);
            MedullaMedia.SetTimeCode(elements, MediaParam.ID_MarkInTime, this.mMarkInTimeCode);
            MedullaMedia.SetTimeCode(elements, MediaParam.ID_MarkOutTime, this.mMarkOutTimeCode);

            // A disabled or invalid offset is left out; DeserializeValue turns a missing offset
            // back into Disabled.
            if (TimeCode.IsDisabledOrInvalid(this.mOffsetTimeCode) == false)
            {
                MedullaMedia.SetTimeCode(elements, MediaParam.ID_OffsetTimeCode, this.mOffsetTimeCode);
            }

            // Crypt settings are written by this loop as well, because they are stored in the
            // property map.
            if (this.mProperties != null)
            {
                foreach (KeyValuePair<Guid, object> pair in this.mProperties)
                {
                    Guid key = pair.Key;
                    object value = pair.Value;

                    // Null values and types other than string, int, float, double and Guid are not
                    // written, apart from the spherical metric handled below.
                    if (value != null)
                    {
                        // The spherical key is tested before any type test and packed into one
                        // SINT32 at a scale of 5000; the int cast truncates toward zero.
                        if (key == MediaParam.ValueType_SphericalVideoCaptureMetricProperty)
                        {
                            SphericalVideoCaptureMetric s = (SphericalVideoCaptureMetric)value;

                            elements.SetSINT32(key, MediaClip.SerPackI32((int)(s.Longitude * 5000f), (int)(s.Latitude * 5000f)));
                        }
                        else if (value is string)
                        {
                            elements.SetString(key, (string)value);
                        }
                        else if (value is int)
                        {
                            elements.SetSINT32(key, (int)value);
                        }
                        else if (value is float)
                        {
                            elements.SetFLOAT32(key, (float)value);
                        }
                        else if (value is double)
                        {
                            elements.SetFLOAT64(key, (double)value);
                        }
                        else if (value is Guid)
                        {
                            elements.SetGuid(key, (Guid)value);
                        }
                    }
                }
            }

            // Matches the reader, which keeps the current selection when the key is missing.
            if (this.SelectedSlice != Guid.Empty)
            {
                elements.SetGuid(MediaParam.ID_SelectedTimeSlice, this.SelectedSlice);
            }

            // überschreiben der Crypt-Einstellungen
            if (overwriteInfo != null)
            {
                // The override crypt values are set after the properties loop has already written
                // the clip's own CryptKey and CryptType under the same keys, so for those keys the
                // override is the later value; empty overrides leave the clip's values.
                if (string.IsNullOrEmpty(overwriteInfo.CryptKey) == false)
                {
                    elements.SetString(MediaParam.MediaCryptKey, overwriteInfo.CryptKey);
                }

                if (overwriteInfo.CryptType != Guid.Empty)
                {
                    elements.SetGuid(MediaParam.MediaCryptType, overwriteInfo.CryptType);
                }
            }
        }

        // deserialisierung (value)
        public void DeserializeValue(ValueSet elements)
        {
            // Gathers every key so that each one handled explicitly can be removed; whatever
            // remains afterwards is copied into Properties.
            HashSet<Guid> keys = new HashSet<Guid>(elements.GetKeys());

            // Goes through the Selected setter, so loading may raise SelectedChanged and Touch;
            // the other values are written to fields without events.
            this.Selected = elements.GetBool(MediaParam.ID_Selected);

            // Written straight to the main part, with no FileNameChanged.
            this.MainPart.FileName = elements.GetString(MediaParam.ID_FileName);
            this.mOutputFileName = elements.GetString(MediaParam.ID_OutFileName);

            keys.Remove(MediaParam.ID_Selected);
            keys.Remove(MediaParam.ID_FileName);
            keys.Remove(MediaParam.ID_OutFileName);

            // Without a stored ID the clip keeps its current GID.
            if (elements.ContainsGuid(MediaParam.ID_ClipID))
            {
                this.GID = elements.GetGuid(MediaParam.ID_ClipID);
                keys.Remove(MediaParam.ID_ClipID);
            }

            // The range time codes are read whether or not they are present; only the offset has
            // an explicit fallback for a missing key.
            this.mCutInTimeCode = MedullaMedia.GetTimeCode(elements, MediaParam.ID_CutInTime);
            this.mCutOutTimeCode = MedullaMedia.GetTimeCode(elements, MediaParam.ID_CutOutTime);
            this.mMarkInTimeCode = MedullaMedia.GetTimeCode(elements, MediaParam.ID_MarkInTime);
            this.mMarkOutTimeCode = MedullaMedia.GetTimeCode(elements, MediaParam.ID_MarkOutTime);

            keys.Remove(MediaParam.ID_CutInTime);
            keys.Remove(MediaParam.ID_CutOutTime);
            keys.Remove(MediaParam.ID_MarkInTime);
            keys.Remove(MediaParam.ID_MarkOutTime);

            if (MedullaMedia.ContainsTimeCode(elements, MediaParam.ID_OffsetTimeCode))
            {
                this.mOffsetTimeCode = MedullaMedia.GetTimeCode(elements, MediaParam.ID_OffsetTimeCode);
            }
            else
            {
                this.mOffsetTimeCode = TimeCode.Disabled;
            }

            // Removed even when absent; HashSet.Remove just returns false for a missing key.
            keys.Remove(MediaParam.ID_OffsetTimeCode);

            // Without the key the current selection stays.
            if (elements.ContainsGuid(MediaParam.ID_SelectedTimeSlice))
            {
                this.SelectedSlice = elements.GetGuid(MediaParam.ID_SelectedTimeSlice);
                keys.Remove(MediaParam.ID_SelectedTimeSlice);
            }

            // The data type, path and name entries the writer adds are rebuilt on every save, so
            // they are kept out of Properties; the crypt keys end up here, which makes CryptKey
            // and CryptType readable.
            keys.Remove(Medulla.ValueKey_DataType);
            keys.Remove(MediaParam.MediaObjectValue_Path);
            keys.Remove(Medulla.ValueKey_Name);

            foreach (Guid key in keys)
            {
                // The type tests run in the order string, SINT32, FLOAT32, FLOAT64, Guid and the
                // first match wins; existing map entries are overwritten, and the map is never
                // cleared first.
                if (elements.Contains(key))
                {
                    // The key is tested first so that the packed value is unpacked instead of
                    // stored as a plain SINT32; 81927500 gives longitude 1.5 and latitude 0.25.
                    if (key == MediaParam.ValueType_SphericalVideoCaptureMetricProperty)
                    {
                        int a, b;

                        MediaClip.SerUnPackI32(elements.GetSINT32(key), out a, out b);

                        SphericalVideoCaptureMetric s = new SphericalVideoCaptureMetric();
                        s.Longitude = ((float)a) / 5000; 
                        s.Latitude = ((float)b) / 5000;

                        this.Properties[key] = s;
                    }
                    else if (elements.ContainsString(key))
                    {
                        this.Properties[key] = elements.GetString(key);
                    }
                    else if (elements.ContainsSINT32(key))
                    {
                        this.Properties[key] = elements.GetSINT32(key);
                    }
                    else if (elements.ContainsFLOAT32(key))
                    {
                        this.Properties[key] = elements.GetFLOAT32(key);
                    }
                    else if (elements.ContainsFLOAT64(key))
                    {
                        this.Properties[key] = elements.GetFLOAT64(key);
                    }
                    else if (elements.ContainsGuid(key))
                    {
                        this.Properties[key] = elements.GetGuid(key);
                    }               
                }
            }

            // The nested part and slice sets are read last, and each is skipped when its key is
            // absent.
            this.DeserializeClipParts(elements);
            this.DeserializeTimeSlices(elements);
        }

        // erzeugen
        public ValueSetObject CreateAsValueSet(ExportMediaClipCollectionInfo info)
        {
            // The set is returned undisposed. The order is values, then slices, then parts; stream
            // and file info are not part of this format.
            ValueSetObject vs = new ValueSetObject();

            vs.Create();
            this.SerializeValue(vs, info);
            this.SerializeTimeSlices(vs);
            this.SerializeClipParts(vs);

            return vs;
        }

        // serialisierung
        public void SerializeValue(MedullaSerialization writer, ExportMediaClipCollectionInfo info)
        {
            // Writes the flat values into the writer's own element set, then each non-empty
            // collection and each non-null info as a child enumeration under its MediaParam key.
            ValueSetObject vs = writer.ObtainElements();

            this.SerializeValue(vs, info);

            if (this.TimeSlices.Count > 0)
            {
                using (MedullaSerialization ms = new MedullaSerialization())
                {
                    // Each child is created on the writer, filled and committed inside its own
                    // using block.
                    ms.CreateEnum(writer, MediaParam.MediaObjectValue_TimeSliceCollection);
                    this.TimeSlices.SerializeValue(ms);
                    ms.CommitFinished();
                }
            }

            if (this.Parts.Count > 0)
            {
                using (MedullaSerialization ms = new MedullaSerialization())
                {
                    ms.CreateEnum(writer, MediaParam.MediaObjectValue_MediaClipPartCollection);
                    this.Parts.SerializeValue(ms);
                    ms.CommitFinished();
                }
            }

            // Only the file info and the video stream info are written as children; neither format
            // writes AudioStreamInf.
            if (this.mMediaFileInfo != null)
            {
                using (MedullaSerialization ms = new MedullaSerialization())
                {
                    ms.CreateEnum(writer, MediaParam.MediaObjectValue_MediaFileInfo);
                    this.mMediaFileInfo.SerializeValue(ms);
                    ms.CommitFinished();
                }
            }

            if (this.mVideoStreamInf != null)
            {
                using (MedullaSerialization ms = new MedullaSerialization())
                {
                    ms.CreateEnum(writer, MediaParam.MediaObjectValue_VideoStreamInfo);
                    this.mVideoStreamInf.SerializeValue(ms);
                    ms.CommitFinished();
                }
            }
        }

        // deserialisierung
        public void DeserializeValue(MedullaSerialization reader)
        {
            // Reads the flat values first, which also picks up any nested part and slice sets in
            // that element set, then reads the child enumerations.
            ValueSetObject vs = reader.ObtainElements();

            this.DeserializeValue(vs);

            // One reader object is reused, so each successful OpenIfExist is paired with Close
            // before the next child is tried.
            using (MedullaSerialization ms = new MedullaSerialization())
            {
                if (ms.OpenIfExist(reader, MediaParam.MediaObjectValue_TimeSliceCollection))
                {
                    this.TimeSlices.DeserializeValue(ms);
                    ms.Close();
                }

                if (ms.OpenIfExist(reader, MediaParam.MediaObjectValue_MediaClipPartCollection))
                {
                    this.Parts.DeserializeValue(ms);
                    ms.Close();
                }

                if (ms.OpenIfExist(reader, MediaParam.MediaObjectValue_MediaFileInfo))
                {
                    // A new info object replaces the reference without MediaOrStreamChanged; a
                    // missing child leaves the current info in place.
                    this.mMediaFileInfo = new MediaFileInfo();
                    this.mMediaFileInfo.DeserializeValue(ms);
                    ms.Close();
                }

                if (ms.OpenIfExist(reader, MediaParam.MediaObjectValue_VideoStreamInfo))
                {
                    this.mVideoStreamInf = new VideoStreamInfo();
                    this.mVideoStreamInf.DeserializeValue(ms);
                    ms.Close();
                }
            }
        }
        #endregion

        //---------------------------------------------------------------------------------------
        #region Other Overrides
        //---------------------------------------------------------------------------------------
        public override string ToString()
        {
            // Output "b.mp4" with source "a.mp4" gives "MediaClip[b.mp4 <- a.mp4] " with the
            // trailing space; without an output name both sides show the source.
            return string.Format("MediaClip[{0} <- {1}] ", this.OutputFileName, this.FileName);
        }
        #endregion

        //---------------------------------------------------------------------------------------
        #region Types
        //---------------------------------------------------------------------------------------
        public enum StatusType : int
        {
            Unknown = 0,
            Pending = 1,
            Ready = 2,
            Offline = 3,
            Error = 4,
            TimeMapped = 5,
        }
        #endregion
    }
}
