/*
 * Shows a Mercalli media service's suppression state as an 11-value series of frame motion around
 * the current time position, measured against the service's suppression limits. The service's
 * media, time-position, pathology and suppress-enabled events each rerun UpdateAmature directly,
 * while initialized and outside the designer. When any frame in the window reaches its limit, the
 * gauge status becomes Warn, and the Warning event fires whenever that state changes. Clicking
 * toggles suppression on the service, and the gauge's Enabled state follows it.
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
	public class AmatureFlightSuppressControl : System.Windows.Forms.UserControl, ISupportInitialize
	{
		private System.ComponentModel.IContainer components;
		private melveLia.MercalliUI.FlighAmatureControl flighAmatureControl;
		
		//external
		private MercalliMediaServiceComponent mService = null;
		
		private bool Initialized = true;

		[
		Description("Shows the Warning-Status"),
		]
		public event CancelEventHandler Warning;

		/// <summary>
		/// Cancel means "no warning"; the event is raised only when that flag changes, starting
		/// from true.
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

		private bool LastWarning = true;

		public AmatureFlightSuppressControl()
		{
			InitializeComponent();
			// Replaces the designer's fixed label with the localized title; with no Mode to
			// switch, the title is set once here rather than in EndInit.
			flighAmatureControl.LabelText = Localize.Title_Suppress_95C2EB058FC9474DB94931CCB274B1EE;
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
						mService.SuppressEnabledChanged -= new EventHandler(mService_SuppressEnabledChanged);
					}

					mService = value;

					if (mService != null)
					{
						mService.MediaChanged += new EventHandler(mService_MediaChanged);
						mService.TimePositionChanged += new EventHandler(mService_TimePositionChanged);
						mService.PathologyChanged += new EventHandler(mService_PathologyChanged);
						mService.SuppressEnabledChanged += new EventHandler(mService_SuppressEnabledChanged);
					}
				}
			}
		}

		private void mService_SuppressEnabledChanged(object sender, EventArgs e)
		{
			if (Initialized && !DesignMode)
			{
				UpdateAmature();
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
				UpdateAmature();
			}
		}

		protected override void OnClick(EventArgs e)
		{
			MedullaClr.Medulla.VerboseEvent("AmatureFlightSuppressControl::OnClick");

			if (Service != null)
			{
		    	Service.SetSuppressEnabled(!Service.SuppressEnabled);
			}
		}

		private void SetStatus(FlighAmatureStatus status)
		{
			flighAmatureControl.Status = status;
			OnWarning(new CancelEventArgs(status != FlighAmatureStatus.Warn));
		}

		/// <summary>
		/// update amature and visible- status
		/// </summary>
		private void UpdateAmature()
		{
			// When Service is null the method returns before touching the gauge, so Enabled keeps
			// its last value.
			bool SuppressEnabled = true;

			if  (Service == null)
			{
				return;
			}

			SuppressEnabled = Service.SuppressEnabled;

			MercalliPathology Pathology = Service.Pathology;
			// A window needs suppression on and a pathology of more than two entries; otherwise
			// the series is cleared, ParamA is 0 and status is Normal.
			if (SuppressEnabled && Pathology != null && Pathology.Count > 2)
			{
				SuppressionLimitsInfo slInfo = Service.GetSuppressionLimitsInfo();	
				// Center of the window; slots before frame 0 or past the last frame info are
				// skipped and stay 0.
				int frameIndex = Pathology.IndexNearTime(Service.TimePosition);
				DeshakeFrameInfo[] frameInfos = Pathology.FrameInfos;

				int DataCount = 11;
				float XTranslate = slInfo.XTranslate;
				float YTranslate = slInfo.YTranslate;
				float ZRotation = slInfo.ZRotation;

				float[] DataArr = new float[DataCount];
				float Max = 0.0f;

		    	// The X and Y limits are lowered by one with a floor of 1, e.g. 20 becomes 19 and
		    	// 1.5 becomes 1; the Z limit is used as given.
		    	XTranslate = Math.Max(1.0f, XTranslate - 1.0f);
		    	YTranslate = Math.Max(1.0f, YTranslate - 1.0f);

				for(int i = 0; i < DataCount; i++)
				{
					// DataCount / 2 is 5, so slot i covers frame frameIndex − 5 + i and slot 5 is
					// the current frame.
					int index = frameIndex + i - DataCount / 2;
					if (index >= 0 && index < frameInfos.Length)
					{
						DeshakeFrameInfo	frameInfo = frameInfos[index];

		    			float tx = Math.Abs(frameInfo.XTranslate) / XTranslate;
		    			float ty = Math.Abs(frameInfo.YTranslate) / YTranslate;
		    			float rz = Math.Abs(frameInfo.ZRotation) / ZRotation;

		    			// Translation ratios feed both the series and Max, while rotation feeds
		    			// only Max. For example, a limit of 21 becomes 20, so an XTranslate of −10
		    			// gives tx 0.5, and with ty 0.2 the slot holds ln(1 + 1.7 × 0.5) = ln 1.85
		    			// ≈ 0.62.
		    			float value = Math.Max(tx, ty);
				    	if (value > Max) Max = value;
				    	if (rz > Max) Max = rz;

				    	DataArr[i] =  (float)Math.Log(1.0f + 1.7f * value);
					}
				}

				flighAmatureControl.Param1D = DataArr;
				flighAmatureControl.ParamA = Max;
				// Max ≥ 1 means some frame in the window reached a limit, which turns the status
				// to Warn.
				SetStatus((Max >= 1.0)?(FlighAmatureStatus.Warn):(FlighAmatureStatus.Normal));
			}
			else
			{
				flighAmatureControl.Param1D = null;
				flighAmatureControl.ParamA = 0.0f;
				SetStatus(FlighAmatureStatus.Normal);
			}

			// The gauge's Enabled state mirrors suppression on the service.
			flighAmatureControl.Enabled = SuppressEnabled;
		}

		private void flighAmatureControl_Click(object sender, EventArgs e)
		{
			MedullaClr.Medulla.VerboseEvent("AmatureFlightSuppressControl::flighAmatureControl_Click");

			if (Service != null)
			{
		    	Service.SetSuppressEnabled(!Service.SuppressEnabled);
			}
		}
		
#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.flighAmatureControl = new melveLia.MercalliUI.FlighAmatureControl();
			this.SuspendLayout();
			// 
			// flighAmatureControl
			// 
			this.flighAmatureControl.AmatureType = melveLia.MercalliUI.FlighAmatureType.Suppress;
			this.flighAmatureControl.BackColor = System.Drawing.Color.Transparent;
			this.flighAmatureControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flighAmatureControl.GlassGlossBounds = new System.Drawing.Rectangle(0, -90, 900, 800);
			this.flighAmatureControl.LabelText = "Suppress";
			this.flighAmatureControl.Location = new System.Drawing.Point(0, 0);
			this.flighAmatureControl.Name = "flighAmatureControl";
			this.flighAmatureControl.Param1D = new float[] {
        0.1F,
        0.5F,
        1,
        0.9F,
        0.7F};
			this.flighAmatureControl.Size = new System.Drawing.Size(150, 150);
			this.flighAmatureControl.SymbolFillColor = System.Drawing.Color.MediumSlateBlue;
			this.flighAmatureControl.Symmetric = false;
			this.flighAmatureControl.TabIndex = 0;
			this.flighAmatureControl.Click += new System.EventHandler(this.flighAmatureControl_Click);
			// 
			// AmatureFlightSuppressControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.flighAmatureControl);
			this.Name = "DeshakeFlightSuppressAmatureControl";
			this.ResumeLayout(false);

		}
#endregion
	}
}
