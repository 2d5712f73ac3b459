/*
 * Draws one of several instrument-style gauges on a WinForms UserControl. AmatureType picks the
 * gauge kind, and each kind is a nested AmatureBase subclass that the control holds and that
 * points back to the control. On each paint the control first raises RequestProperty so handlers
 * can push fresh values. It then draws the background, then a cached bitmap of the static parts
 * (scales, grids, title), then the live values, and finally a cross when the control is disabled.
 * Style properties, and changes to size, font, fore colour or Enabled, dispose the cached bitmap
 * so the next paint rebuilds it; Param properties only invalidate, and they skip even that while
 * RequestProperty handlers run. Shared helpers on the control build layout rectangles from
 * AmatureBounds and draw ticks, figures, text and data traces through GDI+.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Diagnostics;

using melveLia.Math3D;

namespace melveLia.MercalliUI
{
	/// <summary>
	/// Holds all gauge state. Style properties feed the cached layer, Param values and maps feed
	/// the live layer, and the current AmatureBase instance does the drawing through the helper
	/// methods further down.
	/// </summary>
	public class FlighAmatureControl: UserControl
	{

		#region Private embedded classes

		/// <summary>
		/// Base for the gauge kinds. The control calls PaintCacheContent only when its cached
		/// bitmap is rebuilt, passing a Graphics on that bitmap and bounds at the origin.
		/// PaintContent and PaintOverlay run on every paint with the control's Graphics and
		/// AmatureBounds. All three read layout and values through Control, so an instance can
		/// paint only after the Amature setter has attached it.
		/// </summary>
		private class AmatureBase : IDisposable
		{
			public virtual void Dispose()
			{
				// Clears the back-reference. The Amature setter calls Dispose on the instance it
				// replaces, and Wind overrides Dispose to release its bitmap before calling this.
				Control = null;
			}

			public FlighAmatureControl Control
			{
				get;
				set;
			}

			/// <summary>
			/// The default draws nothing into the cached layer; overrides draw only what stays
			/// fixed until the cache is flushed.
			/// </summary>
			public virtual void PaintCacheContent(Graphics g, Rectangle bounds)
			{

			}

			/// <summary>
			/// The default draws nothing in the per-paint layer.
			/// </summary>
			public virtual void PaintContent(Graphics g, Rectangle bounds)
			{

			}

			/// <summary>
			/// No nested kind overrides this, so every kind gets the disable cross, centred on the
			/// rim bounds, whenever Enabled is false.
			/// </summary>
			public virtual void PaintOverlay(Graphics g, Rectangle bounds)
			{
				var rimBounds = Control.MakeRimBounds(bounds);

				if (Control.Enabled == false)
				{
					Control.DrawDisableSign(g, rimBounds);
				}
			}

			/// <summary>
			/// Returns a closed rectangle path one pixel smaller than bounds in width and height;
			/// the Graphics argument is passed on but CreateRectanglePath does not use it.
			/// </summary>
			public GraphicsPath MakePath(Graphics g, Rectangle bounds)
			{
				return FlighAmatureControl.CreateRectanglePath(g, bounds);
			}
		}


		/// <summary>
		/// Round dial. The cache holds a ring of minor and major ticks plus the title. Each enabled
		/// paint adds the value text, the black aircraft shape turned by RotationAParam and the red
		/// needle turned by RotationBParam; Matrix.Rotate takes both values as degrees.
		/// </summary>
		private class RollAmature : AmatureBase
		{
			public override void PaintCacheContent(Graphics g, Rectangle bounds)
			{
				var rimBounds = Control.MakeRimBounds(bounds);
				var threshBounds = Control.MakeThresholdBandBounds(bounds);
				var labelBounds = Control.MakeNorthLabelBounds(bounds);
				// rad holds π and serves as the unit for the tick angles below. Angle 0 points
				// right and angles grow clockwise on screen, so π/2 is straight down.
				float rad = (float) Math.PI;
				g.SmoothingMode = SmoothingMode.AntiAlias;
				// Ticks and title are drawn only when the threshold-band rectangle is more than 10
				// pixels each way; the same guard recurs in every kind.
				if (threshBounds.Width > 10 && threshBounds.Height > 10)
				{
					using (var minorLinePen = new Pen(Control.MinorDetailsColor, 1.0f))
					{
						// Minor ticks cover one full turn from the bottom (π/2 to 5π/2) every
						// π/16, which is 32 intervals, at half the major length. With the default
						// NoniusLineLength of 0.1 and a 200-pixel cache, minor ticks are 10 pixels
						// long and major ones 20.
						Control.DrawCycleNonius(g, threshBounds, minorLinePen, rad / 2, 5 * rad / 2, rad / 16, (int) (Control.NoniusLineLength * bounds.Width * 0.5f));
					}
					using (var minorLinePen = new Pen(Control.MajorDetailsColor, 2.0f))
					{
						// Major ticks, 2 pixels wide, sit every π/4 starting at π/8, halfway
						// between the axes: eight positions at 22.5° + k·45°. The end angle
						// repeats the start, and float rounding decides whether it is drawn a
						// second time.
						Control.DrawCycleNonius(g, threshBounds, minorLinePen, rad / 8, 17 * rad / 8, rad / 4, (int) (Control.NoniusLineLength * bounds.Width));
					}

					Control.DrawTitle(g, labelBounds);
				}
			}

			public override void PaintContent(Graphics g, Rectangle bounds)
			{
				var threshBounds = Control.MakeThresholdBandBounds(bounds);

				if (Control.Enabled && threshBounds.Width > 10 && threshBounds.Height > 10)
				{
					var fac = Control.RotationAParam;
					// Shows RotationAParam with one decimal and a degree sign, right-aligned in
					// seven characters: 12.34 becomes "  12.3°".
					string text = string.Format("{0:#0.0}°", fac);
					text = text.PadLeft(7, ' ');

					// The value strip sits below the centre, with a height of DigitHeight times
					// the larger side of bounds.
					var valueBounds = Control.MakeSouthDigitBounds(bounds, Control.DigitHeight);
					Control.DrawValueText(g, text, valueBounds);

					// The aircraft is filled first so the needle is stroked on top of it.
					Control.DrawAirPlaneFigure(g, threshBounds, Control.RotationAParam);
					Control.DrawAirPlaneNeedle(g, threshBounds, Control.RotationBParam);
				}
			}
		}

		/// <summary>
		/// Three stacked strips, each plotting one of ParamMapUX, ParamMapUY and ParamMapUZ as a
		/// filled band about a horizontal axis. The cache holds the title, the axis lines and the
		/// ticks.
		/// </summary>
		private class VibrationsAmature : AmatureBase
		{
			/// <summary>
			/// Splits bounds into three equal rows, with 1 pixel of padding at top and bottom and 2
			/// pixels between rows. For a height of 120 each row is (120 − 2 − 4) / 3 = 38 pixels,
			/// with tops at +1, +41 and +81. Integer division leaves any remainder unused at the
			/// bottom.
			/// </summary>
			private Rectangle SegmentBounds(Rectangle bounds, int index)
			{
				int padding = 1;
				int margin = 2;

				int numOfSegs = 3;

				int width = bounds.Width;
				int height = (bounds.Height - padding * 2 - (numOfSegs - 1) * margin) / numOfSegs; ;
				
				return new Rectangle(bounds.X, bounds.Top + padding + index * (height + margin), width, height);
			}

			public override void PaintCacheContent(Graphics g, Rectangle bounds)
			{
				var rimBounds = Control.MakeRimBounds(bounds);
				var threshBounds = Control.MakeThresholdBandBounds(bounds);
				var labelBounds = Control.MakeFarNorthLabelBounds(bounds);

				if (threshBounds.Width > 10 && threshBounds.Height > 10)
				{
					// The cached grid uses a chart rectangle 2 pixels further in and 6 pixels
					// narrower than the one PaintContent builds, so axis lines and ticks span less
					// than the plotted bands.
					var chartBounds = new Rectangle(rimBounds.Left + 5 + 2, labelBounds.Bottom - 2, rimBounds.Width - 8 - 6, rimBounds.Bottom - labelBounds.Bottom - 4);

					Control.DrawTitle(g, labelBounds);

					using (var minorLinePen = new Pen(Color.FromArgb(140, Control.MinorDetailsColor)))
					{
						for (int i=0; i<3; ++i)
						{
							var segmentBounds = SegmentBounds(chartBounds, i);
							
							int cx = segmentBounds.Left + segmentBounds.Width / 2;
							int cy = segmentBounds.Top + segmentBounds.Height / 2;

							// A 6-pixel band centred on the axis, so DrawHorizontalNonius draws
							// short ticks every 18 pixels outward from the strip centre in both
							// directions.
							var noniusBounds = new Rectangle(segmentBounds.Left, cy - 3, segmentBounds.Width, 6);

							g.DrawLine(minorLinePen, segmentBounds.Left, cy, segmentBounds.Right, cy);
							Control.DrawHorizontalNonius(g, noniusBounds, minorLinePen, 18, cx);
						}
					}
				}
			}

			public override void PaintContent(Graphics g, Rectangle bounds)
			{
				var labelBounds = Control.MakeFarNorthLabelBounds(bounds);
				var rimBounds = Control.MakeRimBounds(bounds);
				var threshBounds = Control.MakeThresholdBandBounds(bounds);

				if (threshBounds.Width > 10 && threshBounds.Height > 10 && Control.Enabled)
				{
					var center = Mid(rimBounds);

					var chartBounds = new Rectangle(rimBounds.Left + 5, labelBounds.Bottom-2, rimBounds.Width-8, rimBounds.Bottom - labelBounds.Bottom-4);

					// These three arrays are indexed together: strip i plots paramMaps[i] in
					// colors[i], scaled vertically by factors[i].
					var paramMaps = new[]
					{
						Control.ParamMapUX,
						Control.ParamMapUY,
						Control.ParamMapUZ
					};

					var colors = new[]
					{
						Color.Green,
						Color.Blue,
						Color.Magenta
					};

					// The third strip (ParamMapUZ) gets 1.5 times the vertical scale of the other
					// two.
					float peripheFactor = 1.0f;
					float focusFactor = 1.5f;

					var factors = new[]
					{
						peripheFactor,
						peripheFactor,
						focusFactor,
					};

					g.SmoothingMode = SmoothingMode.AntiAlias;

					for (int i = 0; i < 3; ++i)
					{
						// A null map, or one with a single entry, leaves its strip empty; a band
						// needs at least two samples.
						if (paramMaps[i] != null && paramMaps[i].Length > 1)
						{
							var color = colors[i];

							using (var fillBrush = new SolidBrush(Color.FromArgb(140, color)))
							{
								int surounding = 2;

								var segmentBounds = SegmentBounds(chartBounds, i);
								int cy = segmentBounds.Top + segmentBounds.Height / 2;

								// Maps unit plot coordinates onto the strip. x from 0 to 1 spans
								// the strip width plus 2 pixels on each side, and y = 0 lies on
								// the axis, with one unit equal to the strip height times its
								// factor.
								var matrix = new Matrix();
								matrix.Translate(segmentBounds.Left - surounding, cy);
								matrix.Scale(segmentBounds.Width + surounding * 2, segmentBounds.Height * factors[i]);

								// Samples x from 0 to 1 in map.Length steps. y is the signed
								// square root of the map value (mode 1), and both ends are pinned
								// to y = 0, which closes the band on the axis. For a 38-pixel
								// strip with factor 1, a value of 0.25 gives y = 0.5, a point 19
								// pixels below the axis.
								var polygon = GetCrossMapedPolygon(matrix, null, paramMaps[i], 0, 00.0f, 1.0f, 0.0f, paramMaps[i].Length, true, 1);
								matrix.Dispose();

								// Clipping to the strip keeps the 2-pixel overhang and large
								// values out of the neighbouring strips.
								g.SetClip(segmentBounds);
								g.FillPolygon(fillBrush, polygon);
							}
						}
					}
				}
			}
		}


		/// <summary>
		/// Shows ImageA at the bottom centre of the control and overlays two traces through the
		/// chart centre: ParamMapUY as a curve across the chart and ParamMapUX as a curve down it.
		/// The title is cached, and drawn again over the image when an image is shown.
		/// </summary>
		private class CmosMapAmature : AmatureBase
		{
			public override void PaintCacheContent(Graphics g, Rectangle bounds)
			{
				var labelBounds = Control.MakeFarNorthLabelBounds(bounds);

				Control.DrawTitle(g, labelBounds);
			}

			public override void PaintContent(Graphics g, Rectangle bounds)
			{
				var labelBounds = Control.MakeFarNorthLabelBounds(bounds);
				var rimBounds = Control.MakeRimBounds(bounds);
				var threshBounds = Control.MakeThresholdBandBounds(bounds);


				if (threshBounds.Width > 10 && threshBounds.Height > 10)
				{
					var center = Mid(rimBounds);

					var chartBounds = new Rectangle(rimBounds.Left + 5, labelBounds.Bottom, rimBounds.Width - 8, rimBounds.Bottom - labelBounds.Bottom);

					if (Control.Enabled && Control.ImageA!=null)
					{
						g.InterpolationMode = InterpolationMode.Bilinear;
						// The image position uses the control's full Width and Height, not the
						// gauge bounds. The image is centred horizontally, its bottom sits 4
						// pixels above the control's bottom edge, and it is drawn at ImageASize.
						g.DrawImage(Control.ImageA, (Control.Width - Control.ImageASize.Width) / 2, Control.Height - Control.ImageASize.Height - 4, Control.ImageASize.Width, Control.ImageASize.Height);
						
						// Drawn again because the image can cover the cached title.
						Control.DrawTitle(g, labelBounds);
					}

					if (Control.Enabled && Control.ParamMapUX != null && Control.ParamMapUY != null && 
						Control.ParamMapUX.Length>1 && Control.ParamMapUY.Length>1)
					{
						// Combined with the 0.25 factor below, a map value of 1 moves a trace by
						// 0.75 of the chart height (or width) from its centre line.
						var Focus = 3.0f;

						g.SmoothingMode = SmoothingMode.AntiAlias;
						g.SetClip(chartBounds);

						using (var plotPen = new Pen(Color.FromArgb(180, Control.MajorDetailsColor)))
						{
							var edge = 2;
							var matrix = new Matrix();
							// Horizontal trace. x from 0 to 1 spans the chart plus 2 pixels on
							// each side, and y is offset from the rim centre by ParamMapUY sampled
							// at that x, unfolded (mode 0). The endpoints are pinned to the centre
							// line.
							matrix.Translate(chartBounds.Left - edge, center.Y);
							matrix.Scale(chartBounds.Width + edge*2, chartBounds.Height * 0.25f * Focus);
              var points = GetCrossMapedPolygon(matrix, null, Control.ParamMapUY, 0, 0.0f, 1.0f, 0.0f, Control.ParamMapUY.Length, true, 0);
							matrix.Dispose();
							g.DrawLines(plotPen, points);

							matrix = new Matrix();
							// Vertical trace, the same scheme turned a quarter: y runs from 0 to 1
							// down the chart, and x is offset from the rim centre by ParamMapUX
							// sampled at that y.
							matrix.Translate(center.X, chartBounds.Top - edge);
							matrix.Scale(chartBounds.Width * 0.25f * Focus, chartBounds.Height + edge*2);
							points = GetCrossMapedPolygon(matrix, Control.ParamMapUX, null, 0, 0.0f, 0.0f, 1.0f, Control.ParamMapUX.Length, true, 0);
							matrix.Dispose();
							g.DrawLines(plotPen, points);
						}
					}
				}
			}
		}

		/// <summary>
		/// Rectangle figure, deformed by the four maps or by the X/Y translation, with a column
		/// beside it. The column holds an OrangeRed bar running down from the centre for ErrorParam
		/// and a Gold bar running up for ParamA; TranslateXParam and TranslateYParam are shown as
		/// text.
		/// </summary>
		private class SensorAmature : AmatureBase
		{
			Rectangle MakeTubeBounds(Rectangle bounds)
			{
				// A narrow column near the left edge. For a 170-pixel threshold rectangle at x = L
				// it starts at L + 10 + 3, is 1 + 8 = 9 pixels wide and 81 pixels tall; callers
				// use only its left edge, width and height.
				return new Rectangle(bounds.Left + bounds.Width / 17 + 3, 0, 1 +bounds.Width / 20, bounds.Height / 2-4);
			}

			public override void PaintCacheContent(Graphics g, Rectangle bounds)
			{
				var rimBounds = Control.MakeRimBounds(bounds);
				var center = Mid(rimBounds);
				var threshBounds = Control.MakeThresholdBandBounds(bounds);
				var labelBounds = Control.MakeFarNorthLabelBounds(bounds);

				var center2 = Mid(rimBounds);
				
				if (threshBounds.Width > 10 && threshBounds.Height > 10)
				{
					// The tube scale and the title go into the cache only when the gauge is
					// disabled or has no ImageA; with an image they are left out.
					if (Control.Enabled==false || Control.ImageA == null)
					{
						var tubeBounds = MakeTubeBounds(threshBounds);
						var tubeStripBounds = new Rectangle(tubeBounds.Left, threshBounds.Top, tubeBounds.Width, threshBounds.Height);
						// Taking one pixel off the width keeps the right end of each scale line
						// inside the tube column.
						tubeStripBounds.Width -= 1;
						using (var lineBrush = new Pen(Color.FromArgb(140, Control.MinorDetailsColor), 1.0f))
						{
							// Scale lines spread out from the centre. Gaps start at 3 pixels and
							// each is 1.2 times the last, so lines fall at +0, +3, +6.6 and +10.92
							// below the centre and at −3, −6, −9.6 and −13.92 above it.
							Control.DrawVerticalNonius(g, tubeStripBounds, lineBrush, 3.0f, center.Y, 1.2f);
						}
					}

					if (Control.Enabled==false || Control.ImageA==null)
					{
						Control.DrawTitle(g, labelBounds);
					}
				}
			}

			public override void PaintContent(Graphics g, Rectangle bounds)
			{
				var labelBounds = Control.MakeFarNorthLabelBounds(bounds);
				var rimBounds = Control.MakeRimBounds(bounds);
				var threshBounds = Control.MakeThresholdBandBounds(bounds);

				var center2 = Mid(rimBounds);

				if (threshBounds.Width > 10 && threshBounds.Height > 10 && Control.Enabled)
				{
					
					// When all four maps are set the mapped outline is drawn. Otherwise the plain
					// rectangle is sheared by TranslateXParam and stretched by TranslateYParam.
					if (Control.ParamMapUX != null && Control.ParamMapUY != null &&
						Control.ParamMapVX != null && Control.ParamMapVY != null)
					{
						Control.DrawSensorV4Figure(g, threshBounds, Control.ParamMapUX, Control.ParamMapUY, Control.ParamMapVX, Control.ParamMapVY);
					}
					else
					{
						Control.DrawSensorV2Figure(g, threshBounds, Control.TranslateXParam, Control.TranslateYParam);
					}

					var tubeBounds = MakeTubeBounds(threshBounds);
					int x = tubeBounds.Left + tubeBounds.Width / 2;
					// Each bar is stroked along the tube's centre line with a pen as wide as the
					// tube. A value of 1 spans the tube height (81 pixels in the 170-pixel
					// example), and 0 or below draws nothing. Neither value is clamped.
					if (Control.ErrorParam > 0)
					{
						using (var errorColor = new Pen(Color.FromArgb(180, Color.OrangeRed), tubeBounds.Width))
						{
							g.DrawLine(errorColor, x, center2.Y, x, center2.Y + tubeBounds.Height * Control.ErrorParam);
						}
					}

					if (Control.ParamA > 0)
					{
						using (var zoomColor = new Pen(Color.FromArgb(180, Color.Gold), tubeBounds.Width))
						{
							g.DrawLine(zoomColor, x, center2.Y, x, center2.Y - tubeBounds.Height * Control.ParamA);
						}
					}


					string text;
					{
						// Both translations become whole percentages, each right-aligned in four
						// characters: 0.12 and −0.34 give "  12 -34".
						string textX = string.Format("{0:#0}", Control.TranslateXParam*100);
						string textY = string.Format("{0:#0}", Control.TranslateYParam*100);

						text = textX.PadLeft(4, ' ');
						textY = textY.PadLeft(4, ' ');
						text = text + textY;
					}

					{
						var valueBounds = Control.MakeFarSouthDigitBounds(bounds, Control.DigitHeight);
						Control.DrawValueText(g, text, valueBounds);
					}
				}
			}
		}

		/// <summary>
		/// Crosshair gauge: a marker offset from the centre by TranslateXParam and TranslateYParam,
		/// as fractions of the radius, over a dashed centre cross, with both values shown as
		/// percentages.
		/// </summary>
		private class PlaneTranslation : AmatureBase
		{
			public override void PaintCacheContent(Graphics g, Rectangle bounds)
			{
				var rimBounds = Control.MakeRimBounds(bounds);
				var center = Mid(rimBounds);
				var threshBounds = Control.MakeThresholdBandBounds(bounds);
				var labelBounds = Control.MakeFarNorthLabelBounds(bounds);

				if (threshBounds.Width > 10 && threshBounds.Height > 10)
				{
					using (var lineBrush = new Pen(Control.MinorDetailsColor))
					{
						lineBrush.DashStyle = DashStyle.Dash;

						// A step of width plus height is larger than either side, so each nonius
						// loop draws only the line through the centre: one dashed vertical and one
						// dashed horizontal line.
						int step = rimBounds.Width + rimBounds.Height;
						Control.DrawHorizontalNonius(g, rimBounds, lineBrush, step, center.X);
						Control.DrawVerticalNonius(g, rimBounds, lineBrush, step, center.Y);
					}

					Control.DrawTitle(g, labelBounds);
				}
			}

			public override void PaintContent(Graphics g, Rectangle bounds)
			{
				var rimBounds = Control.MakeRimBounds(bounds);
				var threshBounds = Control.MakeThresholdBandBounds(bounds);

				if (Control.Enabled && threshBounds.Width > 10 && threshBounds.Height > 10)
				{
					Control.DrawPlaneTranslationFigure(g, threshBounds,
						Control.TranslateXParam,
						Control.TranslateYParam);

					string textX = string.Format("{0:#0}", Control.TranslateXParam * 100);
					string textY = string.Format("{0:#0}", Control.TranslateYParam * 100);
					// Five characters per value here, so 0.12 and −0.34 give "   12  -34".
					textX = textX.PadLeft(5, ' ');
					textY = textY.PadLeft(5, ' ');
					var text = textX + textY;

					var valueBounds = Control.MakeFarSouthDigitBounds(bounds, Control.DigitHeight);
					Control.DrawValueText(g, text, valueBounds);
				}
			}
		}


		/// <summary>
		/// Perspective view of a square frame turned by the three translate parameters, with lines
		/// from a projected distant point to the frame's corners. The X and Y values are shown in
		/// degrees.
		/// </summary>
		private class TiltAmature : AmatureBase
		{
			Matrix4 CameraMatrix()
			{
				// Rebuilt on every paint from the current parameters: a fixed frustum matrix times
				// a rotation made from TranslateX, Y and Z passed as Euler angles.
				return Frustum.FrustumMatrix(-1f, 1f, 1.4f, -1.4f, 1.0f, 200.0f) * Quaternion.FromEulerAngles(Control.TranslateXParam, Control.TranslateYParam, Control.TranslateZParam).ToRotationMatrix4();
			}

			/// <summary>
			/// Transforms each point by m, divides by the transformed Z and scales about (ox, oy);
			/// a Z of exactly 0 skips the division. For p = (0.5, −0.25, 2), scale 30 and origin
			/// (100, 100), the result is (107.5, 96.25).
			/// </summary>
			PointF[] ProjectPoints(Matrix4 m, Point3D[] points, float ox, float oy, float scale)
			{
				var ppoints = new PointF[points.Length];

				for (int i=0; i<points.Length; ++i)
				{
					var p = m.TransformPoint(points[i]);
					if (p.Z == 0)
					{
						ppoints[i] = new PointF(p.X * scale + ox, p.Y * scale + oy);
					}
					else
					{
						ppoints[i] = new PointF(ox + scale * p.X / p.Z, oy + scale * p.Y / p.Z);
					}
				}

				return ppoints;
			}

			public override void PaintCacheContent(Graphics g, System.Drawing.Rectangle bounds)
			{
				var rimBounds = Control.MakeRimBounds(bounds);
				var threshBounds = Control.MakeThresholdBandBounds(bounds);
				var labelBounds = Control.MakeFarNorthLabelBounds(bounds);

				if (threshBounds.Width > 10 && threshBounds.Height > 10)
				{
					Control.DrawTitle(g, labelBounds);

				}
			}

			public override void PaintContent(Graphics g, Rectangle bounds)
			{
				var rimBounds = Control.MakeRimBounds(bounds);
				var threshBounds = Control.MakeThresholdBandBounds(bounds);
				var center = Mid(rimBounds);

				if (threshBounds.Width > 10 && threshBounds.Height > 10 && Control.Enabled)
				{
					// Projected units are scaled to 15% of the rim width, about 28 pixels for a
					// 184-pixel rim.
					float scale = rimBounds.Width * 0.15f;

					// The frame is the square with corners at ±1 in x and y, placed at z = −1.5.
					float kadrZ = -1.5f;
					var target2dPoints = new Point3D[]
					{
						new Point3D(-1, -1, kadrZ),
						new Point3D( 1, -1, kadrZ),
						new Point3D( 1,  1, kadrZ),
						new Point3D(-1,  1, kadrZ),
					};

					// Index 0 is a point far out along +z and index 1 is the centre of the frame.
					// The thick line joins them, and thin lines join index 0 to the four corners.
					var target3dPoints = new Point3D[]
					{
						new Point3D(0, 0, 1000.0f),
						new Point3D(0, 0, kadrZ),
					};

					var cameraMatrix = CameraMatrix();
					var p2dPoints = ProjectPoints(cameraMatrix, target2dPoints, center.X, center.Y, scale);
					var p3dPoints = ProjectPoints(cameraMatrix, target3dPoints, center.X, center.Y, scale);

					// The translucent fill uses HighSpeed; anti-aliasing is switched on for the
					// lines drawn over it.
					g.SmoothingMode = SmoothingMode.HighSpeed;
					using (var kadrFillBrush = new SolidBrush(Color.FromArgb(60, Control.MinorDetailsColor)))
					{
						g.FillPolygon(kadrFillBrush, p2dPoints);
					}

					g.SmoothingMode = SmoothingMode.AntiAlias;
					using (var innerPen = new Pen(Color.FromArgb(60, Control.MinorDetailsColor)))
					{
						g.DrawLine(innerPen, p3dPoints[0], p2dPoints[0]);
						g.DrawLine(innerPen, p3dPoints[0], p2dPoints[1]);
						g.DrawLine(innerPen, p3dPoints[0], p2dPoints[2]);
						g.DrawLine(innerPen, p3dPoints[0], p2dPoints[3]);
					}

					using (var kadrFramePen = new Pen(Color.FromArgb(180, Control.MinorDetailsColor)))
					{
						g.DrawPolygon(kadrFramePen, p2dPoints);
					}

					using (var outlinePen = new Pen(Color.FromArgb(180, Control.MinorDetailsColor), 3.0f))
					{
						g.DrawLine(outlinePen, p3dPoints[0], p3dPoints[1]);
					}


					string t, txtXvalue, txtYvalue;
					{
						// Converts radians to degrees using 3.1415 as π, with one decimal,
						// right-aligned in six characters each: 0.5 gives 28.65 and so " 28.6°".
						string textXvalue = string.Format("{0:#0.0}°", Control.TranslateXParam * 180 / 3.1415f);
						string textYvalue = string.Format("{0:#0.0}°", Control.TranslateYParam * 180 / 3.1415f);
						txtXvalue = textXvalue.PadLeft(6, ' ');
						txtYvalue = textYvalue.PadLeft(6, ' ');
						t = txtXvalue + txtYvalue;
					}

					{
						var valueBounds = Control.MakeFarSouthDigitBounds(bounds, Control.DigitHeight);
						Control.DrawValueText(g, t, valueBounds);
					}
				}
			}
		}


		/// <summary>
		/// Shows the X and Y translation as two bars from the centre, one along each axis, over a
		/// dashed centre cross, with the vector length times 10 as text.
		/// </summary>
		private class GForce : AmatureBase
		{
			float MaxValue
			{
				get
				{
					// Length of (TranslateXParam, TranslateYParam): (0.3, 0.4) gives 0.5, which
					// PaintContent shows as " 5.0".
					return (float)Math.Sqrt(Control.TranslateXParam * Control.TranslateXParam + Control.TranslateYParam * Control.TranslateYParam);
				}
			}

			public override void PaintCacheContent(Graphics g, Rectangle bounds)
			{
				var rimBounds = Control.MakeRimBounds(bounds);
				var center = Mid(rimBounds);
				var threshBounds = Control.MakeThresholdBandBounds(bounds);
				var labelBounds = Control.MakeFarNorthLabelBounds(bounds);

				if (threshBounds.Width > 10 && threshBounds.Height > 10)
				{
					using (var lineBrush = new Pen(Control.MinorDetailsColor))
					{
						lineBrush.DashStyle = DashStyle.Dash;

						// As in PlaneTranslation, the oversized step leaves one dashed line
						// through the centre in each direction.
						int step = rimBounds.Width + rimBounds.Height;
						Control.DrawHorizontalNonius(g, rimBounds, lineBrush, step, center.X);
						Control.DrawVerticalNonius(g, rimBounds, lineBrush, step, center.Y);
					}

					Control.DrawTitle(g, labelBounds);
				}
			}

			public override void PaintContent(Graphics g, Rectangle bounds)
			{
				var rimBounds = Control.MakeRimBounds(bounds);
				var threshBounds = Control.MakeThresholdBandBounds(bounds);

				if (Control.Enabled && threshBounds.Width > 10 && threshBounds.Height > 10)
				{
					Control.DrawGForceFigure(g, threshBounds,
						Control.TranslateXParam, 
						Control.TranslateYParam);

					string text = string.Format("{0:#0.0}", MaxValue * 10);
					text = text.PadLeft(4, ' ');

					var valueBounds = Control.MakeFarSouthDigitBounds(bounds, Control.DigitHeight);
					Control.DrawValueText(g, text, valueBounds);
				}
			}
		}

		/// <summary>
		/// Bar chart of Param1D. Each entry's magnitude, capped at 1, becomes a bar rising from a
		/// base line toward a max line, orange at or above 0.99 and slate gray below; ParamA is
		/// shown as a percentage.
		/// </summary>
		private class Suppress : AmatureBase
		{
			int GetMaxline(Rectangle bounds)
			{
				// The max line is a quarter of the way down the rim; the base line is three
				// quarters of (rim height − 8) down. For a rim at top 8 with height 184 they fall
				// at 54 and 8 + 132 = 140, leaving 86 pixels for the bars.
				return bounds.Top + bounds.Height / 4;
			}

			int GetBaseline(Rectangle bounds)
			{
				return bounds.Top + (bounds.Height - 8) * 3 / 4;
			}

			Rectangle GetPipeBounds(Rectangle bounds, int index, int count)
			{
				// Splits the width into count columns by integer division of the running edges,
				// which spreads the remainder: width 100 and count 3 give edges 0, 33, 66, 100 and
				// widths 33, 33, 34.
				int left = bounds.Left + bounds.Width * index / count;
				int right = bounds.Left + bounds.Width * (index + 1) / count;

				return new Rectangle(left, bounds.Top, right-left, bounds.Height);
			}

			Rectangle GetChartBounds(Rectangle bounds, int maxline, int baseline)
			{
				// The chart runs from the max line to the base line, inset 4 pixels on the left
				// and 2 on the right.
				return new Rectangle(bounds.Left + 4, maxline, bounds.Width-6, baseline - maxline);
			}

			public override void PaintCacheContent(Graphics g, Rectangle bounds)
			{
				var rimBounds = Control.MakeRimBounds(bounds);
				var center = Mid(rimBounds);
				var threshBounds = Control.MakeThresholdBandBounds(bounds);
				var labelBounds = Control.MakeFarNorthLabelBounds(bounds);

				int baseline = GetBaseline(rimBounds);
				int maxline = GetMaxline(rimBounds);

				if (threshBounds.Width > 10 && threshBounds.Height > 10)
				{

					// The reference lines are cached only while enabled. An Enabled change flushes
					// the cache, so the lines appear or vanish on the next paint. The 2-pixel line
					// sits one pixel below the base line, and the 4-pixel translucent line lies on
					// the max line.
					if (Control.Enabled)
					{
						g.SmoothingMode = SmoothingMode.HighSpeed;

						g.SmoothingMode = SmoothingMode.HighSpeed;
						using (var cntlPeak = new Pen(Control.MinorDetailsColor, 2.0f))
						{
							g.DrawLine(cntlPeak, threshBounds.Left, baseline + 1, threshBounds.Right, baseline + 1);
						}

						using (var accePeak = new Pen(Color.FromArgb(80, Color.OrangeRed), 4.0f))
						{
							g.DrawLine(accePeak, threshBounds.Left, maxline, threshBounds.Right, maxline);
						}
					}

					Control.DrawTitle(g, labelBounds);
				}
			}

			public override void PaintContent(Graphics g, Rectangle bounds)
			{
				var rimBounds = Control.MakeRimBounds(bounds);
				var threshBounds = Control.MakeThresholdBandBounds(bounds);

				int baseline = GetBaseline(rimBounds);
				int maxline = GetMaxline(rimBounds);

				if (Control.Enabled && threshBounds.Width > 10 && threshBounds.Height > 10)
				{
					// Bars need at least three entries. The default array holds five zeros, which
					// give zero-height bars, so only the text shows.
					if (Control.Param1D != null && Control.Param1D.Length > 2)
					{
						var cntlColor = Color.Orange;
						var accelColor = Color.SlateGray;
						var cntlBrush = new SolidBrush(Color.FromArgb(140, cntlColor));
						var accelBrush = new SolidBrush(Color.FromArgb(140, accelColor));

						g.SmoothingMode = SmoothingMode.HighSpeed;

						var chartBounds = GetChartBounds(threshBounds, maxline, baseline);

						int num = Control.Param1D.Length;
						// Columns do not overlap, so counting down from the last entry gives the
						// same picture as counting up.
						for (int x = num;--x>=0;)
						{
							var pipeBounds = GetPipeBounds(chartBounds, x, Control.Param1D.Length);

							// A quarter of the column width is left as a gap, split between both
							// sides, and the bar is anchored at the chart bottom. A 33×86 column
							// with value −0.5 gets an 8-pixel gap and a 25-pixel-wide,
							// 43-pixel-tall bar starting 4 pixels in.
							int gap = pipeBounds.Width/4;
							var value = Math.Abs(Control.Param1D[x]);
							int height = (int)(pipeBounds.Height * Math.Min(1, value));

							pipeBounds.X += gap/2;
							pipeBounds.Width -= gap;
							pipeBounds.Y = pipeBounds.Bottom - height;
							pipeBounds.Height = height;

							// Magnitudes at or above 0.99, which reach the full height, use the
							// orange brush.
							g.FillRectangle((value>=0.99f) ? cntlBrush : accelBrush, pipeBounds);
						}

						cntlBrush.Dispose();
						accelBrush.Dispose();
					}

					// ParamA as a whole percentage in three characters: 0.45 gives " 45".
					string text = string.Format("{0:#0}", Control.ParamA * 100);
					text = text.PadLeft(3, ' ');

					var valueBounds = Control.MakeFarSouthDigitBounds(bounds, Control.DigitHeight);
					Control.DrawValueText(g, text, valueBounds);
				}
			}
		}


		/// <summary>
		/// Trace of Param2D that leaves a fading trail. Each paint redraws the previous frame
		/// through a colour matrix that fades alpha and mixes channels, strokes the new polyline on
		/// top, and copies the result onto the gauge. The line gets thinner as the trace turns
		/// more, and the average turn is shown as text.
		/// </summary>
		private class Wind : AmatureBase
		{
			/// <summary>
			/// Persistent frame the size of the threshold rectangle, owned by this instance. It is
			/// disposed when the size changes, when the cache is rebuilt, when the gauge is
			/// disabled or has too few points, and on Dispose.
			/// </summary>
			Bitmap BlendBitmap;

			public override void Dispose()
			{
				ClearBlendBitmap();
				base.Dispose();
			}

			private void ClearBlendBitmap()
			{
				if (BlendBitmap != null)
				{
					BlendBitmap.Dispose();
					BlendBitmap = null;
				}
			}

			/// <summary>
			/// Keeps BlendBitmap the same size as bounds. A mismatch disposes it, and the new
			/// transparent premultiplied bitmap starts an empty trail.
			/// </summary>
			private void ValidateBlendBitmap(Rectangle bounds)
			{
				if (BlendBitmap != null)
				{
					if (BlendBitmap.Width != bounds.Width || BlendBitmap.Height != bounds.Height)
					{
						ClearBlendBitmap();
					}
				}

				if (BlendBitmap == null)
				{
					BlendBitmap = new Bitmap(bounds.Width, bounds.Height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
				}
			}

			/// <summary>
			/// Replaces BlendBitmap with a faded copy: the new bitmap is drawn from the old one
			/// through the colour matrix, then the old one is disposed. The matrix starts as the
			/// identity; the entries set here give new R = cos·R − sin·G − sin·B, G = sin·R +
			/// cos·G, B = sin·R + B for a 10° angle, and A × 0.96, so a stroke's alpha halves after
			/// about 17 paints.
			/// </summary>
			private void DoBlendBitmap()
			{
				var tmpImage = new Bitmap(BlendBitmap.Width, BlendBitmap.Height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
				using (var tmpGraphics = Graphics.FromImage(tmpImage))
				{
					var imageAttr = new System.Drawing.Imaging.ImageAttributes();

					// setup rotation matrix
					const float cr = (3.1415f / 180)*10;
					float sin_cr = (float)Math.Sin(cr), cos_cr = (float)Math.Cos(cr);

					var rotMat = new System.Drawing.Imaging.ColorMatrix();
					rotMat.Matrix00 = cos_cr;
					rotMat.Matrix11 = cos_cr;
					rotMat.Matrix01 = +sin_cr;
					rotMat.Matrix10 = -sin_cr;
					rotMat.Matrix02 = sin_cr;

					rotMat.Matrix20 = -sin_cr;
					rotMat.Matrix33 = 0.96f;

					imageAttr.SetColorMatrix(rotMat);

					tmpGraphics.DrawImage(BlendBitmap,
						new Rectangle(0, 0, tmpImage.Width, tmpImage.Height),
						0, 0, tmpImage.Width, tmpImage.Height,
						GraphicsUnit.Pixel, imageAttr);
					imageAttr.Dispose();
				}

				BlendBitmap.Dispose();
				BlendBitmap = tmpImage;
			}

			/// <summary>
			/// Averages |x_i·y_(i−1) − y_i·x_(i−1)|, the sine of the turn between consecutive unit
			/// vectors, so a straight trace gives 0 in any direction. Fewer than two vectors give
			/// 0, which avoids a division by zero.
			/// </summary>
			float Amplitude(PointF[] deltas)
			{
				if (deltas.Length < 2)
				{
					return 0;
				}

				float sum = 0;

				for (int i = 1; i < deltas.Length; ++i)
				{
					sum += Math.Abs(deltas[i].X * deltas[i - 1].Y - deltas[i].Y * deltas[i - 1].X);
				}

				return sum / (deltas.Length - 1);
			}

			/// <summary>
			/// One unit direction per pair of neighbouring points, so n points give n − 1 vectors;
			/// a step from (0, 0) to (3, 4) gives (0.6, 0.8). A step shorter than 0.0001 gets (1,
			/// 0) in place of a direction, which keeps the division finite.
			/// </summary>
			private PointF[] MakeDeltaNormVectors(PointF[] srcPoints)
			{
				var delta = new PointF[srcPoints.Length-1];
				int k = 0;

				for (int i = 1; i < srcPoints.Length; ++i)
				{
					float dx = srcPoints[i].X - srcPoints[i - 1].X;
					float dy = srcPoints[i].Y - srcPoints[i - 1].Y;

					float length = (float)Math.Sqrt(dx * dx + dy * dy);
					if (length > 0.0001f)
					{
						dx /= length;
						dy /= length;

						delta[k] = new PointF(dx, dy); ;
						++k;
					}
					else
					{
						delta[k] = new PointF(1, 0);
						++k;
					}
				}

				return delta;
			}

			/// <summary>
			/// Normalizes each axis to 0..0.5 of the point cloud's extent, with the extent at least
			/// 0.05. It then multiplies point i by 0.94^i (point 10 keeps about 0.54 of its value),
			/// maps the points into printRect, and shifts them all so that point 0 lands at the
			/// centre.
			/// </summary>
			private PointF[] MakePrintPoints(RectangleF printRect, PointF[] srcPoints)
			{
				var bounds = GetParam2DBounds(srcPoints);

				var vectors = new PointF[srcPoints.Length];

				bounds.Width = Math.Max(0.05f, bounds.Width);
				bounds.Height = Math.Max(0.05f, bounds.Height);

				for (int i = 0; i < srcPoints.Length; ++i)
				{
					PointF ptn = new PointF();
					ptn.X = (srcPoints[i].X - bounds.Left) / bounds.Width / 2;
					ptn.Y = (srcPoints[i].Y - bounds.Top) / bounds.Height / 2;
					vectors[i] = ptn;
				}

				float factor = 1.0f;
				for (int i = 0; i < srcPoints.Length; ++i)
				{
					vectors[i].X *= factor;
					vectors[i].Y *= factor;

					factor *= 0.94f;
				}

				for (int i = 0; i < srcPoints.Length; ++i)
				{
					vectors[i].X = printRect.Left + vectors[i].X * printRect.Width;
					vectors[i].Y = printRect.Top + vectors[i].Y * printRect.Height;
				}

				// The offset that carries point 0 to the centre: in a 100×100 rectangle at the
				// origin, point 0 at (20, 30) gives an offset of (30, 20).
				var zero = new PointF(printRect.Left + printRect.Width / 2 - vectors[0].X, printRect.Top + printRect.Height / 2 - vectors[0].Y);

				for (int i = 0; i < vectors.Length; ++i)
				{
					vectors[i].X += zero.X;
					vectors[i].Y += zero.Y;
				}

				return vectors;
			}

			/// <summary>
			/// Both results come from Control.Param2D; the caller has already checked that it holds
			/// at least two points.
			/// </summary>
			private void PrintPoints(RectangleF printRect, out PointF[] pts, out float amp)
			{
				var deltaVec = MakeDeltaNormVectors(Control.Param2D);
				pts = MakePrintPoints(printRect, Control.Param2D);
				amp = this.Amplitude(deltaVec);
			}

			public override void PaintCacheContent(Graphics g, Rectangle bounds)
			{
				var rimBounds = Control.MakeRimBounds(bounds);
				var center = Mid(rimBounds);
				var threshBounds = Control.MakeThresholdBandBounds(bounds);
				var labelBounds = Control.MakeFarNorthLabelBounds(bounds);

				// A cache rebuild, which follows a resize, a style change or an Enabled change,
				// also restarts the trail.
				ClearBlendBitmap();

				if (threshBounds.Width > 10 && threshBounds.Height > 10)
				{
					g.SmoothingMode = SmoothingMode.AntiAlias;

					using (var dotPen = new Pen(Color.FromArgb(80, Control.SymbolHairLineColor), 1.0f))
					{
						// Concentric circles starting at radius 4, with gaps that start at 2 and
						// grow by 1.25 each time: radii 4, 6, 8.5, 11.625 and so on, until the
						// step sum passes half the diagonal.
						Control.DrawConcenterNonius(g, threshBounds, dotPen, 2, 4, 1.25f);
					}

					Control.DrawTitle(g, labelBounds);
				}
			}

			public override void PaintContent(Graphics g, Rectangle bounds)
			{
				var rimBounds = Control.MakeRimBounds(bounds);
				var threshBounds = Control.MakeThresholdBandBounds(bounds);

				if (threshBounds.Width>10 && threshBounds.Height>10)
				{
					float amp = 0;

					if (Control.Enabled && Control.Param2D != null && Control.Param2D.Length>1)
					{
						PointF[] pts;
						// The print rectangle starts at the origin because the trace is drawn into
						// BlendBitmap, which is then placed at threshBounds.Location.
						PrintPoints(new Rectangle(Point.Empty, threshBounds.Size), out pts, out amp);

						// Order matters here. The bitmap must exist at the right size before
						// DoBlendBitmap fades it, and the new line is drawn after the fade so it
						// appears at full strength.
						ValidateBlendBitmap(threshBounds);
						DoBlendBitmap();

						using (var grGraphics = Graphics.FromImage(BlendBitmap))
						{
							grGraphics.SmoothingMode = SmoothingMode.AntiAlias;
							// A straight trace (amp 0) gets a 5-pixel line, amp 0.5 gives 2.5
							// pixels, and amp 0.8 or more is held at 1.
							float lineWidth = (1 - amp) * 5;
							lineWidth = Math.Max(1, lineWidth);
							lineWidth = Math.Min(5, lineWidth);
							using (var gr_plot = new Pen(Control.SymbolFillColor, lineWidth))
							{
								grGraphics.DrawLines(gr_plot, pts);
							}
						}

						g.DrawImageUnscaled(BlendBitmap, threshBounds.Location);
					}
					else
					{
						// Disabled, or too few points: the trail is dropped, so it restarts empty.
						ClearBlendBitmap();
					}

					if (Control.Enabled)
					{
						// amp stays 0 when no trace was drawn, so the text then reads "  0"; 0.37
						// reads " 37".
						string text = string.Format("{0:#0}", amp * 100);
						text = text.PadLeft(3, ' ');

						var valueBounds = Control.MakeFarSouthDigitBounds(bounds, Control.DigitHeight);
						Control.DrawValueText(g, text, valueBounds);
					}
				}
			}
		}


		/// <summary>
		/// Meter with ticks along an arc from 170° to 295° about a point shifted toward the lower
		/// right, a black pointer set by ParamA in 0..1, and ParamB shown as text.
		/// </summary>
		private class LeftVolt : AmatureBase
		{
			/// <summary>
			/// Degrees, measured clockwise on screen from the right: 170° lies just below the left,
			/// 295° is up and to the right, and the arc spans 125°.
			/// </summary>
			static readonly int StartDeg = 170;
			static readonly int EndDeg = 295;

			Point GetCenter(Rectangle bounds)
			{
				return new Point(bounds.Left + bounds.Width * 5 / 6, bounds.Top + bounds.Height * 5 / 6);
			}

			/// <summary>
			/// Moves bounds half the way from its middle toward GetCenter's point. A 120-pixel
			/// square at the origin has its middle at (60, 60) and that point at (100, 100), so it
			/// shifts by (20, 20) and the arc is centred at (80, 80).
			/// </summary>
			Rectangle GetPointerBounds(Rectangle bounds)
			{
				var newCenter = GetCenter(bounds);
				var center = Mid(bounds);

				bounds.Offset((newCenter.X - center.X) / 2,(newCenter.Y - center.Y) / 2);

				return bounds;
			}

			public override void PaintCacheContent(Graphics g, Rectangle bounds)
			{
				var rimBounds = Control.MakeRimBounds(bounds);
				var center = Mid(rimBounds);
				var threshBounds = Control.MakeThresholdBandBounds(bounds);
				var labelBounds = Control.MakeNorthEatLabelBounds(bounds);
				var pointerBounds = GetPointerBounds(rimBounds);

				if (threshBounds.Width > 10 && threshBounds.Height > 10)
				{
					using (var thinPen = new Pen(Color.Black, 1))
					{
						// Thin ticks every 5° (25 intervals) and thick ticks every 30°, at 170°,
						// 200°, 230°, 260° and 290°. DrawCycleNonius takes radians, hence Deg2Rad.
						Control.DrawCycleNonius(g, pointerBounds, thinPen, Deg2Rad(StartDeg), Deg2Rad(EndDeg), Deg2Rad(5), (int)(Control.NoniusLineLength * bounds.Width * 0.5));
					}

					using (var thickPen = new Pen(Color.Black, 2))
					{
						Control.DrawCycleNonius(g, pointerBounds, thickPen, Deg2Rad(StartDeg), Deg2Rad(EndDeg), Deg2Rad(30), (int)(Control.NoniusLineLength * bounds.Width));
					}

					Control.DrawTitle(g, labelBounds);
				}
			}

			public override void PaintContent(Graphics g, Rectangle bounds)
			{
				var rimBounds = Control.MakeRimBounds(bounds);
				var threshBounds = Control.MakeThresholdBandBounds(bounds);
				var pointerBounds = GetPointerBounds(rimBounds);

				if (threshBounds.Width > 10 && threshBounds.Height > 10)
				{
					// ParamA is clamped to 0..1 and mapped onto the arc: 0.4 gives 50°, so the
					// pointer sits at 220°, and DrawPointerFigure hands that angle to
					// Matrix.Rotate in degrees. The pointer is drawn even when disabled; only the
					// text depends on Enabled.
					var ang = Math.Max(0, Math.Min(1, Control.ParamA))*(EndDeg-StartDeg);

					Control.DrawPointerFigure(g, pointerBounds, StartDeg + ang);

					if (Control.Enabled)
					{
						string text = string.Format("{0:#0}", Control.ParamB);
						text = text.PadLeft(4, ' ');

						var valueBounds = Control.MakeFarSouthDigitBounds(bounds, Control.DigitHeight);
						Control.DrawValueText(g, text, valueBounds);
					}
				}
			}
		}

		/// <summary>
		/// Plain trace of Param2D, normalized as Wind normalizes its points before their 0.94
		/// decay, drawn as a 3-pixel line with no fading; ParamA is shown as a percentage.
		/// </summary>
		private class Test : AmatureBase
		{
			/// <summary>
			/// These four helpers match Suppress's layout helpers, except that GetChartBounds here
			/// adds no side insets.
			/// </summary>
			int GetMaxline(Rectangle bounds)
			{
				return bounds.Top + bounds.Height / 4;
			}

			int GetBaseline(Rectangle bounds)
			{
				return bounds.Top + (bounds.Height - 8) * 3 / 4;
			}

			Rectangle GetPipeBounds(Rectangle bounds, int index, int count)
			{
				int left = bounds.Left + bounds.Width * index / count;
				int right = bounds.Left + bounds.Width * (index + 1) / count;

				return new Rectangle(left, bounds.Top, right - left, bounds.Height);
			}

			Rectangle GetChartBounds(Rectangle bounds, int maxline, int baseline)
			{
				return new Rectangle(bounds.Left, maxline, bounds.Width, baseline - maxline);
			}

			public override void PaintCacheContent(Graphics g, Rectangle bounds)
			{
				var rimBounds = Control.MakeRimBounds(bounds);
				var center = Mid(rimBounds);
				var threshBounds = Control.MakeThresholdBandBounds(bounds);

				var labelBounds = Control.MakeFarNorthLabelBounds(bounds);
				if (threshBounds.Width > 10 && threshBounds.Height > 10)
				{
					Control.DrawTitle(g, labelBounds);
				}
			}

			public override void PaintContent(Graphics g, Rectangle bounds)
			{
				var rimBounds = Control.MakeRimBounds(bounds);
				var threshBounds = Control.MakeThresholdBandBounds(bounds);

				// Float copy of the threshold rectangle for the sub-pixel arithmetic below.
				RectangleF threshF = threshBounds;

				if (threshBounds.Width > 10 && threshBounds.Height > 10)
				{
					if (Control.Enabled && Control.Param2D != null && Control.Param2D.Length > 1)
					{
						// A trace with a flat X or Y range gives a zero width or height here, so a
						// minimum extent of 0.05 keeps the division below finite.
						var bounds2D = Control.GetParam2DBounds();
						bounds2D.Width = Math.Max(0.05f, bounds2D.Width);
						bounds2D.Height = Math.Max(0.05f, bounds2D.Height);

						var unitPoints = new PointF[Control.Param2D.Length];

						g.SmoothingMode = SmoothingMode.AntiAlias;

						// Each axis is mapped to 0..0.5 of the clamped extent.
						for (int i = Control.Param2D.Length; --i >= 0;)
						{
							PointF unitPt = new PointF();
							unitPt.X = (float)(Control.Param2D[i].X - bounds2D.Left) / bounds2D.Width / 2;
							unitPt.Y = (float)(Control.Param2D[i].Y - bounds2D.Top) / bounds2D.Height / 2;
							unitPoints[i] = unitPt;
						}

						// The offset that moves point 0 to the centre: with threshF (10, 10, 100,
						// 100) and unit point 0 at (0.2, 0.3), point 0 would land at (30, 40), so
						// edge is (30, 20).
						var edge = new PointF(-(threshF.Left + unitPoints[0].X * threshF.Width) + (threshF.Left + threshF.Width / 2), -(threshF.Top + unitPoints[0].Y * threshF.Height) + (threshF.Top + threshF.Height / 2));

						using (var pen = new Pen(Control.SymbolFillColor, 3))
						{
							for (int i = 1; i < unitPoints.Length; ++i)
							{
								g.DrawLine(pen,
									threshF.Left + unitPoints[i - 1].X * threshF.Width + edge.X,
									threshF.Top + unitPoints[i - 1].Y * threshF.Height + edge.Y,
									threshF.Left + unitPoints[i].X * threshF.Width + edge.X,
									threshF.Top + unitPoints[i].Y * threshF.Height + edge.Y);
							}
						}
					}

					if (Control.Enabled)
					{
						string text = string.Format("{0:#0}", Control.ParamA * 100);
						text = text.PadLeft(3, ' ');

						var valueBounds = Control.MakeFarSouthDigitBounds(bounds, Control.DigitHeight);
						Control.DrawValueText(g, text, valueBounds);
					}
				}
			}
		}

		#endregion //Private embedded classes


		/// <summary>
		/// Fill colours that CurrentAmaturePlaneColor returns for the disabled, warning and active
		/// states.
		/// </summary>
		public static readonly Color AmaturePlaneColor = Color.DarkGray;
		public static readonly Color AmaturePlaneDisableColor = Color.Black;
		public static readonly Color AmaturePlaneWarnColor = Color.FromArgb(200, 100, 100);
		public static readonly Color AmaturePlaneActiveColor = Color.FromArgb(200, 180, 0);

		/// <summary>
		/// The setter disposes the instance being replaced and attaches the new one to this
		/// control; assigning the current instance again does nothing.
		/// </summary>
		AmatureBase Amature
		{
			[DebuggerStepThrough]
			get
			{
				return this.mAmature;
			}

			set
			{
				if (this.mAmature != value)
				{
					if (this.mAmature != null)
					{
						this.mAmature.Dispose();
					}

					this.mAmature = value;

					if (this.mAmature != null)
					{
						this.mAmature.Control = this;
					}
				}
			}
		}

		/// <summary>
		/// Both start white and change only when UpdateColors runs on a fore colour change. Major
		/// equals ForeColor and minor is 30% of the way toward black, so (200, 200, 200) gives
		/// (140, 140, 140).
		/// </summary>
		Color MajorDetailsColor = Color.White;
		Color MinorDetailsColor = Color.White;

		/// <summary>
		/// Reentrancy counters; OnRequestProperty maintains the first and OnPaint the second.
		/// </summary>
		int InnerPaintCount = 0;
		int OnPaintEnterCount = 0;
		/// <summary>
		/// Created on first use by TitelFont and ValueFont, and disposed in PrvDispose.
		/// </summary>
		Font mTitelFont;
		Font mValueFont;

		AmatureBase mAmature;
		FlighAmatureType mAmatureType;
		FlighAmatureStatus mStatus;

		string mLabelText;

		bool mSymmetric = true;

		int mRimWidth = 8;
		Color mRimColor = Color.SlateGray;
		float mRimOpacity = 0.5f;

		Rectangle mGlassGlossBounds = new Rectangle(0, -90, 900, 800);
		float mGlassGlossOpacity = 0.6f;

		float mCenterPointRadius = 0.07f;
		float mCenterDotRadius = 0.04f;
		float mCenterPointOpacity = 0.3f;
		float mCenterDotOpacity = 1.0f;

		int mThresholdBandWidth = 4;
		Color mThresholdBandColor = Color.White;

		float mNoniusLineLength = 0.1f;

		float mRotationAParam;
		float mRotationBParam;
		float mTranslateXParam;
		float mTranslateYParam;
		float mTranslateZParam;
		float mErrorParam;
		float mParamA;
		float mParamB;
		float[] mParamMapUX;
		float[] mParamMapUY;
		float[] mParamMapUZ;
		float[] mParamMapVX;
		float[] mParamMapVY;
		/// <summary>
		/// Non-null defaults: five zeros for the bar chart and five points at the origin for the
		/// traces.
		/// </summary>
		float[] mParam1D = new float[5];
		PointF[] mParam2D = new PointF[5];

		Image mImageA;
		Size mImageASize;


		Color mDigitSegmentBgColor = Color.DimGray;
		float mDigitSegmentBgOpacity = 0.25f;

		Color mDigitFgColor = Color.Aquamarine;
		Color mDigitGlowColor = Color.PaleGreen;
		float mDigitGlowOpacity = 0.5f;
		float mDigitGlowWeight = 1.0f;

		float mDigitHeight = 0.12f;

		Color mSymbolFillColor = Color.DarkTurquoise;
		Color mSymbolHairLineColor = Color.CadetBlue;

		#region Public initialisation

		/// <summary>
		/// ResizeRedraw repaints on every resize, double buffering composes the layers off screen
		/// before showing them, and transparent back colour support lets the parent show through.
		/// </summary>
		public FlighAmatureControl()
		{
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			BackColor = Color.Transparent;
			InitializeComponent();
		}

		/// <summary>
		/// Detaches all RequestProperty handlers, disposes the current kind through the Amature
		/// setter, then disposes the cached bitmap and both fonts.
		/// </summary>
		private void PrvDispose()
		{
			RequestProperty = null;
			Amature = null;
			FlushCache();

			if (mTitelFont != null)
			{
				mTitelFont.Dispose();
			}

			if (mValueFont != null)
			{
				mValueFont.Dispose();
			}
		}

		public event EventHandler RequestProperty;

		/// <summary>
		/// While handlers run, Param setters skip Invalidate; without that, a handler assigning
		/// values during a paint would queue another paint every time. The finally block lowers the
		/// count even if a handler throws.
		/// </summary>
		public virtual void OnRequestProperty(EventArgs e)
		{
			if (RequestProperty != null)
			{
				try
				{
					++InnerPaintCount;
					RequestProperty(this, e);
				}
				finally
				{
					--InnerPaintCount;
				}
			}
		}

		#endregion //Public initialisation

		#region Public properties

		/// <summary>
		/// Replaces the drawing kind with a new instance for the value; values without a case give
		/// null, which leaves only the background. A kind is created only on a change of value, so
		/// mAmature stays null until the first different assignment. The cache is flushed because
		/// its layer belongs to the old kind.
		/// </summary>
		[Category("Behavior")]
		public FlighAmatureType AmatureType
		{
			[DebuggerStepThrough]
			get { return this.mAmatureType; }

			set
			{
				if (this.mAmatureType != value)
				{
					this.mAmatureType = value;

					switch (this.mAmatureType)
					{
						case FlighAmatureType.Test:
							Amature = new Test();
							break;
						case FlighAmatureType.Roll:
							Amature = new RollAmature();
							break;
						case FlighAmatureType.Sensor:
							Amature = new SensorAmature();
							break;
						case FlighAmatureType.CmosMap:
							Amature = new CmosMapAmature();
							break;
						case FlighAmatureType.Vibrations:
							Amature = new VibrationsAmature();
							break;

						case FlighAmatureType.PlaneTranslation:
							Amature = new PlaneTranslation();
							break;

						case FlighAmatureType.Tilt:
							Amature = new TiltAmature();
							break;

						case FlighAmatureType.GForce:
							Amature = new GForce();
							break;
						case FlighAmatureType.Suppress:
							Amature = new Suppress();
							break;

						case FlighAmatureType.Wind:
							Amature = new Wind();
							break;

						case FlighAmatureType.LeftVolt:
							Amature = new LeftVolt();
							break;

						default:
							Amature = null;
							break;
					}

					FlushCache();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Status affects only the colour that CurrentAmaturePlaneColor returns.
		/// </summary>
		[Category("Behavior")]
		[Browsable(true)]
		[DefaultValue(typeof(FlighAmatureStatus), "Normal")]
		public FlighAmatureStatus Status
		{
			[DebuggerStepThrough]
			get { return this.mStatus; }

			set
			{
				if (this.mStatus != value)
				{
					this.mStatus = value;
					FlushCache();
					Invalidate();
				}
			}
		}

		[Browsable(true)]
		[DefaultValue(typeof(bool), "true")]
		public bool Symmetric
		{
			[DebuggerStepThrough]
			get { return this.mSymmetric; }

			set
			{
				if (this.mSymmetric != value)
				{
					this.mSymmetric = value;
					FlushCache();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// This setter and the style setters after it share one pattern: on a change they flush the
		/// cache and invalidate. RimWidth insets the rim rectangle, and the threshold rectangle is
		/// inset by RimWidth + ThresholdBandWidth / 2, which is 10 pixels with the defaults.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(typeof(int), "8")]
		public int RimWidth
		{
			[DebuggerStepThrough]
			get { return this.mRimWidth; }

			set
			{
				if (this.mRimWidth != value)
				{
					this.mRimWidth = value;
					FlushCache();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Redeclares BackColor with a Transparent default and the Style category; get and set go
		/// straight to the base.
		/// </summary>
		[Category("Style")]
		[DefaultValue(typeof(Color), "Transparent")]
		public new Color BackColor
		{
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}

		[Browsable(true)]
		[DefaultValue(typeof(Color), "SlateGray")]
		public Color RimColor
		{
			[DebuggerStepThrough]
			get { return this.mRimColor; }

			set
			{
				if (this.mRimColor != value)
				{
					this.mRimColor = value;
					FlushCache();
					Invalidate();
				}
			}
		}

		[Browsable(true)]
		[DefaultValue(typeof(float), "0.5")]
		public float RimOpacity
		{
			[DebuggerStepThrough]
			get { return this.mRimOpacity; }

			set
			{
				if (this.mRimOpacity != value)
				{
					this.mRimOpacity = value;
					FlushCache();
					Invalidate();
				}
			}
		}

		[Browsable(true)]
		[DefaultValue(typeof(Rectangle), "0; -90; 900; 800")]
		public Rectangle GlassGlossBounds
		{
			[DebuggerStepThrough]
			get { return this.mGlassGlossBounds; }

			set
			{
				if (this.mGlassGlossBounds != value)
				{
					this.mGlassGlossBounds = value;
					FlushCache();
					Invalidate();
				}
			}
		}

		[Browsable(true)]
		[DefaultValue(typeof(float), "0.6")]
		public float GlassGlossOpacity
		{
			[DebuggerStepThrough]
			get { return this.mGlassGlossOpacity; }

			set
			{
				if (this.mGlassGlossOpacity != value)
				{
					this.mGlassGlossOpacity = value;
					FlushCache();
					Invalidate();
				}
			}
		}

		[Browsable(true)]
		[DefaultValue(typeof(float), "0.07")]
		public float CenterPointRadius
		{
			[DebuggerStepThrough]
			get { return this.mCenterPointRadius; }

			set
			{
				if (this.mCenterPointRadius != value)
				{
					this.mCenterPointRadius = value;
					FlushCache();
					Invalidate();
				}
			}
		}

		[Browsable(true)]
		[DefaultValue(typeof(float), "0.04")]
		public float CenterDotRadius
		{
			[DebuggerStepThrough]
			get { return this.mCenterDotRadius; }

			set
			{
				if (this.mCenterDotRadius != value)
				{
					this.mCenterDotRadius = value;
					FlushCache();
					Invalidate();
				}
			}
		}

		[Browsable(true)]
		[DefaultValue(typeof(float), "0.3")]
		public float CenterPointOpacity
		{
			[DebuggerStepThrough]
			get { return this.mCenterPointOpacity; }

			set
			{
				if (this.mCenterPointOpacity != value)
				{
					this.mCenterPointOpacity = value;
					FlushCache();
					Invalidate();
				}
			}
		}

		[Browsable(true)]
		[DefaultValue(typeof(float), "1.0")]
		public float CenterDotOpacity
		{
			[DebuggerStepThrough]
			get { return this.mCenterDotOpacity; }

			set
			{
				if (this.mCenterDotOpacity != value)
				{
					this.mCenterDotOpacity = value;
					FlushCache();
					Invalidate();
				}
			}
		}

		[Browsable(true)]
		[DefaultValue(typeof(int), "4")]
		public int ThresholdBandWidth
		{
			[DebuggerStepThrough]
			get { return this.mThresholdBandWidth; }

			set
			{
				if (this.mThresholdBandWidth != value)
				{
					this.mThresholdBandWidth = value;
					FlushCache();
					Invalidate();
				}
			}
		}

		[Browsable(true)]
		[DefaultValue(typeof(Color), "White")]
		public Color ThresholdBandColor
		{
			[DebuggerStepThrough]
			get { return this.mThresholdBandColor; }

			set
			{
				if (this.mThresholdBandColor != value)
				{
					this.mThresholdBandColor = value;
					FlushCache();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Tick length as a fraction of the gauge width, used by RollAmature and LeftVolt.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(typeof(float), "0.1")]
		public float NoniusLineLength
		{
			[DebuggerStepThrough]
			get { return this.mNoniusLineLength; }

			set
			{
				if (this.mNoniusLineLength != value)
				{
					this.mNoniusLineLength = value;
					FlushCache();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Drawn by DrawTitle in TitelFont and ForeColor; null or empty text draws no title.
		/// </summary>
		[Localizable(true)]
		public string LabelText
		{
			[DebuggerStepThrough]
			get { return this.mLabelText; }

			set
			{
				if (this.mLabelText != value)
				{
					this.mLabelText = value;
					FlushCache();
					Invalidate();
				}
			}
		}
		
		[Browsable(true)]
		[DefaultValue(typeof(Color), "DimGray")]
		public Color DigitSegmentBgColor
		{
			[DebuggerStepThrough]
			get { return this.mDigitSegmentBgColor; }

			set
			{
				if (this.mDigitSegmentBgColor != value)
				{
					this.mDigitSegmentBgColor = value;
					FlushCache();
					Invalidate();
				}
			}
		}

		[Browsable(true)]
		[DefaultValue(typeof(float), "0.25")]
		public float DigitSegmentBgOpacity
		{
			[DebuggerStepThrough]
			get { return this.mDigitSegmentBgOpacity; }

			set
			{
				if (this.mDigitSegmentBgOpacity != value)
				{
					this.mDigitSegmentBgOpacity = value;
					FlushCache();
					Invalidate();
				}
			}
		}

		[Browsable(true)]
		[DefaultValue(typeof(Color), "Aquamarine")]
		public Color DigitFgColor
		{
			[DebuggerStepThrough]
			get { return this.mDigitFgColor; }

			set
			{
				if (this.mDigitFgColor != value)
				{
					this.mDigitFgColor = value;
					FlushCache();
					Invalidate();
				}
			}
		}

		[Browsable(true)]
		[DefaultValue(typeof(Color), "PaleGreen")]
		public Color DigitGlowColor
		{
			[DebuggerStepThrough]
			get { return this.mDigitGlowColor; }

			set
			{
				if (this.mDigitGlowColor != value)
				{
					this.mDigitGlowColor = value;
					FlushCache();
					Invalidate();
				}
			}
		}

		[Browsable(true)]
		[DefaultValue(typeof(float), "0.5")]
		public float DigitGlowOpacity
		{
			[DebuggerStepThrough]
			get { return this.mDigitGlowOpacity; }

			set
			{
				if (this.mDigitGlowOpacity != value)
				{
					this.mDigitGlowOpacity = value;
					FlushCache();
					Invalidate();
				}
			}
		}

		[Browsable(true)]
		[DefaultValue(typeof(float), "1.0")]
		public float DigitGlowWeight
		{
			[DebuggerStepThrough]
			get { return this.mDigitGlowWeight; }

			set
			{
				if (this.mDigitGlowWeight != value)
				{
					this.mDigitGlowWeight = value;
					FlushCache();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Height of the value strips as a fraction of the larger gauge side: 0.12 of 200 pixels is
		/// 24.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(typeof(float), "0.12")]
		public float DigitHeight
		{
			[DebuggerStepThrough]
			get { return this.mDigitHeight; }

			set
			{
				if (this.mDigitHeight != value)
				{
					this.mDigitHeight = value;
					FlushCache();
					Invalidate();
				}
			}
		}

		[Browsable(true)]
		[DefaultValue(typeof(Color), "DarkTurquoise")]
		public Color SymbolFillColor
		{
			[DebuggerStepThrough]
			get { return this.mSymbolFillColor; }

			set
			{
				if (this.mSymbolFillColor != value)
				{
					this.mSymbolFillColor = value;
					FlushCache();
					Invalidate();
				}
			}
		}

		[Browsable(true)]
		[DefaultValue(typeof(Color), "CadetBlue")]
		public Color SymbolHairLineColor
		{
			[DebuggerStepThrough]
			get { return this.mSymbolHairLineColor; }

			set
			{
				if (this.mSymbolHairLineColor != value)
				{
					this.mSymbolHairLineColor = value;
					FlushCache();
					Invalidate();
				}
			}
		}


		/// <summary>
		/// Param setters only invalidate, because PaintContent reads these values rather than the
		/// cache. They skip Invalidate while RequestProperty handlers run, since the paint in
		/// progress already uses the new value.
		/// </summary>
		[Category("Param")]
		[Browsable(true)]
		[DefaultValue(typeof(float), "0")]
		public float RotationAParam
		{
			[DebuggerStepThrough]
			get { return this.mRotationAParam; }

			set
			{
				if (this.mRotationAParam != value)
				{
					this.mRotationAParam = value;
					if (InnerPaintCount == 0)
					{
						Invalidate();
					}
				}
			}
		}
		
		[Category("Param")]
		[Browsable(true)]
		[DefaultValue(typeof(float), "0")]
		public float RotationBParam
		{
			[DebuggerStepThrough]
			get { return this.mRotationBParam; }

			set
			{
				if (this.mRotationBParam != value)
				{
					this.mRotationBParam = value;
					if (InnerPaintCount == 0)
					{
						Invalidate();
					}
				}
			}
		}

		[Category("Param")]
		[Browsable(true)]
		[DefaultValue(typeof(float), "0")]
		public float TranslateXParam
		{
			[DebuggerStepThrough]
			get { return this.mTranslateXParam; }

			set
			{
				if (this.mTranslateXParam != value)
				{
					this.mTranslateXParam = value;
					if (InnerPaintCount == 0)
					{
						Invalidate();
					}
				}
			}
		}

		[Category("Param")]
		[Browsable(true)]
		[DefaultValue(typeof(float), "0")]
		public float TranslateYParam
		{
			[DebuggerStepThrough]
			get { return this.mTranslateYParam; }

			set
			{
				if (this.mTranslateYParam != value)
				{
					this.mTranslateYParam = value;
					if (InnerPaintCount == 0)
					{
						Invalidate();
					}
				}
			}
		}

		[Category("Param")]
		[Browsable(true)]
		[DefaultValue(typeof(float), "0")]
		public float TranslateZParam
		{
			[DebuggerStepThrough]
			get { return this.mTranslateZParam; }

			set
			{
				if (this.mTranslateZParam != value)
				{
					this.mTranslateZParam = value;
					if (InnerPaintCount == 0)
					{
						Invalidate();
					}
				}
			}
		}

		[Category("Param")]
		[Browsable(true)]
		[DefaultValue(typeof(float), "0")]
		public float ErrorParam
		{
			[DebuggerStepThrough]
			get { return this.mErrorParam; }

			set
			{
				if (this.mErrorParam != value)
				{
					this.mErrorParam = value;
					if (InnerPaintCount == 0)
					{
						Invalidate();
					}
				}
			}
		}

		/// <summary>
		/// Compared by reference: changing entries of the same array does not invalidate, so assign
		/// a new array or call Invalidate.
		/// </summary>
		[Category("Param")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public float[] Param1D
		{
			[DebuggerStepThrough]
			get { return this.mParam1D; }

			set
			{
				if (this.mParam1D != value)
				{
					this.mParam1D = value;
					if (InnerPaintCount == 0)
					{
						Invalidate();
					}
				}
			}
		}

		[Category("Param")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PointF[] Param2D
		{
			[DebuggerStepThrough]
			get { return this.mParam2D; }

			set
			{
				if (this.mParam2D != value)
				{
					this.mParam2D = value;
					if (InnerPaintCount == 0)
					{
						Invalidate();
					}
				}
			}
		}

		[Category("Param")]
		[Browsable(true)]
		[DefaultValue(typeof(float), "0")]
		public float ParamA
		{
			[DebuggerStepThrough]
			get { return this.mParamA; }

			set
			{
				if (this.mParamA != value)
				{
					this.mParamA = value;
					if (InnerPaintCount == 0)
					{
						Invalidate();
					}
				}
			}
		}

		[Category("Param")]
		[Browsable(true)]
		[DefaultValue(typeof(float), "0")]
		public float ParamB
		{
			[DebuggerStepThrough]
			get { return this.mParamB; }

			set
			{
				if (this.mParamB != value)
				{
					this.mParamB = value;
					if (InnerPaintCount == 0)
					{
						Invalidate();
					}
				}
			}
		}

		[Category("Param")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public float[] ParamMapUX
		{
			[DebuggerStepThrough]
			get { return this.mParamMapUX; }

			set
			{
				if (this.mParamMapUX != value)
				{
					this.mParamMapUX = value;
					if (InnerPaintCount == 0)
					{
						Invalidate();
					}
				}
			}
		}

		[Category("Param")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public float[] ParamMapUY
		{
			[DebuggerStepThrough]
			get { return this.mParamMapUY; }

			set
			{
				if (this.mParamMapUY != value)
				{
					this.mParamMapUY = value;
					if (InnerPaintCount == 0)
					{
						Invalidate();
					}
				}
			}
		}

		[Category("Param")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public float[] ParamMapUZ
		{
			[DebuggerStepThrough]
			get { return this.mParamMapUZ; }

			set
			{
				if (this.mParamMapUZ != value)
				{
					this.mParamMapUZ = value;
					if (InnerPaintCount == 0)
					{
						Invalidate();
					}
				}
			}
		}

		[Category("Param")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public float[] ParamMapVX
		{
			[DebuggerStepThrough]
			get { return this.mParamMapVX; }

			set
			{
				if (this.mParamMapVX != value)
				{
					this.mParamMapVX = value;
					if (InnerPaintCount == 0)
					{
						Invalidate();
					}
				}
			}
		}

		[Category("Param")]
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public float[] ParamMapVY
		{
			[DebuggerStepThrough]
			get { return this.mParamMapVY; }

			set
			{
				if (this.mParamMapVY != value)
				{
					this.mParamMapVY = value;
					if (InnerPaintCount == 0)
					{
						Invalidate();
					}
				}
			}
		}


		[Category("Param")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Drawing.Image ImageA
		{
			[DebuggerStepThrough]
			get { return this.mImageA; }

			set
			{
				if (this.mImageA != value)
				{
					this.mImageA = value;
					if (InnerPaintCount == 0)
					{
						Invalidate();
					}
				}
			}
		}

		/// <summary>
		/// Unlike the other Param setters, this one invalidates even while RequestProperty handlers
		/// run.
		/// </summary>
		[Category("Param")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Drawing.Size ImageASize
		{
			[DebuggerStepThrough]
			get { return this.mImageASize; }

			set
			{
				if (this.mImageASize != value)
				{
					this.mImageASize = value;
					Invalidate();
				}
			}
		}


		#endregion //Public properties

		RectangleF GetParam2DBounds()
		{
			return GetParam2DBounds(Param2D);
		}

		/// <summary>
		/// Axis-aligned bounding box of the points; null or empty input gives RectangleF.Empty. The
		/// points (1, 2) and (4, −1) give x 1, y −1, width 3, height 3.
		/// </summary>
		static RectangleF GetParam2DBounds(PointF[] pts)
		{
			if (pts == null || pts.Length < 1)
			{
				return RectangleF.Empty;
			}

			float minX = pts[0].X;
			float minY = pts[0].Y;
			float maxX = pts[0].X;
			float maxY = pts[0].Y;

			for (int i = 1; i < pts.Length; i++)
			{
				if (pts[i].X < minX) minX = pts[i].X;
				if (pts[i].X > maxX) maxX = pts[i].X;

				if (pts[i].Y < minY) minY = pts[i].Y;
				if (pts[i].Y > maxY) maxY = pts[i].Y;
			}

			return new RectangleF(minX, minY, maxX - minX, maxY - minY);
		}


		#region Private properties

		/// <summary>
		/// With Symmetric set, this is the largest centred square: a 300×200 client area gives (50,
		/// 0, 200, 200). Otherwise it is the whole client rectangle.
		/// </summary>
		Rectangle AmatureBounds
		{
			get
			{
				if (Symmetric)
				{
					int dim = Math.Min(ClientSize.Width, ClientSize.Height);
					return new Rectangle((ClientSize.Width - dim) / 2, (ClientSize.Height - dim) / 2, dim, dim);
				}
				else
				{
					return ClientRectangle;
				}
			}
		}

		/// <summary>
		/// Disabled takes precedence over Status; Normal and any other status give
		/// Color.Transparent.
		/// </summary>
		Color CurrentAmaturePlaneColor
		{
			get
			{
				if (this.Enabled == false)
				{
					return AmaturePlaneDisableColor;
				}

				switch (this.Status)
				{
					case FlighAmatureStatus.Normal:
						return Color.Transparent;
					case FlighAmatureStatus.Active:
						return AmaturePlaneActiveColor;
					case FlighAmatureStatus.Warn:
						return AmaturePlaneWarnColor;
					default:
						return Color.Transparent;
				}
			}
		}

		/// <summary>
		/// A fixed 7-point sans-serif font, independent of the control's Font, although label
		/// rectangles still take their height from Font.Height.
		/// </summary>
		Font TitelFont
		{
			get
			{
				if (mTitelFont == null)
				{
					mTitelFont = new Font(FontFamily.GenericSansSerif, 7);
				}
				return mTitelFont;
			}
		}
		
		/// <summary>
		/// A 7.5-point monospace font, so strings padded to a fixed length keep fixed widths.
		/// </summary>
		Font ValueFont
		{
			get
			{
				if (mValueFont == null)
				{
					mValueFont = new Font(FontFamily.GenericMonospace, 7.5f);
				}
				return mValueFont;
			}
		}

		#endregion //Private properties

		#region UI Events

		/// <summary>
		/// The cache is flushed and the detail colours are recomputed before the base raises
		/// ForeColorChanged.
		/// </summary>
		protected override void OnForeColorChanged(EventArgs e)
		{
			FlushCache();
			UpdateColors();

			base.OnForeColorChanged(e);
		}

		protected override void OnFontChanged(EventArgs e)
		{
			FlushCache();
			base.OnFontChanged(e);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			FlushCache();
			base.OnSizeChanged(e);
		}
		
		protected override void OnEnabledChanged(EventArgs e)
		{
			FlushCache();
			base.OnEnabledChanged(e);
		}

		/// <summary>
		/// Left empty so the WinForms background pass does nothing; OnPaint paints the background
		/// itself once RequestProperty has run.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		/// <summary>
		/// Nested calls during a paint return at once. Bounds are read before RequestProperty, so a
		/// handler that resizes the control affects only the next paint. The three layers are
		/// skipped when either side is 15 pixels or less, but the background is still painted.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (OnPaintEnterCount == 0)
			{
				try
				{
					++OnPaintEnterCount;

					var bounds = AmatureBounds;

					OnRequestProperty(EventArgs.Empty);

					base.OnPaintBackground(e);

					if (bounds.Width > 15 && bounds.Height > 15)
					{
						DrawCacheContent(e.Graphics, bounds);
						DrawContent(e.Graphics, bounds);
						DrawOverlay(e.Graphics, bounds);
					}
				}
				finally
				{
					--OnPaintEnterCount;
				}
			}
		}

		#endregion //UI Events

		#region Private UI Lib

		/// <summary>
		/// Disposing and clearing the bitmap makes DrawCacheContent rebuild it at the current size
		/// on the next paint.
		/// </summary>
		void FlushCache()
		{
			if (mCacheBitmap != null)
			{
				mCacheBitmap.Dispose();
				mCacheBitmap = null;
			}
		}

		/// <summary>
		/// Per-channel linear blend, alpha included, truncated to int. Scale 0 gives a and 1 gives
		/// b; OrangeRed (255, 69, 0) halfway to black gives (127, 34, 0). Callers pass scales in
		/// 0..1, which keeps every channel within 0..255.
		/// </summary>
		static Color Lerp(Color a, Color b, float scale)
		{
			return Color.FromArgb((int)(a.A + (b.A - a.A) * scale), (int)(a.R + (b.R - a.R) * scale), (int)(a.G + (b.G - a.G) * scale), (int)(a.B + (b.B - a.B) * scale));
		}

		/// <summary>
		/// Shrinks by one pixel in width and height so a pen stroked along the path stays inside
		/// bounds.
		/// </summary>
		static GraphicsPath CreateRectanglePath(Graphics g, Rectangle bounds)
		{
			bounds.Width -= 1;
			bounds.Height -= 1;

			var path = new GraphicsPath();
			path.AddRectangle(bounds);
			path.CloseFigure();

			return path;
		}

		/// <summary>
		/// Square bounding box of a circle of the given radius about (mx, my).
		/// </summary>
		static Rectangle MakeEllipseRect(int mx, int my, int radius)
		{
			return new Rectangle(mx - radius, my - radius, radius * 2, radius * 2);
		}

		/// <summary>
		/// Same, about the integer centre of r.
		/// </summary>
		static Rectangle MakeEllipseRect(Rectangle r, int radius)
		{
			int cx = r.Left + r.Width / 2;
			int cy = r.Top + r.Height / 2;

			return MakeEllipseRect(cx, cy, radius);
		}

		void UpdateColors()
		{
			Color black = Color.Black;

			MajorDetailsColor = Lerp(ForeColor, black, 0.0f);
			MinorDetailsColor = Lerp(ForeColor, black, 0.3f);
		}

		/// <summary>
		/// Rotates p by theta: (1, 0) with theta π/2 gives (0, −1), which is straight up on screen.
		/// </summary>
		static PointF RotatePoint(PointF p, float theta)
		{
			float sa = (float)Math.Sin(theta);
			float ca = (float)Math.Cos(theta);

			return new PointF(ca * p.X + sa * p.Y, ca * p.Y - sa * p.X);
		}

		static PointF Mid(RectangleF r)
		{
			return new PointF(r.Left + r.Width / 2, r.Top + r.Height / 2);
		}

		/// <summary>
		/// Integer middle, so odd sizes round toward the top-left.
		/// </summary>
		static Point Mid(Rectangle r)
		{
			return new Point(r.Left + r.Width / 2, r.Top + r.Height / 2);
		}

		/// <summary>
		/// Inset by RimWidth on every side: 200×200 at the origin gives (8, 8, 184, 184) with the
		/// default.
		/// </summary>
		Rectangle MakeRimBounds(Rectangle ctrlBounds)
		{
			return MakeBorderBounds(ctrlBounds, RimWidth);
		}

		/// <summary>
		/// Inset by RimWidth plus half the band width: the defaults 8 + 4/2 give a 180×180
		/// rectangle at (10, 10).
		/// </summary>
		Rectangle MakeThresholdBandBounds(Rectangle ctrlBounds)
		{
			return MakeBorderBounds(ctrlBounds, RimWidth + ThresholdBandWidth / 2);
		}

		/// <summary>
		/// Label rows are one Font.Height tall and span the full width; this one is centred at H/2
		/// + H/8.
		/// </summary>
		Rectangle MakeSouthLabelBounds(Rectangle ctrlBounds)
		{
			int height = Font.Height;
			int cy = ctrlBounds.Top + ctrlBounds.Height / 2 + ctrlBounds.Height/8;

			return new Rectangle(ctrlBounds.Left, cy - height / 2, ctrlBounds.Width, height);
		}

		/// <summary>
		/// Centred at H/2 − H/6: a 200-pixel height puts it at 67.
		/// </summary>
		Rectangle MakeNorthLabelBounds(Rectangle ctrlBounds)
		{
			int height = Font.Height;
			int cy = ctrlBounds.Top + ctrlBounds.Height / 2 - ctrlBounds.Height/6;

			return new Rectangle(ctrlBounds.Left, cy - height / 2, ctrlBounds.Width, height);
		}

		/// <summary>
		/// Top row, starting 2 pixels below the top edge.
		/// </summary>
		Rectangle MakeFarNorthLabelBounds(Rectangle ctrlBounds)
		{
			int height = Font.Height;

			return new Rectangle(ctrlBounds.Left, ctrlBounds.Top + 2, ctrlBounds.Width, height);
		}

		/// <summary>
		/// Left half, starting RimWidth in, centred at H/6.
		/// </summary>
		Rectangle MakeNorthEatLabelBounds(Rectangle ctrlBounds)
		{
			int height = Font.Height;
			int cy = ctrlBounds.Top + ctrlBounds.Height/6;

			return new Rectangle(ctrlBounds.Left + RimWidth, cy - height / 2, ctrlBounds.Width/2, height);
		}

		/// <summary>
		/// The height is heightFac times the larger side; the strip is centred at H/2 + H/8, one
		/// pixel lower.
		/// </summary>
		Rectangle MakeSouthDigitBounds(Rectangle ctrlBounds, float heightFac)
		{
			int height = (int)(heightFac * Math.Max(ctrlBounds.Width, ctrlBounds.Height));
			int cy = ctrlBounds.Top + ctrlBounds.Height / 2 + ctrlBounds.Height / 8;

			return new Rectangle(ctrlBounds.Left, cy - height / 2 + 1, ctrlBounds.Width, height);
		}

		/// <summary>
		/// Bottom strip: for 200×200 at the origin and 0.12 the height is 24, cy = 200 − 16 = 184,
		/// and the strip runs from y 158 to 182.
		/// </summary>
		Rectangle MakeFarSouthDigitBounds(Rectangle ctrlBounds, float heightFac)
		{
			int height = (int)(heightFac * Math.Max(ctrlBounds.Width, ctrlBounds.Height));

			int cy = ctrlBounds.Bottom - ctrlBounds.Height/12;

			return new Rectangle(ctrlBounds.Left, cy - height - 2, ctrlBounds.Width, height);
		}

		/// <summary>
		/// Insets by border on all sides; the width or height goes negative once border exceeds
		/// half a side, and the kinds' "&gt; 10" checks then skip drawing.
		/// </summary>
		static Rectangle MakeBorderBounds(Rectangle ctrlBounds, int border)
		{
			return new Rectangle(ctrlBounds.Left + border, ctrlBounds.Top + border, ctrlBounds.Width - 2 * border, ctrlBounds.Height - 2 * border);
		}

		/// <summary>
		/// Builds the cached layer once: a premultiplied bitmap of the bounds' size, painted by the
		/// kind with bounds at the origin. It is copied unscaled to bounds.Location on this paint
		/// and on later ones until FlushCache; Size and Symmetric changes both flush it.
		/// </summary>
		void DrawCacheContent(Graphics g, Rectangle bounds)
		{
			if (Amature != null)
			{
				if (mCacheBitmap == null)
				{
					mCacheBitmap = new Bitmap(bounds.Width, bounds.Height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);

					using (Graphics cacheGraphics = Graphics.FromImage(mCacheBitmap))
					{
						Amature.PaintCacheContent(cacheGraphics, new Rectangle(0, 0, mCacheBitmap.Width, mCacheBitmap.Height));
					}
				}

				if (mCacheBitmap != null)
				{
					g.DrawImageUnscaled(mCacheBitmap, bounds.Location);
				}
			}
		}

		void DrawContent(Graphics g, Rectangle bounds)
		{
			if (Amature != null)
			{
				Amature.PaintContent(g, bounds);
			}
		}

		void DrawOverlay(Graphics g, Rectangle bounds)
		{
			if (Amature != null)
			{
				Amature.PaintOverlay(g, bounds);
			}
		}

		/// <summary>
		/// Uses 3.1415 for π, so 180 maps to 3.1415.
		/// </summary>
		static float Deg2Rad(float deg)
		{
			return deg * 3.1415f / 180.0f;
		}

		/// <summary>
		/// FromArgb swaps in alpha 120 and keeps the colour's RGB, so even Color.Transparent (white
		/// RGB) paints as translucent white.
		/// </summary>
		void DrawCycleAmature(Graphics g, Rectangle bounds)
		{
			g.SmoothingMode = SmoothingMode.AntiAlias;

			using (var brush = new SolidBrush(Color.FromArgb(120, CurrentAmaturePlaneColor)))
			{
				g.FillEllipse(brush, bounds);
			}
		}

		void DrawCycleAmatureDim(Graphics g, Rectangle bounds)
		{
		}

		void DrawCycleGloss(Graphics g, Rectangle bounds)
		{
		}

		/// <summary>
		/// Same fill as DrawCycleAmature, applied to an arbitrary path.
		/// </summary>
		void DrawAmature(Graphics g, GraphicsPath path)
		{
			g.SmoothingMode = SmoothingMode.AntiAlias;

			using (var brush = new SolidBrush(Color.FromArgb(120, CurrentAmaturePlaneColor)))
			{
				g.FillPath(brush, path);
			}
		}

		/// <summary>
		/// Path gradient from translucent black at the path's centre to the plane colour, at alpha
		/// 120, along its edge.
		/// </summary>
		void DrawAmatureTube(Graphics g, GraphicsPath path)
		{
			g.SmoothingMode = SmoothingMode.AntiAlias;

			using (var tubeBrush = new PathGradientBrush(path))
			{
				tubeBrush.CenterColor = Color.FromArgb(120, Color.Black);
				tubeBrush.SurroundColors = new Color[]{ Color.FromArgb(120, CurrentAmaturePlaneColor)};

				g.FillPath(tubeBrush, path);
			}
		}

		void DrawAmatureDim(Graphics g, GraphicsPath path)
		{
		}

		void DrawGloss(Graphics g, GraphicsPath path)
		{
		}


		/// <summary>
		/// Centres the text horizontally at the top of bounds, raised by one pixel; a
		/// non-transparent backColor first fills all of bounds. Null or empty text draws nothing,
		/// not even the background.
		/// </summary>
		static void DrawCenterText(Graphics g, string text, Font fnt, Rectangle bounds, Color foreColor, Color backColor)
		{
			if (string.IsNullOrEmpty(text))
			{
				return;
			}

			var textSize = g.MeasureString(text, fnt);
			var textBounds = new RectangleF(bounds.Left + (bounds.Width - textSize.Width) / 2, bounds.Top, textSize.Width, textSize.Height);

			if (backColor != Color.Transparent)
			{
				using (var backBrush = new SolidBrush(backColor))
				{
					g.FillRectangle(backBrush, bounds);
				}
			}

			textBounds.Y -= 1;
			using (var textBrush = new SolidBrush(foreColor))
			{
				g.DrawString(text, fnt, textBrush, textBounds);
			}
		}

		void DrawTitle(Graphics g, Rectangle bounds)
		{
			DrawCenterText(g, LabelText, TitelFont, bounds, ForeColor, Color.Transparent);
		}

		/// <summary>
		/// Value text in DigitFgColor on a translucent dark gray plate that covers the whole strip.
		/// </summary>
		void DrawValueText(Graphics g, string valueText, Rectangle bounds)
		{
			DrawCenterText(g, valueText, ValueFont, bounds, DigitFgColor, Color.FromArgb(80,48,48,48));
		}

		/// <summary>
		/// Two centred discs. First a small one of radius CenterDotRadius × width with a diagonal
		/// black-to-rim gradient, then a larger one of radius CenterPointRadius × width with a
		/// vertical gradient drawn over it. For width 200 the radii are 8 and 14; discs 4 pixels or
		/// less across are skipped.
		/// </summary>
		void DrawCenterPoint(Graphics g, Rectangle bounds)
		{
			g.SmoothingMode = SmoothingMode.AntiAlias;

			var r2 = MakeEllipseRect(bounds, (int)(bounds.Width * CenterDotRadius));

			var dotbrown = Color.FromArgb((int)(CenterDotOpacity * 255), Color.Black);
			var dotgray = Color.FromArgb((int)(CenterDotOpacity * 255), RimColor);

			if (r2.Width > 4 || r2.Height > 4)
			{
				using (var brush = new LinearGradientBrush(r2, dotbrown, dotgray, LinearGradientMode.ForwardDiagonal))
				{
					// The brush is built on the full rectangle before the fill rectangle is
					// trimmed by one pixel.
					r2.Width -= 1;
					r2.Height -= 1;
					g.FillEllipse(brush, r2);
				}
			}


			var r1 = MakeEllipseRect(bounds, (int)(bounds.Width * CenterPointRadius));

			var igray = Color.FromArgb((int)(CenterPointOpacity * 255), RimColor);
			var ibrown = Color.FromArgb((int)(CenterPointOpacity * 255), Color.Black);

			if (r1.Width > 4 || r1.Height > 4)
			{
				using (var brush = new LinearGradientBrush(r1, igray, ibrown, LinearGradientMode.Vertical))
				{
					r1.Width -= 1;
					r1.Height -= 1;
					g.FillEllipse(brush, r1);
				}
			}
		}

		/// <summary>
		/// DrawArc takes a start angle and a sweep in degrees, so the sweep is the difference of
		/// the two angles.
		/// </summary>
		void DrawCycleThresholdBand(Graphics g, Rectangle bounds, float startAngle, float endAngle)
		{
			using (var pen = new Pen(Color.FromArgb(200, ThresholdBandColor), ThresholdBandWidth))
			{
				g.DrawArc(pen, bounds, startAngle, endAngle - startAngle);
			}
		}

		/// <summary>
		/// Ticks on the ellipse inscribed in bounds. At each angle the outer end lies at (W/2·cos,
		/// H/2·sin) from the centre and the inner end lineLength closer on each semi-axis. For a
		/// 100×100 square at the origin, lineLength 10 and angle 0, the tick runs from (100, 50) to
		/// (90, 50). radStep is added repeatedly, so float rounding decides whether endRad itself
		/// is reached.
		/// </summary>
		void DrawCycleNonius(Graphics g, Rectangle bounds, Pen linePen, float startRad, float endRad, float radStep, int lineLength)
		{
			int cx = bounds.Left + bounds.Width / 2;
			int cy = bounds.Top + bounds.Height / 2;

			var p1 = new PointF(bounds.Width / 2, bounds.Height / 2);

			var p0 = p1;
			p0.X -= lineLength;
			p0.Y -= lineLength;

			for (float rad = startRad; rad <= endRad; rad += radStep)
			{
				float sa = (float)Math.Sin(rad);
				float ca = (float)Math.Cos(rad);

				var p_0 = new PointF(p1.X * ca, p1.Y * sa);
				var p_1 = new PointF(p0.X * ca, p0.Y * sa);

				g.DrawLine(linePen, cx + p_0.X, cy + p_0.Y, cx + p_1.X, cy + p_1.Y);
			}
		}

		/// <summary>
		/// Two triangles pointing inward from the left and right edges at mid-height. Each is
		/// clipped to the ellipse of bounds and filled with a horizontal gradient before its
		/// outline is drawn. ResetClip afterwards also removes any clip the caller had set.
		/// </summary>
		void DrawHrzTriangleMarker(Graphics g, Rectangle bounds, int triWidth)
		{
			int cy = bounds.Top + bounds.Height / 2;

			int height = triWidth;

			var brown = Color.FromArgb((int)(CenterDotOpacity * 255), Color.Black);
			var gray = Color.FromArgb((int)(CenterDotOpacity * 255), RimColor);

			g.SmoothingMode = SmoothingMode.AntiAlias;

			using (var clip = new GraphicsPath())
			{
				clip.AddEllipse(bounds);

				var trioBounds = new Rectangle(bounds.Left, cy - triWidth, triWidth, triWidth);
				var trioPoints = new Point[] { new Point(bounds.Left, cy - height), new Point(bounds.Left + triWidth, cy), new Point(bounds.Left, cy + height) };

				using (var bodyPath = new GraphicsPath())
				{
					bodyPath.AddPolygon(trioPoints);

					using(var region = new Region(bodyPath))
					{
						region.Intersect(clip);

						g.SetClip(region, CombineMode.Replace);

						using (var brush = new LinearGradientBrush(trioBounds, gray, brown, LinearGradientMode.Horizontal))
						{
							g.FillPolygon(brush, trioPoints);
						}

						using (var pen = new Pen(Color.FromArgb(120, Color.Black), 2.0f))
						{
							g.DrawPolygon(pen, trioPoints);
						}

						g.ResetClip();
					}
				}
			}

			using (var clip = new GraphicsPath())
			{
				clip.AddEllipse(bounds);

				var trioBounds = new Rectangle(bounds.Right - triWidth, cy - triWidth, triWidth, triWidth);
				var trioPoints = new Point[] { new Point(bounds.Right, cy - height), new Point(bounds.Right - triWidth, cy), new Point(bounds.Right, cy + height) };

				using (var bodyPath = new GraphicsPath())
				{
					bodyPath.AddPolygon(trioPoints);

					using (var region = new Region(bodyPath))
					{
						region.Intersect(clip);

						g.SetClip(region, CombineMode.Replace);

						using (var brush = new LinearGradientBrush(trioBounds, brown, gray, LinearGradientMode.Horizontal))
						{
							g.FillPolygon(brush, trioPoints);
						}

						using (var pen = new Pen(Color.FromArgb(120, Color.Black), 2.0f))
						{
							g.DrawPolygon(pen, trioPoints);
						}

						g.ResetClip();
					}
				}
			}
		}

		/// <summary>
		/// Aircraft outline in model units with a wing half-span of 100, scaled so that 100 units
		/// equal half the smaller side. Translate, Scale and Rotate prepend, so points are rotated
		/// first (by rad in degrees, as Matrix.Rotate expects), then scaled, then moved to the
		/// centre.
		/// </summary>
		void DrawAirPlaneFigure(Graphics g, Rectangle bounds, float rad)
		{
			float width = 100;
			float rudder = width * 0.12f;
			float span = 4.0f;
			float rootWidth = 32;

			// Tip of the fin above the fuselage: −(12 × 1.6 + 2) = −21.2 units.
			float yAdjust = -(rudder*1.6f + span/2);

			var points = new[] {
				new PointF(0, yAdjust),
				new PointF(rudder, -span),
				new PointF(width-rootWidth, -span),
				new PointF(width, 0),
				new PointF(width - rootWidth, span),
				new PointF(rootWidth - width, span),
				new PointF(-width, 0),
				new PointF(rootWidth - width, -span),
				new PointF(-rudder, -span),
			};

			using (var path = new GraphicsPath())
			{
				var matrix = new System.Drawing.Drawing2D.Matrix();
				float scale = 0.5f * Math.Min(bounds.Width, bounds.Height) / width;

				matrix.Translate(bounds.Left + bounds.Width / 2, bounds.Top + bounds.Height / 2);
				matrix.Scale(scale, scale);
				matrix.Rotate(rad);
				path.AddPolygon(points);
				path.CloseFigure();
				path.Transform(matrix);
				matrix.Dispose();

				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.FillPath(Brushes.Black, path);

				using (var framePen = new Pen(Color.FromArgb(100, RimColor), span*3/4))
				{
					g.DrawPath(framePen, path);
				}
			}
		}

		/// <summary>
		/// A degenerate polygon whose two distinct points are the ends of a 200-unit line through
		/// the centre, stroked in red and transformed as in DrawAirPlaneFigure.
		/// </summary>
		void DrawAirPlaneNeedle(Graphics g, Rectangle bounds, float rad)
		{
			float width = 100;

			var points = new[] {
				new PointF(width, 0),
				new PointF(-width, 0),
				new PointF(width, 0)
			};

			g.SmoothingMode = SmoothingMode.AntiAlias;

			using (var path = new GraphicsPath())
			{
				var matrix = new System.Drawing.Drawing2D.Matrix();
				float scale = 0.5f * Math.Min(bounds.Width, bounds.Height) / width;

				// Adding 360 to a negative angle gives the same turn.
				if (rad < 0)
				{
					rad += 360;
				}

				matrix.Translate(bounds.Left + bounds.Width / 2, bounds.Top + bounds.Height / 2);
				matrix.Scale(scale, scale);
				matrix.Rotate(rad);
				path.AddPolygon(points);
				path.Transform(matrix);
				matrix.Dispose();

				using (var framePen = new Pen(Color.Red, 2.0f))
				{
					g.DrawPath(framePen, path);
				}
			}
		}

		/// <summary>
		/// Vertical lines at start + k·step inside bounds, stepping right from start and left from
		/// start − step. With start 100, step 18 and bounds from 10 to 190, lines fall at 100, 118,
		/// …, 190 and at 82, 64, 46, 28, 10. step must be positive for the loops to end.
		/// </summary>
		void DrawHorizontalNonius(Graphics g, Rectangle bounds, Pen linePen, int step, int start)
		{
			g.SmoothingMode = SmoothingMode.HighSpeed;

			for (int x = start; x <= bounds.Right; x += step)
			{
				g.DrawLine(linePen, x, bounds.Top, x, bounds.Bottom);
			}

			for (int x = start - step; x >= bounds.Left; x -= step)
			{
				g.DrawLine(linePen, x, bounds.Top, x, bounds.Bottom);
			}
		}

		/// <summary>
		/// Horizontal lines at start + k·step between Top and Bottom, stepping down from start and
		/// up from start − step; step must be positive.
		/// </summary>
		void DrawVerticalNonius(Graphics g, Rectangle bounds, Pen linePen, int step, int start)
		{
			g.SmoothingMode = SmoothingMode.HighSpeed;

			for (int x = start; x <= bounds.Bottom; x += step)
			{
				g.DrawLine(linePen, bounds.Left, x, bounds.Right, x);
			}

			for (int x = start - step; x >= bounds.Top; x -= step)
			{
				g.DrawLine(linePen, bounds.Left, x, bounds.Right, x);
			}
		}

		/// <summary>
		/// Geometric spacing: the first gap is step and each later gap is stepFactor times the
		/// previous one. To the left the first line sits at start − step and the next gap is step
		/// again, so the two sides are not mirror images.
		/// </summary>
		void DrawHorizontalNonius(Graphics g, Rectangle bounds, Pen linePen, float step, float start, float stepFactor)
		{
			g.SmoothingMode = SmoothingMode.HighSpeed;

			var actStep = step;

			for (float x = start; x <= bounds.Right; )
			{
				g.DrawLine(linePen, x, bounds.Top, x, bounds.Bottom);
				x += actStep;
				actStep *= stepFactor;
			}

			actStep = step;
			for (float x = start - step; x >= bounds.Left; )
			{
				g.DrawLine(linePen, x, bounds.Top, x, bounds.Bottom);
				x -= actStep;
				actStep *= stepFactor;
			}
		}

		/// <summary>
		/// Row version of the geometric spacing, with the same asymmetry between the lines below
		/// and above start.
		/// </summary>
		void DrawVerticalNonius(Graphics g, Rectangle bounds, Pen linePen, float step, float start, float stepFactor)
		{
			g.SmoothingMode = SmoothingMode.HighSpeed;

			var actStep = step;

			for (float x = start; x <= bounds.Bottom; )
			{
				g.DrawLine(linePen, bounds.Left, x, bounds.Right, x);
				x += actStep;
				actStep *= stepFactor;
			}

			actStep = step;
			for (float x = start - step; x >= bounds.Top; )
			{
				g.DrawLine(linePen, bounds.Left, x, bounds.Right, x);
				x -= actStep;
				actStep *= stepFactor;
			}
		}

		/// <summary>
		/// Circles about the centre of bounds with radius x + start, where x grows by geometric
		/// steps until it passes half the diagonal of bounds.
		/// </summary>
		void DrawConcenterNonius(Graphics g, Rectangle bounds, Pen linePen, float step, float start, float stepFactor)
		{
			g.SmoothingMode = SmoothingMode.AntiAlias;

			var center = Mid(bounds);
			var radius = (float)Math.Sqrt(bounds.Width * bounds.Width + bounds.Height * bounds.Height) / 2;

			var actStep = step;

			for (float x = 0; x <= radius; )
			{
				var d = x + start;

				g.DrawEllipse(linePen,
					center.X - d, center.Y - d,
					2f * d, 2f * d);

				x += actStep;
				actStep *= stepFactor;
			}
		}

		/// <summary>
		/// Black pointer from the centre outward: a shaft of half-width 4 units that tapers to a
		/// point at 100 over its last 64 units. It is scaled and rotated like DrawAirPlaneFigure,
		/// with the angle in degrees.
		/// </summary>
		void DrawPointerFigure(Graphics g, Rectangle bounds, float rad)
		{
			float width = 100;
			float span = 4.0f;
			float needleWidth = 64;

			var points = new[] {
				new PointF(0, -span),
				new PointF(width - needleWidth, -span),
				new PointF(width, 0),
				new PointF(width - needleWidth, span),
				new PointF(0, span),
				new PointF(0, -span)
			};

			using (var path = new GraphicsPath())
			{
				var matrix = new System.Drawing.Drawing2D.Matrix();
				float scale = 0.5f * Math.Min(bounds.Width, bounds.Height) / width;

				matrix.Translate(bounds.Left + bounds.Width / 2, bounds.Top + bounds.Height / 2);
				matrix.Scale(scale, scale);
				matrix.Rotate(rad);
				path.AddPolygon(points);
				path.CloseFigure();
				path.Transform(matrix);
				matrix.Dispose();

				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.FillPath(Brushes.Black, path);
			}
		}

		/// <summary>
		/// A 2 × 1.2 unit rectangle. With prepended transforms it is sheared by tx first (x grows
		/// by tx·y), then scaled to 0.3 of the smaller side horizontally and (1 + ty) times that
		/// vertically. tx 0.5 moves the top edge 0.3 units left and the bottom edge 0.3 units
		/// right.
		/// </summary>
		void DrawSensorV2Figure(Graphics g, Rectangle bounds, float tx, float ty)
		{
			var points = new[] {
			new PointF(-1, 0.6f),
			new PointF( 1, 0.6f),
			new PointF( 1,-0.6f),
			new PointF(-1,-0.6f),
			};

			using (var path = new GraphicsPath())
			{
				var matrix = new System.Drawing.Drawing2D.Matrix();

				float scale = 0.3f * Math.Min(bounds.Width, bounds.Height);

				matrix.Translate(bounds.Left + bounds.Width / 2, bounds.Top + bounds.Height / 2);
				matrix.Scale(scale, scale + scale * ty);
				matrix.Shear(tx, 0);
				path.AddPolygon(points);
				path.CloseFigure();
				path.Transform(matrix);
				matrix.Dispose();

				g.SmoothingMode = SmoothingMode.AntiAlias;
				using (var brush = new SolidBrush(Color.FromArgb(30, MajorDetailsColor)))
				{
					g.FillPath(brush, path);
				}
				using (var brush = new Pen(Color.FromArgb(140, MajorDetailsColor)))
				{
					g.DrawPath(brush, path);
				}
			}
		}

		/// <summary>
		/// Outline of the unit square pushed through CrossMapPoint with gain 8: 16 samples per
		/// side, walked clockwise on screen from (0, 0), giving 65 points with the last back at (0,
		/// 0). The average of the points is subtracted first, so the outline is centred in bounds,
		/// then scaled to 0.6 of the smaller side and to 80% of that vertically.
		/// </summary>
		void DrawSensorV4Figure(Graphics g, Rectangle bounds, float[] uxMap, float[] uyMap, float[] vxMap, float[] vyMap)
		{
			int hSegNum = 16;
			int vSegNum = 16;

			using (var path = new GraphicsPath())
			{
				var points = new PointF[(hSegNum*2 + vSegNum*2 + 1)];
				int k=0;

				var matrix = new System.Drawing.Drawing2D.Matrix();
				float scale = 0.6f*Math.Min(bounds.Width, bounds.Height);
				float factor = 8;

				matrix.Translate(bounds.Left + bounds.Width / 2, bounds.Top + bounds.Height / 2);
				matrix.Scale(scale, scale * 0.8f);

				for (int i = 0; i < hSegNum; ++i)
				{
					points[k++] = CrossMapPoint((float)i / hSegNum, 0, uxMap, uyMap, vxMap, vyMap, factor, factor);
				}
				for (int i = 0; i <= vSegNum; ++i)
				{
					points[k++] = CrossMapPoint(1, (float)i / vSegNum, uxMap, uyMap, vxMap, vyMap, factor, factor);
				}
				// These two loops count down so the bottom and left sides run back toward the
				// start; each starts one short of its corner so corners are not sampled twice.
				for (int i = hSegNum; --i>=0;)
				{
					points[k++] = CrossMapPoint((float)i/ hSegNum, 1, uxMap, uyMap, vxMap, vyMap, factor, factor);
				}
				for (int i = vSegNum; --i >=0;)
				{
					points[k++] = CrossMapPoint(0, (float)i/ vSegNum, uxMap, uyMap, vxMap, vyMap, factor, factor);
				}

				float aveX=0, aveY=0;
				int n;

				n = points.Length;
				while (--n>=0)
				{
					aveX += points[n].X;
					aveY += points[n].Y;
				}
				aveX = aveX / points.Length;
				aveY = aveY / points.Length;

				matrix.Translate(-aveX, -aveY);
				path.AddPolygon(points);
				path.CloseFigure();
				path.Transform(matrix);
				matrix.Dispose();

				using (var brush = new SolidBrush(Color.FromArgb(30, MajorDetailsColor)))
				{
					g.FillPath(brush, path);
				}

				g.SmoothingMode = SmoothingMode.AntiAlias;
				using (var brush = new Pen(Color.FromArgb(140, MajorDetailsColor)))
				{
					g.DrawPath(brush, path);
				}
			}
		}

		/// <summary>
		/// Samples a map over u in [0, 1]. An empty map gives 0, u ≤ 0 gives the first entry and u
		/// ≥ 1 gives the last. Otherwise index i = floor(u·num) and the fraction is r = u·num − i.
		/// For example, num = 4 and u = 0.6 give i = 2, j = 3 and r = 0.4.
		/// </summary>
		static float LinearValue(float[] map, float u)
		{
			int num = map.Length;

			if (num==0)
			{
				return 0;
			}

			if (u<=0)
			{
				return map[0];
			}

			if (u>=1)
			{
				return map[num - 1];
			}

			int i = (int)Math.Floor(u * num);
			int j = Math.Min(i + 1, num - 1);

			float r = u * num - i;

			return map[i] + (float)((map[j] - map[i]) * r);
		}

		/// <summary>
		/// Mode 1 takes a signed square root (−0.25 gives −0.5), and mode 2 a signed log(1 + |v|)
		/// (e − 1 gives 1); any other mode returns the value unchanged.
		/// </summary>
		static float ArithValueFold(float value, int mode)
		{
			switch (mode)
			{
				case 1:
					value = Math.Sign(value) * (float)Math.Sqrt(Math.Abs(value));
					break;
				case 2:
					value = Math.Sign(value) * (float)Math.Log(Math.Abs(value) + 1);
					break;
			}

			return value;
		}

		/// <summary>
		/// Moves (x, y) three times by half the summed map values at the current position, then
		/// compresses the total shift d to sign(d)·(√(|d| + 1) − 1) and scales it. A shift of 0.21
		/// becomes 0.1, which DrawSensorV4Figure's gain of 8 turns into 0.8.
		/// </summary>
		static PointF CrossMapPoint(float x, float y, float[] uxMap, float[] uyMap, float[] vxMap, float[] vyMap, float scaleX, float scaleY)
		{
			float vx = 0;
			float vy = 0;

			float org_x = x;
			float org_y = y;

			// iterative solution of X=(X - A(Y) + B(X)) equation:
			for (int i = 0; i <= 2; ++i)
			{
				// The x shift adds UX read along y to VX read along x; the y shift adds UY read
				// along x to VY read along y.
				vx = LinearValue(uxMap, y) + LinearValue(vxMap, x);
				vy = LinearValue(uyMap, x) + LinearValue(vyMap, y);
				x = x + vx * 0.5f;
				y = y + vy * 0.5f;
			}

			vx = x - org_x;
			vy = y - org_y;

			vx = Math.Sign(vx) * (float)(Math.Sqrt(Math.Abs(vx) + 1.0f) - 1);
			vy = Math.Sign(vy) * (float)(Math.Sqrt(Math.Abs(vy) + 1.0f) - 1);

			return new PointF(org_x + scaleX * vx, org_y + scaleY * vy);
		}

		/// <summary>
		/// Samples steps + 1 points from start to end, with steps below 1 raised to 1. Each x is
		/// offset by the folded mapX value read at y, then y by the folded mapY value read at the
		/// new x. The ends are optionally pinned back to start and end, and m transforms all points
		/// in place. With 4 steps from (0, 0) to (1, 0), mapY [0, 0.4, 0.8, 0.4] and mode 0, point
		/// 2 is (0.5, 0.8).
		/// </summary>
		static PointF[] GetCrossMapedPolygon(System.Drawing.Drawing2D.Matrix m, float[] mapX, float[] mapY, float startX, float startY, float endX, float endY, int steps, bool terminate, int valueMode)
		{
			steps = Math.Max(1, steps);

			var points = new PointF[steps + 1];

			for (int i = 0; i <= steps; ++i)
			{
				float u = (float)i / steps;

				float x = (startX + (endX - startX) * u);
				float y = (startY + (endY - startY) * u);

				if (mapX != null)
				{
					x += ArithValueFold(LinearValue(mapX, y), valueMode);
				}

				if (mapY != null)
				{
					y += ArithValueFold(LinearValue(mapY, x), valueMode);
				}

				points[i] = new PointF(x, y);
			}

			if (terminate)
			{
				points[0] = new PointF(startX, startY);
				points[steps] = new PointF(endX, endY);
			}

			if (m != null)
			{
				m.TransformPoints(points);
			}

			return points;
		}

		/// <summary>
		/// An X of two 7-pixel strokes, with arms a quarter of the smaller side long, in a colour
		/// halfway between OrangeRed and black; a 184-pixel rim gives arms of 46 pixels from the
		/// centre.
		/// </summary>
		void DrawDisableSign(Graphics g, Rectangle bounds)
		{
			g.SmoothingMode = SmoothingMode.HighSpeed;

			var center = Mid(bounds);
			int arm_len = Math.Min(bounds.Width, bounds.Height)/4;

			using (var pen = new Pen(Lerp(Color.OrangeRed, Color.Black, 0.5f), 7))
			{
				g.DrawLine(pen, center.X - arm_len, center.Y - arm_len, center.X + arm_len, center.Y + arm_len);
				g.DrawLine(pen, center.X + arm_len, center.Y - arm_len, center.X - arm_len, center.Y + arm_len);
			}
		}

		/// <summary>
		/// For a 180-pixel square: outerRadius 90, dot radius and stroke width 2 + 110/40 = 4, gap
		/// 4 + 100/20 = 9, stroke length 4 + 93/6 = 19. tx 0.5 puts the dot 45 pixels right of
		/// centre. The horizontal strokes follow cx on the centre row and the vertical strokes
		/// follow cy on the centre column, leaving a 9-pixel gap on each side of the offset. A
		/// faint circle with radius equal to the offset distance sits under the dot.
		/// </summary>
		void DrawPlaneTranslationFigure(Graphics g, Rectangle bounds, float tx, float ty)
		{
			var c = Mid(bounds);

			int outerRadius = Math.Min(bounds.Width, bounds.Height)/2;
			int imageRadius = 2 + (outerRadius + 20) / 40;
			int innerRadius = imageRadius;
			int outlineWidth = 4 + (outerRadius + 10)/20;
			int spanLength = 4 + (outerRadius + 03)/06;

			int cx = (int)(tx * outerRadius);
			int cy = (int)(ty * outerRadius);

			float cr = (float)Math.Sqrt(cx * cx + cy * cy);

			g.SmoothingMode = SmoothingMode.HighSpeed;

			using (var pen = new Pen(MajorDetailsColor, imageRadius))
			{
				g.DrawLine(pen, 
					c.X - outlineWidth + cx - spanLength, c.Y, 
					c.X - outlineWidth + cx, c.Y);
				g.DrawLine(pen,
					c.X + outlineWidth + cx + spanLength, c.Y,
					c.X + outlineWidth + cx, c.Y);
				g.DrawLine(pen, 
					c.X, c.Y - outlineWidth + cy - spanLength,
					c.X, c.Y - outlineWidth + cy);
				g.DrawLine(pen,
					c.X, c.Y + outlineWidth + cy + spanLength,
					c.X, c.Y + outlineWidth + cy);
			}

			using (var brush = new SolidBrush(Color.FromArgb(18, MajorDetailsColor)))
			{
				g.FillEllipse(brush, c.X - cr, c.Y - cr, cr * 2, cr * 2);
			}

			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (var pen = new Pen(Color.FromArgb(80, MajorDetailsColor)))
			{
				g.DrawEllipse(pen, c.X - cr, c.Y - cr, cr * 2, cr * 2);
			}

			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (var brush = new SolidBrush(Color.FromArgb(255, SymbolFillColor)))
			{
				g.FillEllipse(brush, c.X - innerRadius + cx, c.Y - innerRadius + cy, innerRadius * 2, innerRadius * 2);
			}
		}

		/// <summary>
		/// Bars 5 pixels wide from the centre, along x to cx and along y to cy, drawn only when
		/// either offset exceeds 1 pixel; with outerRadius 90, tx 0.2 gives an 18-pixel bar.
		/// </summary>
		void DrawGForceFigure(Graphics g, Rectangle bounds, float tx, float ty)
		{
			var c = Mid(bounds);

			int outerRadius = Math.Min(bounds.Width, bounds.Height) / 2;
			int spanLength = 5;

			int cx = (int)(tx * outerRadius);
			int cy = (int)(ty * outerRadius);

			g.SmoothingMode = SmoothingMode.HighSpeed;
			if (Math.Abs(cx) > 1 || Math.Abs(cy) > 1)
			{
				using (var pen = new Pen(SymbolHairLineColor, spanLength))
				{
					if (cx != 0)
					{
						g.DrawLine(pen, c.X, c.Y, c.X + cx, c.Y);
					}
					if (cy != 0)
					{
						g.DrawLine(pen, c.X, c.Y, c.X, c.Y + cy);
					}
				}
			}
		}

		#endregion //Private UI Lib

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed cleanup runs only when disposing is true, with PrvDispose running before
			// components and the base.
			if (disposing)
			{
				PrvDispose();
			}

			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		#endregion //Dispose

		#region Component Designer generated code

		/// <summary>
		/// Cached static layer built by DrawCacheContent; while it is null, the next paint rebuilds
		/// it.
		/// </summary>
		private Bitmap mCacheBitmap;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FlighAmatureControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "FlighAmatureControl";
			this.ResumeLayout(false);

		}

		#endregion //Component Designer generated code
	}
}
