/*
 * Holds the property surface of a media monitor control, together with the helpers that work out
 * its display geometry. Most setters compare the new value with the backing field and act only on
 * a real change: they repaint, raise an event, or both. Events usually fire only once Initialized
 * is true, so assignments made while the control is still being set up stay silent.
 * UpdateMediaDisplay takes VideoStreamInf and DisplayType and derives S3D, Spherical, the eye
 * mask, RealDisplayType and the active Metric. The DisplayScale setter coordinates with the
 * playback thread by polling LastDisplayOption, and a shifting array records recent playback frame
 * steps.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Xml.Serialization;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using static melveLia.MedullaClr.MediaClr.MedullaMedia;
using melveLia.MedullaClr.MediaClr.Service;

using Debug = System.Diagnostics.Debug;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
	/// <summary>
	/// モニター用コントロール
	/// </summary>
	public partial class FrameViewControl : UserControl, ISupportInitialize, IAppKeyCodeHandler
	{
		/// <summary>
		/// Close()の内部処理
		/// </summary>
		private void ClearDisplayFrame()
		{
			// Only the control's own reference is dropped and nothing is disposed here, so any
			// other holder of the frame keeps it alive.
			if(mDisplayFrame is not null) {
				mDisplayFrame = null;
			}
		}

		/// <summary>
		/// Asyn-Process-Interface
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IAsyncProgress AsyncFrameProgess
		{
			get { return mAsyncFrameProgess; }
			// The setter is private, so only this class can replace the progress interface; the
			// change raises no notification.
			private set
			{
				mAsyncFrameProgess = value;
			}
		}

		/// <summary>
		/// 描画の状態
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DisplayFrameStatusType DisplayFrameStatus
		{
			get { return mDisplayFrameStatus; }
			set
			{
				// The event fires only on a real change, and never in the designer or before
				// initialization, so values restored during setup stay silent.
				if (mDisplayFrameStatus != value) {
					mDisplayFrameStatus = value;
					if (Initialized && (!DesignMode)) {
						OnDisplayFrameStatusChanged(EventArgs.Empty);
					}
				}
			} 			
		}
		/// <summary>
		/// 再生位置
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public double CurrentTimeCode => MediaProperty is not null ? MediaProperty.MediaTime : 0.0;
		/// <summary>
		/// 再生位置
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeCode CurrentTC => MediaProperty is not null ? MediaProperty.MediaTimeCode : TimeCode.Disabled;

		/// <summary>
		/// The name is resolved through a fallback chain: Media.Path first, then
		/// MediaService.FileName, then the caret clip's OutputFileName. Example: with Media null
		/// and FileName empty, the clip's output name is returned.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string MediaFileName {
			get {
				// Starting from an empty string means a missing Media leaves the IsNullOrEmpty
				// test true, so the next source is tried; the last source can still yield null.
				string path = "";
				if(Media is not null) {
					path = Media.Path;
				}
				if(string.IsNullOrEmpty(path) && MediaService is not null) {
					path = MediaService.FileName;
				}
				if (string.IsNullOrEmpty(path) && MediaBinService is not null && MediaBinService.CaretClip is not null) {
					path = MediaBinService.CaretClip.OutputFileName;
				}
				return path;
			}
		}

		/// <summary>
		/// 再生中か？
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsPlayback => MediaProperty is not null && MediaProperty.Playing;

		/// <summary>
		/// 編集用コレクション
		/// </summary>
		[Browsable(false)]
		public EditorCollection Editors => mEditors;

		/// <summary>
		/// フォーカス中の編集
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public EditorBase FocusedEditor
		{
			get { return mFocusedEditor; }
			set
			{
				// Assignment only stores the editor; no repaint or event follows, so callers must
				// refresh the display themselves if needed.
				if (mFocusedEditor != value) {
					mFocusedEditor = value;
				}
			}
		}

		/// <summary>
		/// コントロールが見えるか？
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsControlReallyVisible => Medulla.IsControlReallyVisible(this);

		/// <summary>
		/// 立体で再生しているか？
		/// </summary>
		[Browsable(false)]
		public bool S3D { get; private set; }

		/// <summary>
		/// 立体での眼マスク
		/// </summary>
		[Browsable(false)]
		public uint S3DEyeMask { get; private set; }

		/// <summary>
		/// 球体で再生しているか？
		/// </summary>
		[Browsable(false)]
		public bool Spherical { get; private set; }

		/// <summary>
		/// UpdateMediaDisplay copies this from VideoStreamInf and hands it to MediaDisplay; with no
		/// stream info the previous value is kept.
		/// </summary>
		[Browsable(false)]
		public Guid DisplayOrientation { get; private set; }

		/// <summary>
		/// 最上部に表示するラベルのテキスト
		/// </summary>
		string CurrentOverlayText => CurrentOverlay is not null ? CurrentOverlay.Text : null;
		/// <summary>
		/// CurrentOverlayText のスタイル
		/// </summary>
		StyleType CurrentOverlayStyle => CurrentOverlay is not null ? CurrentOverlay.Style : StyleType.Normal;
		/// <summary>
		/// 最上部に表示する文字列
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Overlay CurrentOverlay {
			get { return mCurrentOverlay; }
			set
			{
				// Only assigning a different overlay repaints, so changing the text of the current
				// overlay in place bypasses this setter and does not invalidate.
				if (mCurrentOverlay != value) {
					mCurrentOverlay = value;
					Invalidate();
				}
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Overlay ExtraOverlay {
			get { return mExtraOverlay; }
			set
			{
				// Works the same way as CurrentOverlay: a repaint happens only when a different
				// overlay is assigned.
				if (mExtraOverlay != value) {
					mExtraOverlay = value;
					Invalidate();
				}
			}
		}
		/// <summary>
		/// メディアのない場所を塗るのに使う background の極端色１
		/// </summary>
		[Category("Style")]
		[DefaultValue(typeof(System.Drawing.Color),"Gray")]
		public System.Drawing.Color EmptyBackgroundForeColor {
			get { return mEmptyBackgroundForeColor; }
			set
			{
				// Both empty-area colors only trigger a repaint; no event is raised and nothing
				// else depends on them here.
				if (mEmptyBackgroundForeColor != value) {
					mEmptyBackgroundForeColor = value;
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// メディアのない場所を塗るのに使う background の極端色２
		/// </summary>
		[Category("Style")]
		[DefaultValue(typeof(System.Drawing.Color),"Black")]
		public System.Drawing.Color EmptyBackgroundColor {
			get { return mEmptyBackgroundColor; }
			set
			{
				if (mEmptyBackgroundColor != value) {
					mEmptyBackgroundColor = value;
					this.Invalidate();
				}
			}
		}
        /// <summary>
        /// 表示時の境界線の太さ（pixel）
        /// </summary>
        [Category("Style")]
		[DefaultValue(0)]
		public int BorderSize {
			get { return mBorderSize; }
			set
			{
				// No range check is done, so zero or negative sizes are stored as given; the
				// declared default is 0.
				if (mBorderSize != value) {
					mBorderSize = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// 表示時の境界線のカラー１
		/// </summary>
		[Category("Style")]
		[Browsable(true)]
		[DefaultValue(typeof(System.Drawing.Color),"Orange")]
		public System.Drawing.Color BorderColor {
			get { return mBorderColor; }
			set
			{
				if (mBorderColor != value) {
					mBorderColor = value;
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// 表示が足りないときのハッチングのスタイルです
		/// </summary>
		[Category("Style")]
		[Browsable(true)]
		[DefaultValue(typeof(System.Drawing.Drawing2D.HatchStyle),"BackwardDiagonal")]
		public HatchStyle BorderHatchStyle {
			get { return mBorderHatchStyle; }
			set
			{
				// The hatch style only matters at paint time, so a change just invalidates.
				if (mBorderHatchStyle != value) {
					mBorderHatchStyle = value;
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// This property is used in order to draw BorderInf.LetteBox.
		/// </summary>
		[Category("Style")]
		[Browsable(true)]
		[DefaultValue(typeof(System.Drawing.Color),"Silver")]
		public System.Drawing.Color ExtraTextFgColor {
			get { return mExtraTextFgColor; }
			set
			{
				if (mExtraTextFgColor != value) {
					mExtraTextFgColor = value;
					this.Invalidate();
				}
			}
		}
        /// <summary>
        /// メディアが未設定のときに表示する文字列（デフォルトのサンプルメディアの場合に表示)
        /// </summary>
        [Category("Style")]
		[DefaultValue(typeof(String),"")]
		public string NoMediaText {
			get { return mNoMediaText; }
			set
			{
				// Unlike the style setters, this one does not invalidate, so a new text shows only
				// at the next repaint.
				mNoMediaText = value;
			}
		}

		/// <summary>
		/// Decoderによる再生ではない場合、script上で背景画像があるときのオフセット（実験中）
		/// </summary>
		[Category("Style")]
		[DefaultValue(typeof(System.Drawing.Point), "0,0")]
		public System.Drawing.Point BackgroundImageOffset
		{
			get { return mBackgroundImageOffset; }
			set
			{
				// Point compares by value, so setting the same coordinates again does not repaint.
				if (mBackgroundImageOffset != value)
				{
					mBackgroundImageOffset = value;
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// 背景画像を使うときは BackgroundImageColors 以外はすべて無視されます
		/// </summary>
		[Category("Style")]
		[DefaultValue(typeof(float), "1")]
		public float BackgroundImageOpacity
		{
			get { return mBackgroundImageOpacity; }
			set
			{
				// Opacity, scale and colors accept any float without clamping; the only side
				// effect is a repaint.
				if (mBackgroundImageOpacity != value)
				{
					mBackgroundImageOpacity = value;
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// 背景画像を使うときは BackgroundImageColors 以外はすべて無視されます
		/// </summary>
		[Category("Style")]
		[DefaultValue(typeof(float), "1")]
		public float BackgroundImageScale
		{
			get { return mBackgroundImageScale; }
			set
			{
				if (mBackgroundImageScale != value)
				{
					mBackgroundImageScale = value;
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// 背景画像を使うときは BackgroundImageColors 以外はすべて無視されます
		/// </summary>
		[Category("Style")]
		[DefaultValue(typeof(float), "1")]
		public float BackgroundImageColors
		{
			get { return mBackgroundImageColors; }
			set
			{
				if (mBackgroundImageColors != value)
				{
					mBackgroundImageColors = value;
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// 表示スケール
		/// </summary>
		[Category("Style")]
		[DefaultValue(typeof(float),"1")]
		public float DisplayScale {
			get { return mDisplayScale; }
			set
			{
				// The rescale sequence below runs only when the value really changes.
				if (mDisplayScale != value) {
					// The current display option is captured before the scale changes so its
					// border area can still be invalidated afterwards.
					DisplayOption old = this.LastDisplayOption;
					DisplayOption @new = null;
					mDisplayScale = value;
					if (MediaDisplay is not null) {
						// The zoom is forwarded to MediaDisplay even before initialization, so the
						// display object always matches the stored scale.
						MediaDisplay.Zoom = mDisplayScale;
					}
					if (this.Initialized) {
						// While playback runs on its own thread, that thread produces the new
						// LastDisplayOption, so this loop polls for it. With Wait at 100 the
						// pre-decrement gives 100 passes (99 down to 0) at 5 ms each, which blocks
						// the caller for about 0.5 s at most. On timeout @new equals old; when the
						// control is not playing, @new stays null.
						if ((IsPlayback == true) && (PlayThreadEnabled == true)) {
							int Wait = 100;
							while ((Wait-=1) >= 0) {
								@new = LastDisplayOption;
								if (old != @new) {
									break;
								}
								Thread.Sleep(5);						
							}
						}
						// The old and new border areas are both invalidated, so no stale border
						// remains after the size changes.
						InvalidateVideoBorder(old);
						if (@new is not null) {
							InvalidateVideoBorder(@new);
						}

						//-- 60p なんかであり得るのだが・・
						//-- 毎回 zero にするのはどうかと思うのだった！
						if (mDisplayScale <= 1f) {
							this.ScrollOffset = System.Drawing.Point.Empty;
						}
                        // The sliders use the new option when one was obtained and fall back to
                        // the old one otherwise.
                        UpdateScrollSliders((@new is null ? old : @new));
						if (!IsPlayback) {
							// When the decoder produces frames at display size or does the zoom
							// itself, DisplayFrameTimeCode is set to double.MaxValue before the
							// synchronous repaint that follows while paused.
							if ((ReduceEditFrameSize) || (ImageZoomViaDecoder)) {
								this.DisplayFrameTimeCode = double.MaxValue;
							}
							base.Refresh();
						}

						// Both notifications are raised only after the scale, scroll and sliders
						// have all been updated, so handlers see consistent state.
						OnDisplayScaleChanged(System.EventArgs.Empty);
		                OnDisplayPropertyChanged();
					} // if (this.Initialized)
				}
			}
		}

		Point ScrollOffset {
			get { return mScrollOffset; }
			set
			{
				// This offset is private and changing it does not repaint; callers such as the
				// DisplayScale setter repaint separately.
				if (mScrollOffset != value) {
					mScrollOffset = value;
				}
			}
		}
		/// <summary>
		/// 球面メディアの視線方向
		/// </summary>
		Point SphericalOffset {
			get { return mSphericalOffset; }
			set
			{
				if (mSphericalOffset != value) {
					// Notification happens only after initialization, which matches how the other
					// display properties behave.
					mSphericalOffset = value;
					if (this.Initialized) {
						OnDisplayPropertyChanged();
					}
				}
			}
		}

		/// <summary>
		/// メディア表示エリアをスクロールバー分だけ広げたい場合はここで設定して下さい(単位はピクセル)
		/// </summary>
		[Category("Style")]
		[DefaultValue(typeof(Padding), "0,0,0,0")]
		public Padding ScrollEnlargement
		{
			get { return mScrollEnlargement; }
			set
			{
				// The value is only stored; no repaint or layout happens here.
				if (mScrollEnlargement != value) {
					mScrollEnlargement = value;
				}
			}
		}

		/// <summary>
		/// 表示タイプ
		/// </summary>
		[Category("Style")]
		[Description("e.g. MediaDisplayType_AnaglpyhRC")]
		[DefaultValue(typeof(Guid), "Empty")]
		public Guid DisplayType {
			get { return mDisplayType; }
			set
			{
				// UpdateMediaDisplay runs even before initialization, so RealDisplayType and
				// Metric match the type from the start; the event and repaint wait for
				// Initialized.
				if (mDisplayType != value) {
					mDisplayType = value;
					this.UpdateMediaDisplay();
					if (this.Initialized) {
						OnPropertyChanged(new PropertyEventArgs("DisplayType"));
						Invalidate();
					}
				}
			}
		}
		/// <summary>
		/// 表示タイプ
		/// </summary>
		[Category("Style")]
		[Description("e.g. MediaDisplayType_AnaglpyhRC")]
		[DefaultValue(typeof(Guid), "Empty")]
		public Guid RealDisplayType { get; private set; }
		/// <summary>
		/// 表示タイプ
		/// </summary>
		[Category("Style")]
		[Browsable(false)]
		public DisplayGeometry DisplayGeometryType => this.Metric.DisplayGeometry;
		[Category("Style")]
		[DefaultValue(typeof(Single), "1")]
		public float ZeroParallaxDepth {
			get { return mZeroParallaxDepth; }
			set
			{
				// The setter goes through SetZeroParallaxDepth rather than assigning the field
				// directly, passing both flags as true.
				SetZeroParallaxDepth(value, true, true);
			}
		}
		/// <summary>
		/// Default-Text 'No Media' を表示するか？
		/// </summary>
		[Category("Switches")]
		[Description("Text 'Media?' anzeigen, wenn kein Media geöffnet ist")]
		[DefaultValue(true)]
		public bool ShowDefaultNoMediaText {
			get { return mShowDefaultNoMediaText; }
			set
			{
				// A repaint happens only after initialization.
				if (mShowDefaultNoMediaText != value) {
					mShowDefaultNoMediaText = value;
					if (Initialized) {
						Invalidate();
					}
				}
			}
		}
		[Category("Switches")]
		[Browsable(true)]
		[DefaultValue(true)]
		public bool AutoMedia {
			get { return mAutoMedia; }
			set
			{
				// This is a plain flag with no side effect when set.
				mAutoMedia = value;
			}
		}
		[Category("Switches")]
		[Browsable(true)]
		[Description("True -> Media wird beim Überschreiben via Close() geschlossen")]
		[DefaultValue(false)]
		public bool AutoCloseMedia {
			get { return mAutoCloseMedia; }
			set
			{
				// This is a plain flag; no media is closed at the time it is assigned.
				mAutoCloseMedia = value; 
			}
		}
		[Category("Switches")]
		[Description("Enables asynchronous Paint-Frame")]
		[Browsable(true)]
		[DefaultValue(true)]
		public bool AsynRefresh {
			get
			{
				// While the media is playing this reports false whatever the flag says. Otherwise
				// the flag and the timer must both be enabled, so a timer stopped elsewhere also
				// makes it false.
				if ((MediaProperty is not null) && (MediaProperty.Playing))
					return false;
		
				return mAsynRefresh && refreshTimer.Enabled; 
			}
			set
			{
				// The flag and the timer are switched together, which keeps them in step when the
				// change comes through this setter.
				mAsynRefresh = value;
				refreshTimer.Enabled = value;
			}
		}
		[Category("Switches")]
		[Description("Asynchronous Paint-Frame Interval as ms.")]
		[Browsable(true)]
		[DefaultValue(typeof(Int32), "50")]
		public int AsynRefreshInterval {
			// There is no backing field: the interval lives in the timer, so its limits apply and
			// no check happens here.
			get { return refreshTimer.Interval; }
			set { refreshTimer.Interval = value; }
		}
		/// <summary>
		/// 表示フィールドタイプ
		/// </summary>
		[Category("Switches")]
		[Description("Display only one field or both (by interlaced)")]
		[DefaultValue(typeof(DeinterlaceModeType), "OnlyTopField")]
		public DeinterlaceModeType DisplayFieldType {
			get { return mDisplayFieldType; }
			set
			{
				if (mDisplayFieldType != value) {
					mDisplayFieldType = value;
					// The Disposing check is also here, so a teardown that resets the field does
					// not repaint or notify.
					if (Initialized && !Disposing) {
						Invalidate();
						OnDisplayFieldTypeChanged(EventArgs.Empty);
					}
				}
			}
		}
		/// <summary>
		/// 再生を通常の描画とは別のスレッド上で行う
		/// </summary>
		[Category("Switches")]
		[Description("Playback with an extra thread")]
		[DefaultValue(true)]
		public bool PlayThreadEnabled {
			get { return mPlayThreadEnabled; }
			// This is a plain flag. The DisplayScale setter reads it to decide whether to wait for
			// the playback thread.
			set { mPlayThreadEnabled = value; }
		}
		/// <summary>
		/// Playback中にDetailビューを表示しておくフラグ
		/// </summary>
		[Category("Switches")]
		[DefaultValue(typeof(Boolean), "false")]
		public bool PlayDetailsViewVisible {
			get { return mPlayDetailsViewVisible; }
			set { mPlayDetailsViewVisible = value; }
		}
		[Category("Switches")]
		[DefaultValue(typeof(InvalidateModeType), "NewRenderFrame")]
		public InvalidateModeType InvalidateMode {
			get { return mInvalidateMode; }
			set { mInvalidateMode = value; }
		}
		/// <summary>
		/// True -> Drop von Einzelbilder automatisch. als Sequenz erkennen und nach Rückfrage laden
		/// </summary>
		[Category("Switches")]
		[Description("True -> Drop von Einzelbilder automatisch. als Sequenz erkennen und nach Rückfrage laden")]
		[DefaultValue(typeof(Boolean), "false")]
		public bool AutoDetectImageSequence {
			get { return mAutoDetectImageSequence; }
			set { mAutoDetectImageSequence = value; }
		}
		/// <summary>
		/// ディスク性能不足で再生レートが低下する場合にメッセージを表示するか？
		/// </summary>
		[Category("Switches")]
		[Description("In case of a low Playback rate, a Warning will displayed")]
		[DefaultValue(typeof(Boolean), "true")]
		public bool LowPlaybackWarningEnabled {
			get { return mLowPlaybackWarningEnabled; }
			set { mLowPlaybackWarningEnabled = value; }
		}

		/// <summary>
		/// playback中に実表示サイズを用いて最適な解像度を利用する
		/// </summary>
		[Category("Switches")]
		[Description("Während dem Playback die echte Ausgabegröße zur Frame-Berechnung verwenden")]
		[DefaultValue(false)]
		public bool UseDisplaySizeAtPlaybackEnabled {
			get { return mUseDisplaySizeAtPlaybackEnabled; }
			set { mUseDisplaySizeAtPlaybackEnabled = value; }
		}
		/// <summary>
		/// 描画倍率を固定してdecoderの負荷が高すぎる場合に１フレームの処理速度を上げるためにdecode画質を落とす
		/// </summary>
		[Category("Switches")]
		[Description("Bei zu geringer Geschwindigkeit. die Frame-size verringern (setzt UseDisplaySizeAtPlaybackEnabled voraus)")]
		[DefaultValue(false)]
		public bool ReducePlaybackFrameSizeAtLowSpeedEnabled {
			get { return mReducePlaybackFrameSizeAtLowSpeedEnabled; }
			set { mReducePlaybackFrameSizeAtLowSpeedEnabled = value; }
		}

		[Category("Switches")]
		[DefaultValue(1f)]
		public float MaximumPlaybackRenderScale
		{
			get { return mMaximumPlaybackRenderScale; }
			set
			{
				// No range check is done; the change is reported by name only after
				// initialization.
				if (mMaximumPlaybackRenderScale != value) {
					mMaximumPlaybackRenderScale = value;
					if (Initialized) {
						OnPropertyChanged(new PropertyEventArgs("MaximumPlaybackRenderScale"));
					}
				}
			}
		}
		[Category("Switches")]
		[DefaultValue(1f)]
		public float MaximumPauseRenderScale
		{
			get { return mMaximumPauseRenderScale; }
			set
			{
				// This mirrors MaximumPlaybackRenderScale, but applies to the paused state.
				if (mMaximumPauseRenderScale != value) {
					mMaximumPauseRenderScale = value;
					if (Initialized) {
						OnPropertyChanged(new PropertyEventArgs("MaximumPauseRenderScale"));
					}
				}
			}
		}

		/// <summary>
		/// 再生レートを上げる
		/// </summary>
		[Category("Switches")]
		[Description("Höhere Playback-Rate (max. 60Hz) anstatt (max. 30Hz) verwenden")]
		[DefaultValue(false)]
		public bool UseHighPlaybackRateEnabled
		{
			get { return mUseHighPlaybackRateEnabled; }
			set 
			{
				if (mUseHighPlaybackRateEnabled != value) {
					mUseHighPlaybackRateEnabled = value;
					// During playback the timing is recomputed first and the queued frames are
					// cleared second, so the new rate applies at once and nothing rendered under
					// the old setting is shown.
					if (Playing) {
						this.UpdatePlaybackTime();
						this.ClearPlayFrames();
					}
				}
			}
		}
		/// <summary>
		/// 再生中のUI操作時間をなるべく短くする
		/// </summary>
		[Category("Switches")]
		[Description("Auf Veränderungen während dem Playback sofort reagieren. Dabei wird die real-time-Fähigkeit geopfert.")]
		[DefaultValue(false)]
		public bool UseNonePlaybackLatency
		{
			get { return mNonePlaybackLatency; }
			set 
			{
				if (mNonePlaybackLatency != value) {
					mNonePlaybackLatency = value;
					// This follows the same sequence as UseHighPlaybackRateEnabled: the timing is
					// updated, then the queued frames are dropped.
					if (Playing) {
						this.UpdatePlaybackTime();
						this.ClearPlayFrames();
					}
				}
			}
		}

		[Category("Switches")]
		[Description("PixelSize zur Frame-Ermittlung an die Edit-Anzeige anpassen")]
		[DefaultValue(false)]
		public bool ReduceEditFrameSize {
			get { return mReduceEditFrameSize; }
			set
			{
				// Read by the DisplayScale setter: when true, a paused rescale sets
				// DisplayFrameTimeCode to double.MaxValue before refreshing.
				mReduceEditFrameSize = value;
			}
		}
		[Category("Switches")]
		[Description("Zoom bzw. ROI nicht im Control sondern durch den Decoder berechnen lassen")]
		[DefaultValue(false)]
		public bool ImageZoomViaDecoder {
			get { return mImageZoomViaDecoder; }
			set
			{
				// This is the second condition that triggers the same reset in the DisplayScale
				// setter.
				mImageZoomViaDecoder = value;
			}
		}
		[Category("Switches")]
		[Browsable(true)]
		[Description("True -> Event DisplayFrameChanged auch während dem Playback auslösen")]
		[DefaultValue(true)]
		public bool FireDisplayFrameEventOnPlayback {
			get { return mFireDisplayFrameEventOnPlayback; }
			set
			{
				// This is a plain flag; setting it has no immediate effect.
				mFireDisplayFrameEventOnPlayback = value;
			}
		}
		[Category("Switches")]
		[Browsable(true)]
		[Description("Editors auch während dem Playback zeichnen")]
		[DefaultValue(false)]
		public bool PaintEditorsOnPlayback {
			get { return mPaintEditorsOnPlayback; }
			set
			{
				mPaintEditorsOnPlayback = value;
			}
		}
		[Category("Switches")]
		[Browsable(true)]
		[Description("Defines the behavior of the property DisplayFrame")]
		[DefaultValue(typeof(RefreshBehave), "Default")]
		public RefreshBehave DisplayFrameRefresh {
			get { return mDisplayFrameRefresh; }
			set
			{
				// This is stored only, with no side effect.
				mDisplayFrameRefresh = value;
			}
		}
		/// <summary>
		/// True -> Frame Refresh auslösen, wenn sich Time-Range verändert
		/// </summary>
		[Category("Switches")]
		[Browsable(true)]
		[Description("True -> Frame Refresh auslösen, wenn sich Time-Range verändert")]
		[DefaultValue(false)]
		public bool RefreshFrameOnTimeRangeChanged {
			get { return mRefreshFrameOnTimeRangeChanged; }
			set
			{
				// This is stored only, with no side effect.
				mRefreshFrameOnTimeRangeChanged = value;
			}
		}
		/// <summary>
		/// 表示許可
		/// </summary>
		[Category("Switches")]
		[DefaultValue(false)]
		public bool MediaDisplayAllowed {
			get { return mMediaDisplayAllowed; }
			set { mMediaDisplayAllowed = value; }
		}

		/// <summary>
		/// SphereOverlayGrid 使っているなら、
		/// このプロパティの時はグリッドを表示しない（webページ上でグリッドが重複するため）
		/// </summary>
		[Category("Switches")]
		[DefaultValue(false)]
		public bool ShowSphereOverlayGrid
		{
			get { return mShowSphereOverlayGrid; }
			set 
			{
				if(mShowSphereOverlayGrid != value) {
					// A repaint and a named property event follow only after initialization.
					mShowSphereOverlayGrid = value;
					if(Initialized) {
						Invalidate();
						OnPropertyChanged(new PropertyEventArgs("ShowSphereOverlayGrid"));
					}
				}
			}
		}

		/// <summary>
		/// 再生中の処理を除いた時間
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public double RenderFrameTime
		{
			get { return mRenderFrameTime; }
			set
			{
				// An event fires on change unless the control is uninitialized or disposing.
				// EndNormalRenderFrame is the writer shown here.
				if (mRenderFrameTime != value) {
					mRenderFrameTime = value;
					if (Initialized && !Disposing) {
						OnRenderFrameTimeChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// PlayBackFrameStep
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public float PlaybackFrameStep => mPlaybackFrameStep;

		/// <summary>
		/// Waiting State？
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Waiting
		{
			// Without a MediaService this reads false and writes are ignored, so the waiting state
			// exists only while a service is attached.
			get { return MediaService is not null ? MediaService.Waiting : false; }
			private set
			{
				if (MediaService is not null) {
					MediaService.Waiting = value;
				}	
			}
		}
		/// <summary>
		/// 表示可能か？
		/// </summary>
		[Browsable(false)]
		public bool Displayable => LastDisplayOption != null;

		/// <summary>
		/// 現在の表示メトリックによる表示できるか？
		/// </summary>
		[Browsable(false)]
		public bool ValidEditMetric { get; private set; }

		/// <summary>
		/// 描画の開始
		/// </summary>
		private void StartNormalRenderFrame()
		{
			// Must be called before EndNormalRenderFrame, because the elapsed time is measured
			// from this stored start.
			RenderFrameStartTime = SystemTime; 
		}

		/// <summary>
		/// 描画の終了
		/// </summary>
		private void EndNormalRenderFrame()
		{
			// Elapsed time is SystemTime minus the start. Example: a start of 10.000 and an end of
			// 10.016 give 0.016 in SystemTime's units.
			RenderFrameTime = SystemTime - RenderFrameStartTime;
		}
		private void UpdateVideoStreamInf()
		{
			// When a service exists its media wins, even if that media is null; in that case
			// mMedia is not used as a fallback.
			if (MediaService is not null) {
				ISuperMedia media = MediaService.Media;
				if (media is null) {
					VideoStreamInf = null;
				} else {
					VideoStreamInf = media.VideoStreamInf;
				}
			} else {
				if (mMedia is null) {
					VideoStreamInf = null;
				} else {
					VideoStreamInf = mMedia.VideoStreamInf;
				}
			}
		}

		/// <summary>
		/// Display-Geometryの更新
		/// </summary>
		/// <returns>Metricが変わると、表示がクリアされるため、状態を返す</returns>
		private bool UpdateMediaDisplay()
		{
			bool invalidated = false;
			// The flags are reset on each call so values from earlier media do not leak. The mask
			// value 3 combines the left (1) and right (2) values set below.
			S3D = false;
			Spherical = false;
			this.ValidEditMetric = true;
			S3DEyeMask = 3;
			// Without stream info, S3D and Spherical stay false and DisplayOrientation keeps its
			// previous value.
			if (VideoStreamInf is not null) {
				S3D = VideoStreamInf.FramePacking == MediaParam.FramePacking_S3D_SideBySide ||
					  VideoStreamInf.FramePacking == MediaParam.FramePacking_S3D_TopBottom;
				Spherical = VideoStreamInf.CameraType == MediaParam.CameraType_Spherical;
				DisplayOrientation = VideoStreamInf.DisplayOrientation;
			}

			Guid mediaDisplayType = DisplayType;
			//-- この2つは RealDisplayType の保持のみで、実際に再生する時は Empty のものへ変更される
			Guid realMediaDisplayType = this.DisplayType;

			// The display type is classified as anaglyph, left eye only or right eye only;
			// anything else, including Empty, counts as not a stereo type.
			bool isAnagp = (mediaDisplayType == MediaParam.MediaDisplayType_AnaglpyhRC ||
							mediaDisplayType == MediaParam.MediaDisplayType_AnaglpyhContrast);
			bool isOnlyL = (mediaDisplayType == MediaParam.MediaDisplayType_OnlyLeftEye);
			bool isOnlyR = (mediaDisplayType == MediaParam.MediaDisplayType_OnlyRightEye);
			bool isValidDisplayType = (isAnagp | isOnlyL | isOnlyR);
			//-- S3D
			if (S3D) {
				// The eye mask narrows only for S3D media with a single-eye type; anaglyph keeps
				// both eyes at 3.
				if (isOnlyL) {
					this.S3DEyeMask = 1;
				} else if (isOnlyR) {
					this.S3DEyeMask = 2;
				}
			}
			//-- Geometry
			if (S3D) {
				// S3D media needs one of the stereo types and spherical media needs a non-empty
				// type, or ValidEditMetric becomes false. Flat media drops a stereo type to Empty.
				// Example: a flat video with OnlyLeftEye yields Empty for MediaDisplay and
				// RealDisplayType.
				if (!isValidDisplayType) {
					this.ValidEditMetric = false;
				}
			}else if (Spherical) {
				if (mediaDisplayType == Guid.Empty) {
					this.ValidEditMetric = false;
				}
			} else {
				if (isValidDisplayType) {
					mediaDisplayType = Guid.Empty;
					realMediaDisplayType = Guid.Empty;
				}
			}

			// The effective type and orientation are pushed to MediaDisplay on every call, whether
			// or not the metric changes.
			if (MediaDisplay is not null) {
				MediaDisplay.DisplayType = mediaDisplayType;
				MediaDisplay.DisplayOrientation = DisplayOrientation;
			}

			// The metric is replaced only when the effective type changes. For non-spherical media
			// the normal metric is used.
			if (this.RealDisplayType != mediaDisplayType) {
				this.RealDisplayType = mediaDisplayType;
				// Spherical media picks the eye argument from the type: 0 for anaglyph, -1 for
				// left and 1 for right; a spherical clip with any other type gets NormalMetric.
				// The comparison above looks at the type only, so a media change that keeps the
				// same effective type keeps the current Metric.
				if (Spherical) {
					if (realMediaDisplayType == MediaParam.MediaDisplayType_AnaglpyhRC ||
					    realMediaDisplayType == MediaParam.MediaDisplayType_AnaglpyhContrast) {
						Metric = new SphericalMetric(this, 0);
					} else if (realMediaDisplayType == MediaParam.MediaDisplayType_OnlyLeftEye) {
						Metric = new SphericalMetric(this, -1);
					} else if (realMediaDisplayType == MediaParam.MediaDisplayType_OnlyRightEye) {
						Metric = new SphericalMetric(this, 1);
					} else {
						Metric = new NormalMetric(this);
					}
				} else {
					Metric = new NormalMetric(this);
				}

				invalidated = true;
			}

			// NeedUpdateSliders is set even before initialization, while the notification and
			// repaint wait for Initialized.
			if (invalidated) {
				this.NeedUpdateSliders = true;
				if (this.Initialized) {
					OnDisplayPropertyChanged();
					this.Invalidate();
				}
			}

			return invalidated;
		}

		private void ReadTimeValues()
		{
			// This requires MediaProperty to be non-null, because it is read without a check.
			this.PlayTimeBounds = MediaProperty.EditTimeRange;
		}

		private Point GetMaximumSphericalDisplayRotationDEG()
		{
			// The rotation limits shrink with zoom below 1 and are left as they are at 1 or above.
			// Example: π/2 at scale 0.5 becomes π/4, which is 45 degrees before the multiplication
			// by SphericalSliderScale, and the result is rounded to int.
			PointF rad = MaximumSphericalRotationRAD;
			if (this.DisplayScale < 1f) {
				rad.X *= this.DisplayScale;
				rad.Y *= this.DisplayScale;
			}
			return new Point(
				(int)Math.Round(rad.X * 180f / Math.PI * SphericalSliderScale),
				(int)Math.Round(rad.Y * 180f / Math.PI * SphericalSliderScale));
		}
		private void StorePlayingDisplayFrameState()
		{
			// The history acts as a sliding window: entries shift one slot toward index 0, the
			// oldest is dropped, and the newest step goes last. Example: with length 4, [1,1,2,1]
			// and a step of 3 becomes [1,2,1,3]. The cast truncates any fraction.
			Array.Copy(mPlaybackFrameStepArray, 1, mPlaybackFrameStepArray, 0, mPlaybackFrameStepArray.Length - 1);
			mPlaybackFrameStepArray[mPlaybackFrameStepArray.Length - 1] = (int)(PlaybackCurrDisplayFrameNumber - PlaybackPredDisplayFrameNumber);
		}
		private void ResetPlayingDisplayFrameState()
		{
			int count = mPlaybackFrameStepArray.Length;
			// Pre-decrementing from Length visits every index from Length-1 down to 0, zeroing the
			// whole history.
			while((count-=1) >= 0) {
				mPlaybackFrameStepArray[count] = 0;
			}
		}
	} // class
} // namespace
