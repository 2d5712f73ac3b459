/*
 * Binds a row of controls to a transcode service's encode settings, both ways. Each control's
 * change event builds new settings through ChangeSettings, or sets the profile directly, and
 * writes them to the service. The service's change events call UpdateControls, which fills every
 * control from the service. DisableNotifyCount is shared by both directions, so the events each
 * direction raises are not sent back the other way.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using melveLia.MedullaClr.MediaClr.Service;

	/// <summary>
	/// The export settings of a transcode service: video and audio format, quality (profile),
	/// pixel depth and pixel size. Each change is written to the service at once; the controls
	/// follow the service's changes.
	/// </summary>
	public class EncodeSettingsControl : UserControl
	{
		/// <summary>
		/// Nonzero while controls are being filled from the service or settings are being written
		/// to it; the handlers check it and do nothing then.
		/// </summary>
		private int DisableNotifyCount;
		private readonly TableLayoutPanel table;
		private readonly EncodeFormatCombobox videoFormatCombo, audioFormatCombo;
		private readonly ComboBox qualityCombo, depthCombo;
		private readonly NumericUpDown widthUpDown, heightUpDown;
		private readonly Label qualityLabel, depthLabel, sizeLabel;
		private readonly FlowLayoutPanel sizePanel;
		private MediaTranscodeServiceComponent mTranscodeService;

		public EncodeSettingsControl()
		{
			table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(4) };
			videoFormatCombo = new EncodeFormatCombobox { Width = 180 };
			audioFormatCombo = new EncodeFormatCombobox { Width = 180 };
			qualityCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180 };
			// The combos hold the enum values themselves, so UpdateControls can select the
			// service's value by assigning SelectedItem.
			qualityCombo.Items.AddRange(new object[] { MediaTranscodeProfile.Low, MediaTranscodeProfile.Medium, MediaTranscodeProfile.High });
			depthCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180 };
			depthCombo.Items.AddRange(new object[] { MediaEncodeSettings.DepthFormat.Int8, MediaEncodeSettings.DepthFormat.Int16 });
			// UpdateControls clamps the service's pixel size to this maximum before showing it.
			widthUpDown = new NumericUpDown { Maximum = 16384, Width = 70 };
			heightUpDown = new NumericUpDown { Maximum = 16384, Width = 70 };
			sizePanel = new FlowLayoutPanel { AutoSize = true, Margin = new Padding(0) };
			sizePanel.Controls.AddRange(new Control[] { widthUpDown, new Label { Text = "x", AutoSize = true, Margin = new Padding(2, 6, 2, 0) }, heightUpDown });

			AddRow("Video", videoFormatCombo);
			AddRow("Audio", audioFormatCombo);
			qualityLabel = AddRow("Quality", qualityCombo);
			depthLabel = AddRow("Pixel depth", depthCombo);
			sizeLabel = AddRow("Pixel size", sizePanel);
			Controls.Add(table);
			AutoSize = true;

			videoFormatCombo.SelectedIndexChanged += Format_Changed;
			audioFormatCombo.SelectedIndexChanged += Format_Changed;
			qualityCombo.SelectedIndexChanged += Quality_Changed;
			depthCombo.SelectedIndexChanged += Depth_Changed;
			widthUpDown.ValueChanged += Width_Changed;
			heightUpDown.ValueChanged += Height_Changed;
		}

		/// <summary>
		/// Each call fills the next row: the title in column 0, the control in column 1. The label
		/// is returned so the visibility properties can hide it along with its control.
		/// </summary>
		private Label AddRow(string title, Control control)
		{
			Label label = new Label { Text = title, AutoSize = true, Anchor = AnchorStyles.Left };
			table.Controls.Add(label, 0, table.RowCount);
			table.Controls.Add(control, 1, table.RowCount);
			table.RowCount++;
			return label;
		}

		public MediaTranscodeServiceComponent TranscodeService
		{
			get { return mTranscodeService; }
			set
			{
				// Handlers on the previous service are removed first, so a replaced service no
				// longer refreshes this control.
				if (mTranscodeService != value)
				{
					if (mTranscodeService != null)
					{
						mTranscodeService.EncodeSettingsChanged -= Service_Changed;
						mTranscodeService.ProfileChanged -= Service_Changed;
					}
					mTranscodeService = value;
					if (mTranscodeService != null)
					{
						mTranscodeService.EncodeSettingsChanged += Service_Changed;
						mTranscodeService.ProfileChanged += Service_Changed;
					}
					UpdateControls();
				}
			}
		}

		public EncodeFormatCombobox.FormatType VideoFormatType
		{
			get { return videoFormatCombo.Type; }
			// Setting Type refills the list and so loses its selection; UpdateControls selects the
			// service's format again.
			set { videoFormatCombo.Type = value; UpdateControls(); }
		}

		public EncodeFormatCombobox.FormatType AudioFormatType
		{
			get { return audioFormatCombo.Type; }
			set { audioFormatCombo.Type = value; UpdateControls(); }
		}

		public bool QualityVisible
		{
			get { return qualityCombo.Visible; }
			set { qualityCombo.Visible = qualityLabel.Visible = value; }
		}

		public bool PixelDepthVisible
		{
			get { return depthCombo.Visible; }
			set { depthCombo.Visible = depthLabel.Visible = value; }
		}

		public bool PixelSizeVisible
		{
			get { return sizePanel.Visible; }
			set { sizePanel.Visible = sizeLabel.Visible = value; }
		}

		/// <summary>
		/// Changing width or height changes the other one in the current proportion.
		/// </summary>
		public bool KeepPixelSizeAspect { get; set; }

		/// <summary>
		/// Takes the values of the service into the controls.
		/// </summary>
		private void UpdateControls()
		{
			if (mTranscodeService == null)
				return;
			try
			{
				// Filling the controls raises their change events; the raised count makes those
				// handlers skip writing the same values back.
				DisableNotifyCount++;
				MediaEncodeSettings settings = mTranscodeService.EncodeMovieSettings;
				videoFormatCombo.SelectFrom(settings);
				audioFormatCombo.SelectFrom(settings);
				qualityCombo.SelectedItem = mTranscodeService.Profile;
				depthCombo.SelectedItem = mTranscodeService.PixelDepthFormat;
				// NumericUpDown throws on a value above Maximum, so a width of 20000 is shown as
				// 16384.
				widthUpDown.Value = Math.Min(widthUpDown.Maximum, settings.PixelSize.Width);
				heightUpDown.Value = Math.Min(heightUpDown.Maximum, settings.PixelSize.Height);
			}
			finally
			{
				DisableNotifyCount--;
			}
		}

		/// <summary>
		/// Reads the service's settings, lets change alter them, and writes them back, raising the
		/// count so Service_Changed skips the service's notice. UpdateControls then shows what the
		/// service actually holds, such as a height derived from the aspect.
		/// </summary>
		private void ChangeSettings(Func<MediaEncodeSettings, MediaEncodeSettings> change)
		{
			if (mTranscodeService == null || DisableNotifyCount != 0)
				return;
			try
			{
				DisableNotifyCount++;
				mTranscodeService.EncodeMovieSettings = change(mTranscodeService.EncodeMovieSettings);
			}
			finally
			{
				DisableNotifyCount--;
			}
			UpdateControls();
		}

		private void Format_Changed(object sender, EventArgs e)
		{
			// The video and audio selections are merged; a container or codec the merged format
			// leaves empty keeps the service's current one.
			MediaEncodeFormat format = MediaEncodeFormat.ComposeFrom(videoFormatCombo.SelectedFormat, audioFormatCombo.SelectedFormat);
			ChangeSettings(s =>
			{
				if (format.Container != Guid.Empty) s.Container = format.Container;
				if (format.VideoCodec != Guid.Empty) s.VideoCodec = format.VideoCodec;
				if (format.AudioCodec != Guid.Empty) s.AudioCodec = format.AudioCodec;
				return s;
			});
		}

		private void Quality_Changed(object sender, EventArgs e)
		{
			// The profile is set on the service directly; its ProfileChanged event then refreshes
			// the controls through Service_Changed.
			if (mTranscodeService != null && DisableNotifyCount == 0 && qualityCombo.SelectedItem != null)
				mTranscodeService.Profile = (MediaTranscodeProfile)qualityCombo.SelectedItem;
		}

		private void Depth_Changed(object sender, EventArgs e)
		{
			// The service takes its pixel depth only with the encode settings.
			if (depthCombo.SelectedItem != null)
				ChangeSettings(s =>
				{
					s.PixelDepth = (MediaEncodeSettings.DepthFormat)depthCombo.SelectedItem;
					return s;
				});
		}

		private void Width_Changed(object sender, EventArgs e)
		{
			ChangeSettings(s =>
			{
				Size old = s.PixelSize;
				int width = (int)widthUpDown.Value;
				// With 1920x1080 and the aspect kept, a new width of 1280 gives 1080 * 1280 / 1920
				// = 720. A stored width of 0 keeps the old height.
				int height = KeepPixelSizeAspect && old.Width > 0 ? (int)Math.Round((double)old.Height * width / old.Width) : old.Height;
				s.PixelSize = new Size(width, height);
				return s;
			});
		}

		private void Height_Changed(object sender, EventArgs e)
		{
			ChangeSettings(s =>
			{
				Size old = s.PixelSize;
				int height = (int)heightUpDown.Value;
				// With 1920x1080 and the aspect kept, a new height of 720 gives 1920 * 720 / 1080
				// = 1280.
				int width = KeepPixelSizeAspect && old.Height > 0 ? (int)Math.Round((double)old.Width * height / old.Height) : old.Width;
				s.PixelSize = new Size(width, height);
				return s;
			});
		}

		private void Service_Changed(object sender, EventArgs e)
		{
			if (DisableNotifyCount == 0)
				UpdateControls();
		}

		protected override void Dispose(bool disposing)
		{
			// Clearing the service removes this control's handlers from the service's events.
			if (disposing)
				TranscodeService = null;
			base.Dispose(disposing);
		}
	}
}
