namespace melveLia.MercalliUI
{
    partial class GroupOptionStabilizeCompactControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private OptionCheckboxControl optionRollingShutterCheckbox;
        private OptionCameraIntrinsicMenuButtonControl optionCameraIntrinsicMenuButton;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge2;
        private OptionCheckButtonControl optionCameraSmoothCheckbox;
        private OptionProfileMenuButtonControl optionProfileMenuButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton defishSwitchButton;
        private System.Windows.Forms.ToolTip toolTip1;
        private OptionRollingShutterMenuButtonControl optionRollingShutterMenuButton;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge3;
        private StabQBalanceControl stabQBalance;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.optionCameraSmoothCheckbox = new melveLia.MercalliUI.OptionCheckButtonControl();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.optionRollingShutterCheckbox = new melveLia.MercalliUI.OptionCheckboxControl();
            this.optionRollingShutterMenuButton = new melveLia.MercalliUI.OptionRollingShutterMenuButtonControl();
            this.kryptonBorderEdge2 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.optionProfileMenuButton = new melveLia.MercalliUI.OptionProfileMenuButtonControl();
            this.optionCameraIntrinsicMenuButton = new melveLia.MercalliUI.OptionCameraIntrinsicMenuButtonControl();
            this.defishSwitchButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.kryptonBorderEdge3 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.stabQBalance = new melveLia.MercalliUI.StabQBalanceControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionCameraSmoothCheckbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionRollingShutterCheckbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionRollingShutterMenuButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionProfileMenuButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionCameraIntrinsicMenuButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stabQBalance)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.optionCameraSmoothCheckbox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.kryptonBorderEdge1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.optionRollingShutterCheckbox, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.optionRollingShutterMenuButton, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.kryptonBorderEdge2, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.optionProfileMenuButton, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.optionCameraIntrinsicMenuButton, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.defishSwitchButton, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.kryptonBorderEdge3, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.stabQBalance, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(510, 62);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // optionCameraSmoothCheckbox
            // 
            this.optionCameraSmoothCheckbox.AutoSize = true;
            this.optionCameraSmoothCheckbox.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.optionCameraSmoothCheckbox.CheckedNormalBackColor = System.Drawing.Color.Empty;
            this.optionCameraSmoothCheckbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionCameraSmoothCheckbox.ForcedActivationEnabled = true;
            this.optionCameraSmoothCheckbox.ImageSmall = global::melveLia.MercalliUI.Properties.Resources.Flat_Stabilize_s32;
            this.optionCameraSmoothCheckbox.ImageLarge = global::melveLia.MercalliUI.Properties.Resources.Flat_Stabilize_s48;
            this.optionCameraSmoothCheckbox.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.optionCameraSmoothCheckbox.Location = new System.Drawing.Point(3, 3);
            this.optionCameraSmoothCheckbox.Name = "optionCameraSmoothCheckbox";
            this.optionCameraSmoothCheckbox.Option = melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.SettingsOption.CameraSmoothEnabled;
            this.tableLayoutPanel1.SetRowSpan(this.optionCameraSmoothCheckbox, 2);
            this.optionCameraSmoothCheckbox.Size = new System.Drawing.Size(58, 68);
            this.optionCameraSmoothCheckbox.TabIndex = 8;
            this.optionCameraSmoothCheckbox.Text = "Stabilize";
            this.optionCameraSmoothCheckbox.Click += new System.EventHandler(this.optionCameraSmoothCheckbox_Click);
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(67, 3);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tableLayoutPanel1.SetRowSpan(this.kryptonBorderEdge1, 2);
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(4, 68);
            this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // optionRollingShutterCheckbox
            // 
            this.optionRollingShutterCheckbox.AutoSize = true;
            this.optionRollingShutterCheckbox.Dock = System.Windows.Forms.DockStyle.Top;
            this.optionRollingShutterCheckbox.Location = new System.Drawing.Point(387, 2);
            this.optionRollingShutterCheckbox.Margin = new System.Windows.Forms.Padding(8, 2, 2, 2);
            this.optionRollingShutterCheckbox.Name = "optionRollingShutterCheckbox";
            this.optionRollingShutterCheckbox.Option = melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.SettingsOption.RollingShutterCompenstationEnabled;
            this.optionRollingShutterCheckbox.Size = new System.Drawing.Size(122, 21);
            this.optionRollingShutterCheckbox.TabIndex = 1;
            // 
            // optionRollingShutterMenuButton
            // 
            this.optionRollingShutterMenuButton.AutoSize = true;
            this.optionRollingShutterMenuButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.optionRollingShutterMenuButton.Location = new System.Drawing.Point(382, 34);
            this.optionRollingShutterMenuButton.MenuItemModifyFont = null;
            this.optionRollingShutterMenuButton.Name = "optionRollingShutterMenuButton";
            this.optionRollingShutterMenuButton.Size = new System.Drawing.Size(126, 25);
            this.optionRollingShutterMenuButton.TabIndex = 14;
            // 
            // kryptonBorderEdge2
            // 
            this.kryptonBorderEdge2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonBorderEdge2.Location = new System.Drawing.Point(181, 3);
            this.kryptonBorderEdge2.Name = "kryptonBorderEdge2";
            this.kryptonBorderEdge2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tableLayoutPanel1.SetRowSpan(this.kryptonBorderEdge2, 2);
            this.kryptonBorderEdge2.Size = new System.Drawing.Size(4, 68);
            this.kryptonBorderEdge2.Text = "kryptonBorderEdge2";
            // 
            // optionProfileMenuButton
            // 
            this.optionProfileMenuButton.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.optionProfileMenuButton, 2);
            this.optionProfileMenuButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.optionProfileMenuButton.Location = new System.Drawing.Point(191, 3);
            this.optionProfileMenuButton.MenuItemModifyFont = null;
            this.optionProfileMenuButton.Name = "optionProfileMenuButton";
            this.optionProfileMenuButton.Size = new System.Drawing.Size(175, 25);
            this.optionProfileMenuButton.TabIndex = 0;
            // 
            // optionCameraIntrinsicMenuButton
            // 
            this.optionCameraIntrinsicMenuButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.optionCameraIntrinsicMenuButton.ExtraIntrinsics = null;
            this.optionCameraIntrinsicMenuButton.Location = new System.Drawing.Point(213, 34);
            this.optionCameraIntrinsicMenuButton.MenuItemModifyFont = null;
            this.optionCameraIntrinsicMenuButton.Name = "optionCameraIntrinsicMenuButton";
            this.optionCameraIntrinsicMenuButton.Propose = melveLia.MercalliUI.OptionCameraIntrinsicMenuButtonControl.ProposeMode.Both;
            this.optionCameraIntrinsicMenuButton.Size = new System.Drawing.Size(153, 25);
            this.optionCameraIntrinsicMenuButton.TabIndex = 4;
            this.optionCameraIntrinsicMenuButton.CustomClicked += new System.EventHandler(this.optionCameraIntrinsicMenuButton_CustomClicked);
            // 
            // defishSwitchButton
            // 
            this.defishSwitchButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.defishSwitchButton.CanFocus = false;
            this.defishSwitchButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.defishSwitchButton.Location = new System.Drawing.Point(188, 31);
            this.defishSwitchButton.Margin = new System.Windows.Forms.Padding(0);
            this.defishSwitchButton.Name = "defishSwitchButton";
            this.defishSwitchButton.Size = new System.Drawing.Size(22, 43);
            this.defishSwitchButton.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-1, -12, -1, -12);
            this.defishSwitchButton.TabIndex = 13;
            this.defishSwitchButton.Values.Image = global::melveLia.MercalliUI.Properties.Resources.Flat_fisheye_s16;
            this.defishSwitchButton.Values.Text = "";
            this.defishSwitchButton.Click += new System.EventHandler(this.defishSwitchButton_Click);
            // 
            // kryptonBorderEdge3
            // 
            this.kryptonBorderEdge3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonBorderEdge3.Location = new System.Drawing.Point(372, 3);
            this.kryptonBorderEdge3.Name = "kryptonBorderEdge3";
            this.kryptonBorderEdge3.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tableLayoutPanel1.SetRowSpan(this.kryptonBorderEdge3, 2);
            this.kryptonBorderEdge3.Size = new System.Drawing.Size(4, 68);
            this.kryptonBorderEdge3.Text = "kryptonBorderEdge3";
            // 
            // stabQBalance
            // 
            this.stabQBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stabQBalance.Location = new System.Drawing.Point(77, 3);
            this.stabQBalance.MaximumSize = new System.Drawing.Size(123, 62);
            this.stabQBalance.Name = "stabQBalance";
            this.tableLayoutPanel1.SetRowSpan(this.stabQBalance, 2);
            this.stabQBalance.Size = new System.Drawing.Size(98, 62);
            this.stabQBalance.TabIndex = 17;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ShowAlways = true;
            // 
            // GroupOptionStabilizeCompactControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(101F, 101F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "GroupOptionStabilizeCompactControl";
            this.Size = new System.Drawing.Size(510, 62);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionCameraSmoothCheckbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionRollingShutterCheckbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionRollingShutterMenuButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionProfileMenuButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionCameraIntrinsicMenuButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stabQBalance)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
