/*
 * Draws a one-line caption of frame metadata onto an image or a graphics surface. DrawMetas gets
 * the text from BottomText. DrawText then measures it, places it inside the bounds by the Style
 * alignments and paints an optional background box under it. An empty caption draws nothing, and
 * the font and brushes are disposed before each call returns.
 */
using System;
using System.Drawing;

using melveLia.MedullaClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
	public static class MSPaintFrameOverlay
	{
		public class MetaData
		{
			public MetaData()
			{
				// Starts disabled, so the recording date is left out of the caption until a real
				// date is assigned.
				CaptureDate = melveLia.MedullaClr.MedullaDateTime.Disabled;
			}

			public string FileName;
			public TimeCode TC;
			public melveLia.MedullaClr.MedullaDateTime CaptureDate;
			public float Zoom;
		}

		public class Style
		{
			public System.Drawing.Color BackColor = System.Drawing.Color.Black;
			public System.Drawing.Color ForeColor = System.Drawing.Color.White;
			/// <summary>
			/// Left at Near, the enum default; together with Far vertically, the default caption
			/// sits at the bottom left.
			/// </summary>
			public System.Drawing.StringAlignment HrzTextAlign;
			public System.Drawing.StringAlignment VrtTextAlign = System.Drawing.StringAlignment.Far;

			/// <summary>
			/// Shared mutable instance used by the two-argument DrawMetas; changing its fields
			/// changes every later default draw.
			/// </summary>
			public static readonly Style Defaults = new Style();
		}

		/// <summary>
		/// Joins the recording date with its GMT offset, the bare file name, the timecode and the
		/// zoom percent, each followed by two spaces. A null argument or no usable field gives an
		/// empty string. A zoom of 1.25 shows as 125%, and zero or less is omitted.
		/// </summary>
		static string BottomText(MetaData metas)
		{
			string padding = "  ";
			string txt = "";

			if (metas != null)
			{
				if (!MedullaDateTime.IsDisabledOrInvalid(metas.CaptureDate))
				{
					var date = metas.CaptureDate.ToLocaleDateTime();

					txt += (
						Localize.Standard_RecordingDate_AA33CFA8F59F45EFA85F8A712692682F + ":" +
						date.ToShortDateString() + " " + date.ToLongTimeString() + " " +
						metas.CaptureDate.GmtOffsetText() +
						padding
						);
				}

				if (!string.IsNullOrEmpty(metas.FileName))
					txt += Localize.Standard_Name_BE7F93AB276A459B884F5EA84A03EE24 + ":" + System.IO.Path.GetFileName(metas.FileName) + padding;

				if (!TimeCode.IsDisabledOrInvalid(metas.TC))
					txt += "TC:" + MedullaMedia.SmpteTimeCodeTextFrom(metas.TC, MediaSingletonComponent.Singleton.TimeCodeFormat) + padding;

				if (metas.Zoom > 0)
					txt += (Localize.Standard_Zoom_3B9D2A22A61D4718ACC361C78BC8B6F0 + string.Format(":{0}%", (int)Math.Round(metas.Zoom * 100))) + padding;
			}

			return txt;
		}

		static void DrawText(System.Drawing.Graphics g, string txt,
						System.Drawing.Font font,
						System.Drawing.Color bgColor, System.Drawing.Color fgColor,
						System.Drawing.Rectangle bounds,
						System.Drawing.StringAlignment hrzAlign,
						System.Drawing.StringAlignment vrtAlign)
		{
			System.Drawing.Rectangle rc = bounds;
			System.Drawing.SizeF sz = g.MeasureString(txt, font);

			const int PaddingX = 2;

			// Insets the bounds by 2 pixels per side, and Near keeps that inset edge. For bounds
			// 0,0,200,100 and text 50 by 12, Far gives X = 198 - 50 = 148 and Y = 98 - 12 = 86,
			// and Center gives X = 2 + 146 / 2 = 75.
			rc.Inflate(-PaddingX, -PaddingX);

			switch (hrzAlign)
			{
			case System.Drawing.StringAlignment.Center:
				rc.X += (int)(rc.Width - sz.Width) / 2;
				break;
			
			case System.Drawing.StringAlignment.Far:
				rc.X = (int)(rc.Right - sz.Width);
				break;
			}
			
			switch (vrtAlign)
			{
			case System.Drawing.StringAlignment.Center:
				rc.Y += (int)(rc.Height - sz.Height) / 2;
				break;
			
			case System.Drawing.StringAlignment.Far:
				rc.Y = (int)(rc.Bottom - sz.Height);
				break;
			}

			// Shrinks the box to the measured text plus padding, so the background covers only the
			// caption.
			rc.Width = (int)sz.Width + PaddingX * 2;
			rc.Height = (int)sz.Height + PaddingX * 2;

			// Fills only when the color differs from Color.Transparent, and grows the box for the
			// fill and shrinks it back so the text position is unchanged.
			if (bgColor != System.Drawing.Color.Transparent)
			{
				rc.Inflate(PaddingX, PaddingX);
				
				using (System.Drawing.Brush br = new System.Drawing.SolidBrush(bgColor))
					g.FillRectangle(br, rc);
				
				rc.Inflate(-PaddingX, -PaddingX);
			}

			
			using (System.Drawing.Brush br = new System.Drawing.SolidBrush(fgColor))
				g.DrawString(txt, font, br, rc);
		}

		static System.Drawing.Font NewFont()
		{
			return new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8);
		}

		public static void DrawMetas(System.Drawing.Image bm, MetaData metas)
		{
			DrawMetas(bm, metas, Style.Defaults);
		}

		public static void DrawMetas(System.Drawing.Image bm, MetaData metas, Style style)
		{
			// Uses the whole image as bounds and disposes the Graphics afterward, so the pixels
			// change in place.
			System.Drawing.Rectangle rc = new System.Drawing.Rectangle(0, 0, bm.Width, bm.Height);

			using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bm))
			{
				DrawMetas(g, rc, metas, style);
			}
		}

		public static void DrawMetas(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, MetaData metas, Style style)
		{
			using (System.Drawing.Font font = NewFont())
			{
				string bottomText = BottomText(metas);
				if(!string.IsNullOrEmpty(bottomText))
					DrawText(g, bottomText, font, style.BackColor, style.ForeColor, bounds, style.HrzTextAlign, style.VrtTextAlign);
			}
		}
	}
}
