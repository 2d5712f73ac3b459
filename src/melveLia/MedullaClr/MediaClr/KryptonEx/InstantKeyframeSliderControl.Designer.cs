using melveLia.UI.Controls;

namespace melveLia.MedullaClr.MediaClr.KryptonEx {
    partial class InstantKeyframeSliderControl {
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
            this.titleLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericUpDown = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.valueSlider = new melveLia.UI.Controls.ValueSliderControl();
            this.instantKeyframeGadget = new melveLia.MedullaClr.MediaClr.Krypton.InstantKeyframeGadgetControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.valueSlider)).BeginInit();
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
            this.tableLayoutPanel1.Controls.Add(this.titleLabel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.valueSlider, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.instantKeyframeGadget, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(244, 69);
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
            this.resetButton.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = false;
            this.titleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titleLabel.Location = new System.Drawing.Point(26, 4);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(118, 31);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.Values.Text = "Text";
            // 
            // numericUpDown
            // 
            this.numericUpDown.AlwaysActive = false;
            this.numericUpDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.numericUpDown.Location = new System.Drawing.Point(180, 41);
            this.numericUpDown.Minimum = new decimal(new int[] {100, 0, 0, -2147483648});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(60, 24);
            this.numericUpDown.TabIndex = 2;
            this.numericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown.Value = new decimal(new int[] {100, 0, 0, -2147483648});
            this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // valueSlider
            // 
            this.valueSlider.ButtonSize = new System.Drawing.Size(12, 12);
            this.tableLayoutPanel1.SetColumnSpan(this.valueSlider, 2);
            this.valueSlider.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueSlider.LabelText = null;
            this.valueSlider.LabelTextLocation = new System.Drawing.Point(4, 0);
            this.valueSlider.LargeChange = 2D;
            this.valueSlider.Location = new System.Drawing.Point(4, 41);
            this.valueSlider.MinimumSize = new System.Drawing.Size(40, 24);
            this.valueSlider.Name = "valueSlider";
            this.valueSlider.Size = new System.Drawing.Size(140, 24);
            this.valueSlider.SmallChange = 1D;
            this.valueSlider.SmoothScrolling = true;
            this.valueSlider.TabIndex = 3;
            this.valueSlider.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.valueSlider.TickType = melveLia.UI.Controls.ValueSliderControl.TickMode.Both;
            this.valueSlider.TrackBorderColor = System.Drawing.Color.Transparent;
            this.valueSlider.TrackDepth = 4;
            this.valueSlider.TrackFillColor = System.Drawing.Color.DimGray;
            this.valueSlider.TrackInnerImage = null;
            this.valueSlider.TrackInnerStyle = melveLia.UI.Controls.ValueSliderControl.TrackInnerStyleType.Default;
            this.valueSlider.Value = 0D;
            this.valueSlider.ValueChanged += new ValueSliderControl.ValueChangedDelegate(this.valueSlider_ValueChanged);
            // 
            // instantKeyframeGadget
            // 
            this.instantKeyframeGadget.AutoSize = true;
            this.instantKeyframeGadget.Dock = System.Windows.Forms.DockStyle.Top;
            this.instantKeyframeGadget.Location = new System.Drawing.Point(150, 4);
            this.instantKeyframeGadget.MinimumSize = new System.Drawing.Size(86, 28);
            this.instantKeyframeGadget.Name = "instantKeyframeGadget";
            this.instantKeyframeGadget.Size = new System.Drawing.Size(90, 31);
            this.instantKeyframeGadget.TabIndex = 0;
            // 
            // InstantKeyframeSliderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(101F, 101F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.Name = "InstantKeyframeSliderControl";
            this.Size = new System.Drawing.Size(244, 69);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.valueSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.instantKeyframeGadget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private melveLia.MedullaClr.MediaClr.Krypton.InstantKeyframeGadgetControl instantKeyframeGadget;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel titleLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericUpDown;
        private melveLia.UI.Controls.ValueSliderControl valueSlider;
        private ComponentFactory.Krypton.Toolkit.KryptonButton resetButton;
    }
}
