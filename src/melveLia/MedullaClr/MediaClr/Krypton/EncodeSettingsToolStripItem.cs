namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using ComponentFactory.Krypton.Toolkit;
	using melveLia.MedullaClr.MediaClr.Service;

	/// <summary>
	/// Menu item that shows the export settings of a transcode service (EncodeSettingsControl)
	/// inside a context menu.
	/// </summary>
	public class EncodeSettingsToolStripItem : KryptonToolStripControlHost
	{
		public EncodeSettingsToolStripItem()
			: base(new EncodeSettingsControl())
		{
		}

		/// <summary>
		/// The hosted settings control.
		/// </summary>
		public new EncodeSettingsControl Control
		{
			get { return (EncodeSettingsControl)base.Control; }
		}

		public MediaTranscodeServiceComponent TranscodeService
		{
			get { return Control.TranscodeService; }
			set { Control.TranscodeService = value; }
		}

		/// <summary>
		/// The standard layout: video and audio formats only; quality, pixel depth and pixel size
		/// are switched on by the caller where wanted.
		/// </summary>
		public void ConfigTypeA()
		{
			Control.VideoFormatType = EncodeFormatCombobox.FormatType.Video;
			Control.AudioFormatType = EncodeFormatCombobox.FormatType.Audio;
			Control.QualityVisible = false;
			Control.PixelDepthVisible = false;
			Control.PixelSizeVisible = false;
			Control.KeepPixelSizeAspect = false;
		}
	}
}
