/*
 * Holds one media clip: its source and output file names, cut, mark and offset time codes, time
 * slices, parts, media and stream info, and a Guid-keyed property bag. It reads and writes all of
 * this through ValueSet element sets or MedullaSerialization streams. The file name, selection,
 * status, time code and crypt setters change a value only when it differs, raise their own change
 * event and then call Touch, which bumps TouchCount and raises TouchCountChanged. The file name is
 * stored on the main part of the parts collection, so Initialize must create that collection
 * before any constructor sets FileName. Clone copies the collections and properties, while
 * NewInstance shares them with the source clip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

using melveLia;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;


namespace melveLia.MedullaClr.MediaClr.Service
{
	[DebuggerDisplay("FileName: {FileName} Output: {OutputFileName} Video: {VideoSize} Status: {Status}")]
	public partial class MediaClip : IDisposable
	{
		/// <summary>
		/// Every constructor calls this before anything else, because FileName and MainPart read
		/// through mParts and would fail while it is still null.
		/// </summary>
		private void Initialize()
		{
			mParts = new MediaClipPartCollection();
		}


		// time/slices
		private TimeCode mCutInTimeCode = TimeCode.Disabled;
		/// <summary>
		/// All five time codes start as TimeCode.Disabled rather than zero, so an unset cut, mark
		/// or offset can be told apart from a real zero position.
		/// </summary>
		private TimeCode mCutOutTimeCode = TimeCode.Disabled;
		private TimeCode mMarkInTimeCode = TimeCode.Disabled;
		private TimeCode mMarkOutTimeCode = TimeCode.Disabled;
		private TimeCode mOffsetTimeCode = TimeCode.Disabled;
		private MediaTimeSliceCollection mTimeSlices = new MediaTimeSliceCollection();

		/// <summary>
		/// Kept raw here; an empty string means "same as FileName", which the OutputFileName getter
		/// applies when it reads the value.
		/// </summary>
		private string mOutputFileName = "";
		private bool mSelected = false;
		private StatusType mStatus = StatusType.Unknown;

		private VideoStreamInfo mVideoStreamInf = null;
		private AudioStreamInfo mAudioStreamInf = null;
		private MediaFileInfo mMediaFileInfo = null;

		/// <summary>
		/// Counts changes made through Touch; it is only ever raised, and is never reset in this
		/// class.
		/// </summary>
		private int  mTouchCount = 0;
		private object mTag = null;

		/// <summary>
		/// Guid.Empty means no slice is selected, and SerializeValue writes the selection only when
		/// it differs from Guid.Empty.
		/// </summary>
		private Guid mSelectedSlice = Guid.Empty;

		/// <summary>
		/// Null until Initialize runs; each constructor sets it before touching MainPart.
		/// </summary>
		private MediaClipPartCollection mParts  = null;

		/// <summary>
		/// Created lazily by the Properties getter, so code that reads mProperties directly must
		/// handle null, as the copy and serialize methods do.
		/// </summary>
		private Dictionary<Guid, object> mProperties = null;


		/// <summary>
		/// Keeps the given GID instead of generating one. The output file name stays empty, so
		/// OutputFileName falls back to FileName.
		/// </summary>
		public MediaClip(string fileName, Guid gid)
		{
			Initialize();
			this.GID = gid;
			// A null or empty name is not written, so the main part keeps whatever name it was
			// created with.
			if (!string.IsNullOrEmpty(fileName)) {
				this.MainPart.FileName  = fileName;
			}
		}
		public MediaClip(string fileName, string outputFileName)
		{
			Initialize();
			this.mOutputFileName = outputFileName;
			// Each clip built through this constructor, including Clone and NewInstance through
			// the parameterless chain, gets a fresh GID unless a caller overwrites it afterwards.
			this.GID = Guid.NewGuid();
			if (!string.IsNullOrEmpty(fileName)) {
				this.MainPart.FileName  = fileName;
			}
		}
		public  MediaClip(string fileName) : this (fileName, "")
		{
		}
		public  MediaClip() : this ("")
		{
		}
		/// <summary>
		/// The finalizer passes false, so only the explicit Dispose path clears the parts.
		/// </summary>
		~MediaClip()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (mParts != null)
				{
					mParts.Clear();
				}
			}
		}


		/// <summary>
		/// The time slices and parts are copied through their own Clone, and the properties go into
		/// a new dictionary. The media, video and audio info objects are the same instances as the
		/// source's. Without strict, the copy keeps the new GID made by its constructor.
		/// </summary>
		public MediaClip Clone(bool strict)
		{ 
			MediaClip clone = new MediaClip();
				clone.mMediaFileInfo = this.mMediaFileInfo;
				clone.mVideoStreamInf = this.mVideoStreamInf;
				clone.mAudioStreamInf = this.mAudioStreamInf;
				clone.mOutputFileName = this.OutputFileName;
				clone.mStatus = this.mStatus;
				clone.mTimeSlices = this.TimeSlices.Clone();
				clone.mSelectedSlice = this.SelectedSlice;
				clone.mParts   = this.Parts.Clone();
	
				if (strict) {
					clone.GID = this.GID;
				}

			// These run after the field copies; CopyPropertiesTo creates clone.mProperties because
			// a new clip has none yet.
			CopyTimeValuesTo(clone);
			CopyPropertiesTo(clone);
			return clone;
		}

		/// <summary>
		/// Unlike Clone, this hands over the same time slice collection, parts collection and
		/// property dictionary, so a later change made through either clip shows up in both.
		/// </summary>
		public MediaClip NewInstance(bool strict)
		{ 
			MediaClip clone = new MediaClip();
				clone.mMediaFileInfo = this.mMediaFileInfo;
				clone.mVideoStreamInf = this.mVideoStreamInf;
				clone.mAudioStreamInf = this.mAudioStreamInf;
				clone.mOutputFileName = this.OutputFileName;
				clone.mStatus = this.mStatus;
				clone.mTimeSlices = this.TimeSlices;
				clone.mSelectedSlice = this.SelectedSlice;
				clone.mParts   = this.Parts;
	
				if (strict) {
					clone.GID = this.GID;
				}

			CopyTimeValuesTo(clone);
			// This assigns the reference, so a null dictionary stays null and is created lazily on
			// first use of Properties.
			clone.mProperties = this.mProperties;
			return clone;
		}

		public MediaClip Clone()
		{ 
			return Clone(false);
		}
		#region Events
		[Description("Zeigte eine Veränderung der Eigenschaft 'FileName' oder 'OutputFileName' an")]
		public event EventHandler FileNameChanged;
		/// <summary>
		/// Raised by _SetMediaInfos when the media, video or audio info is replaced.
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
		[Description("Elemente 'Parts' oder deren Properties wurden verändert")]
		public event EventHandler PartsChanged;
		#endregion
		#region Methods
		public void OnStatusChanged(EventArgs e)
		{
			if (StatusChanged != null) StatusChanged(this, e);
		}
		public void OnSelectedChanged(EventArgs e)
		{
			if (SelectedChanged != null) SelectedChanged(this, e);
		}
		public void OnTimeRangeChanged(EventArgs e)
		{
			if (TimeRangeChanged != null) TimeRangeChanged(this, e);
		}
		public void OnMarkRangeChanged(EventArgs e)
		{
			if (MarkRangeChanged != null) MarkRangeChanged(this, e);
		}
		/// <summary>
		/// Raises MediaOrStreamChanged; the handler is checked for null first so that a clip with
		/// no subscribers raises nothing.
		/// </summary>
		public void OnMediaOrStreamChangedChanged(EventArgs e)
		{
			if (MediaOrStreamChanged != null) MediaOrStreamChanged(this, e);
		}
		public void OnFileNameChanged(EventArgs e)
		{
			if (FileNameChanged != null) FileNameChanged(this, e);
		}
		public void OnOffsetTimeCodeChanged(EventArgs e)
		{
			if (OffsetTimeCodeChanged != null) OffsetTimeCodeChanged(this, e);
		}
		public void OnTouchCountChanged(EventArgs e)
		{
			if (TouchCountChanged != null) TouchCountChanged(this, e);
		}
		public void OnCryptChanged(EventArgs e)
		{
			if (CryptChanged != null) CryptChanged(this, e);
		}
		public void OnPropertiesChanged(EventArgs e)
		{
			if (PropertiesChanged != null) PropertiesChanged(this, e);
		}
		public void OnPartsChanged(EventArgs e)
		{
			if (PartsChanged != null) PartsChanged(this, e);
		}
		#endregion

		/// <summary>
		/// Reads and writes the main part's name. A change raises FileNameChanged and then Touch,
		/// and assigning the same name does neither.
		/// </summary>
		public string FileName
		{

			  [DebuggerStepThrough]
			get
			{
				return MainPart.FileName;
			}
			set
			{
				if (MainPart.FileName != value) {
					MainPart.FileName = value;
					OnFileNameChanged(EventArgs.Empty);
					Touch();
				}
			}
		}

		/// <summary>
		/// For example, with FileName "a.mp4" and no output name set, the getter returns "a.mp4".
		/// The setter compares against the raw field, so assigning "a.mp4" then stores it and
		/// raises FileNameChanged even though the getter already returned that value.
		/// </summary>
		public string OutputFileName
		{

			  [DebuggerStepThrough]
			get
			{
				if (string.IsNullOrEmpty(mOutputFileName)){
					return FileName;
				}
				return mOutputFileName;
			}
			set
			{
				if (mOutputFileName != value) {
					mOutputFileName = value;
					OnFileNameChanged(EventArgs.Empty);
					Touch();
				}
			}
		}

		/// <summary>
		/// The setter is internal; XmlGID below exposes a public setter so XML serialization can
		/// restore the value.
		/// </summary>
		public Guid GID { get; internal set; }

		public bool Selected
		{

			  [DebuggerStepThrough]
			get
			{
				return mSelected;
			}
			set
			{
				if (mSelected != value) {
					mSelected = value;
					OnSelectedChanged(EventArgs.Empty);
					Touch();
				}
			}
		}

		/// <summary>
		/// Not written by XmlSerializer, so a clip restored from XML keeps Status at its default,
		/// Unknown.
		/// </summary>
		[XmlIgnore()]
		public StatusType Status
		{

			  [DebuggerStepThrough]
			get
			{
				return mStatus;
			}
			set
			{
				if (mStatus != value) {
					mStatus = value;
					OnStatusChanged(EventArgs.Empty);
					Touch();
				}
			}
		}

		public TimeCode CutInTimeCode
		{
			get
			{
				return mCutInTimeCode;
			}
			set
			{
				// TimeCode is compared with != here, so the event and Touch fire only for a real
				// change; SetCutInOut changes both ends with a single event.
				if (mCutInTimeCode != value) {
					mCutInTimeCode = value;
					OnTimeRangeChanged(EventArgs.Empty);
					Touch();
				}
			}
		}

		public TimeCode CutOutTimeCode
		{

			  [DebuggerStepThrough]
			get
			{
				return mCutOutTimeCode;
			}
			set
			{
				if (mCutOutTimeCode != value) {
					mCutOutTimeCode = value;
					OnTimeRangeChanged(EventArgs.Empty);
					Touch();
				}
			}
		}

		public TimeCode MarkInTimeCode
		{

			  [DebuggerStepThrough]
			get
			{
				return mMarkInTimeCode;
			}
			set
			{
				if (mMarkInTimeCode != value) {
					mMarkInTimeCode = value;
					OnMarkRangeChanged(EventArgs.Empty);
					Touch();
				}
			}
		}

		public TimeCode MarkOutTimeCode
		{

			  [DebuggerStepThrough]
			get
			{
				return mMarkOutTimeCode;
			}
			set
			{
				if (mMarkOutTimeCode != value) {
					mMarkOutTimeCode = value;
					OnMarkRangeChanged(EventArgs.Empty);
					Touch();
				}
			}
		}

        public TimeCode OffsetTimeCode
		{
			  [DebuggerStepThrough]
			get
			{
				return mOffsetTimeCode;
			}
			set
			{
				if (mOffsetTimeCode != value) {
					mOffsetTimeCode = value;
					OnOffsetTimeCodeChanged(EventArgs.Empty);
					Touch();
				}
			}
		}

		public VideoStreamInfo VideoStreamInf
		{

			[DebuggerStepThrough]
			get
			{
				return mVideoStreamInf;
			}
			// Private; only _SetMediaInfos assigns it, together with the media and audio info, so
			// that MediaOrStreamChanged can cover all three.
			private set
			{
				mVideoStreamInf = value;
			}
		}

		public AudioStreamInfo AudioStreamInf
		{
			[DebuggerStepThrough]
			get
			{
				return mAudioStreamInf;
			}
			private set
			{
				mAudioStreamInf = value;
			}
		}

		[XmlIgnore()]
		public bool HasVideoStream
		{
			[DebuggerStepThrough]
			get
			{
				return VideoStreamInf != null;
			}
		}

		[XmlIgnore()]
		public bool HasAudioStream
		{
			[DebuggerStepThrough]
			get
			{
				return AudioStreamInf != null;
			}

		}

		/// <summary>
		/// A clip without video info reports TimeCode.Zero instead of null; HasVideoStream tells
		/// the two cases apart.
		/// </summary>
		[XmlIgnore()]
		public TimeCode VideoDurationTimeCode
		{

			get
			{
				if (VideoStreamInf == null) {
					return TimeCode.Zero;
				}
				return VideoStreamInf.Duration;
			}
		}

		/// <summary>
		/// Returns Size.Empty, 0 by 0, when there is no video info.
		/// </summary>
		[XmlIgnore()]
		public Size VideoSize
		{
			get
			{                
				if (VideoStreamInf == null) {
					return Size.Empty;
				}
				return VideoStreamInf.Size;
			}
		}                           

		public MediaFileInfo MediaFileInf
		{
			get
			{
				return mMediaFileInfo;
			}
			private set
			{
				mMediaFileInfo = value;
			}
		}                         
 

		/// <summary>
		/// Hidden from designers and editors; it exists only so that XmlSerializer can write and
		/// read the internal-set GID under the element name "GID".
		/// </summary>
		[XmlElement(ElementName = "GID"), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public Guid XmlGID
		{
			get
			{
				return this.GID;
			}
			set
			{
				this.GID = value;
			}
		}


		/// <summary>
		/// The private setter raises TouchCountChanged only when the value differs. Touch always
		/// adds one, so each Touch call raises it.
		/// </summary>
		public int TouchCount
		{
			[DebuggerStepThrough]
			get
			{
				return mTouchCount;
			}
			private set
			{
				if( mTouchCount != value) {
					mTouchCount = value;
					OnTouchCountChanged(EventArgs.Empty);
				}
			}
		}

		[XmlIgnore()]
		public object Tag
		{
			get
			{
				return mTag;
			}
			set
			{
				mTag = value;
			}
		}

		/// <summary>
		/// Stored in the property bag under MediaParam.MediaCryptType and returns Guid.Empty when
		/// the key is absent. The getter casts the stored object to Guid, so any other type under
		/// that key throws InvalidCastException.
		/// </summary>
		public Guid CryptType
		{
			[DebuggerStepThrough]
			get
			{
				Dictionary<Guid, object> prop = this.Properties;
				if (!prop.ContainsKey(MediaParam.MediaCryptType))
				{
					return Guid.Empty;
				}
				return (Guid)prop[MediaParam.MediaCryptType];
			}
			set
			{
				// Compares through the getter, so setting Guid.Empty on a clip without the key
				// counts as no change and adds no entry.
				if( this.CryptType != value) {
					this.Properties[MediaParam.MediaCryptType] = value;
					OnCryptChanged(EventArgs.Empty);
					Touch();
				}
			}
		}

		/// <summary>
		/// Same pattern as CryptType, with "" as the absent value. Setting "" on a clip without the
		/// key therefore stores nothing.
		/// </summary>
		public string CryptKey
		{
			[DebuggerStepThrough]
			get
			{
				Dictionary<Guid, object> prop = this.Properties;
				if (!prop.ContainsKey(MediaParam.MediaCryptKey))
				{
					return "";
				}
				return (string)prop[MediaParam.MediaCryptKey];
			}
			set
			{
				if (this.CryptKey != value) {
					this.Properties[MediaParam.MediaCryptKey] = value;
					OnCryptChanged(EventArgs.Empty);
					Touch();
				}
			}
		}

		public MediaTimeSliceCollection TimeSlices
		{
			[DebuggerStepThrough]
			get
			{
				return mTimeSlices;
			}
		}

		public Guid SelectedSlice
		{
			[DebuggerStepThrough]
			get 
			{
				return mSelectedSlice;
			}
			set
			{
				mSelectedSlice = value;
			}
		}


		/// <summary>
		/// There is no setter; only Clone, NewInstance and Initialize replace the collection, and
		/// callers change it in place.
		/// </summary>
		public MediaClipPartCollection Parts
		{
			[DebuggerStepThrough]
			get
			{
				return mParts;
			}
		}

		/// <summary>
		/// Depends on the collection's own main part; the FileName getter and setter and
		/// DeserializeValue all go through it.
		/// </summary>
		public MediaClipPart MainPart
		{
			[DebuggerStepThrough]
			get
			{
				return mParts.Main;
			}
		}


		/// <summary>
		/// Eigenschaften (einmalig für diese Instanz)
		/// </summary>
		[XmlIgnore()]
		public Dictionary<Guid, object> Properties
		{
			[DebuggerStepThrough]
			get
			{
				// The bag is created on first read, so reading Properties is enough to make
				// mProperties non-null.
				if (mProperties == null) {
					mProperties = new Dictionary<Guid, object>();
				}
				return mProperties;
			}
		}

		// camera type
		public bool TryGetCameraType(out Guid value)
		{     
			if (!Properties.ContainsKey(MediaParam.ValueType_CameraTypeProperty)) {
				value = Guid.Empty;
				return false;            
			}
			value = (Guid)Properties[MediaParam.ValueType_CameraTypeProperty];
			return true;
		}
		/// <summary>
		/// Returns whether the stored value changed: it changes when the key is absent or holds a
		/// different Guid. Touch runs on every change, while riseEvent only controls
		/// PropertiesChanged, so a silent set still bumps TouchCount.
		/// </summary>
		public bool SetCameraType(Guid value, bool riseEvent=true)
		{      
			bool changed = true;
			Guid currVal;
			if (TryGetCameraType(out currVal))
			{
				if (value == currVal)
				{
					changed = false;
				}
			}
			if (changed) {
				Properties[MediaParam.ValueType_CameraTypeProperty] = value;
				Touch();
				if (riseEvent) {
					OnPropertiesChanged(EventArgs.Empty);
				}
			}
			return changed;
		}

		// frame packing
		public bool TryGetFramePacking(out Guid value)
		{     
			if (!Properties.ContainsKey(MediaParam.ValueType_FramePackingProperty)) {
				value = Guid.Empty;
				return false;            
			}
			value = (Guid)Properties[MediaParam.ValueType_FramePackingProperty];
			return true;
		}
		/// <summary>
		/// Same rules as SetCameraType, under the frame packing key.
		/// </summary>
		public bool SetFramePacking(Guid value, bool riseEvent=true)
		{      
			bool changed = true;
			Guid currVal;
			if (TryGetFramePacking(out currVal))
			{
				if (value == currVal)
				{
					changed = false;
				}
			}
			if (changed) {
				Properties[MediaParam.ValueType_FramePackingProperty] = value;
				Touch();
				if (riseEvent) {
					OnPropertiesChanged(EventArgs.Empty);
				}
			}
			return changed;
		}

		// display orientation
		public bool TryGetDisplayOrientation(out Guid value)
		{     
			if (!Properties.ContainsKey(MediaParam.DisplayOrientation)) {
				value = Guid.Empty;
				return false;            
			}
			value = (Guid)Properties[MediaParam.DisplayOrientation];
			return true;
		}
		/// <summary>
		/// Same rules as SetCameraType, under the display orientation key.
		/// </summary>
		public bool SetDisplayOrientation(Guid value, bool riseEvent=true)
		{      
			bool changed = true;
			Guid currVal;
			if (TryGetDisplayOrientation(out currVal))
			{
				if (value == currVal)
				{
					changed = false;
				}
			}
			if (changed) {
				Properties[MediaParam.DisplayOrientation] = value;
				Touch();
				if (riseEvent) {
					OnPropertiesChanged(EventArgs.Empty);
				}
			}
			return changed;
		}

		#region "Functions"
		/// <summary>
		/// Uses Dictionary.Add, so a key already present in the target throws ArgumentException
		/// instead of being overwritten.
		/// </summary>
		private static void CopyProperties(Dictionary<Guid, object> from, Dictionary<Guid, object> to)
		{
			Dictionary<Guid, object>.KeyCollection keys = from.Keys;
			foreach (Guid key in keys)
			{
				// Values are copied by reference, so reference-type entries end up shared between
				// the two dictionaries.
				to.Add(key, from[key]);
			}
		}

		public void Touch()
		{
			this.TouchCount += 1;
		}
 
		public void FirePartsChangedEvent()
		{
			OnPartsChanged(EventArgs.Empty);
		}


		/// <summary>
		/// Hands the raw FileName to MediaSingletonComponent, which turns it into the full path.
		/// </summary>
		public string GetFullFileName()
		{
			return MediaSingletonComponent.SolveMediaPath(this.FileName);
		}
	 
		/// <summary>
		/// Does nothing if this clip has no bag yet or the target is null. An existing target key
		/// throws ArgumentException through CopyProperties.
		/// </summary>
		public void CopyPropertiesTo(Dictionary<Guid, object> target)
		{
			if ((mProperties != null) && (target != null)) {
				CopyProperties(mProperties, target);
			}
		}  

		public void CopyPropertiesTo(MediaClip target)
		{
			// Copying a clip onto itself is skipped, because adding its own keys again would
			// throw.
			if ((target != null) && (mProperties != null) && (!ReferenceEquals(this, target))) {
				if (target.mProperties == null) {
					target.mProperties = new Dictionary<Guid, object>();
				}
				CopyProperties(mProperties, target.mProperties); 
			}
		}

		/// <summary>
		/// Writes the fields directly, so the target raises no TimeRangeChanged, MarkRangeChanged
		/// or OffsetTimeCodeChanged and its TouchCount stays the same.
		/// </summary>
		public void CopyTimeValuesTo(MediaClip target)
		{
			if ((target != null) && (!ReferenceEquals(this, target)))
			{
				target.mMarkInTimeCode = this.mMarkInTimeCode;
				target.mMarkOutTimeCode = this.mMarkOutTimeCode;
				target.mCutInTimeCode = this.mCutInTimeCode;
				target.mCutOutTimeCode = this.mCutOutTimeCode;
				target.mOffsetTimeCode = this.mOffsetTimeCode;
			}
		}

		/// <summary>
		/// When create is true, appends empty parts until index is valid. For example, with Count 1
		/// and index 3, three parts are added. Otherwise an index beyond the parts returns null.
		/// </summary>
		public MediaClipPart GetPartAt(int index, bool create)
		{
			// A negative index is not caught here and goes straight to the collection indexer.
			if (!create && index >= mParts.Count) {
				return null;
			}
			while (index >= mParts.Count) {
				mParts.Add(new MediaClipPart());
			}
			return mParts[index];
		}


		/// <summary>
		/// Entries appear in the dictionary's enumeration order, and an empty bag yields an empty
		/// array, never null.
		/// </summary>
		public ValueItem[] PropertiesToArray()
		{
			ValueItem[] array = new ValueItem[this.Properties.Count];

			int n = 0;
			Dictionary<Guid, object>.KeyCollection keys = this.Properties.Keys;
			foreach (Guid key in keys)
			{
				array[n] = new ValueItem(key, this.Properties[key]);
				n += 1;
			}
			return array;
		}

		#endregion "Functions"  

		/// <summary>
		/// riseEvent has three modes: above zero always raises MediaOrStreamChanged, zero raises it
		/// only when any of the three infos differs by Equals, and below zero never raises it. The
		/// new values are assigned in every mode, and the return value reports whether anything
		/// differed.
		/// </summary>
		private bool _SetMediaInfos(int riseEvent, MediaFileInfo mi, VideoStreamInfo vi, AudioStreamInfo ai)
		{
			bool ret = (!((MediaFileInfo.Equals(this.MediaFileInf, mi) && VideoStreamInfo.Equals(this.VideoStreamInf, vi)) && AudioStreamInfo.Equals(this.AudioStreamInf, ai)));
			this.MediaFileInf = mi;
			this.VideoStreamInf = vi;
			this.AudioStreamInf = ai;
			if ((riseEvent > 0) || ((riseEvent == 0) & ret)) {
				OnMediaOrStreamChangedChanged(EventArgs.Empty);
			}
			return ret;
		}

		/// <summary>
		/// Uses mode -1: it stores the infos and reports a change but raises no event.
		/// </summary>
		public bool SetMediaInfos_DontRiseEvent(MediaFileInfo mi, VideoStreamInfo vi, AudioStreamInfo ai)
		{
			return _SetMediaInfos(-1, mi, vi, ai);
		}

		public void SetMediaInfos(MediaFileInfo mi, VideoStreamInfo vi, AudioStreamInfo ai)
		{
			_SetMediaInfos(0, mi, vi, ai);
		}

		/// <summary>
		/// Both values are assigned together, and at most one TimeRangeChanged and one Touch
		/// follow, where setting the two properties one by one could raise two.
		/// </summary>
		public void SetCutInOut(TimeCode cutIn, TimeCode cutOut)
		{
			bool change = false;
			if ((mCutInTimeCode != cutIn) || (mCutOutTimeCode != cutOut)) {
				change = true;
				mCutInTimeCode = cutIn;
				mCutOutTimeCode = cutOut;
			}
			if (change) {
				OnTimeRangeChanged(EventArgs.Empty);
				Touch();
			}
		}

		public void SetMarkInOut(TimeCode markIn, TimeCode markOut)
		{
			bool change = false;
			if ((mMarkInTimeCode != markIn) || (mMarkOutTimeCode != markOut)){
				change = true;
				mMarkInTimeCode = markIn;
				mMarkOutTimeCode = markOut;
			}
			if (change) {
				OnMarkRangeChanged(EventArgs.Empty);
				Touch();
			}
		}


		/// <summary>
		/// Keeps the low 15 bits of each value, putting a in bits 0 to 14 and b in bits 16 to 30.
		/// For example, a = 7500 and b = 10000 give 7500 | (10000 &lt;&lt; 16), and SerUnPackI32
		/// returns 7500 and 10000.
		/// </summary>
		static private int SerPackI32(int a, int b){
			return (a & 32767) | ((b & 32767) << 16); 
		}
		static private void SerUnPackI32(int v, out int a, out int b){
			a = v & 32767; 
			b = (v >> 16) & 32767; 
		}

		#region SERIALIZATION BINARY

		/// <summary>
		/// Writes nothing for an empty collection, so DeserializeTimeSlices finds no key and leaves
		/// the current slices as they are.
		/// </summary>
		private void SerializeTimeSlices(ValueSet elements)
		{
			
			if ((TimeSlices.Count > 0))
			{ 
				// The sub-set is disposed once it is stored on elements, so SetValueSet has to
				// take what it needs during the call.
				using(ValueSetObject ser_set = new ValueSetObject())
				{
					ser_set.Create();
					TimeSlices.SerializeValue(ser_set);
					elements.SetValueSet(MediaParam.MediaObjectValue_TimeSliceCollection, ser_set); 
				}
			}
		}
		private void DeserializeTimeSlices(ValueSet elements)
		{	
			if ((elements.ContainsGuid(MediaParam.MediaObjectValue_TimeSliceCollection)))
			{
				using(ValueSet ser_set = elements.GetValueSet(MediaParam.MediaObjectValue_TimeSliceCollection))
				{
					TimeSlices.DeserializeValue(ser_set);
				} 
			}
		}

		private void SerializeClipParts(ValueSet elements)
		{
			
			if ((Parts.Count > 0))
			{ 
				using(ValueSetObject ser_set = new ValueSetObject())
				{
					ser_set.Create();
					Parts.SerializeValue(ser_set);
					elements.SetValueSet(MediaParam.MediaObjectValue_MediaClipPartCollection, ser_set); 
				}
			}
		}
		/// <summary>
		/// Reads into the existing Parts collection, so this relies on Initialize having created
		/// it.
		/// </summary>
		private void DeserializeClipParts(ValueSet elements)
		{	
			if ((elements.ContainsGuid(MediaParam.MediaObjectValue_MediaClipPartCollection)))
			{
				using(ValueSet ser_set = elements.GetValueSet(MediaParam.MediaObjectValue_MediaClipPartCollection))
				{
					Parts.DeserializeValue(ser_set);
				} 
			}
		}


		/// <summary>
		/// Looks up a per-clip override by GID in info.ClipOverwrite. A null info, a null map or a
		/// missing entry all leave info_clip null and the clip's own values in use.
		/// </summary>
		private void SerializeValue(ValueSet elements, ExportMediaClipCollectionInfo info)
		{
			ExportMediaClipInfo info_clip = info == null || info.ClipOverwrite == null ? null : info.ClipOverwrite.ContainsKey(this.GID) ? info.ClipOverwrite[this.GID] : null;

			string fn  = this.FileName;
			// Takes the raw field rather than OutputFileName, so an empty output name is stored
			// empty and still falls back to FileName after loading.
			string ofn = this.mOutputFileName;
			if (info_clip != null)
			{
				if (!string.IsNullOrEmpty(info_clip.FileName))
                {
					fn = info_clip.FileName;
                }
				if (!string.IsNullOrEmpty(info_clip.OutFileName))
				{
					ofn = info_clip.OutFileName;
				}
			}

			elements.SetBool(MediaParam.ID_Selected, this.Selected);
			elements.SetGuid(MediaParam.ID_ClipID, this.GID);
            elements.SetGuid(Medulla.ValueKey_DataType, MediaParam.MediaObjectValue_Clip);
			// The same file name goes under both the path key and the file name key.
			elements.SetString(MediaParam.MediaObjectValue_Path, fn);
			elements.SetString(MediaParam.ID_FileName, fn);
			elements.SetString(MediaParam.ID_OutFileName, ofn);
			// The display name is taken from OutputFileName, the clip's own value with the
			// FileName fallback, and not from an override.
			elements.SetString(Medulla.ValueKey_Name, System.IO.Path.GetFileName(this.OutputFileName));
			
			MedullaMedia.SetTimeCode(elements, MediaParam.ID_CutInTime, mCutInTimeCode);
			MedullaMedia.SetTimeCode(elements, MediaParam.ID_CutOutTime, mCutOutTimeCode);
			MedullaMedia.SetTimeCode(elements, MediaParam.ID_MarkInTime, mMarkInTimeCode);
			MedullaMedia.SetTimeCode(elements, MediaParam.ID_MarkOutTime, mMarkOutTimeCode);
			// A disabled or invalid offset is left out, and DeserializeValue turns a missing
			// offset back into TimeCode.Disabled.
			if (!TimeCode.IsDisabledOrInvalid(mOffsetTimeCode))
				MedullaMedia.SetTimeCode(elements, MediaParam.ID_OffsetTimeCode, mOffsetTimeCode);

			// Only the listed keys are written, and each value is cast to the type it is stored
			// as; an entry of another type throws InvalidCastException here.
			if (mProperties != null) {
				if( mProperties.ContainsKey( MediaParam.ID_Title)) {
					elements.SetString(MediaParam.ID_Title, (string)mProperties[MediaParam.ID_Title]);
				}
				if (mProperties.ContainsKey(MediaParam.ID_Description)) {
					elements.SetString(MediaParam.ID_Description, (string)mProperties[MediaParam.ID_Description]);
				}
				if (mProperties.ContainsKey(MediaParam.ID_Privacy)) {
					elements.SetSINT32(MediaParam.ID_Privacy, (int)mProperties[MediaParam.ID_Privacy]);
				}
				if (mProperties.ContainsKey(MediaParam.MediaCryptType)) {
					elements.SetGuid(MediaParam.MediaCryptType, (Guid)mProperties[MediaParam.MediaCryptType]);
				}
				if (mProperties.ContainsKey(MediaParam.MediaCryptKey)) {
					elements.SetString(MediaParam.MediaCryptKey, (string)mProperties[MediaParam.MediaCryptKey]);
				}
				if (mProperties.ContainsKey(MediaParam.MediaFrameRotation)) {
					elements.SetGuid(MediaParam.MediaFrameRotation, (Guid)mProperties[MediaParam.MediaFrameRotation]);
				}
				if (mProperties.ContainsKey(MediaParam.MediaFrameFlip)) {
					elements.SetGuid(MediaParam.MediaFrameFlip, (Guid)mProperties[MediaParam.MediaFrameFlip]);
				}
			
				if (mProperties.ContainsKey(MediaParam.ValueType_CameraTypeProperty))
				{
					elements.SetGuid(MediaParam.ValueType_CameraTypeProperty, (Guid)mProperties[MediaParam.ValueType_CameraTypeProperty]);
				}
				if (mProperties.ContainsKey(MediaParam.ValueType_FramePackingProperty))
				{
					elements.SetGuid(MediaParam.ValueType_FramePackingProperty, (Guid)mProperties[MediaParam.ValueType_FramePackingProperty]);
				}
				if (mProperties.ContainsKey(MediaParam.DisplayOrientation))
				{
					elements.SetGuid(MediaParam.DisplayOrientation, (Guid)mProperties[MediaParam.DisplayOrientation]);
				}
				if (mProperties.ContainsKey(MediaParam.ValueType_InterpupillaryDistanceProperty))
				{
					elements.SetFLOAT32(MediaParam.ValueType_InterpupillaryDistanceProperty, (float)mProperties[MediaParam.ValueType_InterpupillaryDistanceProperty]);
				}
				if (mProperties.ContainsKey(MediaParam.ValueType_SphericalVideoCaptureMetricProperty))
				{ 
					SphericalVideoCaptureMetric metric = (SphericalVideoCaptureMetric)mProperties[MediaParam.ValueType_SphericalVideoCaptureMetricProperty];
					// Each angle is scaled by 5000 and truncated before packing. For example,
					// Longitude 1.5 and Latitude 2.0 become 7500 and 10000, and reading them back
					// divides by 5000 to give 1.5 and 2.0. Only values whose scaled form fits in 0
					// to 32767 survive the 15-bit mask unchanged.
					elements.SetSINT32(MediaParam.ValueType_SphericalVideoCaptureMetricProperty, SerPackI32((int)(metric.Longitude * 5000), (int)(metric.Latitude * 5000))); 
				}
			}

			if (this.SelectedSlice != Guid.Empty)
			{
				elements.SetGuid(MediaParam.ID_SelectedTimeSlice, this.SelectedSlice); 
			}


			// These are set after the clip's own crypt entries under the same keys, and only for a
			// non-empty key or a non-empty type.
			if (info_clip != null)
			{
				// Overwrites ...
				if (!string.IsNullOrEmpty(info_clip.CryptKey))
				{
					elements.SetString(MediaParam.MediaCryptKey, info_clip.CryptKey);
				}
				if (info_clip.CryptType != Guid.Empty)
				{
					elements.SetGuid(MediaParam.MediaCryptType, info_clip.CryptType);
				}
			}

		}

		public void DeserializeValue(ValueSet elements)
		{
			// Goes through the Selected setter, so loading a selection change raises
			// SelectedChanged and Touch. The file name and the time codes below are assigned
			// directly and raise nothing.
			Selected = elements.GetBool( MediaParam.ID_Selected);
			
			MainPart.FileName = elements.GetString( MediaParam.ID_FileName);
			mOutputFileName =  elements.GetString( MediaParam.ID_OutFileName);

			// GID
			if (elements.ContainsGuid( MediaParam.ID_ClipID)) {
				GID =	elements.GetGuid(MediaParam.ID_ClipID);
			}

			mCutInTimeCode	= MedullaMedia.GetTimeCode( elements, MediaParam.ID_CutInTime);
			mCutOutTimeCode	= MedullaMedia.GetTimeCode( elements, MediaParam.ID_CutOutTime);
			mMarkInTimeCode = MedullaMedia.GetTimeCode( elements, MediaParam.ID_MarkInTime);
			mMarkOutTimeCode= MedullaMedia.GetTimeCode( elements, MediaParam.ID_MarkOutTime);
			if (MedullaMedia.ContainsTimeCode(elements, MediaParam.ID_OffsetTimeCode))
			{
				mOffsetTimeCode = MedullaMedia.GetTimeCode(elements, MediaParam.ID_OffsetTimeCode);
			}
			else
			{
				mOffsetTimeCode = TimeCode.Disabled;
			}

			// Found keys are added to or overwrite entries in the existing bag, which is not
			// cleared first, so keys missing from elements keep their current values.
			if( elements.ContainsGuid(MediaParam.ID_Title)) {
				Properties[MediaParam.ID_Title] = elements.GetString( MediaParam.ID_Title);
			} 
			if (elements.ContainsGuid(MediaParam.ID_Description)) {
				Properties[MediaParam.ID_Description] = elements.GetString(MediaParam.ID_Description);
			}
			if (elements.ContainsGuid(MediaParam.ID_Privacy)) {
				Properties[MediaParam.ID_Privacy] = elements.GetSINT32(MediaParam.ID_Privacy);
			}
			if (elements.ContainsGuid(MediaParam.MediaCryptType)) {
				Properties[MediaParam.MediaCryptType] = elements.GetGuid(MediaParam.MediaCryptType);
			}
			// Checked with ContainsString, while the other Guid-keyed entries are checked with
			// ContainsGuid.
			if (elements.ContainsString(MediaParam.MediaCryptKey)) {
				Properties[MediaParam.MediaCryptKey] = elements.GetString(MediaParam.MediaCryptKey);
			}
			if (elements.ContainsGuid(MediaParam.MediaFrameRotation)) {
				Properties[MediaParam.MediaFrameRotation] = elements.GetGuid(MediaParam.MediaFrameRotation);
			}
			if (elements.ContainsGuid(MediaParam.MediaFrameFlip)) {
				Properties[MediaParam.MediaFrameFlip] = elements.GetGuid(MediaParam.MediaFrameFlip);
			}
			
			if (elements.ContainsGuid(MediaParam.ValueType_CameraTypeProperty))
			{
				Properties[MediaParam.ValueType_CameraTypeProperty] = elements.GetGuid(MediaParam.ValueType_CameraTypeProperty);
			}
			if (elements.ContainsGuid(MediaParam.ValueType_FramePackingProperty))
			{
				Properties[MediaParam.ValueType_FramePackingProperty] = elements.GetGuid(MediaParam.ValueType_FramePackingProperty);
			}
			if (elements.ContainsGuid(MediaParam.DisplayOrientation))
			{
				Properties[MediaParam.DisplayOrientation] = elements.GetGuid(MediaParam.DisplayOrientation);
			}
			if (elements.ContainsFLOAT32(MediaParam.ValueType_InterpupillaryDistanceProperty))
			{
				Properties[MediaParam.ValueType_InterpupillaryDistanceProperty] = elements.GetFLOAT32(MediaParam.ValueType_InterpupillaryDistanceProperty);
			}
			// Reverses SerPackI32 and the scale by 5000. For example, a stored 7500 | (10000 <<
			// 16) gives Longitude 1.5 and Latitude 2.0.
			if (elements.ContainsSINT32(MediaParam.ValueType_SphericalVideoCaptureMetricProperty))
			{
				SphericalVideoCaptureMetric metric = new SphericalVideoCaptureMetric();
				int a, b;
				SerUnPackI32(elements.GetSINT32(MediaParam.ValueType_SphericalVideoCaptureMetricProperty), out a, out b);
				metric.Longitude = a / 5000.0f;
				metric.Latitude = b / 5000.0f;
				Properties[MediaParam.ValueType_SphericalVideoCaptureMetricProperty] = metric;
			}

			if (elements.ContainsGuid(MediaParam.ID_SelectedTimeSlice))
			{
				this.SelectedSlice = elements.GetGuid(MediaParam.ID_SelectedTimeSlice);
			}


			// Parts and slices are read last, from the sub-sets written by SerializeClipParts and
			// SerializeTimeSlices.
			DeserializeClipParts(elements);
			DeserializeTimeSlices(elements);
		}


		/// <summary>
		/// The returned set is created and filled here and is not disposed, so the caller owns it.
		/// </summary>
		public ValueSetObject CreateAsValueSet(ExportMediaClipCollectionInfo info)
        {
			ValueSetObject elements = new ValueSetObject();
			elements.Create();
			this.SerializeValue(elements, info);
			this.SerializeTimeSlices(elements);
			this.SerializeClipParts(elements);
			return elements;
		}

        /// <summary>
        /// Writes the scalar values into the writer's element set, then one sub-enumeration each
        /// for the time slices, the parts, the media file info and the video stream info, skipping
        /// any that is empty or null.
        /// </summary>
        public void SerializeValue(MedullaSerialization writer, ExportMediaClipCollectionInfo info)
        {
			ValueSetObject elements = writer.ObtainElements();
			
			this.SerializeValue(elements, info);
			if ((TimeSlices.Count > 0))
			{
				using (MedullaSerialization sub = new MedullaSerialization())
				{
					// CommitFinished has to run before the using block disposes sub, so that the
					// nested enumeration is completed under the writer.
					sub.CreateEnum(writer, MediaParam.MediaObjectValue_TimeSliceCollection);
					TimeSlices.SerializeValue(sub);
					sub.CommitFinished();
				}
			}
			if ((Parts.Count > 0)) 
			{
				using (MedullaSerialization sub = new MedullaSerialization())
				{
					sub.CreateEnum(writer, MediaParam.MediaObjectValue_MediaClipPartCollection);
					Parts.SerializeValue(sub);
					sub.CommitFinished();
				}
			}
			if (MediaFileInf != null)
			{
				using (MedullaSerialization sub = new MedullaSerialization())
				{
					sub.CreateEnum(writer, MediaParam.MediaObjectValue_MediaFileInfo);
					MediaFileInf.SerializeValue(sub);
					sub.CommitFinished();
				}
			}
			if (VideoStreamInf != null)
			{
				using (MedullaSerialization sub = new MedullaSerialization())
				{
					sub.CreateEnum(writer, MediaParam.MediaObjectValue_VideoStreamInfo);
					VideoStreamInf.SerializeValue(sub);
					sub.CommitFinished();
				}
			}
		}

		/// <summary>
		/// Reads the scalar element set first, then opens each known sub-enumeration only if it
		/// exists; a missing one leaves that member as it was.
		/// </summary>
		public void DeserializeValue(MedullaSerialization reader)
        {
			ValueSetObject elements = reader.ObtainElements();
            this.DeserializeValue(elements);

			using (MedullaSerialization sub = new MedullaSerialization())
			{
				if (sub.OpenIfExist(reader, MediaParam.MediaObjectValue_TimeSliceCollection))
				{
					TimeSlices.DeserializeValue(sub);
				}
			}
			using(MedullaSerialization sub = new MedullaSerialization())
			{
				if (sub.OpenIfExist(reader, MediaParam.MediaObjectValue_MediaClipPartCollection))
				{
					Parts.DeserializeValue(sub);
				}
			}
			using (MedullaSerialization sub = new MedullaSerialization())
			{
				if (sub.OpenIfExist(reader, MediaParam.MediaObjectValue_MediaFileInfo))
				{
					// A new info object is built for each stored enumeration, so an earlier
					// mMediaFileInfo is replaced and not merged.
					mMediaFileInfo = new MediaFileInfo();
					mMediaFileInfo.DeserializeValue(sub);
				}
			}
			using (MedullaSerialization sub = new MedullaSerialization())
			{
				if (sub.OpenIfExist(reader, MediaParam.MediaObjectValue_VideoStreamInfo))
				{
					mVideoStreamInf = new VideoStreamInfo();
					mVideoStreamInf.DeserializeValue(sub);
				}
			}
		}

		#endregion

/// <summary>
/// For example, with FileName "in.mp4" and no output name, this returns "MediaClip[in.mp4 &lt;-
/// in.mp4] " with a trailing space.
/// </summary>
override public string ToString()
        {
			return string.Format("MediaClip[{0} <- {1}] ", OutputFileName, FileName);
        }

        /// <summary>
        /// New clips start as Unknown, and Status is skipped by XmlSerializer.
        /// </summary>
        public enum StatusType
        {

            Unknown = 0,
            Pending = 1,
            Ready = 2,
            Offline = 3,
            Error = 4
        }

	}

}
