/*
 * A scrolling strip chart that a host MagnitudeChartControl draws inside the rectangle it assigns
 * to Bounds. Values are pushed newest-first and capped at MaxItems. Each value goes through an
 * optional log scale and MagnitudeScale, and is placed Speed pixels further left per step back in
 * time. PaintBackground draws the fill, the dotted horizontal ruler, vertical ticks shifted by the
 * control's TimeOffset and an optional headline; Paint draws the curve clipped to the padded area.
 * Setters that change the look repaint only this chart's Bounds, while LayoutWeight asks the
 * control to lay out its charts again.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
namespace melveLia.MercalliUI
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[ToolboxItem(false)]
	public class MagnitudeChart : System.ComponentModel.Component
	{
		/// <summary>
		/// Ordered newest first: index 0 is the latest value and is drawn at the right edge.
		/// </summary>
		pSystemClr.ContainerClr.ContainerCollection<Item>	mItems;
		/// <summary>
		/// While nonzero, item changes do not trigger a repaint; AddItem raises it around its
		/// trimming loop.
		/// </summary>
		int DisableNotifyCount;

		#region properties
		/// <summary>
		/// Detaches the item handler, drops all PropertyChanged subscribers and empties the items,
		/// so the chart no longer repaints or notifies after disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Control = null;
				if (disposing)
				{
					mItems.Modifiled -= mItems_Modifiled;
					PropertyChanged = null;
					mItems.Clear();
				}

			}
			base.Dispose(disposing);
		}

		private void mItems_Modifiled(object sender, EventArgs e)
		{
			if( DisableNotifyCount == 0 && !DesignMode )
				Invalidate();
		}

		public event System.EventHandler	PropertyChanged;
		public virtual void OnPropertyChanged(System.EventArgs e)
		{
			if (PropertyChanged != null)
			{
				this.PropertyChanged(this, e);
			}
		}

		/// <summary>
		/// The loop removes the oldest entries with notifications suppressed, then the insert at 0
		/// fires one repaint. For example, at 4000 items index 3999 is removed and the insert
		/// restores the count to 4000.
		/// </summary>
		internal void AddItem(Item it)
		{
			DisableNotifyCount++;
			while (Items.Count >= this.MaxItems)
				Items.RemoveAt(MaxItems - 1);
			DisableNotifyCount--;
			this.Items.Insert(0, it);
		}



		MagnitudeChartControl	mControl;
		/// <summary>
		/// Upper bound on stored values; older values past this are discarded by AddItem.
		/// </summary>
		int MaxItems = 4000;
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MagnitudeChartControl Control
		{
			get { return mControl; }
			set
			{
				if (mControl != value)
				{
					mControl = value;
				}
			}
		}

		Rectangle	mBounds;
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal Rectangle Bounds
		{
			get { return mBounds; }
			set { mBounds = value; }
		}

		/// <summary>
		/// Relative share of the control's space for this chart; a change triggers RelayoutCharts
		/// rather than a plain repaint.
		/// </summary>
		float mLayoutWeight = 1;
		[Category("Behavior")]
		[Description("Größe des Charts als Verhälnis")]
		[Browsable(true)]
		[DefaultValue(typeof(float), "1")]
		public float LayoutWeight
		{
			get { return mLayoutWeight; }
			set
			{
				if (mLayoutWeight != value)
				{
					mLayoutWeight = value;
					if (Control != null)
						Control.RelayoutCharts();
					OnPropertyChanged(EventArgs.Empty);
				}
			}
		}

		bool mLogarithmical = true;
		[Category("Behavior")]
		[Description("Anzeige logarithmisch abstufen")]
		[Browsable(true)]
		[DefaultValue(typeof(bool), "true")]
		public bool Logarithmical
		{
			get { return mLogarithmical; }
			set
			{
				if (mLogarithmical != value)
				{
					mLogarithmical = value;
					Invalidate();
					OnPropertyChanged(EventArgs.Empty);
				}
			}
		}
		/// <summary>
		/// Multiplier applied after the optional log step; at 1 a mapped value of 1 reaches half
		/// the inner height from the centre line.
		/// </summary>
		float mMagnitudeScale = 1;
		[Category("Behavior")]
		[Browsable(true)]
		[DefaultValue(typeof(float), "1")]
		public float MagnitudeScale
		{
			get { return mMagnitudeScale; }
			set
			{
				if (mMagnitudeScale != value)
				{
					mMagnitudeScale = value;
					Invalidate();
					OnPropertyChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Horizontal pixels per stored value, also used as the scroll rate of the vertical ticks
		/// against TimeOffset.
		/// </summary>
		float mSpeed = 2;
		[Category("Behavior")]
		[Browsable(true)]
		[DefaultValue(typeof(float), "2")]
		public float Speed
		{
			get { return mSpeed; }
			set
			{
				if (mSpeed != value)
				{
					mSpeed = value;
					Invalidate();
					OnPropertyChanged(EventArgs.Empty);
				}
			}
		}
		/// <summary>
		/// Pixel gap between vertical ticks; DrawRulerNonius clamps it to at least 1.
		/// </summary>
		float mNoniusSpeed = 12;
		[Category("Behavior")]
		[Browsable(true)]
		[DefaultValue(typeof(float), "12")]
		public float NoniusSpeed
		{
			get { return mNoniusSpeed; }
			set
			{
				if (mNoniusSpeed != value)
				{
					mNoniusSpeed = value;
					Invalidate();
					OnPropertyChanged(EventArgs.Empty);
				}
			}
		}


		/// <summary>
		/// These dot and area setters only repaint and, unlike the Behavior settings above, do not
		/// raise PropertyChanged.
		/// </summary>
		float mDotASize = 1;
		[Category("Behavior")]
		[Browsable(true)]
		[DefaultValue(typeof(float), "1")]
		public float DotASize
		{
			get { return mDotASize; }
			set
			{
				if (mDotASize != value)
				{
					mDotASize = value;
					Invalidate();
				}
			}
		}

		DashStyle	mDotAStyle = DashStyle.Solid;
		[Category("Behavior")]
		[Browsable(true)]
		[DefaultValue(typeof(System.Drawing.Drawing2D.DashStyle), "Solid")]
		public DashStyle DotAStyle
		{
			get { return mDotAStyle; }
			set
			{
				if (mDotAStyle != value)
				{
					mDotAStyle = value;
					Invalidate();
				}
			}
		}

		DashCap	mDotACap = DashCap.Round;
		[Category("Behavior")]
		[Browsable(true)]
		[DefaultValue(typeof(System.Drawing.Drawing2D.DashCap), "Round")]
		public DashCap DotACap
		{
			get { return mDotACap; }
			set
			{
				if (mDotACap != value)
				{
					mDotACap = value;
					Invalidate();
				}
			}
		}

		[Category("Behavior")]
		[Browsable(true)]
		public System.Drawing.Color BackColor
		{
			// Read-only: the colour comes from the current global Krypton palette, so it follows
			// theme changes.
			get
			{
				return
					ComponentFactory.Krypton.Toolkit.KryptonManager.CurrentGlobalPalette.GetBackColor1
						(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.HeaderAlternate,
						ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
			}
		}
		Color mDotAColor = System.Drawing.Color.Red;
		[Category("Behavior")]
		[Browsable(true)]
		[DefaultValue(typeof(System.Drawing.Color), "Red")]
		public System.Drawing.Color DotAColor
		{
			get { return mDotAColor; }
			set
			{
				if (mDotAColor != value)
				{
					mDotAColor = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Multiplied by 255 to give the pen alpha; Color.FromArgb throws for alpha outside 0 to
		/// 255, so the value must stay within 0 to 1. At 0 the line is not drawn.
		/// </summary>
		float mDotAOpacity = 1.0f;
		[Category("Behavior")]
		[Browsable(true)]
		[DefaultValue(typeof(float), "1")]
		public float DotAOpacity
		{
			get { return mDotAOpacity; }
			set
			{
				if (mDotAOpacity != value)
				{
					mDotAOpacity = value;
					Invalidate();
				}
			}
		}



		Color mAreaAColor = System.Drawing.Color.Red;
		[Category("Behavior")]
		[Browsable(true)]
		[DefaultValue(typeof(System.Drawing.Color), "Red")]
		public System.Drawing.Color AreaAColor
		{
			get { return mAreaAColor; }
			set
			{
				if (mAreaAColor != value)
				{
					mAreaAColor = value;
					Invalidate();
				}
			}
		}
		/// <summary>
		/// Alpha for the fill under the curve, scaled by 255 like DotAOpacity; at 0 the fill is
		/// skipped.
		/// </summary>
		float mAreaAOpacity = 0.3f;
		[Category("Behavior")]
		[Browsable(true)]
		[DefaultValue(typeof(float), "0.3")]
		public float AreaAOpacity
		{
			get { return mAreaAOpacity; }
			set
			{
				if (mAreaAOpacity != value)
				{
					mAreaAOpacity = value;
					Invalidate();
				}
			}
		}


		System.Windows.Forms.Padding mPadding = new System.Windows.Forms.Padding(4, 4, 4, 4);
		[Category("Behavior")]
		[DefaultValue(typeof(System.Windows.Forms.Padding), "4,4,4,4")]
		public System.Windows.Forms.Padding Padding
		{
			get { return mPadding; }
			set
			{
				if (mPadding != value)
				{
					mPadding = value;
					Invalidate();
				}
			}
		}



		string mHeadline;
		[Category("Behavior")]
		[DefaultValue(typeof(string), "")]
		public string Headline
		{
			get { return mHeadline; }
			set
			{
				if (mHeadline != value)
				{
					mHeadline = value;
					Invalidate();
				}
			}
		}

		[Category("Behavior")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public pSystemClr.ContainerClr.ContainerCollection<Item> Items
		{
			get { return mItems; }
		}

		#endregion

		public MagnitudeChart()
		{
			mItems = new pSystemClr.ContainerClr.ContainerCollection<Item>();
			mItems.Modifiled += new EventHandler(mItems_Modifiled);
		}

		/// <summary>
		/// Bounds shrunk by Padding: Bounds (0,0,200,100) with padding 4 gives (4,4,192,92).
		/// </summary>
		Rectangle InnerBounds
		{
			get { return new Rectangle(Bounds.Left + Padding.Left, Bounds.Top + Padding.Top, Bounds.Width - Padding.Horizontal, Bounds.Height - Padding.Vertical); }
		}



		public void AddValue(float a)
		{
			AddItem(new Item(a));
		}
		public void ClearValues()
		{
			Items.Clear();
		}

		/// <summary>
		/// Repaints only this chart's rectangle and does nothing while no control is attached.
		/// </summary>
		internal	void	Invalidate()
		{
			if (Control != null)
				Control.Invalidate(Bounds);
		}


		/// <summary>
		/// Reads Control.Font for the headline and, through DrawRulerNonius, Control.TimeOffset, so
		/// a control must be attached.
		/// </summary>
		internal void PaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			DrawBackground(e.Graphics, Bounds);
			DrawRulerScale(e.Graphics, InnerBounds);
			DrawRulerNonius(e.Graphics, InnerBounds);
			if (!string.IsNullOrEmpty(Headline))
				DrawHeadline(e.Graphics, InnerBounds, Control.Font, Headline);
		}
		/// <summary>
		/// Clipping to InnerBounds keeps curve segments and fill out of the padding.
		/// </summary>
		internal void Paint(System.Windows.Forms.PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			e.Graphics.SetClip(InnerBounds);
			DrawCurve(e.Graphics, InnerBounds);
			e.Graphics.ResetClip();
		}


		/// <summary>
		/// With Logarithmical, the magnitude becomes log10(1+|v|) and the sign is kept: 9 maps to
		/// 1, and -99 maps to -2. The result is then multiplied by MagnitudeScale.
		/// </summary>
		float PrintValue(float value)
		{
			var org = value;
			if (this.Logarithmical)
			{
				value = (float)Math.Log10(1 + Math.Abs(value));
				if (org < 0)
					value = -value;
			}
			return value * MagnitudeScale;
		}

		void DrawBackground(Graphics g, Rectangle bounds)
		{
			using (var brush = new System.Drawing.SolidBrush(BackColor))
			{
				g.FillRectangle(brush, bounds);
			}
		}
		/// <summary>
		/// The path starts at the right edge on the centre line and steps left Speed pixels per
		/// item. It stops at the first point past Left and ends with a vertical drop back to the
		/// centre, so a fill closes against the centre line. With height 100 and value 9 in log
		/// mode, the point lies 50 pixels below centre.
		/// </summary>
		GraphicsPath CurveAPath(Rectangle bounds)
		{
			var CenterY = bounds.Y + bounds.Height / 2;
			var pyb = new GraphicsPath();
			var yyscale = 0.5f * bounds.Height;
			float lx = bounds.Right;
			float ly = CenterY;
			for (int i = 0; i < Items.Count; i++)
			{
				var cx = bounds.Right - i * Speed;
				var cy = CenterY + PrintValue(Items[i].A) * yyscale;
				if (cx < bounds.Left)
					break;

				pyb.AddLine(lx, ly, cx, cy);
				lx = cx;
				ly = cy;
			}
			pyb.AddLine(lx, ly, lx, CenterY);
			return pyb;
		}
		/// <summary>
		/// The same path is stroked and then filled; either pass is skipped when its opacity is 0
		/// or less.
		/// </summary>
		void DrawCurve(Graphics g, Rectangle bounds)
		{
			using (var pyb = CurveAPath(bounds))
			{
				if (this.DotAOpacity > 0)
				{
					using (var pen = new System.Drawing.Pen(Color.FromArgb((int)(255 * this.DotAOpacity), this.DotAColor), this.DotASize))
					{
						pen.DashStyle = this.DotAStyle;
						pen.DashCap = this.DotACap;
						g.DrawPath(pen, pyb);
					}
				}
				if (AreaAOpacity > 0)
				{
					using (var brush = new System.Drawing.SolidBrush(Color.FromArgb((int)(255 * AreaAOpacity), AreaAColor)))
					{
						g.FillPath(brush, pyb);
					}
				}
			}
		}



		/// <summary>
		/// Draws faint dotted horizontal guide lines symmetric about the vertical centre.
		/// </summary>
		void DrawRulerScale(Graphics g, Rectangle bounds)
		{
			var CenterY = bounds.Y + bounds.Height / 2;
			using (var pen = new Pen(Color.FromArgb(60, Color.DimGray)))
			{
				pen.DashStyle = DashStyle.Dot;
				// Lines sit every 8 pixels outward from the centre in both directions. Starting at
				// the largest multiple of 8 within the height and testing each side against Top and
				// Bottom keeps only the lines that fall inside the bounds. At dy 0 the centre line is
				// drawn once, since yn > Top is checked separately.
				for (int dy = bounds.Height / 8 * 8; dy >= 0; dy -= 8)
				{
					int yp = CenterY + dy;
					int yn = CenterY - dy;

					if (yp < bounds.Bottom)
						g.DrawLine(pen, bounds.Left, yp, bounds.Right, yp);
					if (yn > bounds.Top)
						g.DrawLine(pen, bounds.Left, yn, bounds.Right, yn);
				}
			}
		}
		void DrawRulerNonius(Graphics g, Rectangle bounds)
		{
			// The clamp keeps the tick loop stepping by at least one pixel.
			var gap = Math.Max(1, NoniusSpeed);
			// Computing in decimal lets the large time offset be reduced modulo the major division
			// period without float rounding drift. dx ends in [0, period), and the next step shifts
			// it up by whole periods to at least one width, so ticks start off the right edge and
			// scroll in continuously.
			decimal period = (decimal)(gap * 5);
			decimal timeOffset = -Control.TimeOffset * (decimal)Speed;
			var dx = (float)(timeOffset - Math.Floor(timeOffset / period) * period);
			while (dx < bounds.Width)
				dx += (float)period;
			using (var pen = new Pen(Color.FromArgb(40, Color.DimGray)))
			{
				using (var hpen = new Pen(Color.FromArgb(70, Color.DimGray)))
				{
					int n = 0;
					// Ticks step leftward by gap from Left+dx. Every fifth one, starting with the
					// first, uses the darker pen, and since dx is reduced modulo five gaps the
					// major ticks keep their spacing while scrolling. With NoniusSpeed 12 the
					// period is 60.
					for (float x = bounds.Left + dx; x >= bounds.Left; x -= gap)
					{
						if ((n % 5) == 0)
						{
							g.DrawLine(hpen, x, bounds.Top, x, bounds.Bottom);
						}
						else
						{
							g.DrawLine(pen, x, bounds.Top, x, bounds.Bottom);
						}
						n++;
					}
				}
			}
		}
		void DrawHeadline(Graphics g, Rectangle bounds, System.Drawing.Font fnt, string name)
		{
			using (var brush = new System.Drawing.SolidBrush(System.Drawing.Color.DimGray))
			{
				// The headline is drawn in dim grey just inside the top-left corner of the padded
				// area.
				g.DrawString(name, fnt, brush, bounds.X + 2, bounds.Y + 1);
			}
		}

		/// <summary>
		/// One chart sample holding a single value A.
		/// </summary>
		public class Item
		{
			public Item()
			{
			}
			public Item(float a)
			{
				A = a;
			}

			public float A { get; set; }
		}
	}
}
