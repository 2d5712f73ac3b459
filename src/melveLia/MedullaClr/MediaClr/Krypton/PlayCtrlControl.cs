/*
 * Provides the player's transport buttons for a linked MediaPropertyComponent,
 * MediaPlaybackComponent and MediaBinComponent. Seek and frame-step actions need the property to
 * be online, and each stops a running playback before moving. Play, repeat and speed are passed to
 * the playback component. Previous/next clip move the bin's CaretClip. UpdateControlState
 * rederives the enabled state and text of the buttons from the linked components. The property and
 * playback events call it through State_Changed, which is held back between BeginInit and EndInit.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Toolkit;
	using melveLia.MedullaClr.MediaClr.Service;

	/// <summary>
	/// Transport buttons of the player: go to in/out, previous/next clip of the bin, frame back and
	/// forward, play/pause, repeat and playback speed. The optional groups are switched by the
	/// Show... properties; the buttons follow the playback state.
	/// </summary>
	public class PlayCtrlControl : UserControl, ISupportInitialize
	{
		/// <summary>
		/// Blocks only the refreshes driven by events; the link setters still call
		/// UpdateControlState directly.
		/// </summary>
		private bool Initialized = true;
		private readonly FlowLayoutPanel panel;
		private readonly KryptonButton gotoInButton, prevClipButton, frameBackButton, playButton, frameForwardButton, nextClipButton, gotoOutButton, speedButton;
		private readonly KryptonCheckButton repeatButton;
		private readonly ToolTip toolTip = new ToolTip();
		private MediaPropertyComponent mMediaProperty;
		private MediaPlaybackComponent mMediaPlaybackService;
		private MediaBinComponent mMediaBinService;
		private KryptonCustomPalette mCustomPalette;

		public PlayCtrlControl()
		{
			panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoSize = false, Padding = new Padding(0) };
			gotoInButton = NewButton("|\u25C0", "Go to in point", (s, e) => GotoIn());
			prevClipButton = NewButton("\u25C0\u25C0", "Previous clip", (s, e) => SelectNeighbourClip(-1));
			frameBackButton = NewButton("\u25C1", "Previous frame", (s, e) => FrameStep(-1));
			playButton = NewButton("\u25B6", "Play / pause", (s, e) => TogglePlayback());
			frameForwardButton = NewButton("\u25B7", "Next frame", (s, e) => FrameStep(1));
			nextClipButton = NewButton("\u25B6\u25B6", "Next clip", (s, e) => SelectNeighbourClip(1));
			gotoOutButton = NewButton("\u25B6|", "Go to out point", (s, e) => GotoOut());
			// The repeat button is a check button whose Checked state UpdateControlState
			// overwrites with the playback component's Repeating value.
			repeatButton = new KryptonCheckButton { Text = "\u21BB", Size = new Size(28, 28), Margin = new Padding(1) };
			toolTip.SetToolTip(repeatButton, "Repeat");
			repeatButton.Click += (s, e) => ToggleRepeating();
			speedButton = NewButton("1x", "Playback speed (right click: slower)", (s, e) => NextSpeed(true));
			// Left click steps the speed forward, and releasing the right button steps it back.
			speedButton.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) NextSpeed(false); };

			panel.Controls.AddRange(new Control[] { gotoInButton, prevClipButton, frameBackButton, playButton, frameForwardButton, nextClipButton, gotoOutButton, repeatButton, speedButton });
			Controls.Add(panel);

			// The optional groups start hidden, which matches the false defaults of the Show...
			// properties.
			ShowGotoCutIOButton = false;
			ShowPageNavButton = false;
			ShowRepeatingButton = false;
			ShowSpeedButton = false;
			UpdateControlState();
		}

		private KryptonButton NewButton(string text, string toolTipText, EventHandler click)
		{
			KryptonButton button = new KryptonButton { Text = text, Size = new Size(28, 28), Margin = new Padding(1) };
			toolTip.SetToolTip(button, toolTipText);
			button.Click += click;
			return button;
		}

		public void BeginInit()
		{
			Initialized = false;
		}

		public void EndInit()
		{
			Initialized = true;
			UpdateControlState();
		}

		#region Linking

		[Category("Linking")]
		public MediaPropertyComponent MediaProperty
		{
			get { return mMediaProperty; }
			set
			{
				if (mMediaProperty != value)
				{
					if (mMediaProperty != null)
						mMediaProperty.OnlineChanged -= State_Changed;
					mMediaProperty = value;
					if (mMediaProperty != null)
						mMediaProperty.OnlineChanged += State_Changed;
					UpdateControlState();
				}
			}
		}

		[Category("Linking")]
		public MediaPlaybackComponent MediaPlaybackService
		{
			get { return mMediaPlaybackService; }
			set
			{
				if (mMediaPlaybackService != value)
				{
					if (mMediaPlaybackService != null)
					{
						mMediaPlaybackService.PlayingChanged -= State_Changed;
						mMediaPlaybackService.PlayStatusChanged -= State_Changed;
						mMediaPlaybackService.RepeatingChanged -= State_Changed;
						mMediaPlaybackService.PlaybackSpeedChanged -= State_Changed;
					}
					mMediaPlaybackService = value;
					if (mMediaPlaybackService != null)
					{
						mMediaPlaybackService.PlayingChanged += State_Changed;
						mMediaPlaybackService.PlayStatusChanged += State_Changed;
						mMediaPlaybackService.RepeatingChanged += State_Changed;
						mMediaPlaybackService.PlaybackSpeedChanged += State_Changed;
					}
					UpdateControlState();
				}
			}
		}

		/// <summary>
		/// The bin whose clips the previous/next clip buttons step through.
		/// </summary>
		[Category("Linking")]
		public MediaBinComponent MediaBinService
		{
			get { return mMediaBinService; }
			// The bin raises no events here, so only the enabled state of the clip buttons is
			// refreshed when it is assigned.
			set { mMediaBinService = value; UpdateControlState(); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public KryptonCustomPalette CustomPalette
		{
			get { return mCustomPalette; }
			set
			{
				mCustomPalette = value;
				// Without a custom palette the global Krypton palette supplies the background, and
				// it is read only when this property is assigned.
				IPalette palette = (IPalette)mCustomPalette ?? KryptonManager.CurrentGlobalPalette;
				BackColor = palette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
			}
		}

		#endregion

		#region Config

		[Category("Config"), DefaultValue(false)]
		public bool ShowGotoCutIOButton
		{
			get { return gotoInButton.Visible; }
			set { gotoInButton.Visible = gotoOutButton.Visible = value; }
		}

		[Category("Config"), DefaultValue(false)]
		public bool ShowPageNavButton
		{
			get { return prevClipButton.Visible; }
			set { prevClipButton.Visible = nextClipButton.Visible = value; }
		}

		[Category("Config"), DefaultValue(false)]
		public bool ShowRepeatingButton
		{
			get { return repeatButton.Visible; }
			set { repeatButton.Visible = value; }
		}

		[Category("Config"), DefaultValue(false)]
		public bool ShowSpeedButton
		{
			get { return speedButton.Visible; }
			set { speedButton.Visible = value; }
		}

		/// <summary>
		/// When true, go to in/out uses the current time slice; otherwise the clip's cut points.
		/// </summary>
		[Category("Config"), DefaultValue(false)]
		public bool TimeSliceNatigation { get; set; }

		#endregion

		#region Actions

		private bool Online
		{
			get { return mMediaProperty != null && mMediaProperty.Online; }
		}

		public void GotoIn()
		{
			if (!Online)
				return;
			// A running playback is stopped before the jump, so playback is left stopped at the
			// new position.
			StopPlayback();
			if (TimeSliceNatigation)
				mMediaProperty.GotoIn();
			else
				mMediaProperty.GotoCutIn();
		}

		public void GotoOut()
		{
			if (!Online)
				return;
			StopPlayback();
			if (TimeSliceNatigation)
				mMediaProperty.GotoOut();
			else
				mMediaProperty.GotoCutOut();
		}

		public void FrameStep(int direction)
		{
			if (!Online)
				return;
			StopPlayback();
			// Any positive direction steps forward, and zero or a negative direction steps back.
			if (direction > 0)
				mMediaProperty.FrameForward();
			else
				mMediaProperty.FrameBackward();
		}

		public void TogglePlayback()
		{
			if (mMediaPlaybackService != null)
				mMediaPlaybackService.TogglePlayback();
		}

		public void ToggleRepeating()
		{
			// The button's own Checked state is overwritten from the service again once the
			// service raises RepeatingChanged.
			if (mMediaPlaybackService != null)
				mMediaPlaybackService.Repeating = !mMediaPlaybackService.Repeating;
		}

		public void NextSpeed(bool forward)
		{
			if (mMediaPlaybackService != null)
				mMediaPlaybackService.SetNextPlaybackSpeed(forward);
		}

		private void StopPlayback()
		{
			if (mMediaPlaybackService != null && mMediaPlaybackService.Playing)
				mMediaPlaybackService.Stop();
		}

		/// <summary>
		/// Makes the clip before (-1) or after (+1) the caret clip the caret clip; the ends stay.
		/// </summary>
		public void SelectNeighbourClip(int direction)
		{
			// The caret clip is found by a linear search for the same reference in BinClips.
			if (mMediaBinService == null || mMediaBinService.BinClips == null)
				return;
			IMediaClipCollection clips = mMediaBinService.BinClips;
			int index = -1;
			for (int i = 0; i < clips.Count; i++)
			{
				if (clips[i] == mMediaBinService.CaretClip)
				{
					index = i;
					break;
				}
			}
			// A caret clip not found in the list gives index -1 and selects the first clip in
			// either direction; with three clips and the caret at 2, +1 gives 3, which is out of
			// range, so nothing changes.
			int next = index < 0 ? 0 : index + direction;
			// next != index makes a direction of 0 do nothing, and an empty list never passes the
			// range check.
			if (next >= 0 && next < clips.Count && next != index)
			{
				StopPlayback();
				mMediaBinService.CaretClip = clips[next];
			}
		}

		#endregion

		private void UpdateControlState()
		{
			bool online = Online;
			bool playback = mMediaPlaybackService != null;
			// A link setter or event that changes only one component still refreshes every button.
			gotoInButton.Enabled = gotoOutButton.Enabled = online;
			frameBackButton.Enabled = frameForwardButton.Enabled = online;
			prevClipButton.Enabled = nextClipButton.Enabled = mMediaBinService != null;
			// Play stays enabled while playing so that it can pause, even when PlayEnabled is
			// false.
			playButton.Enabled = playback && (mMediaPlaybackService.Playing || mMediaPlaybackService.PlayEnabled);
			playButton.Text = playback && mMediaPlaybackService.Playing ? "\u275A\u275A" : "\u25B6";
			repeatButton.Enabled = speedButton.Enabled = playback;
			repeatButton.Checked = playback && mMediaPlaybackService.Repeating;
			// The "0.##" format drops trailing zeros: 1.5 shows "1.5x", 2 shows "2x" and 0.25
			// shows "0.25x".
			speedButton.Text = playback ? mMediaPlaybackService.PlaybackSpeed.ToString("0.##") + "x" : "1x";
		}

		private void State_Changed(object sender, EventArgs e)
		{
			if (Initialized)
				UpdateControlState();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Setting the links to null through their setters takes this control's handlers
				// off the property and playback events.
				MediaProperty = null;
				MediaPlaybackService = null;
				toolTip.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
