/*
 * Groups a row of flight gauges into one control that shares one media service and one colour
 * scheme. The Service setter fans a single service reference out to every child gauge. EndInit
 * subscribes to the global palette change and applies the current colours once, and each later
 * palette change reapplies them. Disposal reverses both: it unsubscribes from the palette event
 * and clears the service. If EndInit is never called, the control keeps its designer colours and
 * never follows the palette.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using System.Drawing;

namespace melveLia.MercalliUI
{
	/// <summary>
	/// Strip of eight gauges in one table row; the Service set here is handed on to every gauge,
	/// and the back colour follows the global Krypton palette.
	/// </summary>
	public class AmaturesTableControl : System.Windows.Forms.UserControl, System.ComponentModel.ISupportInitialize
	{
		/// <summary>
		/// Starts null and is read by the setter's change check, so the first non-null assignment
		/// always reaches the gauges.
		/// </summary>
		private MercalliMediaServiceComponent mService = null;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private AmatureFlightRollControl amatureFlightRoll;
		private AmatureFlightPlaneControl amatureFlightPlane;
		private AmatureFlightPlaneControl amatureFlightTilt;
		private AmatureFlightGForceControl amatureFlightGForce;
		private AmatureFlightSuppressControl amatureFlightSuppress;
		private AmatureFlightSensorControl amatureFlightSensor;
		private AmatureFlightSensorControl amatureFlightSensorCmosMap;
		private AmatureFlightSensorControl amatureFlightSensorVibrations;

		public AmaturesTableControl()
		{
			this.InitializeComponent();
		}

		private void PrvDispose()
		{
			// Must detach from the static event, or the palette manager keeps this control alive
			// after disposal.
			KryptonManager.GlobalPaletteChanged -= new EventHandler(this.KryptonManager_GlobalPaletteChanged);
			// Setting null passes null to every gauge, so each one drops its service event
			// handlers.
			this.Service = null;	// remove event handler to mService
		}

		/// <summary>
		/// Nothing is deferred here; all setup waits for EndInit.
		/// </summary>
		public void BeginInit()
		{
		}

		public void EndInit()
		{
			// The palette hookup is skipped at design time so the designer never holds a
			// subscription.
			if (!base.DesignMode && !melveLia.MedullaClr.Medulla.IsInDesigner)
			{
				KryptonManager.GlobalPaletteChanged += new EventHandler(this.KryptonManager_GlobalPaletteChanged);
				UpdateDesign();
			}
		}

		[System.ComponentModel.Category("Linking")]
		[System.ComponentModel.DefaultValue(typeof(MercalliMediaServiceComponent), "null")]
		public MercalliMediaServiceComponent Service
		{
			set
			{
				// Only a new value is passed on, so setting the same service twice does not touch
				// the gauges.
				if (mService != value)
				{
					mService = value;
					this.amatureFlightRoll.Service = value;
					this.amatureFlightPlane.Service = value;
					this.amatureFlightTilt.Service = value;
					this.amatureFlightGForce.Service = value;
					this.amatureFlightSuppress.Service = value;
					this.amatureFlightSensor.Service = value;
					this.amatureFlightSensorCmosMap.Service = value;			
					this.amatureFlightSensorVibrations.Service = value;	
				}
			}
			[DebuggerStepThrough]
			get
			{
				return mService;
			}
		}

		[System.ComponentModel.Category("Style")]
		[System.ComponentModel.DefaultValue(typeof(Color), "Transparent")]
		new public Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		/// <summary>
		/// Background takes the ribbon group area colour and the foreground takes the pressed
		/// highlight colour from the current palette.
		/// </summary>
		private void UpdateDesign()
		{	
			// The palette is read at call time, so colours go stale unless this runs again on
			// every palette change.
			IPalette colors = KryptonManager.CurrentGlobalPalette;
			Color ribbonColor1 = colors.GetRibbonBackColor3(PaletteRibbonBackStyle.RibbonGroupArea, PaletteState.Normal);
			Color buttonTextColor = colors.GetBackColor1(PaletteBackStyle.ContextMenuItemHighlight, PaletteState.Pressed);
			BackColor = ribbonColor1;
			ForeColor = buttonTextColor;
		}

		private void KryptonManager_GlobalPaletteChanged(object sender, EventArgs e)
		{
			UpdateDesign();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Unsubscribing and clearing the service run only on explicit disposal, not on the
			// finalizer path.
			if( disposing )
			{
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
		/// Eight percent columns that add up to about 100 give each gauge an equal share of the
		/// width. Each gauge's Mode is set between its BeginInit and EndInit, so the Tilt, CmosMap
		/// and Vibrations gauges start in their own mode rather than the default.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.amatureFlightRoll = new melveLia.MercalliUI.AmatureFlightRollControl();
			this.amatureFlightPlane = new melveLia.MercalliUI.AmatureFlightPlaneControl();
			this.amatureFlightTilt = new melveLia.MercalliUI.AmatureFlightPlaneControl();
			this.amatureFlightGForce = new melveLia.MercalliUI.AmatureFlightGForceControl();
			this.amatureFlightSuppress = new melveLia.MercalliUI.AmatureFlightSuppressControl();
			this.amatureFlightSensor = new melveLia.MercalliUI.AmatureFlightSensorControl();
			this.amatureFlightSensorCmosMap = new melveLia.MercalliUI.AmatureFlightSensorControl();
			this.amatureFlightSensorVibrations = new melveLia.MercalliUI.AmatureFlightSensorControl();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.amatureFlightRoll)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.amatureFlightPlane)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.amatureFlightTilt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.amatureFlightGForce)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.amatureFlightSuppress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.amatureFlightSensor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.amatureFlightSensorCmosMap)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.amatureFlightSensorVibrations)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.AutoSize = true;
			this.tableLayoutPanel.ColumnCount = 8;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.50062F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.50063F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.50063F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.50063F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.50063F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.50063F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.50063F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.49563F));
			this.tableLayoutPanel.Controls.Add(this.amatureFlightRoll, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.amatureFlightPlane, 1, 0);
			this.tableLayoutPanel.Controls.Add(this.amatureFlightTilt, 2, 0);
			this.tableLayoutPanel.Controls.Add(this.amatureFlightGForce, 3, 0);
			this.tableLayoutPanel.Controls.Add(this.amatureFlightSuppress, 4, 0);
			this.tableLayoutPanel.Controls.Add(this.amatureFlightSensor, 5, 0);
			this.tableLayoutPanel.Controls.Add(this.amatureFlightSensorCmosMap, 6, 0);
			this.tableLayoutPanel.Controls.Add(this.amatureFlightSensorVibrations, 7, 0);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 1;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(826, 104);
			this.tableLayoutPanel.TabIndex = 0;
			// 
			// amatureFlightRoll
			// 
			this.amatureFlightRoll.BackColor = System.Drawing.Color.Transparent;
			this.amatureFlightRoll.Dock = System.Windows.Forms.DockStyle.Fill;
			this.amatureFlightRoll.Location = new System.Drawing.Point(0, 0);
			this.amatureFlightRoll.Margin = new System.Windows.Forms.Padding(0);
			this.amatureFlightRoll.Name = "amatureFlightRoll";
			this.amatureFlightRoll.Size = new System.Drawing.Size(103, 104);
			this.amatureFlightRoll.TabIndex = 1;
			// 
			// amatureFlightPlane
			// 
			this.amatureFlightPlane.BackColor = System.Drawing.Color.Transparent;
			this.amatureFlightPlane.Dock = System.Windows.Forms.DockStyle.Fill;
			this.amatureFlightPlane.Location = new System.Drawing.Point(104, 1);
			this.amatureFlightPlane.Margin = new System.Windows.Forms.Padding(1);
			this.amatureFlightPlane.Name = "amatureFlightPlane";
			this.amatureFlightPlane.Size = new System.Drawing.Size(101, 102);
			this.amatureFlightPlane.TabIndex = 0;
			// 
			// amatureFlightTilt
			// 
			this.amatureFlightTilt.BackColor = System.Drawing.Color.Transparent;
			this.amatureFlightTilt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.amatureFlightTilt.Location = new System.Drawing.Point(207, 1);
			this.amatureFlightTilt.Margin = new System.Windows.Forms.Padding(1);
			this.amatureFlightTilt.Mode = 1;
			this.amatureFlightTilt.Name = "amatureFlightTilt";
			this.amatureFlightTilt.Size = new System.Drawing.Size(101, 102);
			this.amatureFlightTilt.TabIndex = 4;
			// 
			// amatureFlightGForce
			// 
			this.amatureFlightGForce.BackColor = System.Drawing.Color.Transparent;
			this.amatureFlightGForce.Dock = System.Windows.Forms.DockStyle.Fill;
			this.amatureFlightGForce.Location = new System.Drawing.Point(310, 1);
			this.amatureFlightGForce.Margin = new System.Windows.Forms.Padding(1);
			this.amatureFlightGForce.Name = "amatureFlightGForce";
			this.amatureFlightGForce.Size = new System.Drawing.Size(101, 102);
			this.amatureFlightGForce.TabIndex = 5;
			// 
			// amatureFlightSuppress
			// 
			this.amatureFlightSuppress.BackColor = System.Drawing.Color.Transparent;
			this.amatureFlightSuppress.Dock = System.Windows.Forms.DockStyle.Fill;
			this.amatureFlightSuppress.Location = new System.Drawing.Point(413, 1);
			this.amatureFlightSuppress.Margin = new System.Windows.Forms.Padding(1);
			this.amatureFlightSuppress.Name = "amatureFlightSuppress";
			this.amatureFlightSuppress.Size = new System.Drawing.Size(101, 102);
			this.amatureFlightSuppress.TabIndex = 3;
			// 
			// amatureFlightSensor
			// 
			this.amatureFlightSensor.BackColor = System.Drawing.Color.Transparent;
			this.amatureFlightSensor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.amatureFlightSensor.Location = new System.Drawing.Point(516, 1);
			this.amatureFlightSensor.Margin = new System.Windows.Forms.Padding(1);
			this.amatureFlightSensor.Name = "amatureFlightSensor";
			this.amatureFlightSensor.Size = new System.Drawing.Size(101, 102);
			this.amatureFlightSensor.TabIndex = 2;
			// 
			// amatureFlightSensorCmosMap
			// 
			this.amatureFlightSensorCmosMap.BackColor = System.Drawing.Color.Transparent;
			this.amatureFlightSensorCmosMap.Dock = System.Windows.Forms.DockStyle.Fill;
			this.amatureFlightSensorCmosMap.Location = new System.Drawing.Point(619, 1);
			this.amatureFlightSensorCmosMap.Margin = new System.Windows.Forms.Padding(1);
			this.amatureFlightSensorCmosMap.Mode = 1;
			this.amatureFlightSensorCmosMap.Name = "amatureFlightSensorCmosMap";
			this.amatureFlightSensorCmosMap.Size = new System.Drawing.Size(101, 102);
			this.amatureFlightSensorCmosMap.TabIndex = 6;
			// 
			// amatureFlightSensorVibrations
			// 
			this.amatureFlightSensorVibrations.BackColor = System.Drawing.Color.Transparent;
			this.amatureFlightSensorVibrations.Dock = System.Windows.Forms.DockStyle.Fill;
			this.amatureFlightSensorVibrations.Location = new System.Drawing.Point(722, 1);
			this.amatureFlightSensorVibrations.Margin = new System.Windows.Forms.Padding(1);
			this.amatureFlightSensorVibrations.Mode = 2;
			this.amatureFlightSensorVibrations.Name = "amatureFlightSensorVibrations";
			this.amatureFlightSensorVibrations.Size = new System.Drawing.Size(103, 102);
			this.amatureFlightSensorVibrations.TabIndex = 7;
			// 
			// AmaturesTableControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(101F, 101F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.tableLayoutPanel);
			this.Name = "AmaturesTableControl";
			this.Size = new System.Drawing.Size(826, 104);
			this.tableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.amatureFlightRoll)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.amatureFlightPlane)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.amatureFlightTilt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.amatureFlightGForce)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.amatureFlightSuppress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.amatureFlightSensor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.amatureFlightSensorCmosMap)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.amatureFlightSensorVibrations)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
