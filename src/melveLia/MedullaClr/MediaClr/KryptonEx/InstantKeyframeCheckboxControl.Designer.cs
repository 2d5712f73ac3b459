namespace melveLia.MedullaClr.MediaClr.KryptonEx {
    partial class InstantKeyframeCheckboxControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.resetButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.instantKeyframeGadget = new melveLia.MedullaClr.MediaClr.Krypton.InstantKeyframeGadgetControl();
            this.checkBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.instantKeyframeGadget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.resetButton, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.instantKeyframeGadget, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBox, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(229, 67);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // resetButton
            // 
            this.resetButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.resetButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.resetButton.CanFocus = false;
            this.resetButton.Location = new System.Drawing.Point(1, 6);
            this.resetButton.Margin = new System.Windows.Forms.Padding(0);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(22, 26);
            this.resetButton.TabIndex = 4;
            this.resetButton.Values.Image = global::melveLia.MedullaClr.MediaClr.KryptonEx.Properties.Resources.Flat_Clear_s12;
            this.resetButton.Values.Text = "";
            this.resetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // instantKeyframeGadget
            // 
            this.instantKeyframeGadget.AutoSize = true;
            this.instantKeyframeGadget.Dock = System.Windows.Forms.DockStyle.Top;
            this.instantKeyframeGadget.Location = new System.Drawing.Point(129, 4);
            this.instantKeyframeGadget.MinimumSize = new System.Drawing.Size(96, 31);
            this.instantKeyframeGadget.Name = "instantKeyframeGadget";
            this.instantKeyframeGadget.Size = new System.Drawing.Size(96, 31);
            this.instantKeyframeGadget.TabIndex = 0;
            // 
            // checkBox
            // 
            this.checkBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox.Location = new System.Drawing.Point(26, 41);
            this.checkBox.Name = "checkBox";
            this.checkBox.Size = new System.Drawing.Size(97, 22);
            this.checkBox.TabIndex = 5;
            this.checkBox.Values.Text = "CheckBox";
            this.checkBox.Click += new System.EventHandler(this.CheckBox_Click);
            // 
            // InstantKeyframeCheckboxControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.Name = "InstantKeyframeCheckboxControl";
            this.Size = new System.Drawing.Size(229, 67);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.instantKeyframeGadget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private melveLia.MedullaClr.MediaClr.Krypton.InstantKeyframeGadgetControl instantKeyframeGadget;
        private ComponentFactory.Krypton.Toolkit.KryptonButton resetButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBox;
    }
}
