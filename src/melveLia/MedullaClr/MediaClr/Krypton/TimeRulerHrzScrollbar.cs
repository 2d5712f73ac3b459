/*
 * Shows a long time range on a WinForms int scroll bar and reports scrolling and zoom clicks back
 * to a linked ruler service. The service writes Begin, End, Content and Position, and each write
 * resyncs the scroll bar through UpdateScrollBar. While UpdateScrollBar runs, DisableNotifyCount
 * is raised, so only user scrolling updates the position and raises PositionChanged. The zoom
 * buttons raise ZoomChanged with a fixed factor. The measure button cycles the service's Measure,
 * and MetricModeChanged keeps its letter current.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Toolkit;
	using melveLia.MedullaClr.MediaClr.FormControls;
	using melveLia.MedullaClr.MediaClr.Service;

	/// <summary>
	/// Horizontal scroll bar under the time ruler, with zoom buttons and a button that switches the
	/// ruler's measure (auto, frames, seconds, minutes, hours). Linked to a
	/// TimelineRulerServiceComponent it is that service's TimeScrollbar: the service sets the range
	/// (Begin..End, Content = visible part) and Position, and follows PositionChanged and
	/// ZoomChanged.
	/// </summary>
	public class TimeRulerHrzScrollbar : UserControl, ISupportInitialize, IScrollAndZoomBar
	{
		/// <summary>
		/// Factor per zoom click: zoom in sends 1.5 and zoom out sends 1/1.5, about 0.667, so one
		/// click each way cancels out.
		/// </summary>
		private const double ZoomStep = 1.5;

		private bool Initialized = true;
		/// <summary>
		/// A counter rather than a flag, so nested UpdateScrollBar calls stay silent until the
		/// outermost one ends.
		/// </summary>
		private int DisableNotifyCount;
		private readonly HScrollBar scrollBar;
		private readonly KryptonButton zoomOutButton;
		private readonly KryptonButton zoomInButton;
		private readonly KryptonButton measureButton;
		private readonly ToolTip toolTip = new ToolTip();
		private TimelineRulerServiceComponent mTimelineRulerService;
		private long mBegin;
		private long mEnd = 100;
		/// <summary>
		/// With Content equal to End - Begin, the bar starts disabled (100 - 0 &gt; 100 is false).
		/// </summary>
		private long mContent = 100;
		private long mPosition;

		public TimeRulerHrzScrollbar()
		{
			scrollBar = new HScrollBar { Dock = DockStyle.Fill };
			scrollBar.ValueChanged += ScrollBar_ValueChanged;
			zoomOutButton = NewButton("\u2212", "Zoom out");
			zoomOutButton.Click += (s, e) => OnZoomChanged(new ZoomBarEventArgs(1 / ZoomStep, ZoomBarEventArgs.ModeType.Summertric));
			zoomInButton = NewButton("+", "Zoom in");
			zoomInButton.Click += (s, e) => OnZoomChanged(new ZoomBarEventArgs(ZoomStep, ZoomBarEventArgs.ModeType.Summertric));
			measureButton = NewButton("A", "Measure");
			measureButton.Width = 32;
			measureButton.Click += MeasureButton_Click;

			Controls.Add(scrollBar);
			Controls.Add(zoomInButton);
			Controls.Add(zoomOutButton);
			Controls.Add(measureButton);
			UpdateScrollBar();
		}

		private KryptonButton NewButton(string text, string toolTipText)
		{
			KryptonButton button = new KryptonButton { Text = text, Dock = DockStyle.Right, Width = 22, Margin = new Padding(0) };
			toolTip.SetToolTip(button, toolTipText);
			return button;
		}

		public void BeginInit()
		{
			Initialized = false;
		}

		public void EndInit()
		{
			Initialized = true;
			UpdateMeasureButton();
		}

		#region Linking and config

		/// <summary>
		/// The service this bar scrolls and zooms; the bar makes itself its TimeScrollbar.
		/// </summary>
		[Category("Linking")]
		public TimelineRulerServiceComponent TimelineRulerService
		{
			get { return mTimelineRulerService; }
			set
			{
				if (mTimelineRulerService != value)
				{
					if (mTimelineRulerService != null)
					{
						mTimelineRulerService.MetricModeChanged -= TimelineRulerService_MetricModeChanged;
						// Only releases the old service's TimeScrollbar if this bar still holds
						// it, so another bar linked since then keeps its place.
						if (mTimelineRulerService.TimeScrollbar == this)
							mTimelineRulerService.TimeScrollbar = null;
					}
					mTimelineRulerService = value;
					if (mTimelineRulerService != null)
					{
						mTimelineRulerService.TimeScrollbar = this;
						mTimelineRulerService.MetricModeChanged += TimelineRulerService_MetricModeChanged;
					}
					UpdateMeasureButton();
				}
			}
		}

		[Category("Config"), DefaultValue(true)]
		public bool ShowSlider
		{
			get { return scrollBar.Visible; }
			set { scrollBar.Visible = value; }
		}

		[Category("Config"), DefaultValue(true)]
		public bool ShowZoomButtons
		{
			get { return zoomInButton.Visible; }
			set { zoomInButton.Visible = zoomOutButton.Visible = value; }
		}

		[Category("Config"), DefaultValue(true)]
		public bool ShowMeasureModeButton
		{
			get { return measureButton.Visible; }
			set { measureButton.Visible = value; }
		}

		#endregion

		#region IScrollAndZoomBar

		public event EventHandler PositionChanged;
		public event EventHandler<ZoomBarEventArgs> ZoomChanged;

		protected virtual void OnPositionChanged(EventArgs e)
		{
			if (PositionChanged != null)
				PositionChanged(this, e);
		}

		protected virtual void OnZoomChanged(ZoomBarEventArgs e)
		{
			if (ZoomChanged != null)
				ZoomChanged(this, e);
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public long Position
		{
			get { return mPosition; }
			set
			{
				// Clamps the value but raises no PositionChanged; only user scrolling does.
				long position = ClampPosition(value);
				if (mPosition != position)
				{
					mPosition = position;
					UpdateScrollBar();
				}
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public long Content
		{
			get { return mContent; }
			// A negative Content is stored as 0.
			set { mContent = Math.Max(0, value); UpdateScrollBar(); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public long Begin
		{
			get { return mBegin; }
			set { mBegin = value; UpdateScrollBar(); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public long End
		{
			get { return mEnd; }
			set { mEnd = value; UpdateScrollBar(); }
		}

		#endregion

		/// <summary>
		/// Position stays within Begin .. End - Content.
		/// </summary>
		private long ClampPosition(long position)
		{
			// Example: Begin 0, End 1000, Content 200 gives an upper bound of 800, so 900 becomes
			// 800 and -5 becomes 0. When Content exceeds the range, the upper bound falls back to
			// Begin.
			return Math.Max(mBegin, Math.Min(position, Math.Max(mBegin, mEnd - mContent)));
		}

		/// <summary>
		/// Shows the long range on the int scroll bar; the thumb is the visible part (Content).
		/// </summary>
		private void UpdateScrollBar()
		{
			try
			{
				DisableNotifyCount++;
				// The range is measured from Begin, so the bar runs 0..End-Begin. A range beyond
				// int.MaxValue saturates there, and an inverted range gives 0.
				int maximum = (int)Math.Min(int.MaxValue, Math.Max(0, mEnd - mBegin));
				// The thumb is the visible part, at least 1 and at most the whole range.
				int large = (int)Math.Min(maximum, Math.Max(1, mContent));
				scrollBar.Minimum = 0;
				// A scroll bar can be dragged only to Maximum - LargeChange + 1. With 1000 and 200
				// that is 801, which ClampPosition turns back into 800.
				scrollBar.Maximum = Math.Max(1, maximum);
				scrollBar.LargeChange = Math.Max(1, large);
				// Arrow steps are a tenth of the thumb, e.g. 200 gives 20, and never less than 1.
				scrollBar.SmallChange = Math.Max(1, large / 10);
				// Keeps Value within 0..Maximum, since WinForms throws on an out-of-range Value.
				scrollBar.Value = (int)Math.Min(scrollBar.Maximum, Math.Max(0, mPosition - mBegin));
				// Disabled when the whole range is visible.
				scrollBar.Enabled = mEnd - mBegin > mContent;
			}
			finally
			{
				// Runs even if a scroll bar setter throws, so notifications are not left switched
				// off.
				DisableNotifyCount--;
			}
		}

		private void ScrollBar_ValueChanged(object sender, EventArgs e)
		{
			if (DisableNotifyCount == 0)
			{
				// Maps the bar value back into Begin-based time and clamps it before reporting.
				mPosition = ClampPosition(mBegin + scrollBar.Value);
				OnPositionChanged(EventArgs.Empty);
			}
		}

		#region Measure

		private static string MeasureText(TimeMeasureType measure)
		{
			switch (measure)
			{
				case TimeMeasureType.Frame: return "F";
				case TimeMeasureType.Seconds: return "S";
				case TimeMeasureType.Minutes: return "M";
				case TimeMeasureType.Hours: return "H";
				default: return "A";
			}
		}

		private void UpdateMeasureButton()
		{
			// Skipped outside the BeginInit/EndInit window and in the designer; EndInit makes up
			// for the skipped update.
			if (mTimelineRulerService != null && Initialized && !DesignMode)
				measureButton.Text = MeasureText(mTimelineRulerService.Measure);
		}

		/// <summary>
		/// Steps through the measures, from hours back to auto.
		/// </summary>
		private void MeasureButton_Click(object sender, EventArgs e)
		{
			if (mTimelineRulerService == null)
				return;
			TimeMeasureType measure = mTimelineRulerService.Measure;
			// Adding 1 moves to the next underlying enum value, so the cycle follows the
			// declaration order of TimeMeasureType.
			mTimelineRulerService.Measure = measure == TimeMeasureType.Hours ? TimeMeasureType.Auto : measure + 1;
			UpdateMeasureButton();
		}

		private void TimelineRulerService_MetricModeChanged(object sender, EventArgs e)
		{
			UpdateMeasureButton();
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Setting null unsubscribes from the service and frees its TimeScrollbar slot.
				TimelineRulerService = null;
				toolTip.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
