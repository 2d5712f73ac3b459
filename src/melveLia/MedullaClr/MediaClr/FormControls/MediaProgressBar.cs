/*
 * Draws a progress strip that paints only in Marquee style: a tiled, slanted knob texture is
 * shifted a little further on each tick of updateTimer, so the pattern appears to move. Style,
 * knob size and spacing feed both the texture built in CreateMarqueeTexture and the offset
 * computed in DrawMarqueeStyle. The timer is started and stopped only through UpdateTechnics,
 * which the Style setter and EndInit call. Between BeginInit and EndInit the Initialized flag is
 * false, so the property setters store values without repainting or touching the timer, and
 * EndInit then applies the final style once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.FormControls
    {
    public partial class MediaProgressBar : UserControl, ISupportInitialize
        {
        /// <summary>
        /// Has an empty body, yet Dispose still calls it before disposing components.
        /// </summary>
        private void PrivateDispose ()
            {
            }


        /// <summary>
        /// Starts true, so a control created in code reacts to property changes at once; only
        /// ISupportInitialize.BeginInit clears it.
        /// </summary>
        private bool Initialized = true;

        /// <summary>
        /// User painting with double buffering keeps the marquee from flickering on every 50 ms
        /// timer invalidate.
        /// </summary>
        public MediaProgressBar ()
            {
            this.InitializeComponent ();
            //
            this.SetStyle (ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle (ControlStyles.UserPaint, true);
            this.SetStyle (ControlStyles.ResizeRedraw, true);
            this.SetStyle (ControlStyles.OptimizedDoubleBuffer, true);
            }

        void ISupportInitialize.BeginInit ()
            {
            // Makes the setters only store values while designer code assigns properties in bulk,
            // with no repaint and no timer change.
            this.Initialized = false;
            }

        void ISupportInitialize.EndInit ()
            {
            this.Initialized = true;
            // At design time the timer stays stopped, so the marquee does not animate in the
            // designer; the Style setter follows the same rule.
            if (!this.DesignMode)
                {
                this.UpdateTechnics ();
                }
            }


        /// <summary>
        /// Counts timer ticks in Marquee style; DrawMarqueeStyle reduces it with a modulo, so only
        /// its remainder matters.
        /// </summary>
        private int MarqueeCount = 0;

        [Category ("Visual")]
        [Browsable (true)]
        [DefaultValue (typeof (ProgressBarStyle),"Blocks")]
        public ProgressBarStyle Style
            {
            get
                {
                return this.mStyle;
                }
            set
                {
                // Re-assigning the current style returns early, so it neither restarts the timer
                // nor repaints.
                if (this.mStyle != value)
                    {
                    this.mStyle = value;
                    //
                    if (this.Initialized)
                        {
                        if (!this.DesignMode)
                            {
                            this.UpdateTechnics ();
                            }
                        this.Invalidate ();
                        }
                    }
                }
            }
        /// <summary>
        /// Defaults to Blocks, the zero value of ProgressBarStyle, which matches the DefaultValue
        /// attribute; no timer runs until Marquee is chosen.
        /// </summary>
        private ProgressBarStyle mStyle;

        [Category ("Visual")]
        [DefaultValue (20)]
        public int MarqueeKnobSize
            {
            get
                {
                return this.mMarqueeKnobSize;
                }
            set
                {
                // Values below 2 are raised to 2, so the tile width stays positive and the modulo
                // in DrawMarqueeStyle never divides by zero.
                value = Math.Max (2, value);
                //
                if (this.mMarqueeKnobSize != value)
                    {
                    this.mMarqueeKnobSize = value;
                    //
                    if (this.Initialized)
                        {
                        this.Invalidate ();
                        }
                    }
                }
            }
        private int mMarqueeKnobSize = 20;

        [Category ("Visual")]
        [DefaultValue (10)]
        public int MarqueeKnobSpacing
            {
            get
                {
                return this.mMarqueeKnobSpacing;
                }
            set
                {
                // Uses the same lower bound as the knob size, so the smallest tile is 2 + 2 = 4
                // pixels wide.
                value = Math.Max (2, value);
                //
                if (this.mMarqueeKnobSpacing != value)
                    {
                    this.mMarqueeKnobSpacing = value;
                    //
                    if (this.Initialized)
                        {
                        this.Invalidate ();
                        }
                    }
                }
            }
        private int mMarqueeKnobSpacing = 10;


        /// <summary>
        /// The timer runs only in Marquee style; stopping first means a style change never leaves a
        /// second start pending.
        /// </summary>
        private void UpdateTechnics ()
            {
            this.updateTimer.Stop ();
            //
            switch (this.Style)
                {
                case ProgressBarStyle.Blocks:
                case ProgressBarStyle.Continuous:
                    break;
                case ProgressBarStyle.Marquee:
                    this.updateTimer.Start ();
                    break;
                default:
                    break;
                }
            }

        /// <summary>
        /// Builds one tile for a TextureBrush. The passed size gives the extent across the strip,
        /// and the extent along it is replaced by knob plus spacing. The caller owns and disposes
        /// the returned bitmap.
        /// </summary>
        private Image CreateMarqueeTexture (bool asHorizontal, Size sz)
            {
            if (asHorizontal)
                {
                // Horizontal tiles are one knob plus one gap wide, for example 20 + 10 = 30 pixels
                // with the defaults.
                sz.Width = this.MarqueeKnobSize + this.MarqueeKnobSpacing;
                }
            else
                {
                sz.Height = this.MarqueeKnobSize + this.MarqueeKnobSpacing;
                }
            //
            Bitmap bmp = new Bitmap (sz.Width, sz.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            //
            using (Graphics g = Graphics.FromImage (bmp))
                {
                // Clears the tile to transparent, so only the knob is drawn in ForeColor.
                using (Brush b = new SolidBrush (Color.Transparent))
                    {
                    g.FillRectangle (b, 0, 0, bmp.Width, bmp.Height);
                    }
                //
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                //
                Point[] pp = null;
                if (asHorizontal)
                    {
                    // Slants the knob into a parallelogram; at a height of 20 the top edge sits 5
                    // pixels to the right of the bottom edge.
                    int shiftX = sz.Height / 4;
                    // Points run top-left, top-right, bottom-right, bottom-left; the bottom edge
                    // uses Height - 1 so it stays inside the bitmap.
                    pp = new Point[]
                        {
                        new Point (shiftX, 0),
                        new Point (this.MarqueeKnobSize + shiftX, 0),
                        new Point (this.MarqueeKnobSize, sz.Height - 1),
                        new Point (0, sz.Height - 1)
                        };
                    }
                // Only the horizontal branch assigns points, so a vertical tile is returned fully
                // transparent.
                if (pp != null)
                    {
                    using (Brush b = new SolidBrush (this.ForeColor))
                        {
                        g.FillPolygon (b, pp);
                        }
                    }
                }
            //
            return bmp;
            }

        /// <summary>
        /// Recreates the texture and brush on every paint, so a change to ForeColor, knob size,
        /// spacing or client size shows on the next paint without any cached state.
        /// </summary>
        private void DrawMarqueeStyle (Graphics g)
            {
            Rectangle rc = this.ClientRectangle;
            //
            bool asHorizontal = true;
            //
            using (Image tex = CreateMarqueeTexture (asHorizontal, rc.Size))
            using (TextureBrush br = new TextureBrush (tex, System.Drawing.Drawing2D.WrapMode.Tile))
                {
                Rectangle rectFill = rc;
                //
                int shiftPositionX = (this.MarqueeCount % (this.MarqueeKnobSize + this.MarqueeKnobSpacing)) * 3;
                if (asHorizontal)
                    {
                    br.TranslateTransform (shiftPositionX, 0);
                    }
                else
                    {
                    br.TranslateTransform (0, shiftPositionX);
                    }
                //
                g.FillRectangle (br, rectFill);
                }
            }

        /// <summary>
        /// Blocks and Continuous draw nothing here, so only Marquee shows any content.
        /// </summary>
        protected override void OnPaint (PaintEventArgs e)
            {
            switch (this.Style)
                {
                case ProgressBarStyle.Blocks:
                case ProgressBarStyle.Continuous:
                    break;
                case ProgressBarStyle.Marquee:
                    this.DrawMarqueeStyle (e.Graphics);
                    break;
                }
            }


        /// <summary>
        /// While the control is disabled or hidden, the counter stops and no repaint is requested,
        /// though the timer keeps ticking.
        /// </summary>
        private void updateTimer_Tick (object sender, EventArgs e)
            {
            if (this.Enabled && this.Visible)
                {
                switch (this.Style)
                    {
                    case ProgressBarStyle.Blocks:
                    case ProgressBarStyle.Continuous:
                        break;
                    case ProgressBarStyle.Marquee:
                        this.MarqueeCount++;
                        // Resets to zero after the counter passes int.MaxValue and wraps negative,
                        // keeping the modulo offset non-negative.
                        if (this.MarqueeCount < 0)
                            {
                            this.MarqueeCount = 0;
                            }
                        //
                        this.Invalidate ();
                        break;
                    default:
                        break;
                    }
                }
            }


        /// <summary>
        /// PrivateDispose and the disposal of components run only for explicit disposal with
        /// components set; base disposal runs in every case.
        /// </summary>
        protected override void Dispose (bool disposing)
            {
            if (disposing && (this.components != null))
                {
                this.PrivateDispose ();
                this.components.Dispose ();
                }
            base.Dispose (disposing);
            }
        }
    }
