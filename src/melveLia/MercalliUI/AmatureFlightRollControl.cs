/*
 * Drives a roll-style FlighAmatureControl from the Z rotation reported by a linked
 * MercalliMediaServiceComponent, and lets a click toggle Z-rotation smoothing on the service.
 * Setting Service subscribes to the media, time-position, pathology and smoothing-enabled events.
 * Once initialization has ended, and outside the designer, each event calls UpdateAmature to
 * reread the current frame's rotation. The gauge is enabled only while smoothing is on. Its
 * rotation parameters drop to zero when smoothing is off or no frame info exists. Disposal clears
 * Service to detach the handlers.
 */
using System;

namespace melveLia.MercalliUI
{
	public class AmatureFlightRollControl : System.Windows.Forms.UserControl, System.ComponentModel.ISupportInitialize
	{
		private melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliMediaServiceComponent mService = null;
		private System.ComponentModel.IContainer components = null;
		private melveLia.MercalliUI.FlighAmatureControl flighAmatureControl;
		/// <summary>
		/// Starts true so a control built without BeginInit responds to service events immediately;
		/// it is false only between BeginInit and EndInit.
		/// </summary>
		bool Initialized = true;

		public AmatureFlightRollControl()
		{
			InitializeComponent();
		}

		private void PrvDispose()
		{
			this.Service = null;	// remove event handler to mService
		}

		void System.ComponentModel.ISupportInitialize.BeginInit()
		{
			this.Initialized = false;
		}

		void System.ComponentModel.ISupportInitialize.EndInit()
		{
			this.Initialized = true;
			// Updates skipped during initialization are made up here.
			if (!this.DesignMode)
			{
				this.UpdateAmature();
			}
		}

		[System.ComponentModel.Category("Linking")]
		[System.ComponentModel.DefaultValue(typeof(melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliMediaServiceComponent), "null")]
		public melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliMediaServiceComponent Service
		{
			set
			{
				// Equal values are ignored so the four handlers are never attached twice; the old
				// service is unhooked before the new one is stored.
				if (mService != value)
				{
					if (mService != null)
					{
						mService.MediaChanged -= new System.EventHandler(this.mService_MediaChanged);
						mService.ZRotationSmoothingEnabledChanged -= new System.EventHandler(this.mService_ZRotationSmoothingEnabledChanged);
						mService.TimePositionChanged -= new System.EventHandler(this.mService_TimePositionChanged);
						mService.PathologyChanged -= new System.EventHandler(this.mService_PathologyChanged);
					}
					mService = value;
					if (mService != null)
					{
						mService.MediaChanged += new System.EventHandler(this.mService_MediaChanged);
						mService.ZRotationSmoothingEnabledChanged += new System.EventHandler(this.mService_ZRotationSmoothingEnabledChanged);
						mService.TimePositionChanged += new System.EventHandler(this.mService_TimePositionChanged);
						mService.PathologyChanged += new System.EventHandler(this.mService_PathologyChanged);
					}					
				}
			}
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return mService;
			}
		}
	
		private void mService_PathologyChanged(object sender, System.EventArgs e)
		{
			if(this.Initialized && !this.DesignMode)
			{
				this.UpdateAmature();
			}
		}

		private void mService_TimePositionChanged(object sender, System.EventArgs e)
		{
			if(this.Initialized && !this.DesignMode)
			{
				this.UpdateAmature();
			}
		}

		private void mService_ZRotationSmoothingEnabledChanged(object sender, System.EventArgs e)
		{
			if(this.Initialized && !this.DesignMode)
			{
				this.UpdateAmature();
			}
		}

		private void mService_MediaChanged(object sender, System.EventArgs e)
		{
			if(this.Initialized && !this.DesignMode)
			{
				this.UpdateAmature();
			}
		}

