/*
 * Drives a G-force style FlighAmatureControl from the deshake data of a linked
 * MercalliMediaServiceComponent. Setting Service subscribes to the service's media, time-position
 * and pathology events. Once initialization has ended, and outside the designer, each of these
 * events recomputes the gauge in UpdateAmature. The media event also caches the stream's
 * VideoStreamInfo, whose frame size scales the translation between frames, so the gauge reads zero
 * until a media change has been seen. Disposal clears Service to detach the handlers.
 */
using System;
using melveLia.MedullaClr.MediaClr;

namespace melveLia.MercalliUI
{
	public class AmatureFlightGForceControl : System.Windows.Forms.UserControl, System.ComponentModel.ISupportInitialize
	{
		/// <summary>
		/// Cached on MediaChanged and kept as it was when the new media is null; UpdateAmature
		/// needs it for the frame width and height.
		/// </summary>
		private VideoStreamInfo VideoStreamInf = null;
		private melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliMediaServiceComponent mService = null;
		private System.ComponentModel.IContainer components = null;
		private melveLia.MercalliUI.FlighAmatureControl flighAmatureControl;
		/// <summary>
		/// Starts true so a control created without BeginInit reacts to service events at once;
		/// BeginInit and EndInit bracket setup and suppress updates in between.
		/// </summary>
		bool Initialized = true;

		public AmatureFlightGForceControl()
		{
			this.InitializeComponent();
			this.flighAmatureControl.LabelText = Localize.Title_GForce_6267B0AC8F654E4EB4ABDC8C404E2E48;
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
			// Events raised while Initialized was false were ignored, so the gauge is refreshed
			// once here.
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
				// Skipping an unchanged value keeps handlers from being attached twice; the old
				// service's handlers are removed before the new one is stored, so at most one
				// service drives the control.
				if (this.mService != value)
				{
					if (this.mService != null)
					{
						this.mService.MediaChanged -= new System.EventHandler(this.mService_MediaChanged);
						this.mService.TimePositionChanged -= new System.EventHandler(this.mService_TimePositionChanged);
						this.mService.PathologyChanged -= new System.EventHandler(this.mService_PathologyChanged);
					}
					this.mService = value;
					if (this.mService != null)
					{
						this.mService.MediaChanged += new System.EventHandler(this.mService_MediaChanged);
						this.mService.TimePositionChanged += new System.EventHandler(this.mService_TimePositionChanged);
						this.mService.PathologyChanged += new System.EventHandler(this.mService_PathologyChanged);
					}
				}
			}
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return this.mService;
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
		private void mService_MediaChanged(object sender, System.EventArgs e)
		{
			if(this.Initialized && !this.DesignMode)
			{
				if(this.Service != null && this.Service.Media != null)
				{
					// Only refreshed here, so the previous stream's size stays in use if the
					// service reports no media.
					this.VideoStreamInf = this.Service.Media.VideoStreamInf;
				}
				this.UpdateAmature();
			}
		}

		private void UpdateAmature()
		{
			if(this.Service == null)
				return;
			melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.DeshakeFrameInfo currentDeshakeFrameInfo = this.Service.GetCurrentDeshakeFrameInfo();
			melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.DeshakeFrameInfo predDeshakeFrameInfo = this.Service.GetPredDeshakeFrameInfo();
			// Both the current and previous frame info and a non-empty frame size are required;
			// otherwise both parameters fall back to zero.
			if( (currentDeshakeFrameInfo != null) &&
				(predDeshakeFrameInfo != null) && 
				(this.VideoStreamInf != null) && (this.VideoStreamInf.Size != System.Drawing.Size.Empty))
			{
				float dXTranslate = currentDeshakeFrameInfo.XTranslate - predDeshakeFrameInfo.XTranslate;
				float dYTranslate = currentDeshakeFrameInfo.YTranslate - predDeshakeFrameInfo.YTranslate;
				// The shift between the two frames is taken relative to the frame size and then
				// compressed logarithmically with its sign kept: a 96-pixel shift in a 1920-wide
				// frame gives 96/1920 = 0.05, 1 + 23 × 0.05 = 2.15, ln 2.15 ≈ 0.77.
				this.flighAmatureControl.TranslateXParam = System.Math.Sign(dXTranslate) * (float)System.Math.Log(1 + 23 * System.Math.Abs(dXTranslate / this.VideoStreamInf.Size.Width));
				this.flighAmatureControl.TranslateYParam = System.Math.Sign(dYTranslate) * (float)System.Math.Log(1 + 23 * System.Math.Abs(dYTranslate / this.VideoStreamInf.Size.Height));
			}
			else
			{
				this.flighAmatureControl.TranslateXParam = 0;
				this.flighAmatureControl.TranslateYParam = 0;
			}
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // Unlinks the service first so its event delegates no longer reference this
                // control.
                this.PrvDispose();
			}
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.flighAmatureControl = new melveLia.MercalliUI.FlighAmatureControl();
			this.SuspendLayout();
			// 
			// flighAmatureControl
			// 
			this.flighAmatureControl.AmatureType = melveLia.MercalliUI.FlighAmatureType.GForce;
			this.flighAmatureControl.BackColor = System.Drawing.Color.Transparent;
			this.flighAmatureControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flighAmatureControl.GlassGlossBounds = new System.Drawing.Rectangle(0, -90, 900, 800);
			this.flighAmatureControl.LabelText = "G-Force";
			this.flighAmatureControl.Location = new System.Drawing.Point(0, 0);
			this.flighAmatureControl.Name = "flighAmatureControl";
			this.flighAmatureControl.Size = new System.Drawing.Size(150, 150);
			this.flighAmatureControl.SymbolFillColor = System.Drawing.Color.Red;
			this.flighAmatureControl.SymbolHairLineColor = System.Drawing.Color.Goldenrod;
			this.flighAmatureControl.Symmetric = false;
			this.flighAmatureControl.TabIndex = 0;
			this.flighAmatureControl.TranslateXParam = 0.2F;
			this.flighAmatureControl.TranslateYParam = -0.6F;
			// 
			// DeshakeFlightGForceAmatureControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.flighAmatureControl);
			this.Name = "DeshakeFlightGForceAmatureControl";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
