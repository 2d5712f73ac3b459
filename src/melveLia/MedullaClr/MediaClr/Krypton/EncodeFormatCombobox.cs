namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System.Windows.Forms;
	using melveLia.MedullaClr.MediaClr.Service;

	/// <summary>
	/// Drop-down list of the encode formats of one kind (video or audio) that the program can
	/// write.
	/// </summary>
	public class EncodeFormatCombobox : ComboBox
	{
		public enum FormatType
		{
			Video,
			Audio,
		}

		private FormatType mType = FormatType.Video;

		public EncodeFormatCombobox()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			DisplayMember = "Text";
		}

		/// <summary>
		/// Which formats are listed; setting it fills the list.
		/// </summary>
		public FormatType Type
		{
			get { return mType; }
			set
			{
				mType = value;
				Items.Clear();
				Items.AddRange(mType == FormatType.Video ? MediaEncodeFormat.GetVideoFormats() : MediaEncodeFormat.GetAudioFormats());
			}
		}

		public MediaEncodeFormat SelectedFormat
		{
			get { return SelectedItem as MediaEncodeFormat; }
		}

		/// <summary>
		/// Selects the listed format with the settings' codec (and container for video).
		/// </summary>
		public void SelectFrom(MediaEncodeSettings settings)
		{
			foreach (MediaEncodeFormat format in Items)
			{
				bool match = mType == FormatType.Video
					? format.VideoCodec == settings.VideoCodec && format.Container == settings.Container
					: format.AudioCodec == settings.AudioCodec;
				if (match)
				{
					SelectedItem = format;
					return;
				}
			}
			SelectedIndex = -1;
		}
	}
}
