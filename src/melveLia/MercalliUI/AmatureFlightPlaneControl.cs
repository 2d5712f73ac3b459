/*
 * Drives an embedded FlighAmatureControl gauge from a Mercalli media service, showing either the
 * current deshake frame's translation (Mode 0) or its X/Y/Z rotation (Mode 1). Assigning Service
 * subscribes to its media, time-position and pathology events. Each of those events, when it
 * arrives while initialized and outside the designer, calls UpdateAmature, which reads the current
 * frame info and writes scaled values into the gauge. A BeginInit/EndInit bracket holds back
 * updates until EndInit applies the mode's title and gauge type. In Mode 1 a click toggles
 * rotation smoothing on the service.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

using System.Drawing;

using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;

namespace melveLia.MercalliUI
{
	public class AmatureFlightPlaneControl : System.Windows.Forms.UserControl, ISupportInitialize
	{
		private System.ComponentModel.IContainer components;
		private melveLia.MercalliUI.FlighAmatureControl flighAmatureControl;
		
		/// <summary>
		/// Cached from the service's media on MediaChanged only, so until that event fires after
		/// Service is assigned, UpdateAmature has no stream size and shows zeros.
		/// </summary>
		private VideoStreamInfo VideoStreamInf = null;
		
		//external
		private MercalliMediaServiceComponent mService = null;
		/// <summary>
		/// Any value other than 0 or 1 matches no case in EndInit, UpdateAmature or the click
		/// handlers.
		/// </summary>
		private int mMode = 0;
		
		/// <summary>
		/// Starts true so a control built in code without BeginInit reacts to events at once;
		/// BeginInit clears it and EndInit sets it back.
		/// </summary>
		private bool Initialized = true;
		
		public AmatureFlightPlaneControl()
		{
			InitializeComponent();
		}

		private void PrvDispose()
		{
			// Going through the Service setter unhooks the three event handlers, so the service no
			// longer calls into this disposed control.
			Service = null;
		}

		#region ISupportInitialize

		void ISupportInitialize.BeginInit()
		{
			Initialized = false;
		}

		void ISupportInitialize.EndInit()
		{
			Initialized = true;

			if (!DesignMode)
			{
				//Title
				switch(Mode)
				{
					case 0:
					{
						flighAmatureControl.LabelText = Localize.Title_Shift_9BCC6B86A2934C9EBA524EF184349BDF;
						flighAmatureControl.AmatureType = FlighAmatureType.PlaneTranslation;
						break;
					}

					case 1:
					{
						flighAmatureControl.LabelText = Localize.Title_Tilt_ABCD67947D974589B8D685CE67E629C2;
						// Each mode sets its own gauge type.
						flighAmatureControl.AmatureType = FlighAmatureType.Tilt;
						break;
					}
				}
				
				// Pulls the current frame values right away so the gauge matches the service
				// without waiting for the next event.
				UpdateAmature();
			}
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				PrvDispose();
			}

			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		[
		Category("Linking"),
		DefaultValue(typeof(melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliMediaServiceComponent), "null")
		]
		public melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliMediaServiceComponent Service
		{
			[DebuggerStepThrough]
			get
			{
				return(mService);
			}
			set
			{
				// Assigning the same instance again does nothing, which keeps handlers from being
				// attached twice.
				if (mService != value)
				{
					if (mService != null)
					{
						mService.MediaChanged -= new EventHandler(mService_MediaChanged);
						mService.TimePositionChanged -= new EventHandler(mService_TimePositionChanged);
						mService.PathologyChanged -= new EventHandler(mService_PathologyChanged);
					}

					mService = value;

					if (mService != null)
					{
						mService.MediaChanged += new EventHandler(mService_MediaChanged);
						mService.TimePositionChanged += new EventHandler(mService_TimePositionChanged);
						mService.PathologyChanged += new EventHandler(mService_PathologyChanged);
					}
				}
			}
		}

		private void mService_PathologyChanged(object sender, EventArgs e)
		{
			if (Initialized && !DesignMode)
			{
				UpdateAmature();
			}
		}

		private void mService_TimePositionChanged(object sender, EventArgs e)
		{
			if (Initialized && !DesignMode)
			{
				UpdateAmature();
			}
		}

		private void mService_MediaChanged(object sender, EventArgs e)
		{
			if (Initialized && !DesignMode)
			{
				if (Service != null && Service.Media != null)
				{
					VideoStreamInf = Service.Media.VideoStreamInf;
				}

				UpdateAmature();
			}
		}

		[
		Category("Edit"),
		DefaultValue(0)
		]
		public int Mode
		{
			[DebuggerStepThrough]
			get
			{
				return(mMode);
			}
			set
			{
				if (mMode != value)
				{
					mMode = value;

					// Inside a BeginInit/EndInit bracket the value is only stored and the closing
					// EndInit applies it; otherwise EndInit is replayed to switch the title and
					// gauge type and refresh the values.
					if (Initialized)
					{
						((ISupportInitialize)this).EndInit();
						Invalidate();
					}
				}
			}
		}

		private void ToggleTilt()
		{
			// If either axis is smoothed both are turned off, and only when both are off are both
			// turned on, e.g. X on and Y off becomes both off. Callers check Service for null
			// first.
			bool Enabled = Service.XRotationSmoothingEnabled || Service.YRotationSmoothingEnabled;
			Service.SetXRotationSmoothingEnabled(!Enabled);
			Service.SetYRotationSmoothingEnabled(!Enabled);
		}

		protected override void OnClick(EventArgs e)
		{
			MedullaClr.Medulla.VerboseEvent("AmatureFlightPlaneControl::OnClick");

			if (Service != null)
			{
			    // Only Mode 1 reacts to clicks; clicks on the inner gauge go through
			    // flighAmatureControl_Click with the same switch.
			    switch(Mode)
			    {
			    	case 1:
			    	{
			    		ToggleTilt();
			    		break;
			    	}
			    }
			}

			base.OnClick (e);
		}

		private void flighAmatureControl_Click(object sender, EventArgs e)
		{
			MedullaClr.Medulla.VerboseEvent("AmatureFlightPlaneControls::flighAmatureControl_Click");

			if (Service != null)
			{
			    switch(Mode)
			    {
			    	case 1:
			    	{
			    		ToggleTilt();
			    		break;
			    	}
			    }
			}
		}

		/// <summary>
		/// update amature and visible- status
		/// </summary>
		private void UpdateAmature()
		{
			if  (Service == null)
			{
				return;
			}

			DeshakeFrameInfo frameInfo = Service.GetCurrentDeshakeFrameInfo();

			// A frame and a non-zero stream size are both needed because Mode 0 divides by the
			// frame width and height; otherwise all three gauge values drop to zero.
			if (frameInfo != null && VideoStreamInf != null && VideoStreamInf.Size != Size.Empty)
			{
				switch(Mode)
				{
					case 0:
					{
						// The offset is taken as a fraction of the frame size and compressed
						// logarithmically with its sign kept: a shift of 5% of the width gives
						// ln(1 + 5 × 0.05) = ln 1.25 ≈ 0.22, and a full width gives ln 6 ≈ 1.79.
						flighAmatureControl.TranslateXParam =  Math.Sign(frameInfo.XTranslate) * (float)Math.Log(1.0f + 5.0f * Math.Abs(frameInfo.XTranslate / VideoStreamInf.Size.Width));
						flighAmatureControl.TranslateYParam =  Math.Sign(frameInfo.YTranslate) * (float)Math.Log(1.0f + 5.0f * Math.Abs(frameInfo.YTranslate / VideoStreamInf.Size.Height));
						break;
					}
					
					case 1:
					{
						// Rotations are passed to the gauge unscaled.
						flighAmatureControl.TranslateXParam = frameInfo.XRotation;
						flighAmatureControl.TranslateYParam = frameInfo.YRotation;
						flighAmatureControl.TranslateZParam = frameInfo.ZRotation;
						break;
					}
				}
			}
			else
			{
				flighAmatureControl.TranslateXParam = 0.0f;
				flighAmatureControl.TranslateYParam = 0.0f;
				flighAmatureControl.TranslateZParam = 0.0f;
			}

		    // This runs whether or not values were zeroed above, so in Mode 1 the gauge's Enabled
		    // state always mirrors whether X or Y rotation smoothing is on, the same test
		    // ToggleTilt uses.
		    if (Mode == 1)
		    {
		    	flighAmatureControl.Enabled = Service.XRotationSmoothingEnabled || Service.YRotationSmoothingEnabled;
		    }
		}
		
#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmatureFlightPlaneControl));
			this.flighAmatureControl = new melveLia.MercalliUI.FlighAmatureControl();
			this.SuspendLayout();
			// 
			// flighAmatureControl
			// 
			this.flighAmatureControl.AmatureType = melveLia.MercalliUI.FlighAmatureType.PlaneTranslation;
			this.flighAmatureControl.BackColor = System.Drawing.Color.Transparent;
			this.flighAmatureControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flighAmatureControl.GlassGlossBounds = new System.Drawing.Rectangle(0, -90, 900, 800);
			this.flighAmatureControl.LabelText = "Shift";
			this.flighAmatureControl.Location = new System.Drawing.Point(0, 0);
			this.flighAmatureControl.Name = "flighAmatureControl";
			this.flighAmatureControl.Param1D = new float[] {
        0,
        0,
        0,
        0,
        0};
			this.flighAmatureControl.Param2D = new System.Drawing.PointF[] {
        ((System.Drawing.PointF)(resources.GetObject("flighAmatureControl.Param2D"))),
        ((System.Drawing.PointF)(resources.GetObject("flighAmatureControl.Param2D1"))),
        ((System.Drawing.PointF)(resources.GetObject("flighAmatureControl.Param2D2"))),
        ((System.Drawing.PointF)(resources.GetObject("flighAmatureControl.Param2D3"))),
        ((System.Drawing.PointF)(resources.GetObject("flighAmatureControl.Param2D4")))};
			this.flighAmatureControl.Size = new System.Drawing.Size(150, 150);
			this.flighAmatureControl.SymbolFillColor = System.Drawing.Color.Red;
			this.flighAmatureControl.SymbolHairLineColor = System.Drawing.Color.Navy;
			this.flighAmatureControl.Symmetric = false;
			this.flighAmatureControl.TabIndex = 0;
			this.flighAmatureControl.Click += new System.EventHandler(this.flighAmatureControl_Click);
			// 
			// AmatureFlightPlaneControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.flighAmatureControl);
			this.Name = "AmatureFlightPlaneControl";
			this.ResumeLayout(false);

		}
#endregion
	}
}
