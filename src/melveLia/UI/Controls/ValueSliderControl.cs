using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace melveLia.UI.Controls {

	/// <summary>
	/// A horizontal slider for a double value between Minimum and Maximum, with an optional
	/// minus/plus button at each end, tick marks, a label and a track whose inner part can be
	/// filled by the owner (AskTrackInnerBrush).
	/// </summary>
	public class ValueSliderControl : Control, ISupportInitialize {

		public enum TickMode {
			/// <summary>No ticks.</summary>
			None,
			/// <summary>Ticks at every SmallChange, longer ones at every LargeChange.</summary>
			Both,
			/// <summary>Ticks at every LargeChange only.</summary>
			Composite
		}

		public enum TrackInnerStyleType {
			/// <summary>The track shows its border only.</summary>
			None,
			/// <summary>The track is filled with TrackFillColor from Minimum up to the value.</summary>
			Default,
			/// <summary>The whole track is filled with the brush from AskTrackInnerBrush, else
			/// with TrackInnerImage or TrackFillColor.</summary>
			Standard
		}

		public enum ButtonType {
			/// <summary>Buttons shown and working.</summary>
			None,
			/// <summary>Buttons shown greyed; they do not step the value.</summary>
			Disabled,
			/// <summary>Buttons shown and working.</summary>
			ButtonShow,
			/// <summary>No buttons; their room stays free.</summary>
			NotVisible
		}

		public delegate void ValueChangedDelegate(object sender, EventArgs e);

		public class TrackInnerBrushEventArgs : EventArgs {
			public TrackInnerBrushEventArgs(Rectangle bounds) {
				Bounds = bounds;
			}

			/// <summary>The inner area of the track the brush will fill.</summary>
			public Rectangle Bounds { get; private set; }

			/// <summary>Set by the handler; the slider disposes it after painting.</summary>
			public Brush Brush { get; set; }
		}

		const int ThumbWidth = 6;

		double mMinimum = 0;
		double mMaximum = 100;
		double mValue = 0;
		bool mTracking;

		public event ValueChangedDelegate ValueChanged;
		public event EventHandler<TrackInnerBrushEventArgs> AskTrackInnerBrush;

		public ValueSliderControl() {
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
		}

		/// <summary>
		/// Designer code brackets its property settings with BeginInit/EndInit; the slider applies
		/// each setting at once, so only the finished state is drawn again at EndInit.
		/// </summary>
		public void BeginInit() {
		}

		public void EndInit() {
			Invalidate();
		}

		#region Properties

		[ Category(@"Behavior"), DefaultValue(0D) ]
		public double Minimum {
			get { return(mMinimum); }
			set {
				if(mMinimum != value) {
					// As with a track bar, a minimum above the maximum pulls the maximum along and
					// the value is kept inside the new range.
					mMinimum = value;
					if(mMaximum < mMinimum) mMaximum = mMinimum;
					if(mValue < mMinimum) Value = mMinimum;
					Invalidate();
				}
			}
		}

		[ Category(@"Behavior"), DefaultValue(100D) ]
		public double Maximum {
			get { return(mMaximum); }
			set {
				if(mMaximum != value) {
					mMaximum = value;
					if(mMinimum > mMaximum) mMinimum = mMaximum;
					if(mValue > mMaximum) Value = mMaximum;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// A value outside Minimum..Maximum is refused (callers clamp before assigning); only a
		/// real change raises ValueChanged.
		/// </summary>
		[ Category(@"Behavior"), DefaultValue(0D) ]
		public double Value {
			get { return(mValue); }
			set {
				if(value < mMinimum || value > mMaximum || double.IsNaN(value))
					throw new ArgumentOutOfRangeException(nameof(Value), value, "Value must lie between Minimum and Maximum.");
				if(mValue != value) {
					mValue = value;
					Invalidate();
					OnValueChanged(EventArgs.Empty);
				}
			}
		}

		[ Category(@"Behavior"), DefaultValue(1D) ]
		public double SmallChange { get; set; } = 1;

		[ Category(@"Behavior"), DefaultValue(10D) ]
		public double LargeChange { get; set; } = 10;

		/// <summary>
		/// When false, dragging snaps the value to whole SmallChange steps from Minimum.
		/// </summary>
		[ Category(@"Behavior"), DefaultValue(true) ]
		public bool SmoothScrolling { get; set; } = true;

		[ Category(@"Appearance") ]
		public Size ButtonSize { get { return(mButtonSize); } set { if(mButtonSize != value) { mButtonSize = value; Invalidate(); } } } Size mButtonSize = new Size(12, 12);

		[ Category(@"Appearance"), DefaultValue(typeof(ButtonType), @"ButtonShow") ]
		public ButtonType ButtonStyle { get { return(mButtonStyle); } set { if(mButtonStyle != value) { mButtonStyle = value; Invalidate(); } } } ButtonType mButtonStyle = ButtonType.ButtonShow;

		[ Category(@"Appearance") ]
		public Color ButtonBorderColor { get { return(mButtonBorderColor); } set { if(mButtonBorderColor != value) { mButtonBorderColor = value; Invalidate(); } } } Color mButtonBorderColor = SystemColors.ControlDark;

		[ Category(@"Appearance"), DefaultValue(null) ]
		public string LabelText { get { return(mLabelText); } set { if(mLabelText != value) { mLabelText = value; Invalidate(); } } } string mLabelText;

		[ Category(@"Appearance") ]
		public Point LabelTextLocation { get { return(mLabelTextLocation); } set { if(mLabelTextLocation != value) { mLabelTextLocation = value; Invalidate(); } } } Point mLabelTextLocation;

		[ Category(@"Appearance"), DefaultValue(typeof(TickStyle), @"BottomRight") ]
		public TickStyle TickStyle { get { return(mTickStyle); } set { if(mTickStyle != value) { mTickStyle = value; Invalidate(); } } } TickStyle mTickStyle = TickStyle.BottomRight;

		[ Category(@"Appearance"), DefaultValue(typeof(TickMode), @"None") ]
		public TickMode TickType { get { return(mTickType); } set { if(mTickType != value) { mTickType = value; Invalidate(); } } } TickMode mTickType = TickMode.None;

		[ Category(@"Appearance") ]
		public Color TickColor { get { return(mTickColor); } set { if(mTickColor != value) { mTickColor = value; Invalidate(); } } } Color mTickColor = SystemColors.ControlText;

		[ Category(@"Appearance") ]
		public Color TrackBorderColor { get { return(mTrackBorderColor); } set { if(mTrackBorderColor != value) { mTrackBorderColor = value; Invalidate(); } } } Color mTrackBorderColor = SystemColors.ControlDark;

		[ Category(@"Appearance"), DefaultValue(4) ]
		public int TrackDepth { get { return(mTrackDepth); } set { if(mTrackDepth != value) { mTrackDepth = value; Invalidate(); } } } int mTrackDepth = 4;

		[ Category(@"Appearance") ]
		public Color TrackFillColor { get { return(mTrackFillColor); } set { if(mTrackFillColor != value) { mTrackFillColor = value; Invalidate(); } } } Color mTrackFillColor = SystemColors.Highlight;

		[ Category(@"Appearance"), DefaultValue(null) ]
		public Image TrackInnerImage { get { return(mTrackInnerImage); } set { if(mTrackInnerImage != value) { mTrackInnerImage = value; Invalidate(); } } } Image mTrackInnerImage;

		[ Category(@"Appearance"), DefaultValue(typeof(TrackInnerStyleType), @"Default") ]
		public TrackInnerStyleType TrackInnerStyle { get { return(mTrackInnerStyle); } set { if(mTrackInnerStyle != value) { mTrackInnerStyle = value; Invalidate(); } } } TrackInnerStyleType mTrackInnerStyle = TrackInnerStyleType.Default;

		#endregion

		/// <summary>
		/// Repaints the track, e.g. after the owner's AskTrackInnerBrush answer has changed.
		/// </summary>
		public void InvalidateTrack() {
			Rectangle r = TrackBounds;
			r.Inflate(ThumbWidth, 2);
			Invalidate(r);
		}

		protected virtual void OnValueChanged(EventArgs e) {
			ValueChanged?.Invoke(this, e);
		}

		#region Layout

		bool ButtonsShown { get { return(mButtonStyle != ButtonType.NotVisible); } }

		bool ButtonsWork { get { return(mButtonStyle == ButtonType.None || mButtonStyle == ButtonType.ButtonShow); } }

		Rectangle LeftButtonBounds { get { return(new Rectangle(0, (Height - mButtonSize.Height) / 2, mButtonSize.Width, mButtonSize.Height)); } }

		Rectangle RightButtonBounds { get { return(new Rectangle(Width - mButtonSize.Width, (Height - mButtonSize.Height) / 2, mButtonSize.Width, mButtonSize.Height)); } }

		/// <summary>
		/// The track lies between the two button areas, inset by half a thumb so the thumb stays
		/// inside the control at both ends.
		/// </summary>
		Rectangle TrackBounds {
			get {
				int x = mButtonSize.Width + ThumbWidth / 2;
				int w = Math.Max(1, Width - 2 * x);
				int depth = Math.Max(1, mTrackDepth);
				return(new Rectangle(x, (Height - depth) / 2, w, depth));
			}
		}

		int PositionOf(double value) {
			Rectangle t = TrackBounds;
			double range = mMaximum - mMinimum;
			if(range <= 0) return(t.Left);
			return(t.Left + (int)Math.Round((value - mMinimum) / range * t.Width));
		}

		double ValueAt(int x) {
			Rectangle t = TrackBounds;
			double v = mMinimum + (double)(x - t.Left) / t.Width * (mMaximum - mMinimum);
			if(!SmoothScrolling && SmallChange > 0)
				v = mMinimum + Math.Round((v - mMinimum) / SmallChange) * SmallChange;
			return(Clamp(v));
		}

		double Clamp(double v) {
			return(Math.Max(mMinimum, Math.Min(mMaximum, v)));
		}

		void StepBy(double delta) {
			Value = Clamp(mValue + delta);
		}

		#endregion

		#region Input

		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			if(e.Button != MouseButtons.Left || !Enabled) return;
			Focus();
			if(ButtonsShown && LeftButtonBounds.Contains(e.Location)) {
				if(ButtonsWork) StepBy(-SmallChange);
			}
			else if(ButtonsShown && RightButtonBounds.Contains(e.Location)) {
				if(ButtonsWork) StepBy(SmallChange);
			}
			else {
				mTracking = true;
				Capture = true;
				Value = ValueAt(e.X);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			if(mTracking) Value = ValueAt(e.X);
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			if(mTracking) {
				mTracking = false;
				Capture = false;
			}
		}

		protected override void OnMouseWheel(MouseEventArgs e) {
			base.OnMouseWheel(e);
			if(Enabled && e.Delta != 0) StepBy(e.Delta > 0 ? SmallChange : -SmallChange);
		}

		protected override bool IsInputKey(Keys keyData) {
			switch(keyData & Keys.KeyCode) {
				case Keys.Left: case Keys.Right: case Keys.Up: case Keys.Down: return(true);
			}
			return(base.IsInputKey(keyData));
		}

		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);
			switch(e.KeyCode) {
				case Keys.Left: case Keys.Down: StepBy(-SmallChange); break;
				case Keys.Right: case Keys.Up: StepBy(SmallChange); break;
				case Keys.PageDown: StepBy(-LargeChange); break;
				case Keys.PageUp: StepBy(LargeChange); break;
				case Keys.Home: Value = mMinimum; break;
				case Keys.End: Value = mMaximum; break;
				default: return;
			}
			e.Handled = true;
		}

		protected override void OnEnabledChanged(EventArgs e) {
			base.OnEnabledChanged(e);
			Invalidate();
		}

		#endregion

		#region Painting

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			Graphics g = e.Graphics;
			Rectangle t = TrackBounds;

			if(!string.IsNullOrEmpty(mLabelText)) {
				TextRenderer.DrawText(g, mLabelText, Font, mLabelTextLocation, Enabled ? ForeColor : SystemColors.GrayText);
			}

			PaintTrackInner(g, t);
			if(mTrackBorderColor.A != 0) {
				using(Pen pen = new Pen(mTrackBorderColor)) {
					g.DrawRectangle(pen, t.X, t.Y, t.Width - 1, t.Height - 1);
				}
			}
			PaintTicks(g, t);

			if(ButtonsShown && mButtonSize.Width > 0 && mButtonSize.Height > 0) {
				PaintButton(g, LeftButtonBounds, false);
				PaintButton(g, RightButtonBounds, true);
			}

			Color thumbColor = Enabled ? ForeColor : SystemColors.GrayText;
			int x = PositionOf(mValue);
			using(SolidBrush brush = new SolidBrush(thumbColor)) {
				g.FillRectangle(brush, x - ThumbWidth / 2, t.Top - 3, ThumbWidth, t.Height + 6);
			}
		}

		void PaintTrackInner(Graphics g, Rectangle t) {
			switch(mTrackInnerStyle) {
				case TrackInnerStyleType.Default:
					using(SolidBrush brush = new SolidBrush(mTrackFillColor)) {
						g.FillRectangle(brush, t.Left, t.Top, PositionOf(mValue) - t.Left, t.Height);
					}
					break;
				case TrackInnerStyleType.Standard:
					TrackInnerBrushEventArgs args = new TrackInnerBrushEventArgs(t);
					AskTrackInnerBrush?.Invoke(this, args);
					if(args.Brush != null) {
						using(args.Brush) {
							g.FillRectangle(args.Brush, t);
						}
					}
					else if(mTrackInnerImage != null) {
						g.DrawImage(mTrackInnerImage, t);
					}
					else {
						using(SolidBrush brush = new SolidBrush(mTrackFillColor)) {
							g.FillRectangle(brush, t);
						}
					}
					break;
			}
		}

		void PaintTicks(Graphics g, Rectangle t) {
			if(mTickType == TickMode.None || mTickStyle == TickStyle.None) return;
			double range = mMaximum - mMinimum;
			double step = mTickType == TickMode.Both ? SmallChange : LargeChange;
			// Too many ticks would only paint a solid bar: at least 3 pixels between marks.
			if(range <= 0 || step <= 0 || range / step > t.Width / 3.0) return;
			using(Pen pen = new Pen(Enabled ? mTickColor : SystemColors.GrayText)) {
				for(double v = mMinimum; v <= mMaximum + step * 1e-9; v += step) {
					bool major = LargeChange > 0 && Math.Abs(Math.IEEERemainder(v - mMinimum, LargeChange)) < step * 1e-6;
					int len = major ? 4 : 2;
					int x = PositionOf(v);
					if(mTickStyle == TickStyle.TopLeft || mTickStyle == TickStyle.Both)
						g.DrawLine(pen, x, t.Top - 2 - len, x, t.Top - 2);
					if(mTickStyle == TickStyle.BottomRight || mTickStyle == TickStyle.Both)
						g.DrawLine(pen, x, t.Bottom + 1, x, t.Bottom + 1 + len);
				}
			}
		}

		void PaintButton(Graphics g, Rectangle r, bool plus) {
			Color color = ButtonsWork && Enabled ? ForeColor : SystemColors.GrayText;
			using(Pen border = new Pen(mButtonBorderColor))
			using(Pen sign = new Pen(color)) {
				g.DrawRectangle(border, r.X, r.Y, r.Width - 1, r.Height - 1);
				int cx = r.X + r.Width / 2;
				int cy = r.Y + r.Height / 2;
				int half = Math.Max(1, Math.Min(r.Width, r.Height) / 2 - 3);
				g.DrawLine(sign, cx - half, cy, cx + half, cy);
				if(plus) g.DrawLine(sign, cx, cy - half, cx, cy + half);
			}
		}

		#endregion

	}

}
