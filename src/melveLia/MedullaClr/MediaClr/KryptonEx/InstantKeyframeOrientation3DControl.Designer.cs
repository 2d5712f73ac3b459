namespace melveLia.MedullaClr.MediaClr.KryptonEx {
    partial class InstantKeyframeOrientation3DControl {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent() {
            this.titleTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.resetButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.titleLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.instantKeyframeGadget = new melveLia.MedullaClr.MediaClr.Krypton.InstantKeyframeGadgetControl();
            this.valueTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.e0Label = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.e0ValueSlider = new melveLia.UI.Controls.ValueSliderControl();
            this.e0NumericUpDown = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.e1Label = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.e1ValueSlider = new melveLia.UI.Controls.ValueSliderControl();
            this.e1NumericUpDown = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.e2Label = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.e2ValueSlider = new melveLia.UI.Controls.ValueSliderControl();
            this.e2NumericUpDown = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.e3Label = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.e3ValueSlider = new melveLia.UI.Controls.ValueSliderControl();
            this.e3NumericUpDown = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.e4Label = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.e4ValueSlider = new melveLia.UI.Controls.ValueSliderControl();
            this.e4NumericUpDown = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.e5Label = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.e5ValueSlider = new melveLia.UI.Controls.ValueSliderControl();
            this.e5NumericUpDown = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.titleTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.instantKeyframeGadget)).BeginInit();
            this.valueTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.e0ValueSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e1ValueSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e2ValueSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e3ValueSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e4ValueSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.e5ValueSlider)).BeginInit();
            this.SuspendLayout();
            // 
            // titleTableLayoutPanel
            // 
            this.titleTableLayoutPanel.AutoSize = true;
            this.titleTableLayoutPanel.ColumnCount = 5;
            this.titleTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.titleTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.titleTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.titleTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.titleTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.titleTableLayoutPanel.Controls.Add(this.resetButton, 0, 0);
            this.titleTableLayoutPanel.Controls.Add(this.titleLabel, 1, 0);
            this.titleTableLayoutPanel.Controls.Add(this.instantKeyframeGadget, 4, 0);
            this.titleTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.titleTableLayoutPanel.Name = "titleTableLayoutPanel";
            this.titleTableLayoutPanel.Padding = new System.Windows.Forms.Padding(1);
            this.titleTableLayoutPanel.RowCount = 1;
            this.titleTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.titleTableLayoutPanel.Size = new System.Drawing.Size(283, 39);
            this.titleTableLayoutPanel.TabIndex = 1;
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
            this.titleLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.titleLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.titleLabel.Location = new System.Drawing.Point(26, 9);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(36, 21);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.Values.Text = "Text";
            // 
            // instantKeyframeGadget
            // 
            this.instantKeyframeGadget.AutoSize = true;
            this.instantKeyframeGadget.Dock = System.Windows.Forms.DockStyle.Top;
            this.instantKeyframeGadget.Location = new System.Drawing.Point(183, 4);
            this.instantKeyframeGadget.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.instantKeyframeGadget.MinimumSize = new System.Drawing.Size(96, 31);
            this.instantKeyframeGadget.Name = "instantKeyframeGadget";
            this.instantKeyframeGadget.Size = new System.Drawing.Size(96, 31);
            this.instantKeyframeGadget.TabIndex = 0;
            // 
            // valueTableLayoutPanel
            // 
            this.valueTableLayoutPanel.AutoSize = true;
            this.valueTableLayoutPanel.ColumnCount = 3;
            this.valueTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.valueTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.valueTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.valueTableLayoutPanel.Controls.Add(this.e0Label, 0, 0);
            this.valueTableLayoutPanel.Controls.Add(this.e0ValueSlider, 1, 0);
            this.valueTableLayoutPanel.Controls.Add(this.e0NumericUpDown, 2, 0);
            this.valueTableLayoutPanel.Controls.Add(this.e1Label, 0, 1);
            this.valueTableLayoutPanel.Controls.Add(this.e1ValueSlider, 1, 1);
            this.valueTableLayoutPanel.Controls.Add(this.e1NumericUpDown, 2, 1);
            this.valueTableLayoutPanel.Controls.Add(this.e2Label, 0, 2);
            this.valueTableLayoutPanel.Controls.Add(this.e2ValueSlider, 1, 2);
            this.valueTableLayoutPanel.Controls.Add(this.e2NumericUpDown, 2, 2);
            this.valueTableLayoutPanel.Controls.Add(this.e3Label, 0, 3);
            this.valueTableLayoutPanel.Controls.Add(this.e3ValueSlider, 1, 3);
            this.valueTableLayoutPanel.Controls.Add(this.e3NumericUpDown, 2, 3);
            this.valueTableLayoutPanel.Controls.Add(this.e4Label, 0, 4);
            this.valueTableLayoutPanel.Controls.Add(this.e4ValueSlider, 1, 4);
            this.valueTableLayoutPanel.Controls.Add(this.e4NumericUpDown, 2, 4);
            this.valueTableLayoutPanel.Controls.Add(this.e5Label, 0, 5);
            this.valueTableLayoutPanel.Controls.Add(this.e5ValueSlider, 1, 5);
            this.valueTableLayoutPanel.Controls.Add(this.e5NumericUpDown, 2, 5);
            this.valueTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valueTableLayoutPanel.Location = new System.Drawing.Point(0, 39);
            this.valueTableLayoutPanel.Name = "valueTableLayoutPanel";
            this.valueTableLayoutPanel.RowCount = 3;
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.valueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.valueTableLayoutPanel.Size = new System.Drawing.Size(283, 222);
            this.valueTableLayoutPanel.TabIndex = 4;
            // 
            // e0Label
            // 
            this.e0Label.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.e0Label.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.e0Label.Location = new System.Drawing.Point(3, 3);
            this.e0Label.Name = "e0Label";
            this.e0Label.Size = new System.Drawing.Size(35, 31);
            this.e0Label.TabIndex = 5;
            this.e0Label.Values.Text = "e0";
            // 
            // e0ValueSlider
            // 
            this.e0ValueSlider.ButtonSize = new System.Drawing.Size(12, 12);
            this.e0ValueSlider.Dock = System.Windows.Forms.DockStyle.Top;
            this.e0ValueSlider.LabelText = null;
            this.e0ValueSlider.LabelTextLocation = new System.Drawing.Point(4, 0);
            this.e0ValueSlider.LargeChange = 2D;
            this.e0ValueSlider.Location = new System.Drawing.Point(44, 3);
            this.e0ValueSlider.MinimumSize = new System.Drawing.Size(40, 24);
            this.e0ValueSlider.Name = "e0ValueSlider";
            this.e0ValueSlider.Size = new System.Drawing.Size(170, 24);
            this.e0ValueSlider.SmallChange = 1D;
            this.e0ValueSlider.SmoothScrolling = true;
            this.e0ValueSlider.TabIndex = 3;
            this.e0ValueSlider.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.e0ValueSlider.TickType = melveLia.UI.Controls.ValueSliderControl.TickMode.Both;
            this.e0ValueSlider.TrackBorderColor = System.Drawing.Color.Transparent;
            this.e0ValueSlider.TrackDepth = 4;
            this.e0ValueSlider.TrackFillColor = System.Drawing.Color.DimGray;
            this.e0ValueSlider.TrackInnerImage = null;
            this.e0ValueSlider.TrackInnerStyle = melveLia.UI.Controls.ValueSliderControl.TrackInnerStyleType.None;
            this.e0ValueSlider.Value = 0D;
            this.e0ValueSlider.ValueChanged += new melveLia.UI.Controls.ValueSliderControl.ValueChangedDelegate(this.valueValueSlider_ValueChanged);
            // 
            // e0NumericUpDown
            // 
            this.e0NumericUpDown.AlwaysActive = false;
            this.e0NumericUpDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.e0NumericUpDown.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.e0NumericUpDown.Location = new System.Drawing.Point(220, 3);
            this.e0NumericUpDown.Name = "e0NumericUpDown";
            this.e0NumericUpDown.Size = new System.Drawing.Size(60, 31);
            this.e0NumericUpDown.TabIndex = 2;
            this.e0NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.e0NumericUpDown.ValueChanged += new System.EventHandler(this.valueNumericUpDown_ValueChanged);
            // 
            // e1Label
            // 
            this.e1Label.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.e1Label.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.e1Label.Location = new System.Drawing.Point(3, 40);
            this.e1Label.Name = "e1Label";
            this.e1Label.Size = new System.Drawing.Size(35, 31);
            this.e1Label.TabIndex = 6;
            this.e1Label.Values.Text = "e1";
            this.e1Label.Visible = false;
            // 
            // e1ValueSlider
            // 
            this.e1ValueSlider.ButtonSize = new System.Drawing.Size(12, 12);
            this.e1ValueSlider.Dock = System.Windows.Forms.DockStyle.Top;
            this.e1ValueSlider.LabelText = null;
            this.e1ValueSlider.LabelTextLocation = new System.Drawing.Point(4, 0);
            this.e1ValueSlider.LargeChange = 2D;
            this.e1ValueSlider.Location = new System.Drawing.Point(44, 40);
            this.e1ValueSlider.MinimumSize = new System.Drawing.Size(40, 24);
            this.e1ValueSlider.Name = "e1ValueSlider";
            this.e1ValueSlider.Size = new System.Drawing.Size(170, 24);
            this.e1ValueSlider.SmallChange = 1D;
            this.e1ValueSlider.SmoothScrolling = true;
            this.e1ValueSlider.TabIndex = 7;
            this.e1ValueSlider.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.e1ValueSlider.TickType = melveLia.UI.Controls.ValueSliderControl.TickMode.Both;
            this.e1ValueSlider.TrackBorderColor = System.Drawing.Color.Transparent;
            this.e1ValueSlider.TrackDepth = 4;
            this.e1ValueSlider.TrackFillColor = System.Drawing.Color.DimGray;
            this.e1ValueSlider.TrackInnerImage = null;
            this.e1ValueSlider.TrackInnerStyle = melveLia.UI.Controls.ValueSliderControl.TrackInnerStyleType.None;
            this.e1ValueSlider.Value = 0D;
            this.e1ValueSlider.Visible = false;
            this.e1ValueSlider.ValueChanged += new melveLia.UI.Controls.ValueSliderControl.ValueChangedDelegate(this.valueValueSlider_ValueChanged);
            // 
            // e1NumericUpDown
            // 
            this.e1NumericUpDown.AlwaysActive = false;
            this.e1NumericUpDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.e1NumericUpDown.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.e1NumericUpDown.Location = new System.Drawing.Point(220, 40);
            this.e1NumericUpDown.Name = "e1NumericUpDown";
            this.e1NumericUpDown.Size = new System.Drawing.Size(60, 31);
            this.e1NumericUpDown.TabIndex = 8;
            this.e1NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.e1NumericUpDown.Visible = false;
            this.e1NumericUpDown.ValueChanged += new System.EventHandler(this.valueNumericUpDown_ValueChanged);
            // 
            // e2Label
            // 
            this.e2Label.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.e2Label.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.e2Label.Location = new System.Drawing.Point(3, 77);
            this.e2Label.Name = "e2Label";
            this.e2Label.Size = new System.Drawing.Size(35, 31);
            this.e2Label.TabIndex = 9;
            this.e2Label.Values.Text = "e2";
            this.e2Label.Visible = false;
            // 
            // e2ValueSlider
            // 
            this.e2ValueSlider.ButtonSize = new System.Drawing.Size(12, 12);
            this.e2ValueSlider.Dock = System.Windows.Forms.DockStyle.Top;
            this.e2ValueSlider.LabelText = null;
            this.e2ValueSlider.LabelTextLocation = new System.Drawing.Point(4, 0);
            this.e2ValueSlider.LargeChange = 2D;
            this.e2ValueSlider.Location = new System.Drawing.Point(44, 77);
            this.e2ValueSlider.MinimumSize = new System.Drawing.Size(40, 24);
            this.e2ValueSlider.Name = "e2ValueSlider";
            this.e2ValueSlider.Size = new System.Drawing.Size(170, 24);
            this.e2ValueSlider.SmallChange = 1D;
            this.e2ValueSlider.SmoothScrolling = true;
            this.e2ValueSlider.TabIndex = 10;
            this.e2ValueSlider.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.e2ValueSlider.TickType = melveLia.UI.Controls.ValueSliderControl.TickMode.Both;
            this.e2ValueSlider.TrackBorderColor = System.Drawing.Color.Transparent;
            this.e2ValueSlider.TrackDepth = 4;
            this.e2ValueSlider.TrackFillColor = System.Drawing.Color.DimGray;
            this.e2ValueSlider.TrackInnerImage = null;
            this.e2ValueSlider.TrackInnerStyle = melveLia.UI.Controls.ValueSliderControl.TrackInnerStyleType.None;
            this.e2ValueSlider.Value = 0D;
            this.e2ValueSlider.Visible = false;
            this.e2ValueSlider.ValueChanged += new melveLia.UI.Controls.ValueSliderControl.ValueChangedDelegate(this.valueValueSlider_ValueChanged);
            // 
            // e2NumericUpDown
            // 
            this.e2NumericUpDown.AlwaysActive = false;
            this.e2NumericUpDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.e2NumericUpDown.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.e2NumericUpDown.Location = new System.Drawing.Point(220, 77);
            this.e2NumericUpDown.Name = "e2NumericUpDown";
            this.e2NumericUpDown.Size = new System.Drawing.Size(60, 31);
            this.e2NumericUpDown.TabIndex = 11;
            this.e2NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.e2NumericUpDown.Visible = false;
            this.e2NumericUpDown.ValueChanged += new System.EventHandler(this.valueNumericUpDown_ValueChanged);
            // 
            // e3Label
            // 
            this.e3Label.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.e3Label.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.e3Label.Location = new System.Drawing.Point(3, 114);
            this.e3Label.Name = "e3Label";
            this.e3Label.Size = new System.Drawing.Size(35, 31);
            this.e3Label.TabIndex = 6;
            this.e3Label.Values.Text = "e3";
            this.e3Label.Visible = false;
            // 
            // e3ValueSlider
            // 
            this.e3ValueSlider.ButtonSize = new System.Drawing.Size(12, 12);
            this.e3ValueSlider.Dock = System.Windows.Forms.DockStyle.Top;
            this.e3ValueSlider.LabelText = null;
            this.e3ValueSlider.LabelTextLocation = new System.Drawing.Point(4, 0);
            this.e3ValueSlider.LargeChange = 2D;
            this.e3ValueSlider.Location = new System.Drawing.Point(44, 114);
            this.e3ValueSlider.MinimumSize = new System.Drawing.Size(40, 24);
            this.e3ValueSlider.Name = "e3ValueSlider";
            this.e3ValueSlider.Size = new System.Drawing.Size(170, 24);
            this.e3ValueSlider.SmallChange = 1D;
            this.e3ValueSlider.SmoothScrolling = true;
            this.e3ValueSlider.TabIndex = 7;
            this.e3ValueSlider.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.e3ValueSlider.TickType = melveLia.UI.Controls.ValueSliderControl.TickMode.Both;
            this.e3ValueSlider.TrackBorderColor = System.Drawing.Color.Transparent;
            this.e3ValueSlider.TrackDepth = 4;
            this.e3ValueSlider.TrackFillColor = System.Drawing.Color.DimGray;
            this.e3ValueSlider.TrackInnerImage = null;
            this.e3ValueSlider.TrackInnerStyle = melveLia.UI.Controls.ValueSliderControl.TrackInnerStyleType.None;
            this.e3ValueSlider.Value = 0D;
            this.e3ValueSlider.Visible = false;
            this.e3ValueSlider.ValueChanged += new melveLia.UI.Controls.ValueSliderControl.ValueChangedDelegate(this.valueValueSlider_ValueChanged);
            // 
            // e3NumericUpDown
            // 
            this.e3NumericUpDown.AlwaysActive = false;
            this.e3NumericUpDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.e3NumericUpDown.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.e3NumericUpDown.Location = new System.Drawing.Point(220, 114);
            this.e3NumericUpDown.Name = "e3NumericUpDown";
            this.e3NumericUpDown.Size = new System.Drawing.Size(60, 31);
            this.e3NumericUpDown.TabIndex = 8;
            this.e3NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.e3NumericUpDown.Visible = false;
            this.e3NumericUpDown.ValueChanged += new System.EventHandler(this.valueNumericUpDown_ValueChanged);
            // 
            // e4Label
            // 
            this.e4Label.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.e4Label.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.e4Label.Location = new System.Drawing.Point(3, 151);
            this.e4Label.Name = "e4Label";
            this.e4Label.Size = new System.Drawing.Size(35, 31);
            this.e4Label.TabIndex = 6;
            this.e4Label.Values.Text = "e4";
            this.e4Label.Visible = false;
            // 
            // e4ValueSlider
            // 
            this.e4ValueSlider.ButtonSize = new System.Drawing.Size(12, 12);
            this.e4ValueSlider.Dock = System.Windows.Forms.DockStyle.Top;
            this.e4ValueSlider.LabelText = null;
            this.e4ValueSlider.LabelTextLocation = new System.Drawing.Point(4, 0);
            this.e4ValueSlider.LargeChange = 2D;
            this.e4ValueSlider.Location = new System.Drawing.Point(44, 151);
            this.e4ValueSlider.MinimumSize = new System.Drawing.Size(40, 24);
            this.e4ValueSlider.Name = "e4ValueSlider";
            this.e4ValueSlider.Size = new System.Drawing.Size(170, 24);
            this.e4ValueSlider.SmallChange = 1D;
            this.e4ValueSlider.SmoothScrolling = true;
            this.e4ValueSlider.TabIndex = 7;
            this.e4ValueSlider.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.e4ValueSlider.TickType = melveLia.UI.Controls.ValueSliderControl.TickMode.Both;
            this.e4ValueSlider.TrackBorderColor = System.Drawing.Color.Transparent;
            this.e4ValueSlider.TrackDepth = 4;
            this.e4ValueSlider.TrackFillColor = System.Drawing.Color.DimGray;
            this.e4ValueSlider.TrackInnerImage = null;
            this.e4ValueSlider.TrackInnerStyle = melveLia.UI.Controls.ValueSliderControl.TrackInnerStyleType.None;
            this.e4ValueSlider.Value = 0D;
            this.e4ValueSlider.Visible = false;
            this.e4ValueSlider.ValueChanged += new melveLia.UI.Controls.ValueSliderControl.ValueChangedDelegate(this.valueValueSlider_ValueChanged);
            // 
            // e4NumericUpDown
            // 
            this.e4NumericUpDown.AlwaysActive = false;
            this.e4NumericUpDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.e4NumericUpDown.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.e4NumericUpDown.Location = new System.Drawing.Point(220, 151);
            this.e4NumericUpDown.Name = "e4NumericUpDown";
            this.e4NumericUpDown.Size = new System.Drawing.Size(60, 31);
            this.e4NumericUpDown.TabIndex = 8;
            this.e4NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.e4NumericUpDown.Visible = false;
            this.e4NumericUpDown.ValueChanged += new System.EventHandler(this.valueNumericUpDown_ValueChanged);
            // 
            // e5Label
            // 
            this.e5Label.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.e5Label.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.e5Label.Location = new System.Drawing.Point(3, 188);
            this.e5Label.Name = "e5Label";
            this.e5Label.Size = new System.Drawing.Size(35, 31);
            this.e5Label.TabIndex = 6;
            this.e5Label.Values.Text = "e5";
            this.e5Label.Visible = false;
            // 
            // e5ValueSlider
            // 
            this.e5ValueSlider.ButtonSize = new System.Drawing.Size(12, 12);
            this.e5ValueSlider.Dock = System.Windows.Forms.DockStyle.Top;
            this.e5ValueSlider.LabelText = null;
            this.e5ValueSlider.LabelTextLocation = new System.Drawing.Point(4, 0);
            this.e5ValueSlider.LargeChange = 2D;
            this.e5ValueSlider.Location = new System.Drawing.Point(44, 188);
            this.e5ValueSlider.MinimumSize = new System.Drawing.Size(40, 24);
            this.e5ValueSlider.Name = "e5ValueSlider";
            this.e5ValueSlider.Size = new System.Drawing.Size(170, 24);
            this.e5ValueSlider.SmallChange = 1D;
            this.e5ValueSlider.SmoothScrolling = true;
            this.e5ValueSlider.TabIndex = 7;
            this.e5ValueSlider.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.e5ValueSlider.TickType = melveLia.UI.Controls.ValueSliderControl.TickMode.Both;
            this.e5ValueSlider.TrackBorderColor = System.Drawing.Color.Transparent;
            this.e5ValueSlider.TrackDepth = 4;
            this.e5ValueSlider.TrackFillColor = System.Drawing.Color.DimGray;
            this.e5ValueSlider.TrackInnerImage = null;
            this.e5ValueSlider.TrackInnerStyle = melveLia.UI.Controls.ValueSliderControl.TrackInnerStyleType.None;
            this.e5ValueSlider.Value = 0D;
            this.e5ValueSlider.Visible = false;
            this.e5ValueSlider.ValueChanged += new melveLia.UI.Controls.ValueSliderControl.ValueChangedDelegate(this.valueValueSlider_ValueChanged);
            // 
            // e5NumericUpDown
            // 
            this.e5NumericUpDown.AlwaysActive = false;
            this.e5NumericUpDown.Dock = System.Windows.Forms.DockStyle.Right;
            this.e5NumericUpDown.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.e5NumericUpDown.Location = new System.Drawing.Point(220, 188);
            this.e5NumericUpDown.Name = "e5NumericUpDown";
            this.e5NumericUpDown.Size = new System.Drawing.Size(60, 31);
            this.e5NumericUpDown.TabIndex = 8;
            this.e5NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.e5NumericUpDown.Visible = false;
            this.e5NumericUpDown.ValueChanged += new System.EventHandler(this.valueNumericUpDown_ValueChanged);
            // 
            // InstantKeyframeOrientation3DControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.valueTableLayoutPanel);
            this.Controls.Add(this.titleTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.Name = "InstantKeyframeOrientation3DControl";
            this.Size = new System.Drawing.Size(283, 261);
            this.titleTableLayoutPanel.ResumeLayout(false);
            this.titleTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.instantKeyframeGadget)).EndInit();
            this.valueTableLayoutPanel.ResumeLayout(false);
            this.valueTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.e0ValueSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e1ValueSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e2ValueSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e3ValueSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e4ValueSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.e5ValueSlider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel titleTableLayoutPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton resetButton;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel titleLabel;
        private System.Windows.Forms.TableLayoutPanel valueTableLayoutPanel;
        private melveLia.MedullaClr.MediaClr.Krypton.InstantKeyframeGadgetControl instantKeyframeGadget;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel e0Label;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel e1Label;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel e2Label;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel e3Label;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel e4Label;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel e5Label;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown e0NumericUpDown;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown e1NumericUpDown;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown e2NumericUpDown;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown e3NumericUpDown;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown e4NumericUpDown;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown e5NumericUpDown;
        private melveLia.UI.Controls.ValueSliderControl e0ValueSlider;
        private melveLia.UI.Controls.ValueSliderControl e1ValueSlider;
        private melveLia.UI.Controls.ValueSliderControl e2ValueSlider;
        private melveLia.UI.Controls.ValueSliderControl e3ValueSlider;
        private melveLia.UI.Controls.ValueSliderControl e4ValueSlider;
        private melveLia.UI.Controls.ValueSliderControl e5ValueSlider;
    }
}