		/// <summary>
		/// Only the service's flag is toggled here; the gauge changes when the service raises
		/// ZRotationSmoothingEnabledChanged, which this control handles.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			melveLia.MedullaClr.Medulla.VerboseEvent("AmatureFlightRollControl::OnClick");
			if(this.Service != null)
				this.Service.SetZRotationSmoothingEnabled(!this.Service.ZRotationSmoothingEnabled);
			base.OnClick (e);
		}

		private void UpdateAmature()
		{
			Boolean ZRotationSmoothingEnabled = true;
			// With no service, the gauge keeps its previous parameters and Enabled state.
			if(this.Service == null)
				return;
			ZRotationSmoothingEnabled = this.Service.ZRotationSmoothingEnabled;
			melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.DeshakeFrameInfo deshakeFrameInfo = this.Service.GetCurrentDeshakeFrameInfo();
			if(deshakeFrameInfo != null && ZRotationSmoothingEnabled)
			{
				// Multiplying by 180/π turns the radian value into degrees for A; B applies a
				// signed logarithm to the degree value and scales it by 40: for ZRotation = 0.1, A
				// ≈ 5.73 and B = 40 × ln(1 + 5.73) ≈ 76.2.
				this.flighAmatureControl.RotationAParam = deshakeFrameInfo.ZRotation * (180/(float)System.Math.PI);
				this.flighAmatureControl.RotationBParam = (System.Math.Sign(deshakeFrameInfo.ZRotation) * 40 * (float)System.Math.Log(1 + (180/(float)System.Math.PI) * System.Math.Abs(deshakeFrameInfo.ZRotation)));
			}
			else
			{
				this.flighAmatureControl.RotationAParam = 0;
				this.flighAmatureControl.RotationBParam = 0;
			}
			// Set whether or not frame info was found, so the gauge shows as disabled whenever
			// smoothing is off.
			this.flighAmatureControl.Enabled = ZRotationSmoothingEnabled;
		}

		/// <summary>
		/// Handles clicks on the docked child gauge, which fills this control, by toggling
		/// smoothing on the service the same way OnClick does.
		/// </summary>
		private void flighAmatureControl_Click(object sender, System.EventArgs e)
		{
			melveLia.MedullaClr.Medulla.VerboseEvent("AmatureFlightRollControl::flighAmatureControl_Click");
			if(this.Service != null)
				this.Service.SetZRotationSmoothingEnabled(!this.Service.ZRotationSmoothingEnabled);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // Detaches the service's event handlers before the designer components are
                // released.
                this.PrvDispose();
			}
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmatureFlightRollControl));
			this.flighAmatureControl = new melveLia.MercalliUI.FlighAmatureControl();
			this.SuspendLayout();
			// 
			// flighAmatureControl
			// 
			this.flighAmatureControl.AmatureType = melveLia.MercalliUI.FlighAmatureType.Roll;
			this.flighAmatureControl.BackColor = System.Drawing.Color.Transparent;
			this.flighAmatureControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flighAmatureControl.GlassGlossBounds = new System.Drawing.Rectangle(0, -90, 900, 800);
			this.flighAmatureControl.LabelText = null;
			this.flighAmatureControl.Location = new System.Drawing.Point(0, 0);
			this.flighAmatureControl.Name = "flighAmatureControl";
			this.flighAmatureControl.Param1D = new float[] {
        0F,
        0F,
        0F,
        0F,
        0F};
			this.flighAmatureControl.Param2D = new System.Drawing.PointF[] {
        ((System.Drawing.PointF)(resources.GetObject("flighAmatureControl.Param2D"))),
        ((System.Drawing.PointF)(resources.GetObject("flighAmatureControl.Param2D1"))),
        ((System.Drawing.PointF)(resources.GetObject("flighAmatureControl.Param2D2"))),
        ((System.Drawing.PointF)(resources.GetObject("flighAmatureControl.Param2D3"))),
        ((System.Drawing.PointF)(resources.GetObject("flighAmatureControl.Param2D4")))};
			this.flighAmatureControl.Size = new System.Drawing.Size(150, 150);
			this.flighAmatureControl.Click += new System.EventHandler(this.flighAmatureControl_Click);
			this.flighAmatureControl.TabIndex = 0;
			// 
			// AnalysisFlightRollAmatureControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.flighAmatureControl);
			this.Name = "AnalysisFlightRollAmatureControl";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
