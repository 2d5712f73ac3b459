/*
 * Shows a two-column table with a title and a value per media property, with one row per value of
 * the Row enum. The values come from a linked MediaPropertyComponent. The control refreshes on its
 * TextChanged, OnlineChanged and MediaRangeChanged events. Each refresh rereads every row through
 * ValueText, and a row whose text is null or empty has both labels hidden. While the control is
 * offline or unlinked, every row is hidden. BeginInit and EndInit hold back the refreshes driven
 * by events and by linking until initialization ends.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Toolkit;
	using melveLia.MedullaClr.MediaClr.Service;

	/// <summary>
	/// Table of the current media's properties (title and value per row), taken from the text
	/// properties of MediaProperty and refreshed when they change. Rows without a value are hidden;
	/// camera type, spherical and display orientation rows can be switched off.
	/// </summary>
	public class MediaInfoTableControl : UserControl, ISupportInitialize
	{
		/// <summary>
		/// The enum order is also the table row and the index into RowTitles, so a new row needs
		/// its title at the same position; both hold 20 entries.
		/// </summary>
		private enum Row
		{
			Duration, CutRange, TimeOffset,
			VideoFormat, VideoPixel, VideoCodec, VideoRate, VideoFieldOrder, FramePacking, CameraType, Spherical, DisplayOrientation,
			ColorSpace, ColorPrimaries, TransferCharacteristic, ColorRange,
			AudioCodec, AudioFormat, AudioSampleRate, AudioChannelLayout,
		}

		private static readonly string[] RowTitles =
		{
			"Duration", "Range", "Time offset",
			"Video", "Pixel", "Codec", "Frame rate", "Field order", "Frame packing", "Camera", "Spherical", "Orientation",
			"Color space", "Primaries", "Transfer", "Color range",
			"Audio codec", "Audio", "Sample rate", "Channels",
		};

		/// <summary>
		/// Starts true so the constructor and setters used outside designer initialization refresh
		/// at once; BeginInit clears it until EndInit.
		/// </summary>
		private bool Initialized = true;
		private readonly TableLayoutPanel table;
		private readonly Dictionary<Row, Label> titleLabels = new Dictionary<Row, Label>();
		private readonly Dictionary<Row, Label> valueLabels = new Dictionary<Row, Label>();
		private MediaPropertyComponent mMediaProperty;
		private KryptonCustomPalette mCustomPalette;
		private bool mCameraTypeVisible = true;
		private bool mSphericalVisible = true;
		private bool mDisplayOrientationVisible = true;

		public MediaInfoTableControl()
		{
			table = new TableLayoutPanel
			{
				Dock = DockStyle.Fill,
				ColumnCount = 2,
				Padding = new Padding(2),
			};
			// The title column takes the width of its widest title, and the value column gets all
			// the remaining width.
			table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			foreach (Row row in Enum.GetValues(typeof(Row)))
			{
				Label title = new Label { Text = RowTitles[(int)row], AutoSize = true, Margin = new Padding(2, 1, 6, 1) };
				Label value = new Label { AutoSize = true, Margin = new Padding(2, 1, 2, 1) };
				titleLabels.Add(row, title);
				valueLabels.Add(row, value);
				// One AutoSize row is added per enum value, so row (int)row holds that value's
				// title in column 0 and its value in column 1.
				table.RowCount++;
				table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
				table.Controls.Add(title, 0, (int)row);
				table.Controls.Add(value, 1, (int)row);
			}
			Controls.Add(table);
			// No MediaProperty is linked yet, so this first pass hides every row.
			UpdateTable();
		}

		public void BeginInit()
		{
			Initialized = false;
		}

		public void EndInit()
		{
			Initialized = true;
			UpdateTable();
		}

		[Category("Linking")]
		public MediaPropertyComponent MediaProperty
		{
			get { return mMediaProperty; }
			set
			{
				// Assigning the same component again does nothing, so its events are never hooked
				// twice.
				if (mMediaProperty != value)
				{
					if (mMediaProperty != null)
					{
						mMediaProperty.TextChanged -= MediaProperty_Changed;
						mMediaProperty.OnlineChanged -= MediaProperty_Changed;
						mMediaProperty.MediaRangeChanged -= MediaProperty_Changed;
					}
					mMediaProperty = value;
					if (mMediaProperty != null)
					{
						mMediaProperty.TextChanged += MediaProperty_Changed;
						mMediaProperty.OnlineChanged += MediaProperty_Changed;
						mMediaProperty.MediaRangeChanged += MediaProperty_Changed;
					}
					// During designer initialization the refresh is left to EndInit.
					if (Initialized)
						UpdateTable();
				}
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public KryptonCustomPalette CustomPalette
		{
			get { return mCustomPalette; }
			set
			{
				mCustomPalette = value;
				// Without a custom palette the global Krypton palette is used; the colours are
				// read once per assignment and not followed afterwards.
				IPalette palette = (IPalette)mCustomPalette ?? KryptonManager.CurrentGlobalPalette;
				// Titles take the disabled-state text colour, which sets them apart from the
				// values in the normal colour.
				Color titleColor = palette.GetContentLongTextColor1(PaletteContentStyle.LabelNormalPanel, PaletteState.Disabled);
				Color valueColor = palette.GetContentShortTextColor1(PaletteContentStyle.LabelNormalPanel, PaletteState.Normal);
				BackColor = palette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
				foreach (Label label in titleLabels.Values)
					label.ForeColor = titleColor;
				foreach (Label label in valueLabels.Values)
					label.ForeColor = valueColor;
			}
		}

		[Category("Config"), DefaultValue(true)]
		public bool CameraTypeVisible
		{
			get { return mCameraTypeVisible; }
			// These switches refresh at once, without checking Initialized.
			set { mCameraTypeVisible = value; UpdateTable(); }
		}

		[Category("Config"), DefaultValue(true)]
		public bool SphericalVisible
		{
			get { return mSphericalVisible; }
			set { mSphericalVisible = value; UpdateTable(); }
		}

		[Category("Config"), DefaultValue(true)]
		public bool DisplayOrientationVisible
		{
			get { return mDisplayOrientationVisible; }
			set { mDisplayOrientationVisible = value; UpdateTable(); }
		}

		private string ValueText(Row row)
		{
			MediaPropertyComponent p = mMediaProperty;
			// Offline or unlinked gives null for every row, which UpdateTable turns into hidden
			// rows.
			if (p == null || !p.Online)
				return null;
			switch (row)
			{
				case Row.Duration: return p.MediaDurationText;
				case Row.CutRange: return p.MediaRangeText;
				case Row.TimeOffset: return p.TimeOffsetText;
				case Row.VideoFormat: return p.VideoFormatText;
				case Row.VideoPixel: return p.VideoPixelText;
				case Row.VideoCodec: return p.VideoCodecText;
				case Row.VideoRate: return p.VideoRateText;
				case Row.VideoFieldOrder: return p.VideoFieldOrderText;
				case Row.FramePacking: return p.VidFramePackingText;
				// A switched-off row returns null, so UpdateTable hides it in the same way as a
				// row with no value.
				case Row.CameraType: return mCameraTypeVisible ? p.VidCameraTypeText : null;
				case Row.Spherical: return mSphericalVisible ? p.SVCMText : null;
				case Row.DisplayOrientation: return mDisplayOrientationVisible ? p.DisplayOrientationText : null;
				case Row.ColorSpace: return p.VideoColorSpaceText;
				case Row.ColorPrimaries: return p.VideoColorPrimariesText;
				case Row.TransferCharacteristic: return p.VideoTransferCharacteristicText;
				case Row.ColorRange: return p.VideoColorRangeText;
				case Row.AudioCodec: return p.AudioCodecText;
				case Row.AudioFormat: return p.AudioFormatText;
				case Row.AudioSampleRate: return p.AudioSampleRateText;
				case Row.AudioChannelLayout: return p.AudioChannelLayoutText;
			}
			return null;
		}

		/// <summary>
		/// Fills in the values; a row without a value is hidden.
		/// </summary>
		private void UpdateTable()
		{
			// Suspending layout lets the visibility changes of all rows be laid out in one pass
			// instead of one per label.
			table.SuspendLayout();
			foreach (Row row in Enum.GetValues(typeof(Row)))
			{
				string text = ValueText(row);
				// Title and value share one flag, so a title never shows without its value; for
				// example, an empty AudioCodecText hides the "Audio codec" row completely.
				bool visible = !string.IsNullOrEmpty(text);
				valueLabels[row].Text = text ?? string.Empty;
				valueLabels[row].Visible = visible;
				titleLabels[row].Visible = visible;
			}
			table.ResumeLayout();
		}

		private void MediaProperty_Changed(object sender, EventArgs e)
		{
			if (Initialized)
				UpdateTable();
		}

		protected override void Dispose(bool disposing)
		{
			// Unlinking through the property takes the three handlers off the component, so it no
			// longer calls into the disposed control.
			if (disposing)
				MediaProperty = null;
			base.Dispose(disposing);
		}
	}
}
