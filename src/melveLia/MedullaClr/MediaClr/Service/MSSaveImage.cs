/*
 * Carries an image command and its status in one event-args object, and saves images as JPEG. The
 * factory methods fill in a Save or PaintOverlay command. SaveJpgImage writes the bitmap to the
 * named file and marks the args Finished.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace melveLia.MedullaClr.MediaClr.Service
{
	public static class MSSaveImage
	{	
		public enum MsgCmd
		{
			Unknown = 0,
			GetImageSize,
			PaintOverlay,
			Save,
		}	

		public enum StatusCode
		{
			None = 0,
			Cancle,
			Finished
		}
		
		public class ImageEventArgs : EventArgs
		{
			public StatusCode Status;
			public MsgCmd Cmd;
			
			public Image BM;
			public System.Drawing.Size ImageSize;
			public ImageFormat Format;
			public string FileName;
		}


		/// <summary>
		/// Encodes at JPEG quality 97 of 100; Status becomes Finished only after Save returns, so
		/// an exception leaves it unchanged.
		/// </summary>
		public static void SaveJpgImage(ImageEventArgs args)
		{
			ImageCodecInfo encoderInfo = GetEncoder(ImageFormat.Jpeg);

			var encoderQuality = System.Drawing.Imaging.Encoder.Quality;
			using (EncoderParameters encoderPars = new EncoderParameters(1))
			{
				encoderPars.Param[0] = new EncoderParameter(encoderQuality, 97L);
		
				args.BM.Save(args.FileName, encoderInfo, encoderPars);
			}
			args.Status = StatusCode.Finished;
		}

		/// <summary>
		/// Matches on the format GUID and returns null when no installed encoder handles the
		/// format.
		/// </summary>
		public static ImageCodecInfo GetEncoder(ImageFormat format)
		{			
			foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
				if (codec.FormatID == format.Guid)
					return codec;			
			return null;
		}

		public static ImageEventArgs NewSaveJpgImageArgs(Image bm, string fileName)
		{
			return new ImageEventArgs() {
						Cmd = MsgCmd.Save,
						Format = ImageFormat.Jpeg,
						FileName = fileName,
						BM = bm
					};
		}


		public static ImageEventArgs NewPaintOverlayArgs(Image bm)
		{
			return new ImageEventArgs() {
				Cmd = MsgCmd.PaintOverlay,
				BM = bm
			};
		}		
	}
}
