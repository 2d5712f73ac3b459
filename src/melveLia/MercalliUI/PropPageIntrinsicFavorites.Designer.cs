namespace melveLia.MercalliUI
{
    partial class PropPageIntrinsicFavorites
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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


        #region VisualComponentDesignerCode
        private ComponentFactory.Krypton.Toolkit.KryptonPanel rootPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private melveLia.MedullaClr.MediaClr.Krypton.CommonItemTreeView treeView;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton addFolderToolStripButton;
        private System.Windows.Forms.ToolStripButton removeToolStripButton;
        private System.Windows.Forms.ToolStripDropDownButton editButton;
        private System.Windows.Forms.ToolStripMenuItem importMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
        private System.Windows.Forms.ToolStripLabel spacerToolStripLabel;
        private System.Windows.Forms.ToolStripButton addCameraButton;
        private OptionCameraIntrinsicMenuButtonControl testMenuButton;


        #endregion


        private void InitializeComponent()
        {
            this.rootPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.treeView = new melveLia.MedullaClr.MediaClr.Krypton.CommonItemTreeView();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.editButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.importMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spacerToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.addCameraButton = new System.Windows.Forms.ToolStripButton();
            this.addFolderToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.removeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.testMenuButton = new melveLia.MercalliUI.OptionCameraIntrinsicMenuButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.rootPanel)).BeginInit();
            this.rootPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeView)).BeginInit();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testMenuButton)).BeginInit();
            this.SuspendLayout();
            // 
            // rootPanel
            // 
            this.rootPanel.AutoSize = true;
            this.rootPanel.Controls.Add(this.tableLayoutPanel1);
            this.rootPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rootPanel.Location = new System.Drawing.Point(0, 0);
            this.rootPanel.Name = "rootPanel";
            this.rootPanel.Size = new System.Drawing.Size(249, 200);
            this.rootPanel.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.treeView, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.toolStrip, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.testMenuButton, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(249, 200);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // treeView
            // 
            this.treeView.AllowDrop = true;
            this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel1.SetColumnSpan(this.treeView, 2);
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.LabelEdit = true;
            this.treeView.Location = new System.Drawing.Point(3, 3);
            this.treeView.Name = "treeView";
            this.treeView.ShowPlusMinus = false;
            this.treeView.Size = new System.Drawing.Size(243, 162);
            this.treeView.TabIndex = 0;
            this.treeView.SetupTreeNode += new System.EventHandler<melveLia.MedullaClr.MediaClr.Krypton.CommonItemTreeView.SetupTreeNodeEventArgs>(this.treeView_SetupTreeNode);
            this.treeView.EditItemText += new System.EventHandler<melveLia.MedullaClr.MediaClr.Krypton.CommonItemTreeView.ItemEventArgs>(this.treeView_EditItemText);
            this.treeView.CheckDragItem += new System.EventHandler<melveLia.MedullaClr.MediaClr.Krypton.CommonItemTreeView.ItemEventArgs>(this.treeView_CheckDragItem);
            this.treeView.DoubleClick += new System.EventHandler(this.treeView_DoubleClick);
            // 
            // toolStrip
            // 
            this.toolStrip.Font = new System.Drawing.Font("Segoe UI", 9.267326F);
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(17, 17);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editButton,
            this.spacerToolStripLabel,
            this.addCameraButton,
            this.addFolderToolStripButton,
            this.removeToolStripButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 168);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(143, 26);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip1";
            // 
            // editButton
            // 
            this.editButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importMenuItem,
            this.exportMenuItem});
            this.editButton.Image = global::melveLia.MercalliUI.Properties.Resources.Flat_Edit_s16;
            this.editButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(30, 23);
            // 
            // importMenuItem
            // 
            this.importMenuItem.Name = "importMenuItem";
            this.importMenuItem.Size = new System.Drawing.Size(126, 24);
            this.importMenuItem.Text = "Import...";
            this.importMenuItem.Click += new System.EventHandler(this.importMenuItem_Click);
            // 
            // exportMenuItem
            // 
            this.exportMenuItem.Name = "exportMenuItem";
            this.exportMenuItem.Size = new System.Drawing.Size(126, 24);
            this.exportMenuItem.Text = "Export...";
            this.exportMenuItem.Click += new System.EventHandler(this.exportMenuItem_Click);
            // 
            // spacerToolStripLabel
            // 
            this.spacerToolStripLabel.Name = "spacerToolStripLabel";
            this.spacerToolStripLabel.Size = new System.Drawing.Size(28, 23);
            this.spacerToolStripLabel.Text = "     ";
            // 
            // addCameraButton
            // 
            this.addCameraButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addCameraButton.Image = global::melveLia.MercalliUI.Properties.Resources.Flat_add_s16;
            this.addCameraButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addCameraButton.Name = "addCameraButton";
            this.addCameraButton.Size = new System.Drawing.Size(24, 23);
            this.addCameraButton.Text = "Add";
            this.addCameraButton.Click += new System.EventHandler(this.addCameraButton_Click);
            // 
            // addFolderToolStripButton
            // 
            this.addFolderToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addFolderToolStripButton.Image = global::melveLia.MercalliUI.Properties.Resources.Flat_add_file_s16;
            this.addFolderToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addFolderToolStripButton.Name = "addFolderToolStripButton";
            this.addFolderToolStripButton.Size = new System.Drawing.Size(24, 23);
            this.addFolderToolStripButton.Text = "Add Folder";
            this.addFolderToolStripButton.Click += new System.EventHandler(this.addFolderToolStripButton_Click);
            // 
            // removeToolStripButton
            // 
            this.removeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.removeToolStripButton.Image = global::melveLia.MercalliUI.Properties.Resources.Flat_delete_s16;
            this.removeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeToolStripButton.Name = "removeToolStripButton";
            this.removeToolStripButton.Size = new System.Drawing.Size(24, 23);
            this.removeToolStripButton.Text = "Remove";
            this.removeToolStripButton.Click += new System.EventHandler(this.removeToolStripButton_Click);
            // 
            // testMenuButton
            // 
            this.testMenuButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.testMenuButton.ExtraIntrinsics = null;
            this.testMenuButton.Location = new System.Drawing.Point(146, 171);
            this.testMenuButton.MenuItemModifyFont = null;
            this.testMenuButton.Name = "testMenuButton";
            this.testMenuButton.Propose = melveLia.MercalliUI.OptionCameraIntrinsicMenuButtonControl.ProposeMode.Testing;
            this.testMenuButton.Size = new System.Drawing.Size(100, 26);
            this.testMenuButton.TabIndex = 2;
            this.testMenuButton.MenuOpening += new System.EventHandler<System.ComponentModel.CancelEventArgs>(this.testMenuButton_MenuOpening);
            // 
            // PropPageIntrinsicFavorites
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rootPanel);
            this.MinimumSize = new System.Drawing.Size(200, 200);
            this.Name = "PropPageIntrinsicFavorites";
            this.Size = new System.Drawing.Size(249, 200);
            ((System.ComponentModel.ISupportInitialize)(this.rootPanel)).EndInit();
            this.rootPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeView)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.testMenuButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
