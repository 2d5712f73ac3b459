/*
 * A property page for one experimental option, the 10-bit shadow video flag, kept as two
 * snapshots. OriginOptions holds the service value read at Setup, and CurrOptions follows the
 * checkbox. Setup loads both snapshots from the linked MercalliService and shows OriginOptions.
 * User clicks copy the checkbox into CurrOptions, Undo puts OriginOptions back on the checkbox,
 * and Apply writes CurrOptions to the service. MercalliService must be linked before Setup for its
 * value to load, and Apply requires it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MercalliUI
{
#region PropPageCustomOptions
	public partial class PropPageCustomOptions : UserControl, ISupportInitialize, IPropertryPage
	{
#region COptions
		private class COptions
		{
		#region Members
			public bool	ShadowVideoYUV10Bit = false;
		#endregion
		}
#endregion
	
#region Members
		private	readonly COptions	OriginOptions = new COptions();
		private readonly COptions	CurrOptions = new COptions();
		/// <summary>
		/// This is a counter rather than a flag so that nested guards stay active until the
		/// outermost one exits. For example, Undo and SetControls each raise it. While it is
		/// nonzero, CheckBox_CheckedChanged ignores changes made by code.
		/// </summary>
		private int					DisableNotifyCount = 0;
		private MercalliMediaServiceComponent
									mMercalliService = null; 
#endregion
	
#region Methods
		public PropPageCustomOptions()
		{
			InitializeComponent();
			Text = "*** Experimental ***";
		}
		
		private void PrvDispose()
		{
			// This only drops the reference, since the setter just assigns the field.
			MercalliService = null;
		}
#endregion

#region ISupportInitialize
		public void BeginInit()
		{
		}
		
		public void EndInit()
		{}
#endregion

#region Properties
		[Category("Linking")]
		public	MercalliMediaServiceComponent MercalliService
		{
			get { return mMercalliService; }
			
			set
			{
				if (mMercalliService != value)
				{
					mMercalliService = value;
				}
			}
		}
		
		public  bool ShadowVideoYUV10Bit_Visible
		{
			get { return shadowVideo10bitCheckBox.Visible; }
			set { shadowVideo10bitCheckBox.Visible = value; }
		}
#endregion

#region IPropertryPage		
		/// <summary>
		/// Always false, whatever CurrOptions holds, so the page never reports edits or undo
		/// support.
		/// </summary>
		public	bool Modified
		{ get { return false; } }
		
		public	bool UndoAble
		{ get { return false; }	}
		
		public	void Setup()
		{
			try
			{
				unchecked {DisableNotifyCount++;};
				if (!DesignMode)
				{
					LocalizeText();

					// With no linked service, the checkbox shows the COptions default, which is
					// unchecked.
					if (MercalliService != null)
						BuildOriginOptions();

					SetControls(OriginOptions);
				}
			}
			finally		{unchecked {DisableNotifyCount--;}}
		}

		public	void Undo()
		{
			try
			{
				unchecked {DisableNotifyCount++;};
				SetControls(OriginOptions);
				// The guard stopped the handler from running, so CurrOptions is synced from the
				// control here.
				ReadControlOptions(CurrOptions);
			}
			finally		{unchecked {DisableNotifyCount--;}}
		}
		
		public	bool Apply()
		{
			// This always reports success and writes CurrOptions even when it matches
			// OriginOptions.
			this.ApplyOptions(CurrOptions);
			return true;
		}
#endregion

#region Operators
		private	void LocalizeText()
		{
			shadowVideo10bitCheckBox.Text = "10Bit - CMOS Shadow Video";
			toolTip1.SetToolTip(this.shadowVideo10bitCheckBox, "If this option is activated, the intermediate video needed for\r\nthe extended CMOS correction is rendered with 10bit instead of 8bit.\r\n\r\nNote:\r\nWith 10bit more hard disk space is needed and the preview in the\r\nprogram does not run smoothly in some cases.\r\n");
		}

		private	void BuildOriginOptions()
		{
			// Both snapshots start equal, so an Apply without user changes writes back the
			// service's own value.
			ReadServiceOptions(OriginOptions);
			ReadServiceOptions(CurrOptions);
		}

		private	void ReadServiceOptions(COptions options)
		{
			options.ShadowVideoYUV10Bit = MercalliService.ShadowVideoYUV10Bit;
		}
			
		private	void ReadControlOptions(COptions options)
		{
			options.ShadowVideoYUV10Bit = this.shadowVideo10bitCheckBox.Checked;
		}

		private	void SetControls(COptions options)
		{
			try
			{
				unchecked {DisableNotifyCount++;};
				this.shadowVideo10bitCheckBox.Checked = options.ShadowVideoYUV10Bit;
			}
			finally		{unchecked {DisableNotifyCount--;};}
		}
		
		private	void ApplyOptions(COptions options)
		{
			try
			{
				unchecked {DisableNotifyCount++;};
				MercalliService.ShadowVideoYUV10Bit = options.ShadowVideoYUV10Bit;
			}
			finally		{unchecked {DisableNotifyCount--;}}
		}
#endregion

#region Notifications
		private void CheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Skip changes made by SetControls and similar guarded code, so only real user clicks
			// update CurrOptions.
			if (DisableNotifyCount != 0)	return;
			
			ReadControlOptions(this.CurrOptions);
		}
#endregion

#region Implementation
		protected override void	Dispose(bool disposing)
		{
			// Release the service link before the designer components and the base control.
			if (disposing)	PrvDispose();
			if(disposing && (components != null)) components.Dispose();

			base.Dispose(disposing);
		}
#endregion

#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer	components = null;
																	  
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.shadowVideo10bitCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
			this.kryptonPanel1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// kryptonPanel1
			// 
			this.kryptonPanel1.AutoSize = true;
			this.kryptonPanel1.Controls.Add(this.tableLayoutPanel1);
			this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
			this.kryptonPanel1.Name = "kryptonPanel1";
			this.kryptonPanel1.Size = new System.Drawing.Size(317, 363);
			this.kryptonPanel1.TabIndex = 2;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.shadowVideo10bitCheckBox, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(317, 363);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// shadowVideo10bitCheckBox
			// 
			this.shadowVideo10bitCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.shadowVideo10bitCheckBox.Location = new System.Drawing.Point(3, 3);
			this.shadowVideo10bitCheckBox.Name = "shadowVideo10bitCheckBox";
			this.shadowVideo10bitCheckBox.Size = new System.Drawing.Size(192, 21);
			this.shadowVideo10bitCheckBox.TabIndex = 0;
			this.shadowVideo10bitCheckBox.Values.Text = "10Bit - CMOS Shadow Video";
			this.shadowVideo10bitCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 500000;
			this.toolTip1.InitialDelay = 500;
			this.toolTip1.ReshowDelay = 100;
			// 
			// PropPageCustomOptions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.kryptonPanel1);
			this.Name = "PropPageCustomOptions";
			this.Size = new System.Drawing.Size(317, 363);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
			this.kryptonPanel1.ResumeLayout(false);
			this.kryptonPanel1.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox shadowVideo10bitCheckBox;
		private System.Windows.Forms.ToolTip toolTip1;
#endregion
	}
#endregion
}
