using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace melveLia.UI.Controls.ZoomSlider {

	/// <summary>
	/// A zoom factor slider for a tool strip or status strip. The factor runs from Minimum to
	/// Maximum on a logarithmic scale, so halving and doubling are the same distance apart.
	/// </summary>
	public class ToolStripZoomSlider : ToolStripControlHost {

		const int Steps = 1000;

		decimal mMinimum = 0.1m;
		decimal mMaximum = 10m;
		decimal mValue = 1m;
		int mSyncCount;

		public event EventHandler ValueChanged;

		public ToolStripZoomSlider() : base(CreateTrackBar()) {
			TrackBar.ValueChanged += TrackBar_ValueChanged;
			SyncTrackBar();
		}

		/// <summary>
		/// A track bar that lets the strip's colour show through (the designer sets Transparent).
		/// </summary>
		class ZoomTrackBar : TrackBar {
			public ZoomTrackBar() {
				SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			}
		}

		static TrackBar CreateTrackBar() {
			TrackBar bar = new ZoomTrackBar();
			bar.AutoSize = false;
			bar.Minimum = 0;
			bar.Maximum = Steps;
			bar.TickStyle = TickStyle.None;
			bar.SmallChange = Steps / 100;
			bar.LargeChange = Steps / 10;
			return(bar);
		}

		TrackBar TrackBar { get { return((TrackBar)Control); } }

		[ Category(@"Behavior") ]
		public decimal Minimum {
			get { return(mMinimum); }
			set {
				if(value <= 0) throw new ArgumentOutOfRangeException(nameof(Minimum), value, "A zoom factor must be above zero.");
				mMinimum = value;
				if(mMaximum < mMinimum) mMaximum = mMinimum;
				if(mValue < mMinimum) Value = mMinimum;
				SyncTrackBar();
			}
		}

		[ Category(@"Behavior") ]
		public decimal Maximum {
			get { return(mMaximum); }
			set {
				if(value <= 0) throw new ArgumentOutOfRangeException(nameof(Maximum), value, "A zoom factor must be above zero.");
				mMaximum = value;
				if(mMinimum > mMaximum) mMinimum = mMaximum;
				if(mValue > mMaximum) Value = mMaximum;
				SyncTrackBar();
			}
		}

		/// <summary>
		/// The zoom factor. A factor outside Minimum..Maximum (e.g. a view zoomed by other means) is
		/// kept at the nearest end. Only a real change raises ValueChanged.
		/// </summary>
		[ Category(@"Behavior") ]
		public decimal Value {
			get { return(mValue); }
			set {
				value = Math.Max(mMinimum, Math.Min(mMaximum, value));
				if(mValue != value) {
					mValue = value;
					SyncTrackBar();
					ValueChanged?.Invoke(this, EventArgs.Empty);
				}
			}
		}

		int PositionOf(decimal value) {
			double lo = Math.Log((double)mMinimum);
			double hi = Math.Log((double)mMaximum);
			if(hi <= lo) return(0);
			return((int)Math.Round((Math.Log((double)value) - lo) / (hi - lo) * Steps));
		}

		decimal ValueAt(int position) {
			double lo = Math.Log((double)mMinimum);
			double hi = Math.Log((double)mMaximum);
			decimal v = (decimal)Math.Exp(lo + (hi - lo) * position / Steps);
			return(Math.Max(mMinimum, Math.Min(mMaximum, Math.Round(v, 2))));
		}

		void SyncTrackBar() {
			mSyncCount++;
			try {
				TrackBar.Value = PositionOf(mValue);
			}
			finally {
				mSyncCount--;
			}
		}

		void TrackBar_ValueChanged(object sender, EventArgs e) {
			// Moves made by the user set the factor; moves made by SyncTrackBar only follow it.
			if(mSyncCount == 0) Value = ValueAt(TrackBar.Value);
		}

	}

}
