/*
 * Holds the time and media state an editor view shows for the media of a linked
 * MediaServiceComponent: a cursor time code, cut and mark ranges kept in a standard TimeLevel and
 * an optional slice TimeLevel, an offset taken from the MediaBinComponent's caret clip, and cached
 * display texts. Changes arrive through the service's MediaChanged and PropertyTick events and the
 * bin's selection and clip events, and most of them lead into UpdateProperties. UpdateProperties
 * snapshots the stream infos into StatusQuo and raises the matching change events.
 * DisableNotifyCount is shared by the setters and the bulk methods: while it is nonzero, setters
 * store values silently and UpdateProperties does nothing. Display texts are built lazily into
 * TextDict and refreshed on the application idle event, which only EndInit hooks, and only outside
 * the designer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Service;
using System.Drawing;


namespace melveLia.MedullaClr.MediaClr.Service
{

	/// <summary>
	/// Designer component that derives editor-facing properties from a linked service and bin and
	/// announces every change through its own events.
	/// </summary>
	[ToolboxItem(true), Description("Media-Properties"), DefaultEvent("MediaChanged"), DefaultProperty("MediaService")]
	public class MediaPropertyComponent : Component, ISupportInitialize
	{
		/// <summary>
		/// Value type holding one set of cut, mark and media-bound time codes. Every read hands out
		/// a copy, so callers change the copy and assign it back through StdLevel, SliceLevel or
		/// Level, whose setters detect and announce the difference.
		/// </summary>
		public struct TimeLevel
		{
			public TimeCode CutInTimeCode;
			public TimeCode CutOutTimeCode;
			public TimeCode MarkInTimeCode;
			public TimeCode MarkOutTimeCode;
			public TimeCode MediaStartTimeCode;
			public TimeCode MediaEndTimeCode;

			/// <summary>
			/// The int argument is ignored; it exists so new TimeLevel(0) can set every field to
			/// TimeCode.Disabled, whereas default(TimeLevel) would leave each field at TimeCode's
			/// default value.
			/// </summary>
			public TimeLevel(int v)
			{
				CutInTimeCode = TimeCode.Disabled;
				CutOutTimeCode = TimeCode.Disabled;
				MarkInTimeCode = TimeCode.Disabled;
				MarkOutTimeCode = TimeCode.Disabled;
				MediaStartTimeCode = TimeCode.Disabled;
				MediaEndTimeCode = TimeCode.Disabled;
			}

			/// <summary>
			/// SetTimeLevel assigns a slice's cut range through this setter, splitting the bounds
			/// into the two cut fields.
			/// </summary>
			public TimeBounds CutRange
			{
				get
				{
					return TimeBounds.FromFromAbsValue(CutInTimeCode, CutOutTimeCode);
				}
				set
				{
					CutInTimeCode = value.Start;
					CutOutTimeCode = value.End;
				}
			}

			public TimeBounds MarkRange
			{
				get
				{
					return TimeBounds.FromFromAbsValue(MarkInTimeCode, MarkOutTimeCode);
				}
				set
				{
					MarkInTimeCode = value.Start;
					MarkOutTimeCode = value.End;
				}
			}

			/// <summary>
			/// True only when both ends are usable; one disabled or invalid end makes the whole
			/// range invalid even if the other end is set.
			/// </summary>
			public bool CutRangeValid
			{
				get
				{
					return (!TimeCode.IsDisabledOrInvalid(CutInTimeCode)) && (!TimeCode.IsDisabledOrInvalid(CutOutTimeCode));
				}
			}

			public bool MarkRangeValid
			{
				get
				{
					return (!TimeCode.IsDisabledOrInvalid(MarkInTimeCode)) && (!TimeCode.IsDisabledOrInvalid(MarkOutTimeCode));
				}
			}

			/// <summary>
			/// Compares all six time codes; the operators and Equals route here, and the StdLevel
			/// and SliceLevel setters use != to skip unchanged assignments.
			/// </summary>
			public static bool IsEquals(TimeLevel a, TimeLevel b)
			{
				return (a.MarkInTimeCode == b.MarkInTimeCode) && (a.MarkOutTimeCode == b.MarkOutTimeCode) && (a.CutInTimeCode == b.CutInTimeCode) && (a.CutOutTimeCode == b.CutOutTimeCode) && (a.MediaStartTimeCode == b.MediaStartTimeCode) && (a.MediaEndTimeCode == b.MediaEndTimeCode);
			}
			public static bool operator ==(TimeLevel a, TimeLevel b)
			{
				return IsEquals(a, b);
			}
			public static bool operator !=(TimeLevel a, TimeLevel b)
			{
				return !IsEquals(a, b);
			}
			public override bool Equals(object obj)
			{
				if ((obj == null) || !(obj is TimeLevel))
				{
					return false;
				}
				return IsEquals(this, (TimeLevel)obj);
			}
			/// <summary>
			/// Every value hashes to 0, which stays consistent with IsEquals because equal values
			/// always share a hash.
			/// </summary>
			public override int GetHashCode()
			{
				return 0;
			}
		}
		/// <summary>
		/// Snapshot of the three info objects. StatusQuo is what the public info properties read;
		/// NewStatusQuo receives values pushed through the private setters and only serves as a
		/// marker that UpdateProperties compares against StatusQuo.
		/// </summary>
		private struct StatusQuoInfo
		{
			public MediaFileInfo MI { get; set; }
			public VideoStreamInfo VI { get; set; }
			public AudioStreamInfo AI { get; set; }

			public StatusQuoInfo(MediaFileInfo mi, VideoStreamInfo vi, AudioStreamInfo ai)
			{
				MI = mi;
				VI = vi;
				AI = ai;
			}

			public bool Equals(StatusQuoInfo v)
			{
				return MediaFileInfo.Equals(MI, v.MI) && VideoStreamInfo.Equals(VI, v.VI) && AudioStreamInfo.Equals(AI, v.AI);
			}
			public bool Equals(MediaFileInfo mi, VideoStreamInfo vi, AudioStreamInfo ai)
			{
				return MediaFileInfo.Equals(MI, mi) && VideoStreamInfo.Equals(VI, vi) && AudioStreamInfo.Equals(AI, ai);
			}
		}
		/// <summary>
		/// The three delegate types let the MakeText overloads differ by which info their composer
		/// needs; a lambda's parameter type picks the overload, and that overload decides which
		/// info must be non-null for a text to appear.
		/// </summary>
		private delegate string ComposeTextMI(MediaFileInfo mi);
		private delegate string ComposeTextVI(VideoStreamInfo vi);
		private delegate string ComposeTextAI(AudioStreamInfo ai);
		/// <summary>
		/// Keys of the TextDict cache, one per text property.
		/// </summary>
		private enum TextID
		{
			MediaDuration, MediaCutRange, MediaTimeOffset,
			VideoFormat, VideoPixel, VideoCodec, VideoRate, VideoFramePacking, VideoCameraType, VideoInterpupillaryDistance, VideoSVCM, VideoFieldOrder,
			VideoColorSpace, VideoColorPrimaries, VideoTransferCharacteristic, VideoColorRange, VideoDisplayOrientation,
			AudioFormat, AudioCodec, AudioSampleRate, AudioChannelLayout
		}
		/// <summary>
		/// Starts true so a component built in code without BeginInit/EndInit processes updates at
		/// once; only EndInit hooks the idle handler, so such a component never raises TextChanged.
		/// </summary>
		private bool Initialized = true;
		/// <summary>
		/// Cache of composed texts; fully cleared when the media infos change, while OnIdel removes
		/// only the range and offset entries.
		/// </summary>
		private Dictionary<TextID, string> TextDict = new Dictionary<TextID, string>();
		/// <summary>
		/// Nesting counter: while above zero, setters store values without raising events and
		/// UpdateProperties returns at once. PrvDispose raises it without a matching decrement.
		/// </summary>
		private int DisableNotifyCount;
		/// <summary>
		/// Re-entry depth of OnIdel; only the outermost call does work.
		/// </summary>
		private int InnerIdelCount;
		/// <summary>
		/// Bumped whenever a new media or new infos are seen; UpdateProperties raises MediaChanged
		/// when it differs from LastMediaCount and then syncs the two.
		/// </summary>
		private int MediaCount;
		private int LastMediaCount;
		/// <summary>
		/// Set by range, trimming, slicing and media changes; the next idle pass clears it, drops
		/// the range and offset texts and raises TextChanged.
		/// </summary>
		private bool TextModified;
		/// <summary>
		/// Both levels start with every time code disabled, so the cut and mark getters fall back
		/// to media start and end until something is set.
		/// </summary>
		private TimeLevel mStdLevel = new TimeLevel(0);
		private TimeLevel mSliceLevel = new TimeLevel(0);
		/// <summary>
		/// Offset copied from the caret clip; disabled means the relative time codes start at zero.
		/// </summary>
		private TimeCode mMediaOffsetTimeCode = TimeCode.Disabled;
		private TimeCode mMediaTimeCode = TimeCode.Ntsc2997Frame0;
		private StatusQuoInfo StatusQuo;
		private StatusQuoInfo NewStatusQuo;
		private MediaServiceComponent mMediaService;
		private MediaBinComponent mMediaBin;
		private bool mPlaying;
		/// <summary>
		/// Trimming on means edits act on the cut range; off means they act on the mark range, see
		/// EditTimeRange, SetInOut and ClipTimeCode.
		/// </summary>
		private bool mTrimming = true;
		private bool mSliced;
		private bool mSliceEnabled;
		private IContainer components;

		[Description("Text-Property changed")]
		public event EventHandler TextChanged;
		[Description("Property 'MediaTime', 'MediaTimeCode', 'VideoFrameNumber' modified")]
		public event EventHandler MediaTimeChanged;
		[Description("Property 'Media' modified or any other media-property was changed.")]
		public event EventHandler OnlineChanged;
		[Description("Property 'MediaDuration', 'MediaTime', 'MediaTimeCode', 'VideoFrameNumber', 'Media', 'FrameRate' modified")]
		public event EventHandler MediaChanged;
		[Description("Property 'MediaCutInTime', 'MediaCutOutTime', 'MediaCutInTimeCode', 'MediaCutOutTimeCode' modified")]
		public event EventHandler MediaRangeChanged;
		[Description("Property 'MarkInTime', 'MarkOutTime', 'MarkInTimeCode', 'MarkOutTimeCode' modified")]
		public event EventHandler MarkRangeChanged;
		[Description("Property 'Playing' modified")]
		public event EventHandler PlayingChanged;
		[Description("Property 'MultiSelected' modified")]
		public event EventHandler MultiSelectedChanged;
		[Description("Property 'OffsetTimeCode' modified")]
		public event EventHandler OffsetTimeCodeChanged;
		[Description("Property 'Trimming' modified")]
		public event EventHandler TrimmingChanged;
		[Description("Property 'Sliced' modified")]
		public event EventHandler SlicedChanged;
		[Description("Property 'SliceLevel' modified")]
		public event EventHandler SliceLevelChanged;
		[Description("Property 'EditTimeRange' modified")]
		public event EventHandler EditTimeRangeChanged;
		[Description("Property 'SliceEnabled' modified")]
		public event EventHandler SliceEnabledChanged;

		public MediaPropertyComponent()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Registering with the container lets the container's disposal reach Dispose and thus
		/// PrvDispose.
		/// </summary>
		public MediaPropertyComponent(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		/// Unhooks the idle handler first, then raises DisableNotifyCount for good, so the
		/// following setter calls stay silent and UpdateProperties, reached through the
		/// MediaService setter, returns early. Playing = false still raises PlayingChanged because
		/// that setter ignores the counter and the handlers are cleared only afterwards. Setting
		/// MediaService and MediaBin to null removes this component's handlers from their events.
		/// </summary>
		private void PrvDispose()
		{
			MedullaSingletonComponentClr.Idle -= OnIdel;
			DisableNotifyCount++;
			Playing = false;
			MediaService = null;
			MediaBin = null;
			TextChanged = null;
			MediaTimeChanged = null;
			OnlineChanged = null;
			MediaChanged = null;
			MediaRangeChanged = null;
			MarkRangeChanged = null;
			PlayingChanged = null;
			MultiSelectedChanged = null;
			OffsetTimeCodeChanged = null;
			TrimmingChanged = null;
			SlicedChanged = null;
			SliceLevelChanged = null;
			EditTimeRangeChanged = null;
			SliceEnabledChanged = null;
		}

		public void ObjectDispose()
		{
			PrvDispose();
		}

		/// <summary>
		/// Between BeginInit and EndInit, Initialized is false, so the linking handlers,
		/// UpdateProperties and most setters change state without notifying.
		/// </summary>
		public void BeginInit()
		{
			Initialized = false;
		}
		/// <summary>
		/// The idle hook is skipped in the designer, so texts are never refreshed there.
		/// </summary>
		public void EndInit()
		{
			Initialized = true;
			if ((!DesignMode) && !Medulla.IsInDesigner)
			{
				MedullaSingletonComponentClr.Idle += OnIdel;
			}
		}
		public void OnTextChanged(EventArgs e)
		{
			if (TextChanged != null)
			{
				TextChanged(this, e);
			}
		}
		public void OnPlayingChanged(EventArgs e)
		{
			if (PlayingChanged != null)
			{
				PlayingChanged(this, e);
			}
		}
		/// <summary>
		/// Range and mark notifications also flag TextModified so the range text is rebuilt on the
		/// next idle pass; the other On methods only raise their event.
		/// </summary>
		public void OnMediaRangeChanged(EventArgs e)
		{
			TextModified = true;
			if (MediaRangeChanged != null)
			{
				MediaRangeChanged(this, e);
			}
		}
		public void OnMarkRangeChanged(EventArgs e)
		{
			TextModified = true;
			if (MarkRangeChanged != null)
			{
				MarkRangeChanged(this, e);
			}
		}
		public void OnMediaChanged(EventArgs e)
		{
			if (MediaChanged != null)
			{
				MediaChanged(this, e);
			}
		}
		public void OnOnlineChanged(EventArgs e)
		{
			if (OnlineChanged != null)
			{
				OnlineChanged(this, e);
			}
		}
		public void OnMediaTimeChanged(EventArgs e)
		{
			if (MediaTimeChanged != null)
			{
				MediaTimeChanged(this, e);
			}
		}
		public void OnMultiSelectedChanged(EventArgs e)
		{
			if (MultiSelectedChanged != null)
			{
				MultiSelectedChanged(this, e);
			}
		}
		public void OnOffsetTimeCodeChanged(EventArgs e)
		{
			if (OffsetTimeCodeChanged != null)
			{
				OffsetTimeCodeChanged(this, e);
			}
		}
		public void OnTrimmingChanged(EventArgs e)
		{
			if (TrimmingChanged != null)
			{
				TrimmingChanged(this, e);
			}
		}
		public void OnSlicedChanged(EventArgs e)
		{
			if (SlicedChanged != null)
			{
				SlicedChanged(this, e);
			}
		}
		public void OnSliceLevelChanged(EventArgs e)
		{
			if (SliceLevelChanged != null)
			{
				SliceLevelChanged(this, e);
			}
		}
		public void OnEditTimeRangeChanged(EventArgs e)
		{
			if (EditTimeRangeChanged != null)
			{
				EditTimeRangeChanged(this, e);
			}
		}
		public void OnSliceEnabledChanged(EventArgs e)
		{
			if (SliceEnabledChanged != null)
			{
				SliceEnabledChanged(this, e);
			}
		}

		#region Linking

		/// <summary>
		/// Moves the event subscriptions from the old service to the new one. The old media is read
		/// before the swap, so unlinking a service that had media also counts as a media change;
		/// MediaCount is bumped so UpdateProperties raises MediaChanged. Swapping between services
		/// that both lack media leaves the properties untouched.
		/// </summary>
		[Category("Linking")]
		public MediaServiceComponent MediaService
		{
			[DebuggerStepThrough]
			get
			{
				return mMediaService;
			}
			set
			{
				if (mMediaService != value)
				{
					var omd = mMediaService == null ? null : mMediaService.Media;
					if (mMediaService != null)
					{
						mMediaService.MediaChanged -= mMediaService_MediaChanged;
						mMediaService.PropertyTick -= mMediaService_PropertyTick;
					}
					mMediaService = value;
					if (mMediaService != null)
					{
						mMediaService.MediaChanged += mMediaService_MediaChanged;
						mMediaService.PropertyTick += mMediaService_PropertyTick;
					}
					if (Initialized && (((mMediaService != null) && (mMediaService.Media != null)) || (omd != null)))
					{
						MediaCount++;
						UpdateProperties(true);
					}
				}
			}
		}
		/// <summary>
		/// Periodic refresh with afterNewMedia false: infos, offset, Online and MultiSelected are
		/// re-read, but cut ranges and cursor are not re-clamped.
		/// </summary>
		private void mMediaService_PropertyTick(object sender, EventArgs e)
		{
			if (Initialized)
			{
				UpdateProperties(false);
			}
		}
		/// <summary>
		/// A new media counts as a media change and triggers the full clamp of cut range and
		/// cursor.
		/// </summary>
		private void mMediaService_MediaChanged(object sender, EventArgs e)
		{
			if (Initialized)
			{
				MediaCount++;
				UpdateProperties(true);
			}
		}
		/// <summary>
		/// Unlike MediaService, relinking the bin does not call UpdateProperties; offset and
		/// multi-selection are picked up on the next update.
		/// </summary>
		[Category("Linking")]
		public MediaBinComponent MediaBin
		{
			[DebuggerStepThrough]
			get
			{
				return mMediaBin;
			}
			set
			{
				if ((mMediaBin != value) || (mMediaBin != value))
				{
					if (mMediaBin != null)
					{
						mMediaBin.SelectedClipsChanged -= mMediaBin_SelectedClipsChanged;
						mMediaBin.ClipPropertyChanged -= mMediaBin_ClipPropertyChanged;
					}
					mMediaBin = value;
					if (mMediaBin != null)
					{
						mMediaBin.SelectedClipsChanged += mMediaBin_SelectedClipsChanged;
						mMediaBin.ClipPropertyChanged += mMediaBin_ClipPropertyChanged;
					}
				}
			}
		}
		/// <summary>
		/// Offset or media/stream changes on any clip cause a light refresh. A time-range change is
		/// copied into the standard cut range only for the caret clip and only while no update of
		/// this component is running, which keeps the component's own writes from echoing back;
		/// trim is false, so the clip's values are not clamped to the media.
		/// </summary>
		private void mMediaBin_ClipPropertyChanged(object sender, MediaClipEventArgs e)
		{
			if (Initialized)
			{
				if ((e.PropertyName == MediaBinComponent.ClipProperty_OffsetTimeCode) || (e.PropertyName == MediaBinComponent.ClipProperty_MediaOrStream))
				{
					UpdateProperties(false);
				}
				else if ((e.PropertyName == MediaBinComponent.ClipProperty_TimeRange) && (DisableNotifyCount == 0) && MediaBin != null && MediaBin.CaretClip == e.Clip)
				{
					SetCutInOut(e.Clip.CutInTimeCode, e.Clip.CutOutTimeCode, false);
				}
			}
		}
		private void mMediaBin_SelectedClipsChanged(object sender, EventArgs e)
		{
			if (Initialized)
			{
				UpdateProperties(false);
			}
		}
		#endregion

		#region Properties for Xml-Serialization

		/// <summary>
		/// Hidden from designer serialization; UpdateProperties overwrites it from the caret clip,
		/// and ValueEquals decides whether a new value counts as a change.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Media"), TypeConverter(typeof(ExpandableObjectConverter))]
		public TimeCode MediaOffsetTimeCode
		{
			[DebuggerStepThrough]
			get
			{
				return mMediaOffsetTimeCode;
			}
			set
			{
				if (!TimeCode.ValueEquals(mMediaOffsetTimeCode, value))
				{
					mMediaOffsetTimeCode = value;
					if (Initialized && (DisableNotifyCount == 0))
					{
						OnOffsetTimeCodeChanged(EventArgs.Empty);
					}
				}
			}
		}
		#endregion

		#region Virtual TimeCodes

		/// <summary>
		/// Converts the offset to the frame timebase rounding up, or yields zero on that timebase
		/// when no offset is set; every Relative value below is this start plus a media-local time
		/// code.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeCode RelativeMediaStartTimeCode
		{
			[DebuggerStepThrough]
			get
			{
				Rational fd = FrameDuration;
				if (TimeCode.IsDisabledOrInvalid(mMediaOffsetTimeCode))
				{
					return TimeCode.From(0, fd);
				}
				return TimeCode.ChangeTimebase(mMediaOffsetTimeCode, fd, TimeCode.TimeCodeRound.Up);
			}
		}
		/// <summary>
		/// End minus one step; unlike MediaLastTimeCode it is not held at zero, so for an empty
		/// media it lies one step before the relative start.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Media")]
		public TimeCode RelativeMediaLastTimeCode
		{
			[DebuggerStepThrough]
			get
			{
				TimeCode tc = RelativeMediaEndTimeCode;
				tc.Value -= tc.Step;
				return tc;
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeCode RelativeMediaEndTimeCode
		{
			[DebuggerStepThrough]
			get
			{
				return RelativeMediaStartTimeCode + MediaDurationTimeCode;
			}
		}
		/// <summary>
		/// A disabled cut in maps to the relative media start, an enabled one is shifted by that
		/// start. Example: offset 10 s and cut in 2 s give 12 s.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeCode RelativeMediaCutInTimeCode
		{
			[DebuggerStepThrough]
			get
			{
				TimeCode tc = Base_CutInTimeCode;
				if (TimeCode.IsDisabledOrInvalid(tc))
				{
					return RelativeMediaStartTimeCode;
				}
				return RelativeMediaStartTimeCode + tc;
			}
		}
		/// <summary>
		/// A disabled cut out maps to the relative media end, so the relative range spans the whole
		/// media when no cut is set.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeCode RelativeMediaCutOutTimeCode
		{
			[DebuggerStepThrough]
			get
			{
				TimeCode tc = Base_CutOutTimeCode;
				if (TimeCode.IsDisabledOrInvalid(tc))
				{
					return RelativeMediaEndTimeCode;
				}
				return RelativeMediaStartTimeCode + tc;
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeCode RelativeMarkInTimeCode
		{
			[DebuggerStepThrough]
			get
			{
				TimeCode tc = Base_MarkInTimeCode;
				if (TimeCode.IsDisabledOrInvalid(tc))
				{
					return RelativeMediaStartTimeCode;
				}
				return RelativeMediaStartTimeCode + tc;
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeCode RelativeMarkOutTimeCode
		{
			[DebuggerStepThrough]
			get
			{
				TimeCode tc = Base_MarkOutTimeCode;
				if (TimeCode.IsDisabledOrInvalid(tc))
				{
					return RelativeMediaEndTimeCode;
				}
				return RelativeMediaStartTimeCode + tc;
			}
		}
		/// <summary>
		/// The setter ignores disabled or invalid input and stores the value minus the relative
		/// start, which the getter adds back.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeCode RelativeMediaTimeCode
		{
			[DebuggerStepThrough]
			get
			{
				TimeCode tc = mMediaTimeCode;
				if (TimeCode.IsDisabledOrInvalid(tc))
				{
					return RelativeMediaStartTimeCode;
				}
				return RelativeMediaStartTimeCode + tc;
			}
			set
			{
				if (!TimeCode.IsDisabledOrInvalid(value))
				{
					TimeCode tc = value - RelativeMediaStartTimeCode;
					MediaTimeCode = tc;
				}
			}
		}
		/// <summary>
		/// Snaps the relative cut in down to a whole step: Value 2503 with Step 1001 leaves
		/// remainder 501, which is removed to give 2002.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeCode RelativeMediaCutInTimeCodeAtFrame
		{
			[DebuggerStepThrough]
			get
			{
				TimeCode tc = TimeCode.FromRoundFloor(RelativeMediaCutInTimeCode, FrameDuration);
				long r = tc.Value % tc.Step;
				tc.Value -= Math.Abs(r);
				return tc;
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeCode RelativeMediaCutOutTimeCodeAtFrame
		{
			[DebuggerStepThrough]
			get
			{
				TimeCode tc = TimeCode.FromRoundFloor(RelativeMediaCutOutTimeCode, FrameDuration);
				long r = tc.Value % tc.Step;
				tc.Value -= Math.Abs(r);
				return tc;
			}
		}
		/// <summary>
		/// Relative forms of ClippedInTimeCode and ClippedOutTimeCode, used for display with the
		/// caret clip's offset.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeCode RelativeClippedInTimeCode
		{
			[DebuggerStepThrough]
			get
			{
				return RelativeMediaStartTimeCode + ClippedInTimeCode;
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeCode RelativeClippedOutTimeCode
		{
			[DebuggerStepThrough]
			get
			{
				return RelativeMediaStartTimeCode + ClippedOutTimeCode;
			}
		}
		#endregion

		#region Media properties

		/// <summary>
		/// Media-local time always begins at zero on the frame timebase; offsets appear only in the
		/// Relative properties.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Media")]
		public TimeCode MediaStartTimeCode
		{
			[DebuggerStepThrough]
			get
			{
				return TimeCode.From(0, FrameDuration);
			}

		}
		/// <summary>
		/// Start of the last frame, one step before the end, held at zero so an empty media gives
		/// zero.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Media")]
		public TimeCode MediaLastTimeCode
		{
			[DebuggerStepThrough]
			get
			{
				TimeCode tc = MediaEndTimeCode;
				tc.Value = Math.Max(0, tc.Value - tc.Step);
				return tc;
			}

		}
		/// <summary>
		/// The end is exclusive and equals the duration, which falls back to Ntsc2997Frame0 when no
		/// video stream is known.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Media")]
		public TimeCode MediaEndTimeCode
		{
			[DebuggerStepThrough]
			get
			{
				return MediaDurationTimeCode;
			}

		}
		/// <summary>
		/// Seconds view of MediaTimeCode; the setter rounds to the frame timebase, so reading back
		/// can give a slightly different number.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Media")]
		public double MediaTime
		{
			[DebuggerStepThrough]
			get
			{
				return MediaTimeCode.Time;
			}
			set
			{
				if (MediaTimeCode.Time != value)
				{
					MediaTimeCode = TimeCode.FromRoundSeconds(value, FrameDuration);
				}
			}

		}
		/// <summary>
		/// An unchanged value raises nothing. While DisableNotifyCount is nonzero the value is
		/// stored silently and UpdateProperties raises MediaTimeChanged itself by comparing with
		/// its saved copy.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Media"), TypeConverter(typeof(ExpandableObjectConverter))]
		public TimeCode MediaTimeCode
		{
			[DebuggerStepThrough]
			get
			{
				return mMediaTimeCode;
			}
			set
			{
				if (!TimeCode.ValueEquals(mMediaTimeCode, value))
				{
					mMediaTimeCode = value;
					if (Initialized && (DisableNotifyCount == 0))
					{
						OnMediaTimeChanged(EventArgs.Empty);
					}
				}
			}

		}
		/// <summary>
		/// Moves the time cursor to tc; a disabled tc means the start of the media when
		/// startIfDisabled is set (and leaves the cursor otherwise). Without notify no
		/// MediaTimeChanged is raised.
		/// </summary>
		public void SetMediaTimeCode(TimeCode tc, bool startIfDisabled, bool notify)
		{
			if (TimeCode.IsDisabledOrInvalid(tc))
			{
				if (!startIfDisabled)
					return;
				tc = MediaStartTimeCode;
			}
			if (notify)
				MediaTimeCode = tc;
			else
				mMediaTimeCode = tc;
		}
		/// <summary>
		/// Frame n becomes value n * FrameRate.Den on the frame-duration timebase; with a
		/// denominator of 1001, frame 10 gives 10010.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Media")]
		public long VideoFrameNumber
		{
			[DebuggerStepThrough]
			get
			{
				return MediaTimeCode.FrameNumber;
			}
			set
			{
				MediaTimeCode = TimeCode.From(value * FrameRate.Den, FrameDuration);
			}
		}

		/// <summary>
		/// double.MinValue is the sentinel that disables the cut in; any other number is rounded to
		/// the frame timebase. The getter reports media start while disabled.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Media")]
		public double MediaCutInTime
		{
			[DebuggerStepThrough]
			get
			{
				if (Base_CutInTimeCode == TimeCode.Disabled)
				{
					return MediaStartTimeCode.Time;
				}
				return MediaCutInTimeCode.Time;
			}
			set
			{
				if (MediaCutInTimeCode.Time != value)
				{
					if (value == double.MinValue)
					{
						MediaCutInTimeCode = TimeCode.Disabled;
					}
					else
					{
						MediaCutInTimeCode = TimeCode.FromRoundSeconds(value, FrameDuration);
					}
				}
			}
		}
		/// <summary>
		/// Reads and writes the cut in of the active level, the slice level while Sliced, through
		/// Base_CutInTimeCode; the getter fills a disabled value with media start, so use
		/// MediaCutInEnabled to tell disabled from zero.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Media"), TypeConverter(typeof(ExpandableObjectConverter))]
		public TimeCode MediaCutInTimeCode
		{
			[DebuggerStepThrough]
			get
			{
				if (Base_CutInTimeCode == TimeCode.Disabled)
				{
					return MediaStartTimeCode;
				}
				return Base_CutInTimeCode;
			}
			set
			{
				if (!TimeCode.ValueEquals(Base_CutInTimeCode, value))
				{
					Base_CutInTimeCode = value;
					if (Initialized && (DisableNotifyCount == 0))
					{
						OnMediaRangeChanged(EventArgs.Empty);
						OnEditTimeRangeChanged(EventArgs.Empty);
					}
				}
			}
		}
		/// <summary>
		/// Enabling places the cut in at media start; disabling stores TimeCode.Disabled.
		/// </summary>
		public bool MediaCutInEnabled
		{
			[DebuggerStepThrough]
			get
			{
				return Base_CutInTimeCode != TimeCode.Disabled;
			}
			set
			{
				if (MediaCutInEnabled != value)
				{
					if (value)
					{
						MediaCutInTimeCode = MediaStartTimeCode;
					}
					else
					{
						MediaCutInTimeCode = TimeCode.Disabled;
					}
				}
			}

		}

		/// <summary>
		/// Cut in floored to the frame timebase; MediaCutInTimeCodeAtFrame then removes any
		/// remainder below a whole step.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public TimeCode MediaCutInTimeCodeAtRate
		{
			[DebuggerStepThrough]
			get
			{
				if (Base_CutInTimeCode == TimeCode.Disabled)
				{
					return MediaStartTimeCode;
				}
				return TimeCode.FromRoundFloor(Base_CutInTimeCode, FrameDuration);
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public TimeCode MediaCutInTimeCodeAtFrame
		{
			[DebuggerStepThrough]
			get
			{
				TimeCode rv = MediaCutInTimeCodeAtRate;
				long r = rv.Value % rv.Step;
				rv.Value -= Math.Abs(r);
				return rv;
			}
		}
		/// <summary>
		/// Uses the relative, frame-aligned cut in, so the text includes the caret clip's offset.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public string SmpteCutInTimeCodeText
		{
			[DebuggerStepThrough]
			get
			{
				return MedullaMedia.SmpteTimeCodeTextFrom(RelativeMediaCutInTimeCodeAtFrame, TimeCodeFormat);
			}
		}
		/// <summary>
		/// Returns 0 when either part of the frame duration is not positive; otherwise the cut in
		/// is converted rounding down, while MediaCutOutVideoFrameNumber rounds up, so a partial
		/// frame at either end counts as inside the range.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Media")]
		public long MediaCutInVideoFrameNumber
		{
			[DebuggerStepThrough]
			get
			{
				Rational fd = FrameDuration;
				if ((fd.Num <= 0) || (fd.Den <= 0))
				{
					return 0;
				}
				TimeCode tc = TimeCode.ChangeTimebase(MediaCutInTimeCode, fd, TimeCode.TimeCodeRound.Down);
				return tc.FrameNumber;
			}
		}
		/// <summary>
		/// Start of EditTimeRange shifted by the offset; the matching out text shows the frame
		/// before End because End is exclusive.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public string SmpteRelativeClippedInTimeCodeText
		{
			[DebuggerStepThrough]
			get
			{
				var tb = RelativeTimeBounds(EditTimeRange);
				return MedullaMedia.SmpteTimeCodeTextFrom(tb.Start, TimeCodeFormat);
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public string SmpteRelativeClippedOutTimeCodeText
		{
			[DebuggerStepThrough]
			get
			{
				var tb = RelativeTimeBounds(EditTimeRange);
				return MedullaMedia.SmpteTimeCodeTextFrom(PredTimeCode(tb.End), TimeCodeFormat);
			}
		}
		#endregion

		#region Edit properties

		/// <summary>
		/// Same sentinel rule as MediaCutInTime; a disabled cut out reads as media end.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Media")]
		public double MediaCutOutTime
		{
			[DebuggerStepThrough]
			get
			{
				if (MediaCutOutTimeCode == TimeCode.Disabled)
				{
					return MediaEndTimeCode.Time;
				}
				return MediaCutOutTimeCode.Time;
			}
			set
			{
				if (MediaCutOutTimeCode.Time != value)
				{
					if (value == double.MinValue)
					{
						MediaCutOutTimeCode = TimeCode.Disabled;
					}
					else
					{
						MediaCutOutTimeCode = TimeCode.FromRoundSeconds(value, FrameDuration);
					}
				}
			}
		}
		/// <summary>
		/// Falls back to media end, the exclusive end of the last frame, while no cut out is set on
		/// the active level.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Media"), TypeConverter(typeof(ExpandableObjectConverter))]
		public TimeCode MediaCutOutTimeCode
		{
			[DebuggerStepThrough]
			get
			{
				if (Base_CutOutTimeCode == TimeCode.Disabled)
				{
					return MediaEndTimeCode;
				}
				return Base_CutOutTimeCode;
			}
			set
			{
				if (!TimeCode.ValueEquals(Base_CutOutTimeCode, value))
				{
					Base_CutOutTimeCode = value;
					if (Initialized && (DisableNotifyCount == 0))
					{
						OnMediaRangeChanged(EventArgs.Empty);
						OnEditTimeRangeChanged(EventArgs.Empty);
					}
				}
			}
		}
		/// <summary>
		/// Enabling places the cut out at media end; disabling stores TimeCode.Disabled.
		/// </summary>
		public bool MediaCutOutEnabled
		{
			[DebuggerStepThrough]
			get
			{
				return Base_CutOutTimeCode != TimeCode.Disabled;
			}
			set
			{
				if (MediaCutOutEnabled != value)
				{
					if (value)
					{
						MediaCutOutTimeCode = MediaEndTimeCode;
					}
					else
					{
						MediaCutOutTimeCode = TimeCode.Disabled;
					}
				}
			}

		}

		/// <summary>
		/// Cut out rounded up to the frame timebase, so a cut out inside a frame keeps that frame.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public TimeCode MediaCutOutTimeCodeAtRate
		{
			[DebuggerStepThrough]
			get
			{
				if (Base_CutOutTimeCode == TimeCode.Disabled)
				{
					return MediaEndTimeCode;
				}
				return TimeCode.FromRoundCeil(Base_CutOutTimeCode, FrameDuration);
			}
		}
		/// <summary>
		/// Rounds up to the next whole step: Value 2503 with Step 1001 leaves remainder 501, so 500
		/// is added to give 3003; a value already on a step stays as it is.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public TimeCode MediaCutOutTimeCodeAtFrame
		{
			[DebuggerStepThrough]
			get
			{
				TimeCode rv = MediaCutOutTimeCodeAtRate;
				long r = rv.Value % rv.Step;
				if (r != 0)
				{
					rv.Value += rv.Step - Math.Abs(r);
				}
				return rv;
			}
		}
		/// <summary>
		/// Shows the last included frame: the frame-aligned relative cut out minus one step.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public string SmpteCutOutTimeCodeText
		{
			[DebuggerStepThrough]
			get
			{
				var tc = RelativeMediaCutOutTimeCodeAtFrame;
				tc = PredTimeCode(tc);
				return MedullaMedia.SmpteTimeCodeTextFrom(tc, TimeCodeFormat);
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Media")]
		public long MediaCutOutVideoFrameNumber
		{
			[DebuggerStepThrough]
			get
			{
				Rational fd = FrameDuration;
				if ((fd.Num <= 0) || (fd.Den <= 0))
				{
					return 0;
				}
				TimeCode tc = TimeCode.ChangeTimebase(MediaCutOutTimeCode, fd, TimeCode.TimeCodeRound.Up);
				return tc.FrameNumber;
			}
		}
		#endregion

		#region Mark properties

		/// <summary>
		/// The mark properties mirror the cut properties but act on the mark pair of the active
		/// level and raise MarkRangeChanged.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Media")]
		public double MarkInTime
		{
			[DebuggerStepThrough]
			get
			{
				if (Base_MarkInTimeCode == TimeCode.Disabled)
				{
					return MediaStartTimeCode.Time;
				}
				return MarkInTimeCode.Time;
			}
			set
			{
				if (MarkInTimeCode.Time != value)
				{
					if (value == double.MinValue)
					{
						MarkInTimeCode = TimeCode.Disabled;
					}
					else
					{
						MarkInTimeCode = TimeCode.FromRoundSeconds(value, FrameDuration);
					}
				}
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Media"), TypeConverter(typeof(ExpandableObjectConverter))]
		public TimeCode MarkInTimeCode
		{
			[DebuggerStepThrough]
			get
			{
				if (Base_MarkInTimeCode == TimeCode.Disabled)
				{
					return MediaStartTimeCode;
				}
				return Base_MarkInTimeCode;
			}
			set
			{
				if (!TimeCode.ValueEquals(Base_MarkInTimeCode, value))
				{
					Base_MarkInTimeCode = value;
					if (Initialized && (DisableNotifyCount == 0))
					{
						OnMarkRangeChanged(EventArgs.Empty);
						OnEditTimeRangeChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Floor for the mark in and ceiling for the mark out, matching the cut versions.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public TimeCode MarkInTimeCodeAtRate
		{
			[DebuggerStepThrough]
			get
			{
				if (Base_MarkInTimeCode == TimeCode.Disabled)
				{
					return MediaStartTimeCode;
				}
				return TimeCode.FromRoundFloor(Base_MarkInTimeCode, FrameDuration);
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public TimeCode MarkInTimeCodeAtFrame
		{
			[DebuggerStepThrough]
			get
			{
				TimeCode tc = MarkInTimeCodeAtRate;
				long r = tc.Value % tc.Step;
				tc.Value -= Math.Abs(r);
				return tc;
			}
		}
		/// <summary>
		/// Unlike SmpteCutInTimeCodeText, this text is not shifted by the media offset.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public string SmpteMarkInTimeCodeText
		{
			[DebuggerStepThrough]
			get
			{
				return MedullaMedia.SmpteTimeCodeTextFrom(MarkInTimeCodeAtFrame, TimeCodeFormat);
			}

		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Media")]
		public double MarkOutTime
		{
			[DebuggerStepThrough]
			get
			{
				if (MarkOutTimeCode == TimeCode.Disabled)
				{
					return MediaEndTimeCode.Time;
				}
				return MarkOutTimeCode.Time;
			}
			set
			{
				if (MarkOutTimeCode.Time != value)
				{
					if (value == double.MinValue)
					{
						MarkOutTimeCode = TimeCode.Disabled;
					}
					else
					{
						MarkOutTimeCode = TimeCode.FromRoundSeconds(value, FrameDuration);
					}
				}
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("Media"), TypeConverter(typeof(ExpandableObjectConverter))]
		public TimeCode MarkOutTimeCode
		{
			[DebuggerStepThrough]
			get
			{
				if (Base_MarkOutTimeCode == TimeCode.Disabled)
				{
					return MediaEndTimeCode;
				}
				return Base_MarkOutTimeCode;
			}
			set
			{
				if (!TimeCode.ValueEquals(Base_MarkOutTimeCode, value))
				{
					Base_MarkOutTimeCode = value;
					if (Initialized && (DisableNotifyCount == 0))
					{
						OnMarkRangeChanged(EventArgs.Empty);
						OnEditTimeRangeChanged(EventArgs.Empty);
					}
				}
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public TimeCode MarkOutTimeCodeAtRate
		{
			[DebuggerStepThrough]
			get
			{
				if (Base_MarkOutTimeCode == TimeCode.Disabled)
				{
					return MediaEndTimeCode;
				}
				return TimeCode.FromRoundCeil(Base_MarkOutTimeCode, FrameDuration);
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public TimeCode MarkOutTimeCodeAtFrame
		{
			[DebuggerStepThrough]
			get
			{
				TimeCode tc = MarkOutTimeCodeAtRate;
				long r = tc.Value % tc.Step;
				if (r != 0)
				{
					tc.Value += tc.Step - Math.Abs(r);
				}
				return tc;
			}
		}
		/// <summary>
		/// Uses the frame-aligned mark out itself, not the frame before it as
		/// SmpteCutOutTimeCodeText does.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public string SmpteMarkOutTimeCodeText
		{
			[DebuggerStepThrough]
			get
			{
				return MedullaMedia.SmpteTimeCodeTextFrom(MarkOutTimeCodeAtFrame, TimeCodeFormat);
			}
		}
		#endregion

		#region View-Properties (for Viewers)

		/// <summary>
		/// While trimming, the cut in alone; otherwise the later of cut in and mark in, so marks
		/// never widen the visible range beyond the cuts.
		/// </summary>
		public TimeCode ClippedInTimeCode
		{
			get
			{
				TimeCode rv = MediaCutInTimeCode;
				if (!Trimming)
				{
					TimeCode mi = MarkInTimeCode;
					if (mi > rv)
					{
						rv = mi;
					}
				}
				return rv;
			}
		}
		/// <summary>
		/// While trimming, the cut out alone; otherwise the earlier of cut out and mark out.
		/// </summary>
		public TimeCode ClippedOutTimeCode
		{
			get
			{
				TimeCode rv = MediaCutOutTimeCode;
				if (!Trimming)
				{
					TimeCode mo = MarkOutTimeCode;
					if (mo < rv)
					{
						rv = mo;
					}
				}
				return rv;
			}
		}
		/// <summary>
		/// Start of the last frame inside the clipped range: floor to the frame timebase, then one
		/// step back; disabled or invalid values pass through unchanged.
		/// </summary>
		public TimeCode ClippedOutLastTimeCode
		{
			get
			{
				TimeCode rv = ClippedOutTimeCode;
				if (!TimeCode.IsDisabledOrInvalid(rv))
				{
					rv = TimeCode.FromRoundFloor(rv, FrameDuration);
					rv.Value -= rv.Step;
				}
				return rv;
			}
		}
		/// <summary>
		/// Both durations are in seconds and use the fallbacks of the time getters, so disabled
		/// ends count as media start or end.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public double MediaCutInOutDuration
		{
			[DebuggerStepThrough]
			get
			{
				return MediaCutOutTime - MediaCutInTime;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public double MarkInOutDuration
		{
			[DebuggerStepThrough]
			get
			{
				return MarkOutTime - MarkInTime;
			}
		}

		/// <summary>
		/// SelectedClips and CaretClip return null when no bin is linked.
		/// </summary>
		[Browsable(false)]
		public IMediaClipCollection SelectedClips
		{
			[DebuggerStepThrough]
			get
			{
				if (MediaBin != null)
				{
					return MediaBin.SelectedClips;
				}

				return null;
			}
		}
		[Browsable(false)]
		public MediaClip CaretClip
		{
			[DebuggerStepThrough]
			get
			{
				if (MediaBin != null)
				{
					return MediaBin.CaretClip;
				}

				return null;
			}
		}
		/// <summary>
		/// Live media of the service; the info properties below read the StatusQuo snapshot
		/// instead, which only catches up in UpdateProperties.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public ISuperMedia Media
		{
			[DebuggerStepThrough]
			get
			{
				if (MediaService != null)
				{
					return MediaService.Media;
				}
				return null;
			}
		}

		/// <summary>
		/// The setter only stages the value in NewStatusQuo; readers keep seeing StatusQuo until
		/// UpdateProperties notices the difference.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public MediaFileInfo MediaFileInf
		{
			get
			{
				return StatusQuo.MI;
			}
			private set
			{
				NewStatusQuo.MI = value;
			}
		}
		/// <summary>
		/// The range edits work on: the clipped mark range when not trimming, else the clipped cut
		/// range, both from the active level, so disabled ends are already filled in.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public TimeBounds EditTimeRange
		{
			get
			{
				TimeLevel tl = ClippedLevel;
				if (!Trimming) return tl.MarkRange;
				return tl.CutRange;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public double MediaDuration
		{
			get
			{
				return MediaDurationTimeCode.Time;
			}
		}
		/// <summary>
		/// With no video stream, duration falls back to Ntsc2997Frame0 and frame rate to
		/// RateNtsc2997, so time arithmetic still has a timebase.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public TimeCode MediaDurationTimeCode
		{
			get
			{
				if (StatusQuo.VI != null)
				{
					return StatusQuo.VI.Duration;
				}
				return TimeCode.Ntsc2997Frame0;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public VideoStreamInfo VideoStreamInf
		{
			get
			{
				return StatusQuo.VI;
			}
			private set
			{
				NewStatusQuo.VI = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public Rational FrameRate
		{
			get
			{
				if (StatusQuo.VI != null)
				{
					return StatusQuo.VI.FrameRate;
				}
				return Rational.RateNtsc2997;
			}
		}
		/// <summary>
		/// All frame rounding in this class uses this reciprocal of the frame rate.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public Rational FrameDuration
		{
			get
			{
				return FrameRate.Reciprocal;
			}
		}

		/// <summary>[RO] returns VideoStreamInfo.CameraType, but default value (=empty guid) if no stream is indicated</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public Guid VidCameraType
		{
			get
			{
				if (StatusQuo.VI != null)
				{
					return StatusQuo.VI.CameraType;
				}
				return Guid.Empty;
			}
		}
		/// <summary>[RO] returns VideoStreamInfo.FramePacking, but default value (=empty guid) if no stream is indicated</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public Guid VidFramePacking
		{
			get
			{
				if (StatusQuo.VI != null)
				{
					return StatusQuo.VI.FramePacking;
				}
				return Guid.Empty;
			}
		}
		/// <summary>[RO] returns VideoStreamInfo.IPD, but default value (= 70mm) if no stream is indicated</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public float InterpupillaryDistance
		{
			get
			{
				if (StatusQuo.VI != null)
				{
					return StatusQuo.VI.IPD;
				}
				return 0.07f;
			}
		}
		/// <summary>[RO] returns VideoStreamInfo.SVCM, but default value if no stream is indicated</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public SphericalVideoCaptureMetric SVCM
		{
			get
			{
				if (StatusQuo.VI != null)
				{
					return StatusQuo.VI.SVCM;
				}
				return SphericalVideoCaptureMetric.Default;
			}
		}
		/// <summary>[RO] returns if VideoStreamInfo.FramePacking indicates a S3D-Format</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool S3D
		{
			get
			{
				return (VidFramePacking == MediaParam.FramePacking_S3D_SideBySide) || (VidFramePacking == MediaParam.FramePacking_S3D_TopBottom);
			}
		}
		/// <summary>[RO] returns if VideoStreamInfo.Camera indicates a spherical format</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool SphericalVideo
		{
			get
			{
				return VidCameraType == MediaParam.CameraType_Spherical;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public AudioStreamInfo AudioStreamInf
		{
			get
			{
				return StatusQuo.AI;
			}
			private set
			{
				NewStatusQuo.AI = value;
			}
		}

		/// <summary>[RW] Standard-Timelevel</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public TimeLevel StdLevel
		{
			get
			{
				return mStdLevel;
			}
			// Works out which pair changed before storing, so only the relevant range events fire;
			// EditTimeRangeChanged fires on any difference, including a change in the media bounds
			// alone.
			set
			{
				if (mStdLevel != value)
				{
					bool cutChanged = (mStdLevel.CutInTimeCode != value.CutInTimeCode) || (mStdLevel.CutOutTimeCode != value.CutOutTimeCode);
					bool markChanged = (mStdLevel.MarkInTimeCode != value.MarkInTimeCode) || (mStdLevel.MarkOutTimeCode != value.MarkOutTimeCode);
					mStdLevel = value;
					if (Initialized && (DisableNotifyCount == 0))
					{
						if (cutChanged)
						{
							OnMediaRangeChanged(EventArgs.Empty);
						}
						if (markChanged)
						{
							OnMarkRangeChanged(EventArgs.Empty);
						}
						OnEditTimeRangeChanged(EventArgs.Empty);
					}
				}
			}
		}
		/// <summary>[RW] Slice-Timelevel</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public TimeLevel SliceLevel
		{
			[DebuggerStepThrough]
			get
			{
				return mSliceLevel;
			}
			// SliceLevelChanged fires on any change, the range events only while Sliced, since
			// otherwise the slice level does not drive the edit range.
			set
			{
				if (mSliceLevel != value)
				{
					bool cutChanged = (mSliceLevel.CutInTimeCode != value.CutInTimeCode) || (mSliceLevel.CutOutTimeCode != value.CutOutTimeCode);
					bool markChanged = (mSliceLevel.MarkInTimeCode != value.MarkInTimeCode) || (mSliceLevel.MarkOutTimeCode != value.MarkOutTimeCode);
					mSliceLevel = value;
					if (Initialized && (DisableNotifyCount == 0))
					{
						OnSliceLevelChanged(EventArgs.Empty);
						if (Sliced)
						{
							if (cutChanged)
							{
								OnMediaRangeChanged(EventArgs.Empty);
							}
							if (markChanged)
							{
								OnMarkRangeChanged(EventArgs.Empty);
							}
							OnEditTimeRangeChanged(EventArgs.Empty);
						}
					}
				}
			}

		}
		/// <summary>[RO] Clipped Slice-Timelevel</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public TimeLevel ClippedSliceLevel
		{
			// Mode 1 bounds the slice by the standard level's cut range where one is set, instead
			// of by the whole media.
			[DebuggerStepThrough]
			get
			{
				return ClipTimeLevel(SliceLevel, 1);
			}
		}
		/// <summary>[RO] Clipped Standard-Timelevel</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public TimeLevel ClippedStdLevel
		{
			[DebuggerStepThrough]
			get
			{
				return ClipTimeLevel(StdLevel, 0);
			}
		}

		/// <summary>[RW] Active-Slice-oder Standard-Timelevel</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public TimeLevel ClippedLevel
		{
			// Clipped copy of the active level; the setter stores values unclipped, so assigning
			// back a value read here turns its filled-in defaults into stored values.
			[DebuggerStepThrough]
			get
			{
				if (!Sliced)
				{
					return ClippedStdLevel;
				}
				return ClippedSliceLevel;
			}
			set
			{
				if (Sliced)
				{
					SliceLevel = value;
				}
				else
				{
					StdLevel = value;
				}
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public TimeLevel Level
		{
			// Unclipped active level; the private Base properties read and write through it.
			[DebuggerStepThrough]
			get
			{
				if (!Sliced) return StdLevel;
				return SliceLevel;
			}
			set
			{
				if (Sliced)
				{
					SliceLevel = value;
				}
				else
				{
					StdLevel = value;
				}
			}
		}

		/// <summary>
		/// Set by UpdateProperties and SetVideoStreamInfo; UpdateProperties forces it false
		/// whenever no media file or video info is known.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool Online { get; private set; }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool MultiSelected { get; private set; }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool Playing
		{
			[DebuggerStepThrough]
			get
			{
				return mPlaying;
			}

			// Raises PlayingChanged regardless of Initialized or DisableNotifyCount.
			set
			{
				if (mPlaying != value)
				{
					mPlaying = value;
					OnPlayingChanged(EventArgs.Empty);
				}
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool Trimming
		{
			[DebuggerStepThrough]
			get
			{
				return mTrimming;
			}
			// Notifies whenever Initialized, even during a suppressed update, and flags
			// TextModified so the range text is rebuilt.
			set
			{
				if (mTrimming != value)
				{
					mTrimming = value;
					TextModified = true;
					if (Initialized)
					{
						OnTrimmingChanged(EventArgs.Empty);
						OnEditTimeRangeChanged(EventArgs.Empty);
					}
				}
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool Sliced
		{
			get
			{
				return mSliced;
			}
			// Switching on is refused unless SliceEnabled; switching off is always accepted.
			// Turning SliceEnabled off does not clear Sliced.
			set
			{
				if (mSliced != value)
				{
					if (SliceEnabled || !value)
					{
						mSliced = value;
						TextModified = true;
						if (Initialized && (DisableNotifyCount == 0))
						{
							OnSlicedChanged(EventArgs.Empty);
							OnEditTimeRangeChanged(EventArgs.Empty);
						}
					}
				}
			}
		}

		/// <summary>[RW] Festlegen, ob TimeSlice-Objekt unterstützt werden</summary>
		[Category("Media"), DefaultValue(false), Description("Festlegen, ob TimeSlice-Objekt unterstützt werden")]
		public bool SliceEnabled
		{
			[DebuggerStepThrough]
			get
			{
				return mSliceEnabled;
			}
			// Raises SliceEnabledChanged only at run time, not in the designer.
			set
			{
				if (mSliceEnabled != value)
				{
					mSliceEnabled = value;
					if (Initialized && DesignMode == false)
					{
						OnSliceEnabledChanged(EventArgs.Empty);
					}
				}
			}
		}
		#endregion

		#region Media Text-Properties (RO)

		/// <summary>
		/// The lambda's parameter type selects the VideoStreamInfo overload of MakeText, so the
		/// text is empty when no video stream is known. Example: a duration of 3725.5 s gives 1h 2m
		/// 5.50s.
		/// </summary>
		[Browsable(false)]
		public string MediaDurationText
		{
			get
			{
				return MakeText(TextID.MediaDuration, (VideoStreamInfo vi) => TimeText(vi.Duration.Time));
			}
		}

		/// <summary>
		/// Composed from the offset rather than from the stream, which only has to exist. OnIdel
		/// drops this entry from the cache, so offset changes show up after the next idle pass with
		/// TextModified set.
		/// </summary>
		[Browsable(false)]
		public string TimeOffsetText
		{
			get
			{
				return MakeText(TextID.MediaTimeOffset, (VideoStreamInfo vi) => MedullaMedia.SmpteTimeCodeTextFrom(MediaOffsetTimeCode, TimeCodeFormat));
			}

		}

		[Browsable(false)]
		public string VideoFormatText
		{
			get
			{
				// Width x height, then pixel aspect ratio with three decimals, for example
				// 1920x1080 : 1.000.
				return MakeText(TextID.VideoFormat, (VideoStreamInfo vi) => string.Format("{0}x{1} : {2:0.000}", vi.Size.Width, vi.Size.Height, vi.PixelAspectRatio.Rate));
			}
		}
		[Browsable(false)]
		public string VideoPixelText
		{
			get
			{
				return MakeText(TextID.VideoPixel, (VideoStreamInfo vi) => MedullaMedia.VideoFormatStaticText(vi.MediaFormat));
			}
		}
		[Browsable(false)]
		public string VideoCodecText
		{
			get
			{
				return MakeText(TextID.VideoCodec, (VideoStreamInfo vi) => vi.CodecName);
			}
		}
		/// <summary>
		/// A leading ~ marks a variable frame rate.
		/// </summary>
		[Browsable(false)]
		public string VideoRateText
		{
			get
			{
				return MakeText(TextID.VideoRate, (VideoStreamInfo vi) => string.Format("{0}{1:0.000} {2}", vi.VariableRate ? "~" : string.Empty, vi.FrameRate.Rate, Localize.Unit_ShortFps_230AB11961204AB98A3C794A47E61755));
			}
		}
		[Browsable(false)]
		public string VideoFieldOrderText
		{
			// Passes the static method as the composer; as a method group it matches
			// ComposeTextVI.
			get
			{
				return MakeText(TextID.VideoFieldOrder, FieldOrderText);
			}
		}
		/// <summary> The field order text of a video stream (the status bar shows it for the caret clip). </summary>
		public static string FieldOrderText(VideoStreamInfo vi)
		{
			if (vi.Interlaced)
			{
				if (!vi.TopFieldFirst)
				{
					return Localize.Status_BottomFieldFirst_2C24933BDAE1448BB684DC1000253C0C;
				}
				return Localize.Status_TopFieldFirst_06D3FEA5D7F24C57928B2C8F0CEA3B85;
			}
			return Localize.Status_ProgressiveVideo_CB5664A6E21A41CAAED27442F5E5CB3A;
		}
		/// <summary>
		/// Empty for any packing other than the two S3D layouts.
		/// </summary>
		[Browsable(false)]
		public string VidFramePackingText
		{
			get
			{
				return MakeText(TextID.VideoFramePacking, delegate (VideoStreamInfo vi)
				{
					if (vi.FramePacking == MediaParam.FramePacking_S3D_SideBySide)
					{
						return Localize.Standard_Left_Right_EE80BD8D831D431692F6275561A356FF;
					}
					if (vi.FramePacking == MediaParam.FramePacking_S3D_TopBottom)
					{
						return Localize.Standard_Top_Bottom_E6FF3BCCC4CC445DBE42DF13D15C4146;
					}
					return string.Empty;
				});
			}
		}
		/// <summary>
		/// Reads SphericalVideo, which looks at the same StatusQuo video info that is passed in as
		/// vi.
		/// </summary>
		[Category("Text")]
		public string VidCameraTypeText
		{
			get
			{
				return MakeText(TextID.VideoCameraType, delegate (VideoStreamInfo vi)
				{
					if (SphericalVideo)
					{
						return Localize.Standard_Spherical_CD6A37021495431BB3AE04D6B2DC28EC;
					}
					else
					{
						return string.Empty;
					}
				});
			}
		}
		/// <summary>
		/// Converts the IPD to millimetres and rounds: 0.065 gives 65 mm. Empty unless the stream
		/// is S3D.
		/// </summary>
		[Browsable(false)]
		public string InterpupillaryDistanceText
		{
			get
			{
				return MakeText(TextID.VideoInterpupillaryDistance, (VideoStreamInfo vi) =>
				{
					if (S3D)
					{
						return (Math.Round(vi.IPD * 1000)) + " mm";
					}
					else
					{
						return string.Empty;
					}
				});
			}
		}
		/// <summary>
		/// Converts longitude and latitude from radians to whole degrees, for example π/2 gives
		/// 90°. Empty unless the video is spherical.
		/// </summary>
		[Browsable(false)]
		public string SVCMText
		{
			get
			{
				return MakeText(TextID.VideoSVCM, delegate (VideoStreamInfo vi)
				{
					if (SphericalVideo)
					{
						return string.Format("{0}° {1}°", Math.Round(vi.SVCM.Longitude * 180 / Math.PI), Math.Round(vi.SVCM.Latitude * 180 / Math.PI));
					}
					return string.Empty;
				});
			}
		}
		[Browsable(false)]
		public string VideoColorSpaceText
		{
			get
			{
				return MakeText(TextID.VideoColorSpace, delegate (VideoStreamInfo vi)
				{
					return vi.ColorSpaceText;
				});
			}
		}
		[Browsable(false)]
		public string VideoColorPrimariesText
		{
			get
			{
				return MakeText(TextID.VideoColorPrimaries, delegate (VideoStreamInfo vi)
				{
					return vi.ColorPrimariesText;
				});
			}
		}
		[Browsable(false)]
		public string VideoTransferCharacteristicText
		{
			get
			{
				return MakeText(TextID.VideoTransferCharacteristic, delegate (VideoStreamInfo vi)
				{
					return vi.TransferCharacteristicText;
				});
			}
		}
		[Browsable(false)]
		public string VideoColorRangeText
		{
			get
			{
				return MakeText(TextID.VideoColorRange, delegate (VideoStreamInfo vi)
				{
					return vi.ColorRangeText;
				});
			}
		}
		[Browsable(false)]
		public string DisplayOrientationText
		{
			get
			{
				return MakeText(TextID.VideoDisplayOrientation, delegate (VideoStreamInfo vi)
				{
					return vi.DisplayOrientationText;
				});
			}
		}
		/// <summary>
		/// The audio texts use the AudioStreamInfo overload, so they are empty when no audio stream
		/// is known, even if video exists.
		/// </summary>
		[Category("Text")]
		public string AudioCodecText
		{
			get
			{
				return MakeText(TextID.AudioCodec, (AudioStreamInfo ai) => ai.CodecName);
			}
		}
		[Category("Text")]
		public string AudioFormatText
		{
			get
			{
				return MakeText(TextID.AudioFormat, (AudioStreamInfo ai) => MedullaMedia.AudioFormatStaticText(ai.MediaFormat));
			}
		}
		[Category("Text")]
		public string AudioSampleRateText
		{
			get
			{
				// The sample rate is printed as a double, for example 48000 Hz.
				return MakeText(TextID.AudioSampleRate, (AudioStreamInfo ai) => string.Format("{0} {1}", ai.SampleRate.ToDouble(), "Hz"));
			}
		}
		[Category("Text")]
		public string AudioChannelLayoutText
		{
			get
			{
				return MakeText(TextID.AudioChannelLayout, (AudioStreamInfo ai) => ai.ChannelLayoutText);
			}
		}
		/// <summary>
		/// Built from EditTimeRange shifted by the offset: start, the frame before the exclusive
		/// end, and the duration as TimeText. Cached like the other texts but removed by OnIdel, so
		/// it follows range edits; it needs a video stream.
		/// </summary>
		[Category("Text")]
		public string MediaRangeText
		{
			get
			{
				return MakeText(TextID.MediaCutRange, delegate (VideoStreamInfo vi)
				{
					var tb = RelativeTimeBounds(EditTimeRange);
					return string.Format("{0}: {1} {2} {3} : {4}", Localize.Status_Range_2B65AA649A0C40B78336AC0E73AB6C3E, MedullaMedia.SmpteTimeCodeTextFrom(tb.Start, TimeCodeFormat), Localize.Status_RangeTo_4428D15E872441BD98C6464393C761F9, MedullaMedia.SmpteTimeCodeTextFrom(PredTimeCode(tb.End), TimeCodeFormat), TimeText(tb.Duration.Time));
				});
			}
		}
		#endregion

		/// <summary>
		/// Formatting follows the shared singleton setting.
		/// </summary>
		private TimeCodeFormatType TimeCodeFormat { get { return MediaSingletonComponent.Singleton.TimeCodeFormat; } }
		/// <summary>
		/// Copy-modify-write on the active level because TimeLevel is a struct; assigning Level
		/// goes through StdLevel or SliceLevel, whose setters raise the range events.
		/// </summary>
		private TimeCode Base_CutInTimeCode
		{
			get
			{
				return Level.CutInTimeCode;
			}
			set
			{
				TimeLevel tl = Level;
				tl.CutInTimeCode = value;
				Level = tl;
			}
		}

		private TimeCode Base_CutOutTimeCode
		{
			get
			{
				return Level.CutOutTimeCode;
			}
			set
			{
				TimeLevel tl = Level;
				tl.CutOutTimeCode = value;
				Level = tl;
			}
		}
		private TimeCode Base_MarkInTimeCode
		{
			get
			{
				return Level.MarkInTimeCode;
			}
			set
			{
				TimeLevel tl = Level;
				tl.MarkInTimeCode = value;
				Level = tl;
			}
		}
		private TimeCode Base_MarkOutTimeCode
		{
			get
			{
				return Level.MarkOutTimeCode;
			}
			set
			{
				TimeLevel tl = Level;
				tl.MarkOutTimeCode = value;
				Level = tl;
			}

		}
		#region Methods

		/// <summary>
		/// Adds the offset to Start when both are usable; a disabled offset or start leaves the
		/// bounds as given.
		/// </summary>
		public TimeBounds RelativeTimeBounds(TimeBounds tb)
		{
			if ((!TimeCode.IsDisabledOrInvalid(mMediaOffsetTimeCode))
			 && (!TimeCode.IsDisabledOrInvalid(tb.Start)))
			{
				tb.Start = tb.Start + mMediaOffsetTimeCode;
			}
			return tb;
		}
		/// <summary>
		/// Leaves trimming so edits act on the mark range, and also switches to the slice level
		/// when slices are supported.
		/// </summary>
		public void ActivateWorkArea()
		{
			if (SliceEnabled)
			{
				Trimming = false;
				Sliced = true;
			}
			else
			{
				Trimming = false;
			}
		}
		/// <summary>
		/// Central refresh. afterNewMedia true also re-clamps the cut range and cursor to the new
		/// media; false only re-reads infos, offset, Online and MultiSelected. Nothing happens in
		/// the designer, before EndInit or while another update is running.
		/// </summary>
		public void UpdateProperties(bool afterNewMedia)
		{
			if (DesignMode || (!Initialized) || (DisableNotifyCount != 0))
			{
				return;
			}
			try
			{
				bool changedExtern = false;
				// Raised for the whole run, so setters below store silently and events are raised
				// from the saved old values at the end. Those events still run with the counter
				// raised, so a handler calling UpdateProperties returns at once and its setter
				// calls raise nothing.
				DisableNotifyCount++;

				bool miChanged;
				// An info counts as changed when a staged NewStatusQuo value differs from
				// StatusQuo or the live media now reports a different info; a null Media is
				// compared as null.
				if (NewStatusQuo.MI != StatusQuo.MI)
				{
					miChanged = true;
				}
				else if (!MediaFileInfo.Equals(StatusQuo.MI, (Media == null) ? null : Media.MediaFileInf))
				{
					miChanged = true;
				}
				else
				{
					miChanged = false;
				}
				bool viChanged;
				if (NewStatusQuo.VI != StatusQuo.VI)
				{
					viChanged = true;
				}
				else if (!VideoStreamInfo.Equals(StatusQuo.VI, (Media == null) ? null : Media.VideoStreamInf))
				{
					viChanged = true;
				}
				else
				{
					viChanged = false;
				}
				bool aiChanged;
				if (NewStatusQuo.AI != StatusQuo.AI)
				{
					aiChanged = true;
				}
				else if (!AudioStreamInfo.Equals(StatusQuo.AI, (Media == null) ? null : Media.AudioStreamInf))
				{
					aiChanged = true;
				}
				else
				{
					aiChanged = false;
				}
				// When no info differs, StatusQuo and the cached texts stay valid.
				if (miChanged || viChanged || aiChanged)
				{
				// StatusQuo is rebuilt from the live media, not from NewStatusQuo, and
				// NewStatusQuo is reset to match; the cleared text cache and the MediaCount bump
				// make the texts rebuild and MediaChanged fire.
				StatusQuo = new StatusQuoInfo(((Media == null) ? null : Media.MediaFileInf),
											   ((Media == null) ? null : Media.VideoStreamInf),
											   ((Media == null) ? null : Media.AudioStreamInf));
				NewStatusQuo = StatusQuo;
				MediaCount++;
				TextModified = true;
				TextDict.Clear();
				}

				// save current state
				TimeCode oldMT = MediaTimeCode,
						 oldOffTime = MediaOffsetTimeCode;
				// Saved before any update, so the events at the end fire only on real differences.
				bool oldOnline = Online,
					  oldMulti = MultiSelected;

				// update
				Online = Media != null;
				// Multi-selection needs a bin with multi-select enabled and more than one selected
				// clip.
				MultiSelected = (MediaBin != null) && MediaBin.MultiSelectEnabled && (MediaBin.SelectedClips.Count > 1);

				// Without a media file or video info the cursor and offset reset and Online and
				// MultiSelected are forced false, even if Media itself exists.
				if ((StatusQuo.MI == null) || (StatusQuo.VI == null))
				{
					MediaTimeCode = TimeCode.Ntsc2997Frame0;
					MediaOffsetTimeCode = TimeCode.Disabled;

					Online = false;
					MultiSelected = false;
				}
				else
				{
					// The offset follows the caret clip and is disabled when there is none.
					MediaOffsetTimeCode = CaretClip == null ? TimeCode.Disabled : CaretClip.OffsetTimeCode;
					// A disabled cut end still sets changedExtern, so every new media with an open
					// cut range raises MediaRangeChanged; an enabled end outside the media is
					// pulled to the nearest bound.
					if (afterNewMedia)
					{
						// check cut-times
						if (!MediaCutInEnabled)
						{
							changedExtern = true;
						}
						else if (MediaCutInTimeCode < MediaStartTimeCode)
						{
							MediaCutInTimeCode = MediaStartTimeCode;
							changedExtern = true;
						}
						else if (MediaCutInTimeCode > MediaEndTimeCode)
						{
							MediaCutInTimeCode = MediaEndTimeCode;
							changedExtern = true;
						}
						if (!MediaCutOutEnabled)
						{
							changedExtern = true;
						}
						else if (MediaCutOutTimeCode < MediaStartTimeCode)
						{
							MediaCutOutTimeCode = MediaStartTimeCode;
							changedExtern = true;
						}
						else if (MediaCutOutTimeCode > MediaEndTimeCode)
						{
							MediaCutOutTimeCode = MediaEndTimeCode;
							changedExtern = true;
						}
						// adopt previews position to new media
						TimeCode tc = TimeCode.FromRoundSeconds(MediaTimeCode.Time, FrameDuration);
						// The cursor keeps its time in seconds, re-rounded to the new frame rate,
						// then is held between the first and last frame and moved to the cut in or
						// cut out when it lies outside an enabled one. Example: a cursor at 12 s
						// on a 10 s media lands on the last frame.
						if (tc > MediaLastTimeCode)
						{
							tc = MediaLastTimeCode;
						}
						if (tc < MediaStartTimeCode)
						{
							tc = MediaStartTimeCode;
						}
						if (MediaCutInEnabled && (tc < MediaCutInTimeCode))
						{
							tc = MediaCutInTimeCode;
						}
						else if (MediaCutOutEnabled && (tc > MediaCutOutTimeCode))
						{
							tc = MediaCutOutTimeCode;
						}
						MediaTimeCode = tc;
					}
				}

				// compute Changes
				if (oldMT != MediaTimeCode)
				{
					OnMediaTimeChanged(EventArgs.Empty);
				}
				if (oldOffTime != MediaOffsetTimeCode)
				{
					OnOffsetTimeCodeChanged(EventArgs.Empty);
				}
				// changedExtern covers the cut ends moved above, which were stored silently.
				if (changedExtern)
				{
					OnMediaRangeChanged(EventArgs.Empty);
					OnEditTimeRangeChanged(EventArgs.Empty);
				}
				// MediaCount may have been bumped by the caller, such as the MediaService setter
				// or the MediaChanged handler, or by the info check above.
				if (MediaCount != LastMediaCount)
				{
					LastMediaCount = MediaCount;
					OnMediaChanged(EventArgs.Empty);
				}
				if (Online != oldOnline)
				{
					OnOnlineChanged(EventArgs.Empty);
				}
				if (MultiSelected != oldMulti)
				{
					OnMultiSelectedChanged(EventArgs.Empty);
				}
			}
			finally
			{
				// Runs even when a handler throws, so a failing handler does not leave
				// notifications suppressed.
				DisableNotifyCount--;
			}
		}
		/// <summary>
		/// Light refresh without re-clamping.
		/// </summary>
		public void UpdateProperties()
		{
			UpdateProperties(false);
		}

		/// <summary>
		/// compactly update the data of the component - avoid internal events
		/// </summary>
		public void CompactSetup(MediaFileInfo mediaFileInf, VideoStreamInfo vidStreamInf, AudioStreamInfo audStreamInf,
		 TimeCode offsetTimeCode, TimeCode cutInTimeCode, TimeCode cutOutTimeCode,
		 TimeCode markInTimeCode, TimeCode markOutTimeCode)
		{
			try
			{
				DisableNotifyCount++;
				// Writes StatusQuo directly instead of staging it in NewStatusQuo, so FrameRate
				// and Duration switch before the range calls below; the next UpdateProperties
				// still compares these infos with the live media.
				this.StatusQuo = new StatusQuoInfo(mediaFileInf, vidStreamInf, audStreamInf);
				TextDict.Clear();
				TextModified = true;
				this.MediaOffsetTimeCode = offsetTimeCode;
				// The cursor is held in [start, end] of the new duration, with the end itself
				// allowed here, unlike ClipTimeCode.
				if (MediaTimeCode > MediaEndTimeCode) MediaTimeCode = MediaEndTimeCode;
				if (MediaTimeCode < MediaStartTimeCode) MediaTimeCode = MediaStartTimeCode;
				// useDisabledTC true lets disabled arguments clear stored values instead of
				// keeping them; trim false keeps values that lie outside the media.
				SetCutInOut(cutInTimeCode, cutOutTimeCode, false, true);
				SetMarkInOut(markInTimeCode, markOutTimeCode, false, true, true);
			}
			finally
			{
				DisableNotifyCount--;
			}
			// The five events are raised unconditionally once the counter is back down, whether or
			// not anything changed.
			OnOffsetTimeCodeChanged(EventArgs.Empty);
			OnMediaRangeChanged(EventArgs.Empty);
			OnMarkRangeChanged(EventArgs.Empty);
			OnEditTimeRangeChanged(EventArgs.Empty);
			OnMediaTimeChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Stages vi in NewStatusQuo without touching StatusQuo, so the duration and rate read
		/// afterwards stay the old ones; the next UpdateProperties sees the difference and rebuilds
		/// StatusQuo from the live media. The events are raised directly, without checking
		/// Initialized or DisableNotifyCount.
		/// </summary>
		public void SetVideoStreamInfo(VideoStreamInfo vi)
		{
			VideoStreamInf = vi;
			Online = true;
			MediaTimeCode = TimeCode.Ntsc2997Frame0;
			OnMediaRangeChanged(EventArgs.Empty);
			OnEditTimeRangeChanged(EventArgs.Empty);
			OnOnlineChanged(EventArgs.Empty);
		}
		/// <summary>
		/// The frame rate is the duration's Scale over its Step, so one frame lasts one step;
		/// pixels are square.
		/// </summary>
		public void SetComposeVideoStreamInfo(Size vidSize, TimeCode duration)
		{
			VideoStreamInfo vi = new VideoStreamInfo();
			vi.Duration = duration;
			vi.FrameRate = Rational.From(duration.Scale, duration.Step);
			vi.PixelAspectRatio = Rational.From(1, 1);
			vi.Size = vidSize;
			SetVideoStreamInfo(vi);
		}
		/// <summary>
		/// Fixed 1280x720 composed stream passed through SetComposeVideoStreamInfo.
		/// </summary>
		public void SetTestVideoStreamInfo()
		{
			SetComposeVideoStreamInfo(new Size(1280, 720), TimeCode.From(2702700, 1001, 30000));
		}

		/// <summary>
		/// Returns a copy with every disabled field filled in and every field held in bounds; tl is
		/// passed by value, so the caller's level is not changed. Mode 1 bounds by the standard cut
		/// range where set, any other mode by the whole media.
		/// </summary>
		public TimeLevel ClipTimeLevel(TimeLevel tl, int mode)
		{
			switch (mode)
			{
				default:
					tl.MediaStartTimeCode = TimeCode.FromRound(MediaStartTimeCode, FrameDuration);
					tl.MediaEndTimeCode = TimeCode.FromRound(MediaEndTimeCode, FrameDuration);
					break;
				case 1:
					tl.MediaStartTimeCode = TimeCode.FromRound(MediaStartTimeCode, FrameDuration);
					tl.MediaEndTimeCode = TimeCode.FromRound(MediaEndTimeCode, FrameDuration);
					if (!TimeCode.IsDisabledOrInvalid(mStdLevel.CutInTimeCode))
					{
						tl.MediaStartTimeCode = mStdLevel.CutInTimeCode;
					}
					if (!TimeCode.IsDisabledOrInvalid(mStdLevel.CutOutTimeCode))
					{
						tl.MediaEndTimeCode = mStdLevel.CutOutTimeCode;
					}
					break;
			}

			// Cut in: disabled or before the bound becomes the bound, otherwise it is rounded to
			// the frame timebase; the cut out is treated the same against the end, and a reversed
			// pair is swapped.
			if (TimeCode.IsDisabledOrInvalid(tl.CutInTimeCode))
			{
				tl.CutInTimeCode = tl.MediaStartTimeCode;
			}
			else if (tl.CutInTimeCode < tl.MediaStartTimeCode)
			{
				tl.CutInTimeCode = tl.MediaStartTimeCode;
			}
			else
			{
				tl.CutInTimeCode = TimeCode.FromRound(tl.CutInTimeCode, FrameDuration);
			}

			if (TimeCode.IsDisabledOrInvalid(tl.CutOutTimeCode))
			{
				tl.CutOutTimeCode = tl.MediaEndTimeCode;
			}
			else if (tl.CutOutTimeCode > tl.MediaEndTimeCode)
			{
				tl.CutOutTimeCode = tl.MediaEndTimeCode;
			}
			else
			{
				tl.CutOutTimeCode = TimeCode.FromRound(tl.CutOutTimeCode, FrameDuration);
			}

			if (tl.CutInTimeCode > tl.CutOutTimeCode)
			{
				TimeCode.Swap(ref tl.CutInTimeCode, ref tl.CutOutTimeCode);
			}

			// Marks default to, and are held inside, the clipped cut range.
			if (TimeCode.IsDisabledOrInvalid(tl.MarkInTimeCode))
			{
				tl.MarkInTimeCode = tl.CutInTimeCode;
			}
			else if (tl.MarkInTimeCode < tl.CutInTimeCode)
			{
				tl.MarkInTimeCode = tl.CutInTimeCode;
			}
			else
			{
				tl.MarkInTimeCode = TimeCode.FromRound(tl.MarkInTimeCode, FrameDuration);
			}

			if (TimeCode.IsDisabledOrInvalid(tl.MarkOutTimeCode))
			{
				tl.MarkOutTimeCode = tl.CutOutTimeCode;
			}
			else if (tl.MarkOutTimeCode > tl.CutOutTimeCode)
			{
				tl.MarkOutTimeCode = tl.CutOutTimeCode;
			}
			else
			{
				tl.MarkOutTimeCode = TimeCode.FromRound(tl.MarkOutTimeCode, FrameDuration);
			}

			// An empty or reversed mark range falls back to the full cut range. Example: mark in 5
			// s and mark out 5 s give length 0, so the marks become cut in and cut out.
			if (tl.MarkOutTimeCode.Value - tl.MarkInTimeCode.Value <= 0)
			{
				tl.MarkInTimeCode = tl.CutInTimeCode;
				tl.MarkOutTimeCode = tl.CutOutTimeCode;
			}

			return tl;
		}

		/// <summary>
		/// Shifts each usable field by the offset; disabled fields stay disabled.
		/// </summary>
		public TimeLevel RelativeTimeLevel(TimeLevel tl)
		{
			if (!TimeCode.IsDisabledOrInvalid(mMediaOffsetTimeCode))
			{
				if (!TimeCode.IsDisabledOrInvalid(tl.CutInTimeCode))
				{
					tl.CutInTimeCode += mMediaOffsetTimeCode;
				}
				if (!TimeCode.IsDisabledOrInvalid(tl.CutOutTimeCode))
				{
					tl.CutOutTimeCode += mMediaOffsetTimeCode;
				}
				if (!TimeCode.IsDisabledOrInvalid(tl.MarkInTimeCode))
				{
					tl.MarkInTimeCode += mMediaOffsetTimeCode;
				}
				if (!TimeCode.IsDisabledOrInvalid(tl.MarkOutTimeCode))
				{
					tl.MarkOutTimeCode += mMediaOffsetTimeCode;
				}
				if (!TimeCode.IsDisabledOrInvalid(tl.MediaStartTimeCode))
				{
					tl.MediaStartTimeCode += mMediaOffsetTimeCode;
				}
				if (!TimeCode.IsDisabledOrInvalid(tl.MediaEndTimeCode))
				{
					tl.MediaEndTimeCode += mMediaOffsetTimeCode;
				}
			}
			return tl;
		}

		/// <summary>
		/// Moves one frame and stays within ClipTimeCode's bounds, so stepping at the last allowed
		/// frame leaves the cursor there.
		/// </summary>
		public void FrameForward()
		{
			MediaTimeCode = SuccTimeCodeClipped(MediaTimeCode);
		}
		public void FrameBackward()
		{
			MediaTimeCode = PredTimeCodeClipped(MediaTimeCode);
		}

		/// <summary>
		/// Rounds up to the frame timebase, then adds steps; a frame-aligned 3003 with Step 1001
		/// and one step becomes 4004 before clipping.
		/// </summary>
		public TimeCode SuccTimeCodeClipped(TimeCode tc, int steps)
		{
			TimeCode rv = TimeCode.FromRoundCeil(tc, FrameDuration);
			rv.Value += rv.Step * steps;
			rv = ClipTimeCode(rv);
			return rv;
		}
		public TimeCode SuccTimeCodeClipped(TimeCode tc)
		{
			TimeCode rv = TimeCode.FromRoundCeil(tc, FrameDuration);
			rv.Value += rv.Step;
			rv = ClipTimeCode(rv);
			return rv;
		}
		/// <summary>
		/// The unclipped variants may return a value past the media end.
		/// </summary>
		public TimeCode SuccTimeCode(TimeCode tc, int steps)
		{
			TimeCode rv = TimeCode.FromRoundCeil(tc, FrameDuration);
			rv.Value += rv.Step * steps;
			return rv;
		}
		public TimeCode SuccTimeCode(TimeCode tc)
		{
			TimeCode rv = TimeCode.FromRoundCeil(tc, FrameDuration);
			rv.Value += rv.Step;
			return rv;
		}
		/// <summary>
		/// Caps at the last frame before the relative media end, me.Value - me.Step.
		/// </summary>
		public TimeCode SuccRelativeTimeCodeClipped(TimeCode tc)
		{
			TimeCode me = TimeCode.FromRound(RelativeMediaEndTimeCode, FrameDuration);
			TimeCode rv = TimeCode.FromRoundCeil(tc, FrameDuration);
			rv.Value = Math.Min(me.Value - me.Step, rv.Value + rv.Step);
			return rv;
		}
		public TimeCode PredTimeCodeClipped(TimeCode tc)
		{
			TimeCode rv = TimeCode.FromRoundFloor(tc, FrameDuration);
			rv.Value -= rv.Step;
			rv = ClipTimeCode(rv);
			return rv;
		}
		/// <summary>
		/// Floors at the relative media start.
		/// </summary>
		public TimeCode PredRelativeTimeCodeClipped(TimeCode tc)
		{
			TimeCode ms = TimeCode.FromRound(RelativeMediaStartTimeCode, FrameDuration);
			TimeCode rv = TimeCode.FromRoundFloor(tc, FrameDuration);
			rv.Value = Math.Max(ms.Value, rv.Value - rv.Step);
			return rv;
		}
		/// <summary>
		/// Floor, then one step back; used to show the last frame of an exclusive end. Example: end
		/// 10010 with Step 1001 gives 9009.
		/// </summary>
		public TimeCode PredTimeCode(TimeCode tc)
		{
			TimeCode rv = TimeCode.FromRoundFloor(tc, FrameDuration);
			rv.Value -= rv.Step;
			return rv;
		}
		/// <summary>
		/// Chooses bounds: trimming without slice allows the whole media, trimming with slice the
		/// standard cut range, otherwise the active level's cut range. The end is exclusive, so the
		/// result lies in [cutIn, cutOut - step]; with cutIn 0, cutOut 10010 and Step 1001, 12000
		/// becomes 9009 and -500 becomes 0.
		/// </summary>
		public TimeCode ClipTimeCode(TimeCode tc)
		{
			TimeCode cutIn, cutOut;
			TimeLevel tl;

			if (Trimming)
			{
				tl = ClippedStdLevel;
				if (Sliced)
				{
					cutIn = tl.CutInTimeCode;
					cutOut = tl.CutOutTimeCode;
				}
				else
				{
					cutIn = tl.MediaStartTimeCode;
					cutOut = tl.MediaEndTimeCode;
				}
			}
			else
			{
				tl = ClippedLevel;
				cutIn = tl.CutInTimeCode;
				cutOut = tl.CutOutTimeCode;
			}
			TimeCode rv = TimeCode.FromRound(tc, FrameDuration);
			cutOut.Value -= cutOut.Step;
			rv.Value = Math.Min(cutOut.Value, rv.Value);
			rv.Value = Math.Max(cutIn.Value, rv.Value);
			return rv;
		}
		/// <summary>
		/// Like ClipTimeCode, but when not trimming it bounds by the mark range of the active
		/// clipped level.
		/// </summary>
		public TimeCode WorkareaClipTimeCode(TimeCode tc)
		{
			TimeLevel tl = ClippedLevel;
			TimeCode markIn = Trimming ? tl.CutInTimeCode : tl.MarkInTimeCode;
			TimeCode markOut = Trimming ? tl.CutOutTimeCode : tl.MarkOutTimeCode;
			TimeCode rv = TimeCode.FromRound(tc, FrameDuration);
			rv.Value = Math.Min(markOut.Value - markOut.Step, rv.Value);
			rv.Value = Math.Max(markIn.Value, rv.Value);
			return rv;
		}

		/// <summary>
		/// Re-applies the current marks with trim on, clamping them to the media and putting them
		/// in order.
		/// </summary>
		public void CorrectMarkInOut()
		{
			SetMarkInOut(MarkInTimeCode, MarkOutTimeCode, true);
		}
		/// <summary>
		/// setting Cut-In and Cut-Out
		/// </summary>
		public void SetCutInOut(TimeCode cutIn, TimeCode cutOut, bool trim, bool useDisabledTC)
		{
			bool ret = false;

			// A disabled or invalid argument leaves that end as it is, unless useDisabledTC is
			// set, in which case it is stored and clears that end.
			bool dsInn = TimeCode.IsDisabledOrInvalid(cutIn);
			bool dsOut = TimeCode.IsDisabledOrInvalid(cutOut);
			// trim clamps only the given ends to [media start, media end].
			if (!dsInn && trim)
			{
				cutIn = TimeCode.Clamp(cutIn, MediaStartTimeCode, MediaEndTimeCode);
			}
			if (!dsOut && trim)
			{
				cutOut = TimeCode.Clamp(cutOut, MediaStartTimeCode, MediaEndTimeCode);
			}
			if (!dsInn && !dsOut)
			{
				// both params available
				if (cutIn > cutOut)
				{
					TimeCode.Swap(ref cutIn, ref cutOut);
				}
			}
			else if ((!dsInn) && (!TimeCode.IsDisabledOrInvalid(Base_CutOutTimeCode)) && (cutIn > Base_CutOutTimeCode))
			{
				// Only a cut in is given and it lies beyond the active level's cut out: the out is
				// pulled along, so the range becomes empty rather than reversed. Example: stored
				// out 8 s and new in 9 s give 9 s to 9 s.
				cutOut = cutIn;
				dsOut = false;
			}
			else if ((!dsOut) && (!TimeCode.IsDisabledOrInvalid(Base_CutInTimeCode)) && (Base_CutInTimeCode > cutOut))
			{
				// Mirror case for a cut out placed before the stored cut in.
				cutIn = cutOut;
				dsInn = false;
			}

			// Writes the standard level's fields directly, bypassing the StdLevel setter, so the
			// events are raised once below and only when no outer update is running; the slice
			// level is not touched here.
			if ((mStdLevel.CutInTimeCode != cutIn) || (mStdLevel.CutOutTimeCode != cutOut))
			{
				ret = true;
				DisableNotifyCount++;
				if (useDisabledTC || !dsInn)
				{
					mStdLevel.CutInTimeCode = cutIn;
				}
				if (useDisabledTC || !dsOut)
				{
					mStdLevel.CutOutTimeCode = cutOut;
				}
				DisableNotifyCount--;
			}

			if (ret && (DisableNotifyCount == 0))
			{
				OnMediaRangeChanged(EventArgs.Empty);
				OnEditTimeRangeChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// Converts relative time codes to media time by subtracting the relative start; disabled
		/// ends stay disabled.
		/// </summary>
		public void SetRelativeCutInOut(TimeCode cutIn, TimeCode cutOut, bool trim)
		{
			if (!TimeCode.IsDisabledOrInvalid(cutIn))
			{
				cutIn -= RelativeMediaStartTimeCode;
			}
			if (!TimeCode.IsDisabledOrInvalid(cutOut))
			{
				cutOut -= RelativeMediaStartTimeCode;
			}
			SetCutInOut(cutIn, cutOut, trim);
		}
		/// <summary>
		/// setting Cut-In and Cut-Out
		/// </summary>
		public void SetCutInOut(TimeCode cutIn, TimeCode cutOut, bool trim)
		{
			SetCutInOut(cutIn, cutOut, trim, false);

		}
		/// <summary>
		/// setting Cut-In and Cut-Out
		/// </summary>
		public void SetCutInOut(TimeCode cutIn, TimeCode cutOut)
		{
			SetCutInOut(cutIn, cutOut, true);
		}
		public void SetRelativeCutInOut(TimeCode cutIn, TimeCode cutOut)
		{
			SetRelativeCutInOut(cutIn, cutOut, true);
		}

		/// <summary>
		/// setting Mark-In and Mark-Out
		/// </summary>
		public void SetMarkInOut(TimeCode markIn, TimeCode markOut, bool trim, bool useDisabledTC, bool raiseEvent)
		{
			// Same rules as SetCutInOut, applied to the mark pair of the standard level; clamping
			// uses the media bounds, not the cut range.
			bool ret = false;

			bool dsInn = TimeCode.IsDisabledOrInvalid(markIn);
			bool dsOut = TimeCode.IsDisabledOrInvalid(markOut);
			if (!dsInn && trim)
			{
				markIn = TimeCode.Clamp(markIn, MediaStartTimeCode, MediaEndTimeCode);
			}
			if (!dsOut && trim)
			{
				markOut = TimeCode.Clamp(markOut, MediaStartTimeCode, MediaEndTimeCode);
			}
			if (!dsInn && !dsOut)
			{
				// both params available
				if (markIn > markOut)
				{
					TimeCode.Swap(ref markIn, ref markOut);
				}
			}
			else if ((!dsInn) && (!TimeCode.IsDisabledOrInvalid(Base_MarkOutTimeCode)) && (markIn > Base_MarkOutTimeCode))
			{
				markOut = markIn;
				dsOut = false;
			}
			else if ((!dsOut) && (!TimeCode.IsDisabledOrInvalid(Base_MarkInTimeCode)) && (Base_MarkInTimeCode > markOut))
			{
				markIn = markOut;
				dsInn = false;
			}

			if ((mStdLevel.MarkInTimeCode != markIn) || (mStdLevel.MarkOutTimeCode != markOut))
			{
				ret = true;
				DisableNotifyCount++;
				if (useDisabledTC || !dsInn)
				{
					mStdLevel.MarkInTimeCode = markIn;
				}
				if (useDisabledTC || !dsOut)
				{
					mStdLevel.MarkOutTimeCode = markOut;
				}
				DisableNotifyCount--;
			}
			if (ret && (DisableNotifyCount == 0))
			{
				OnMarkRangeChanged(EventArgs.Empty);
				OnEditTimeRangeChanged(EventArgs.Empty);
			}
		}
		/// <summary>
		/// setting Mark-In and Mark-Out
		/// </summary>
		public void SetMarkInOut(TimeCode markIn, TimeCode markOut, bool trim)
		{
			SetMarkInOut(markIn, markOut, trim, false, true);
		}
		/// <summary>
		/// Subtracts the relative start from the usable ends before calling SetMarkInOut with the
		/// given trim.
		/// </summary>
		public void SetRelativeMarkInOut(TimeCode cutIn, TimeCode cutOut, bool trim)
		{
			if (!TimeCode.IsDisabledOrInvalid(cutIn))
			{
				cutIn -= RelativeMediaStartTimeCode;
			}
			if (!TimeCode.IsDisabledOrInvalid(cutOut))
			{
				cutOut -= RelativeMediaStartTimeCode;
			}
			SetMarkInOut(cutIn, cutOut, trim);
		}
		/// <summary>
		/// setting Mark-In and Mark-Out.
		/// </summary>
		public void SetMarkInOut(TimeCode markIn, TimeCode markOut)
		{
			SetMarkInOut(markIn, markOut, true);
		}
		public void SetRelativeMarkInOut(TimeCode markIn, TimeCode markOut)
		{
			SetRelativeMarkInOut(markIn, markOut, true);
		}
		/// <summary>
		/// Routes to the cut or mark setter according to Trimming, with trim on.
		/// </summary>
		public void SetInOut(TimeCode cutIn, TimeCode cutOut)
		{
			if (Trimming)
			{
				SetCutInOut(cutIn, cutOut);
			}
			else
			{
				SetMarkInOut(cutIn, cutOut);
			}
		}
		/// <summary>
		/// A real slice overwrites the slice level's mark and cut ranges; null or a folder resets
		/// the slice level to a copy of the standard level. Going through SliceLevel raises
		/// SliceLevelChanged and, while Sliced, the range events.
		/// </summary>
		public void SetTimeLevel(MediaTimeSlice slice)
		{
			if ((slice != null) && !slice.IsFolder)
			{
				TimeLevel tl = SliceLevel;
				tl.MarkRange = slice.MarkTimeRange;
				tl.CutRange = slice.SliceTimeRange;
				SliceLevel = tl;
			}
			else
			{
				SliceLevel = StdLevel;
			}
		}
		/// <summary>
		/// Sets only the in end; the out stays unless it would lie before the new in.
		/// </summary>
		public void SetCutInAtCurrent()
		{
			SetCutInOut(MediaTimeCode, TimeCode.Disabled);
		}
		/// <summary>
		/// The out end is exclusive, so it is placed one frame after the cursor to include the
		/// current frame. Example: a cursor at frame 5 puts the cut out at frame 6.
		/// </summary>
		public void SetCutOutAtCurrent()
		{
			SetCutInOut(TimeCode.Disabled, SuccTimeCodeClipped(MediaTimeCode));
		}
		/// <summary>
		/// With slices on, the mark is written into a clipped copy of the active level, which also
		/// stores that copy's filled-in defaults in the slice level; without slices it goes to the
		/// standard marks.
		/// </summary>
		public void SetMarkInAtCurrent()
		{
			if (Sliced)
			{
				TimeLevel tl = ClippedLevel;
				tl.MarkInTimeCode = MediaTimeCode;
				ClippedLevel = tl;
			}
			else
			{
				SetMarkInOut(MediaTimeCode, TimeCode.Disabled);
			}
		}
		/// <summary>
		/// Same split as SetMarkInAtCurrent; the sliced branch uses the unclipped successor.
		/// </summary>
		public void SetMarkOutAtCurrent()
		{
			if (Sliced)
			{
				TimeLevel tl = ClippedLevel;
				tl.MarkOutTimeCode = SuccTimeCode(MediaTimeCode);
				ClippedLevel = tl;
			}
			else
			{
				SetMarkInOut(TimeCode.Disabled, SuccTimeCodeClipped(MediaTimeCode));
			}
		}
		/// <summary>
		/// Moves the slice's cut in to the cursor and pushes the cut out along if it would fall
		/// behind.
		/// </summary>
		public void SetSliceInAtCurrent()
		{
			TimeLevel tl = SliceLevel;
			tl.CutInTimeCode = MediaTimeCode;
			if (tl.CutInTimeCode > tl.CutOutTimeCode)
			{
				tl.CutOutTimeCode = tl.CutInTimeCode;
			}
			SliceLevel = tl;
		}
		/// <summary>
		/// Exclusive out one frame after the cursor; pulls the slice's cut in back if needed.
		/// </summary>
		public void SetSliceOutAtCurrent()
		{
			TimeLevel tl = SliceLevel;
			tl.CutOutTimeCode = SuccTimeCode(MediaTimeCode);
			if (tl.CutInTimeCode > tl.CutOutTimeCode)
			{
				tl.CutInTimeCode = tl.CutOutTimeCode;
			}
			SliceLevel = tl;
		}
		/// <summary>
		/// Trimming with slices edits the slice cut range, trimming without slices the standard cut
		/// range, otherwise the marks.
		/// </summary>
		public void SetInAtCurrent()
		{
			if (Trimming)
			{
				if (Sliced)
				{
					SetSliceInAtCurrent();
				}
				else
				{
					SetCutInAtCurrent();
				}
			}
			else
			{
				SetMarkInAtCurrent();
			}
		}
		public void SetOutAtCurrent()
		{
			if (Trimming)
			{
				if (Sliced)
				{
					SetSliceOutAtCurrent();
				}
				else
				{
					SetCutOutAtCurrent();
				}
			}
			else
			{
				SetMarkOutAtCurrent();
			}
		}
		/// <summary>
		/// Goes to the cut in, clipped to the allowed range.
		/// </summary>
		public void GotoCutIn()
		{
			if (MediaCutInTimeCode != TimeCode.Disabled)
			{
				MediaTimeCode = ClipTimeCode(MediaCutInTimeCode);
			}
		}
		/// <summary>
		/// Goes to the last frame before the exclusive cut out, clipped.
		/// </summary>
		public void GotoCutOut()
		{
			if (MediaCutOutTimeCode != TimeCode.Disabled)
			{
				MediaTimeCode = PredTimeCodeClipped(MediaCutOutTimeCode);
			}
		}
		public void GotoMarkIn()
		{
			if (MarkInTimeCode != TimeCode.Disabled)
			{
				MediaTimeCode = ClipTimeCode(MarkInTimeCode);
			}
		}
		public void GotoMarkOut()
		{
			if (MarkOutTimeCode != TimeCode.Disabled)
			{
				MediaTimeCode = PredTimeCodeClipped(MarkOutTimeCode);
			}
		}
		public void GotoInnerCutRange()
		{
			TimeLevel tl = ClippedLevel;
			GotoInnerRange(tl.CutInTimeCode, tl.CutOutTimeCode);
		}
		public void GotoInnerRange()
		{
			TimeLevel tl = ClippedLevel;
			if (Trimming)
			{
				GotoInnerRange(tl.CutInTimeCode, tl.CutOutTimeCode);
			}
			else
			{
				GotoInnerRange(tl.MarkInTimeCode, tl.MarkOutTimeCode);
			}
		}
		/// <summary>
		/// Moves the cursor only when it lies outside [in, out): before in it jumps to in, at or
		/// after out it goes to the frame before out.
		/// </summary>
		public void GotoInnerRange(TimeCode inTC, TimeCode outTC)
		{
			if (inTC != TimeCode.Disabled)
			{
				if (MediaTimeCode < inTC)
				{
					MediaTimeCode = inTC;
				}
			}
			if (outTC != TimeCode.Disabled)
			{
				TimeCode po = PredTimeCodeClipped(outTC);
				if (MediaTimeCode > po)
				{
					MediaTimeCode = po;
				}
			}
		}
		/// <summary>
		/// Jumps to the start of EditTimeRange without clipping.
		/// </summary>
		public void GotoIn()
		{
			MediaTimeCode = EditTimeRange.Start;
		}
		/// <summary>
		/// Last frame of EditTimeRange, one step before its exclusive end.
		/// </summary>
		public void GotoOut()
		{
			MediaTimeCode = PredTimeCode(EditTimeRange.End);
		}

		#endregion

		#region Serialization

		/// <summary>
		/// Stores trimming, slicing and the cursor time in seconds; cut and mark ranges are not
		/// written here.
		/// </summary>
		public void SerializeSettings(MedullaSerialization writer)
		{
			using (ValueSetObject props = writer.ObtainMetas())
			{
				props.SetBool(MediaParam.ID_Trimming, Trimming);
				props.SetBool(MediaParam.ID_Sliced, Sliced);
				props.SetFLOAT64(MediaParam.ID_CursorTime, MediaTime);
			}
		}
		/// <summary>
		/// Each value is applied only when present. Sliced is accepted only if SliceEnabled is
		/// already set, and the cursor seconds are rounded with the frame rate known at that
		/// moment.
		/// </summary>
		public void DeserializeSettings(MedullaSerialization reader)
		{
			using (ValueSetObject props = reader.ObtainMetas())
			{
				if (props.ContainsBool(MediaParam.ID_Trimming))
				{
					Trimming = props.GetBool(MediaParam.ID_Trimming);
				}
				if (props.ContainsBool(MediaParam.ID_Sliced))
				{
					Sliced = props.GetBool(MediaParam.ID_Sliced);
				}
				if (props.ContainsFLOAT64(MediaParam.ID_CursorTime))
				{
					MediaTime = props.GetFLOAT64(MediaParam.ID_CursorTime);
				}
			}
		}
		#endregion

		#region Text-Stuff

		/// <summary>
		/// Returns the cached text for id if any; otherwise composes it from the info, caches it
		/// and returns it. With no info it returns an empty string without caching, so the text is
		/// composed once the info arrives.
		/// </summary>
		private string MakeText(TextID id, ComposeTextMI compose)
		{
			if (TextDict.ContainsKey(id))
			{
				return TextDict[id];
			}
			if (StatusQuo.MI == null)
			{
				return string.Empty;
			}
			string text = compose(StatusQuo.MI);
			TextDict.Add(id, text);
			return text;
		}
		private string MakeText(TextID id, ComposeTextVI compose)
		{
			if (TextDict.ContainsKey(id))
			{
				return TextDict[id];
			}
			if (StatusQuo.VI == null)
			{
				return string.Empty;
			}
			string text = compose(StatusQuo.VI);
			TextDict.Add(id, text);
			return text;
		}
		private string MakeText(TextID id, ComposeTextAI compose)
		{
			if (TextDict.ContainsKey(id))
			{
				return TextDict[id];
			}
			if (StatusQuo.AI == null)
			{
				return string.Empty;
			}
			string text = compose(StatusQuo.AI);
			TextDict.Add(id, text);
			return text;
		}
		/// <summary>
		/// Drops one entry, so the next read rebuilds it.
		/// </summary>
		private void InvalidateText(TextID id)
		{
			if (TextDict.ContainsKey(id))
			{
				TextDict.Remove(id);
			}
		}

		/// <summary>
		/// These static helpers append one line per item to a caller's StringBuilder, each ending
		/// in \n; null infos append nothing, and a disabled or invalid capture date is skipped.
		/// </summary>
		public static void TextAppendMediaFileInfo(StringBuilder sb, MediaFileInfo v)
		{
			if (v != null && !MedullaDateTime.IsDisabledOrInvalid(v.CaptureDateTime))
			{
				sb.AppendFormat("{0}: {1}\n", Localize.Standard_RecordingDate_AA33CFA8F59F45EFA85F8A712692682F, v.CaptureDateTime.ToHumanLTZ());
			}
		}
		public static void TextAppendVideoStreamInfo(StringBuilder sb, VideoStreamInfo v)
		{
			if (v != null)
			{
				sb.AppendFormat("{0}: {1} {2}x{3} {4:0.000} {5}{6:0.000}{7} {8}\n", Localize.Title_Video_929487470F80494AAF84BF81FEDEE531, v.CodecName, v.Size.Width, v.Size.Height, v.PixelAspectRatio.Rate, v.VariableRate ? "~" : string.Empty, v.FrameRate.Rate, Localize.Unit_ShortFps_230AB11961204AB98A3C794A47E61755, MedullaMedia.VideoFormatStaticText(v.MediaFormat));
				sb.AppendFormat("{0}: {1}\n", Localize.Status_Duration_C9E927C6141C4D2EAE29EC1E5A431888, TimeText(v.Duration.Time));
			}
		}
		public static void TextAppendAudioStreamInfo(StringBuilder sb, AudioStreamInfo v)
		{
			if (v != null)
			{
				sb.AppendFormat("{0}: {1} {2} Hz {3}\n", Localize.Title_Audio_B32DFBEDA8E64E27B29533292E922647, v.CodecName, v.SampleRate.ToDouble(), MedullaMedia.AudioFormatStaticText(v.MediaFormat));
			}
		}

		/// <summary>
		/// Splits seconds into hours and minutes by truncation. Example: 3725.5 gives h 1 and rest
		/// 125.5, then m 2 and rest 5.5, so 1h 2m 5.50s; 75.25 gives 1m 15.25s, and times under a
		/// minute use three decimals and the localized unit.
		/// </summary>
		public static string TimeText(double timeValue)
		{
			long h = (long)timeValue / 3600;
			timeValue -= h * 3600;
			long m = (long)timeValue / 60;
			timeValue -= m * 60;
			if (h > 0)
			{
				return string.Format("{0}h {1}m {2:0.00}s", h, m, timeValue);
			}
			if (m > 0)
			{
				return string.Format("{0}m {1:0.00}s", m, timeValue);
			}
			return string.Format("{0:0.000} {1}", timeValue, Localize.Unit_ShortSeconds_48A297126460429D8765CEE88DBDDA13);
		}
		#endregion

		#region Layer

		/// <summary>
		/// When flagged, drops the range and offset texts and raises TextChanged once. The depth
		/// counter keeps a nested idle call from a handler from repeating this, and exceptions go
		/// to Medulla.DebugException instead of escaping into the idle loop.
		/// </summary>
		private void OnIdel(object sender, EventArgs e)
		{
			try
			{
				InnerIdelCount++;
				if ((InnerIdelCount == 1) && TextModified)
				{
					TextModified = false;
					InvalidateText(TextID.MediaCutRange);
					InvalidateText(TextID.MediaTimeOffset);
					OnTextChanged(EventArgs.Empty);
				}
			}
			catch (Exception e2)
			{
				Medulla.DebugException(e2);
			}
			finally
			{
				InnerIdelCount--;
			}
		}
		#endregion

		#region ComponentModel

		/// <summary>
		/// Managed teardown runs PrvDispose before disposing the container and the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				PrvDispose();
			}
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
