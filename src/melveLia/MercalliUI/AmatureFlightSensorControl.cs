/*
 * Drives an embedded FlighAmatureControl gauge with rolling-shutter data from a Mercalli media
 * service in one of three modes: the Sensor gauge with translation and error (0), a
 * rolling-shutter visual frame with its trajectory (1), or a trajectory with Z rotation (2).
 * Service events only invalidate the gauge. Values are written by UpdateAmature, which runs in
 * EndInit and whenever the gauge raises RequestProperty. Mode 0 also derives a warning status,
 * which is forwarded through the Warning event only when it changes. A click toggles
 * rolling-shutter compensation on the service in every mode, and the gauge's Enabled state follows
 * that setting.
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
	public class AmatureFlightSensorControl : System.Windows.Forms.UserControl, ISupportInitialize
	{
		private System.ComponentModel.IContainer components;
		private melveLia.MercalliUI.FlighAmatureControl flighAmatureControl;
		
		/// <summary>
		/// Cached on MediaChanged only; UpdateAmature resets the gauge while this is null or its
		/// size is 0×0.
		/// </summary>
		private VideoStreamInfo VideoStreamInf = null;
		
		//external
		private MercalliMediaServiceComponent mService = null;
		/// <summary>
		/// 0, 1 and 2 select the Sensor, CmosMap and Vibrations gauge types in EndInit and the
		/// matching blocks in UpdateAmature.
		/// </summary>
		private int mMode = 0;
		
		private bool Initialized = true;

		[
		Description("Shows the Warning-Status"),
		]
		public event CancelEventHandler Warning;

		/// <summary>
		/// Cancel carries "no warning": SetStatus passes true for any status but Warn. The event
		/// fires only when that flag differs from the last one, so a sequence Normal, Warn, Warn,
		/// Normal raises it twice.
		/// </summary>
		public virtual void OnWarning(CancelEventArgs e)
		{
			if (LastWarning != e.Cancel)
			{
				LastWarning = e.Cancel;

				if (Warning != null)
				{
					Warning(this, e);
				}
			}
		}

		/// <summary>
		/// Starts true (no warning), so an initial Normal status raises nothing and the first Warn
		/// does.
		/// </summary>
		private bool LastWarning = true;

		public AmatureFlightSensorControl()
		{
			InitializeComponent();
		}

		private void PrvDispose()
		{
			Service = null;
			// Clearing the event drops all Warning subscribers along with the service hookup.
			Warning = null;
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
						flighAmatureControl.LabelText = Localize.Title_CmosSensor_9C94C85A6EC143C2B67E972E03958341;
						flighAmatureControl.AmatureType = FlighAmatureType.Sensor;
						break;
					}

					case 1:
					{
						flighAmatureControl.LabelText = Localize.Title_CmosMap_2CEE4400CA4147299D5F22D3749E1841;
						// Each mode sets its own gauge type.
						flighAmatureControl.AmatureType = FlighAmatureType.CmosMap;
						break;
					}

					case 2:
					{
						flighAmatureControl.LabelText = Localize.Standard_Vibrations_D43817F6B1A6429BAA912F72D18D9E7D;
						flighAmatureControl.AmatureType = FlighAmatureType.Vibrations;
						break;
					}
				}
				
				// Pulls the current values right away so the gauge matches the service without
				// waiting for a repaint request.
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
				if (mService != value)
				{
					if (mService != null)
					{
						mService.MediaChanged -= new EventHandler(mService_MediaChanged);
						mService.TimePositionChanged -= new EventHandler(mService_TimePositionChanged);
						mService.RollingShutterCompenstationEnabledChanged -= new EventHandler(mService_RollingShutterCompenstationEnabledChanged);
						mService.RollingShutterModeChanged -= new EventHandler(mService_RollingShutterModeChanged);
					}

					mService = value;

					if (mService != null)
					{
						mService.MediaChanged += new EventHandler(mService_MediaChanged);
						mService.TimePositionChanged += new EventHandler(mService_TimePositionChanged);
						mService.RollingShutterCompenstationEnabledChanged += new EventHandler(mService_RollingShutterCompenstationEnabledChanged);
						mService.RollingShutterModeChanged += new EventHandler(mService_RollingShutterModeChanged);
					}
				}
			}
		}

		/// <summary>
		/// Rolling-shutter changes only repaint; the new values come from UpdateAmature when the
		/// gauge raises RequestProperty.
		/// </summary>
		private void mService_RollingShutterModeChanged(object sender, EventArgs e)
		{
			if (Initialized && !DesignMode)
			{
				Invalidate();
			}
		}

		private void mService_RollingShutterCompenstationEnabledChanged(object sender, EventArgs e)
		{
			if (Initialized && !DesignMode)
			{
				Invalidate();
			}
		}

		private void mService_TimePositionChanged(object sender, EventArgs e)
		{
			if (Initialized && !DesignMode)
			{
				Invalidate();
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

				Invalidate();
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

					// Inside a BeginInit/EndInit bracket the value is only stored; otherwise
					// EndInit is replayed to switch the title and gauge type and refresh the
					// values.
					if (Initialized)
					{
						((ISupportInitialize)this).EndInit();
						Invalidate();
					}
				}
			}
		}

		protected override void OnClick(EventArgs e)
		{
			MedullaClr.Medulla.VerboseEvent("AmatureFlightSensorControl::OnClick");

			if (Service != null)
			{
		    	// Toggles compensation regardless of Mode.
		    	Service.SetRollingShutterCompenstationEnabled(!Service.RollingShutterCompenstationEnabled);
			}

			base.OnClick (e);
		}

		/// <summary>
		/// Hides Control.Invalidate for calls made inside this class, so Mode and the service
		/// handlers repaint the inner gauge rather than this control.
		/// </summary>
		private void Invalidate()
		{
			flighAmatureControl.Invalidate();
		}

		private void SetStatus(FlighAmatureStatus status)
		{
			flighAmatureControl.Status = status;
			// Normal and Active map to Cancel = true and Warn to Cancel = false, which OnWarning
			// turns into an event raised only on change.
			OnWarning(new CancelEventArgs(status != FlighAmatureStatus.Warn));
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

			// Any exception from the service calls is logged through DebugException, and the gauge
			// keeps whatever values were set before the throw.
			try
			{
				bool RsEnabled = Service.RollingShutterCompenstationEnabled;
				DeshakeFrameInfo frameInfo = Service.GetCurrentDeshakeFrameInfo();
				UnjelloFrameInfo unjInfo = null;

			    // Every mode needs a frame, compensation switched on and a non-zero stream size;
			    // failing any of these clears every gauge value, image and map in the else branch.
			    if (frameInfo != null && RsEnabled && VideoStreamInf != null && VideoStreamInf.Size != Size.Empty)
			    {
			    	if (Mode == 0)
			    	{
			    		// Unjello data is requested only for rolling-shutter modes other than RS
			    		// and Disabled; for those two, unjInfo stays null.
			    		if (Service.RollingShutterMode != MercalliParam.RollingShutter_RS && Service.RollingShutterMode != MercalliParam.RollingShutter_Disabled)
			    		{
		    				unjInfo = Service.GetUnjelloFrameInfo();
				    	}
				    	
				    	if (unjInfo == null)
				    	{
				    		flighAmatureControl.ParamMapUX = null;
				    		flighAmatureControl.ParamMapUY = null;
				    		flighAmatureControl.ParamMapVX = null;
				    		flighAmatureControl.ParamMapVY = null;
							// Without map data the sensor translation is compressed as sign × 0.5
							// × ln(1 + 17|t|); for t = 0.1 that is 0.5 × ln 2.7 ≈ 0.50.
							flighAmatureControl.TranslateXParam =  Math.Sign(frameInfo.RSTranslateX) * 0.5f * (float)Math.Log(1.0f + 17.0f * Math.Abs(frameInfo.RSTranslateX));
							flighAmatureControl.TranslateYParam =  Math.Sign(frameInfo.RSTranslateY) * 0.5f * (float)Math.Log(1.0f + 17.0f * Math.Abs(frameInfo.RSTranslateY));
				    	}
				    	else
				    	{
				    		flighAmatureControl.ParamMapUX = unjInfo.MapUX;
				    		flighAmatureControl.ParamMapUY = unjInfo.MapUY;
				    		flighAmatureControl.ParamMapVX = unjInfo.MapVX;
				    		flighAmatureControl.ParamMapVY = unjInfo.MapVY;
				    		
				    		if (VideoStreamInf != null)
				    		{
								// With map data the translation is scaled linearly by the frame
								// size in hundredths, e.g. 0.5 on a frame 1920 wide gives 0.5 ×
								// 1920 × 0.01 = 9.6.
								flighAmatureControl.TranslateXParam = frameInfo.RSTranslateX * VideoStreamInf.Size.Width * 0.01f;
								flighAmatureControl.TranslateYParam = frameInfo.RSTranslateY * VideoStreamInf.Size.Height * 0.01f;
				    		}
				    	}
						
						// Error is scaled by the frame height before log compression. ParamA is
						// 0.4 × ln(RSSpeed), which is 0 at speed 1 and 0.4 at speed e.
						flighAmatureControl.ErrorParam = 0.075f * (float)Math.Log(1.0f + frameInfo.RSError * VideoStreamInf.Size.Height);
			    		flighAmatureControl.ParamA = 0.4f * (float)Math.Log(frameInfo.RSSpeed);
			    		// Status, and with it the Warning event, is derived only here in Mode 0
			    		// and in the reset branch; an RSError above 3000 means Warn.
			    		SetStatus((frameInfo.RSError > 3000.0f)?(FlighAmatureStatus.Warn):(FlighAmatureStatus.Normal));
			    		// Mode 0 shows no image, so an image left over from Mode 1 is cleared.
			    		flighAmatureControl.ImageA = null;
			    	}

			    	if (Mode == 1)
			    	{
			    		// Under plain RS mode, Mode 1 shows no image.
			    		if (Service.RollingShutterMode != MercalliParam.RollingShutter_RS)
			    		{
							// The frame is requested at a quarter of this control's size, while
							// ImageASize is set to the control size less 4 and 8 pixels, e.g. a
							// control of 200×160 requests 50×40 and sets 196×152.
							Size ImageSize = new Size(this.Width / 4, this.Height / 4);
							Image img = Service.GetRollingShutterVisualFrame(ImageSize, Service.TimeCodePosition);
							flighAmatureControl.ImageASize = new Size(this.Width - 4, this.Height - 8);
			    			flighAmatureControl.ImageA = img;
				    		// RS is already excluded by the outer test, so this only skips
				    		// Disabled.
				    		if (Service.RollingShutterMode != MercalliParam.RollingShutter_RS && Service.RollingShutterMode != MercalliParam.RollingShutter_Disabled)
				    		{
			    				unjInfo = Service.GetUnjelloFrameInfo();
					    	}

					    	if (unjInfo == null)
					    	{
					    		flighAmatureControl.ParamMapUX = null;
					    		flighAmatureControl.ParamMapUY = null;
					    	}
					    	else
					    	{
					    		// Mode 1 uses the trajectory series rather than the UV maps used
					    		// in Mode 0.
					    		flighAmatureControl.ParamMapUX = unjInfo.TrajTx;
					    		flighAmatureControl.ParamMapUY = unjInfo.TrajTy;
					    	}
			    		}
			    		else
			    		{
			    			flighAmatureControl.ImageA = null;
			    		}
			      	}
					
			    	if (Mode == 2)
			    	{
			    		if (Service.RollingShutterMode != MercalliParam.RollingShutter_RS && Service.RollingShutterMode != MercalliParam.RollingShutter_Disabled)
			    		{
		    				unjInfo = Service.GetUnjelloFrameInfo();
				    	}

				      if (unjInfo == null)
			    	  {
				    	flighAmatureControl.ParamMapUX = null;
				    	flighAmatureControl.ParamMapUY = null;
				    	flighAmatureControl.ParamMapUZ = null;
				      }
				      else
				      {
				    	// Mode 2 adds the Z-rotation trajectory through ParamMapUZ.
				    	flighAmatureControl.ParamMapUX = unjInfo.TrajTx;
				    	flighAmatureControl.ParamMapUY = unjInfo.TrajTy;
				    	flighAmatureControl.ParamMapUZ = unjInfo.TrajRz;
				      }
			    	}
			    }
			    else
			    {
				    flighAmatureControl.ParamMapUX = null;
				    flighAmatureControl.ParamMapUY = null;
				    flighAmatureControl.ParamMapVX = null;
				    flighAmatureControl.ParamMapVY = null;
				    flighAmatureControl.ParamMapUZ = null;
				    flighAmatureControl.ImageA = null;
			    	flighAmatureControl.TranslateXParam = 0.0f;
			    	flighAmatureControl.TranslateYParam = 0.0f;
			    	flighAmatureControl.ErrorParam = 0.0f;
			    	flighAmatureControl.ParamA = 0.0f;
			    	SetStatus(FlighAmatureStatus.Normal);
			    }

			    // Enabled follows the compensation setting in every mode and is assigned only when
			    // it changes.
			    if (flighAmatureControl.Enabled != RsEnabled)
			    {
			    	flighAmatureControl.Enabled = RsEnabled;
			    }
			}
			catch(Exception e)
			{
				MedullaClr.Medulla.DebugException(e);
			}
		}

		private void flighAmatureControl_Click(object sender, EventArgs e)
		{
			MedullaClr.Medulla.VerboseEvent("AmatureFlightSensorControl::flighAmatureControl_Click");

			if (Service != null)
			{
		    	Service.SetRollingShutterCompenstationEnabled(!Service.RollingShutterCompenstationEnabled);
			}
		}

		private void flighAmatureControl_RequestProperty(object sender, EventArgs e)
		{
			// Apart from EndInit, this is the only caller of UpdateAmature, so the gauge's
			// RequestProperty decides when service changes become gauge values.
			UpdateAmature();
		}
		
#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmatureFlightSensorControl));
			this.flighAmatureControl = new melveLia.MercalliUI.FlighAmatureControl();
			this.SuspendLayout();
			// 
			// flighAmatureControl
			// 
			this.flighAmatureControl.AmatureType = melveLia.MercalliUI.FlighAmatureType.Sensor;
			this.flighAmatureControl.BackColor = System.Drawing.Color.Transparent;
			this.flighAmatureControl.DigitHeight = 0.125F;
			this.flighAmatureControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flighAmatureControl.GlassGlossBounds = new System.Drawing.Rectangle(0, -90, 900, 800);
			this.flighAmatureControl.LabelText = "CMOS-Sensor";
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
			this.flighAmatureControl.Status = melveLia.MercalliUI.FlighAmatureStatus.Active;
			this.flighAmatureControl.SymbolFillColor = System.Drawing.Color.RoyalBlue;
			this.flighAmatureControl.SymbolHairLineColor = System.Drawing.Color.LightSteelBlue;
			this.flighAmatureControl.Symmetric = false;
			this.flighAmatureControl.TabIndex = 0;
			this.flighAmatureControl.Click += new System.EventHandler(this.flighAmatureControl_Click);
			this.flighAmatureControl.RequestProperty += new System.EventHandler(this.flighAmatureControl_RequestProperty);
			// 
			// AmatureFlightSensorControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.flighAmatureControl);
			this.Name = "AmatureFlightSensorControl";
			this.ResumeLayout(false);

		}
#endregion
	}
}
