namespace melveLia.MercalliUI
{
    partial class PropPageIntrinsic
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コントロールで使用されているすべてのリソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージ リソースは破棄する場合は true、破棄しない場合は false です。</param>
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
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.intrinsicsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.camOpticLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.displayOpticLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.rootPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.rootSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.centerTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.topPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.modeDropButton = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
            this.modeContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu(this.components);
            this.modeContextMenuItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.keepFisheyeContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.defishContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.customContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.editDropButton = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
            this.editContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu(this.components);
            this.editContextMenuItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.presetsContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.presetsContextMenuItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.setNeutralContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.setWideContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.defishrImportContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.defishImportContextMenuItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.favoriteLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonContextMenuItems3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.sourceIntrinsicControl = new melveLia.MercalliUI.IntrinsicControl();
            this.targetIntrinsicControl = new melveLia.MercalliUI.IntrinsicControl();
            this.itrinsicFavorites = new melveLia.MercalliUI.PropPageIntrinsicFavorites();
            this.intrinsicsTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rootPanel)).BeginInit();
            this.rootPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rootSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rootSplitContainer.Panel1)).BeginInit();
            this.rootSplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rootSplitContainer.Panel2)).BeginInit();
            this.rootSplitContainer.Panel2.SuspendLayout();
            this.rootSplitContainer.SuspendLayout();
            this.centerTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.topPanel)).BeginInit();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceIntrinsicControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetIntrinsicControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itrinsicFavorites)).BeginInit();
            this.SuspendLayout();
            // 
            // intrinsicsTableLayoutPanel
            // 
            this.intrinsicsTableLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.intrinsicsTableLayoutPanel.AutoSize = true;
            this.intrinsicsTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.intrinsicsTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.intrinsicsTableLayoutPanel.ColumnCount = 2;
            this.intrinsicsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.intrinsicsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.intrinsicsTableLayoutPanel.Controls.Add(this.camOpticLabel, 0, 0);
            this.intrinsicsTableLayoutPanel.Controls.Add(this.displayOpticLabel, 1, 0);
            this.intrinsicsTableLayoutPanel.Controls.Add(this.sourceIntrinsicControl, 0, 1);
            this.intrinsicsTableLayoutPanel.Controls.Add(this.targetIntrinsicControl, 1, 1);
            this.intrinsicsTableLayoutPanel.Location = new System.Drawing.Point(10, 49);
            this.intrinsicsTableLayoutPanel.Name = "intrinsicsTableLayoutPanel";
            this.intrinsicsTableLayoutPanel.RowCount = 2;
            this.intrinsicsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.intrinsicsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.intrinsicsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.intrinsicsTableLayoutPanel.Size = new System.Drawing.Size(450, 380);
            this.intrinsicsTableLayoutPanel.TabIndex = 0;
            // 
            // camOpticLabel
            // 
            this.camOpticLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.camOpticLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.camOpticLabel.Location = new System.Drawing.Point(3, 3);
            this.camOpticLabel.Name = "camOpticLabel";
            this.camOpticLabel.Size = new System.Drawing.Size(219, 31);
            this.camOpticLabel.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.camOpticLabel.TabIndex = 0;
            this.camOpticLabel.Values.Text = "Camera Optic";
            // 
            // displayOpticLabel
            // 
            this.displayOpticLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.displayOpticLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.displayOpticLabel.Location = new System.Drawing.Point(228, 3);
            this.displayOpticLabel.Name = "displayOpticLabel";
            this.displayOpticLabel.Size = new System.Drawing.Size(219, 31);
            this.displayOpticLabel.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.displayOpticLabel.TabIndex = 1;
            this.displayOpticLabel.Values.Text = "Display Optic";
            // 
            // rootPanel
            // 
            this.rootPanel.AutoSize = true;
            this.rootPanel.Controls.Add(this.rootSplitContainer);
            this.rootPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rootPanel.Location = new System.Drawing.Point(0, 0);
            this.rootPanel.Name = "rootPanel";
            this.rootPanel.Size = new System.Drawing.Size(836, 503);
            this.rootPanel.TabIndex = 1;
            // 
            // rootSplitContainer
            // 
            this.rootSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.rootSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rootSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.rootSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.rootSplitContainer.Name = "rootSplitContainer";
            // 
            // rootSplitContainer.Panel1
            // 
            this.rootSplitContainer.Panel1.Controls.Add(this.centerTableLayoutPanel);
            this.rootSplitContainer.Panel1.Controls.Add(this.topPanel);
            // 
            // rootSplitContainer.Panel2
            // 
            this.rootSplitContainer.Panel2.Controls.Add(this.itrinsicFavorites);
            this.rootSplitContainer.Panel2.Controls.Add(this.favoriteLabel);
            this.rootSplitContainer.Size = new System.Drawing.Size(836, 503);
            this.rootSplitContainer.SplitterDistance = 470;
            this.rootSplitContainer.TabIndex = 3;
            // 
            // centerTableLayoutPanel
            // 
            this.centerTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.centerTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.centerTableLayoutPanel.ColumnCount = 1;
            this.centerTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.centerTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.centerTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.centerTableLayoutPanel.Controls.Add(this.intrinsicsTableLayoutPanel, 0, 0);
            this.centerTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.centerTableLayoutPanel.Location = new System.Drawing.Point(0, 25);
            this.centerTableLayoutPanel.Name = "centerTableLayoutPanel";
            this.centerTableLayoutPanel.RowCount = 1;
            this.centerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.centerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 452F));
            this.centerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 452F));
            this.centerTableLayoutPanel.Size = new System.Drawing.Size(470, 478);
            this.centerTableLayoutPanel.TabIndex = 2;
            // 
            // topPanel
            // 
            this.topPanel.AutoSize = true;
            this.topPanel.Controls.Add(this.modeDropButton);
            this.topPanel.Controls.Add(this.editDropButton);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(470, 25);
            this.topPanel.TabIndex = 1;
            // 
            // modeDropButton
            // 
            this.modeDropButton.AutoSize = true;
            this.modeDropButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.modeDropButton.KryptonContextMenu = this.modeContextMenu;
            this.modeDropButton.Location = new System.Drawing.Point(0, 0);
            this.modeDropButton.Name = "modeDropButton";
            this.modeDropButton.Size = new System.Drawing.Size(435, 25);
            this.modeDropButton.Splitter = false;
            this.modeDropButton.TabIndex = 0;
            this.modeDropButton.Values.Text = "mode";
            // 
            // modeContextMenu
            // 
            this.modeContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.modeContextMenuItems});
            // 
            // modeContextMenuItems
            // 
            this.modeContextMenuItems.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.keepFisheyeContextMenuItem,
            this.defishContextMenuItem,
            this.customContextMenuItem});
            // 
            // keepFisheyeContextMenuItem
            // 
            this.keepFisheyeContextMenuItem.Text = "Keep Fisheye";
            this.keepFisheyeContextMenuItem.Click += new System.EventHandler(this.modeContextMenuItem_Click);
            // 
            // defishContextMenuItem
            // 
            this.defishContextMenuItem.Text = "Defish";
            this.defishContextMenuItem.Click += new System.EventHandler(this.modeContextMenuItem_Click);
            // 
            // customContextMenuItem
            // 
            this.customContextMenuItem.Text = "Custom";
            this.customContextMenuItem.Click += new System.EventHandler(this.modeContextMenuItem_Click);
            // 
            // editDropButton
            // 
            this.editDropButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.editDropButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.editDropButton.KryptonContextMenu = this.editContextMenu;
            this.editDropButton.Location = new System.Drawing.Point(435, 0);
            this.editDropButton.Name = "editDropButton";
            this.editDropButton.Size = new System.Drawing.Size(35, 25);
            this.editDropButton.Splitter = false;
            this.editDropButton.TabIndex = 1;
            this.editDropButton.Values.Image = global::melveLia.MercalliUI.Properties.Resources.Flat_Edit_s16;
            this.editDropButton.Values.Text = "";
            // 
            // editContextMenu
            // 
            this.editContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.editContextMenuItems});
            this.editContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.editContextMenu_Opening);
            // 
            // editContextMenuItems
            // 
            this.editContextMenuItems.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.presetsContextMenuItem,
            this.defishrImportContextMenuItem});
            // 
            // presetsContextMenuItem
            // 
            this.presetsContextMenuItem.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.presetsContextMenuItems});
            this.presetsContextMenuItem.Text = "Test Presets";
            // 
            // presetsContextMenuItems
            // 
            this.presetsContextMenuItems.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.setNeutralContextMenuItem,
            this.setWideContextMenuItem});
            // 
            // setNeutralContextMenuItem
            // 
            this.setNeutralContextMenuItem.Text = "Neutral";
            this.setNeutralContextMenuItem.Click += new System.EventHandler(this.setNeutralContextMenuItem_Click);
            // 
            // setWideContextMenuItem
            // 
            this.setWideContextMenuItem.Text = "Generic Wide";
            this.setWideContextMenuItem.Click += new System.EventHandler(this.setWideContextMenuItem_Click);
            // 
            // defishrImportContextMenuItem
            // 
            this.defishrImportContextMenuItem.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.defishImportContextMenuItems});
            this.defishrImportContextMenuItem.Text = "Defishr Import";
            // 
            // favoriteLabel
            // 
            this.favoriteLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.favoriteLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.favoriteLabel.Location = new System.Drawing.Point(0, 0);
            this.favoriteLabel.Name = "favoriteLabel";
            this.favoriteLabel.Size = new System.Drawing.Size(361, 23);
            this.favoriteLabel.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.favoriteLabel.TabIndex = 1;
            this.favoriteLabel.Values.Text = "Favorites";
            // 
            // sourceIntrinsicControl
            // 
            this.sourceIntrinsicControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sourceIntrinsicControl.Location = new System.Drawing.Point(3, 40);
            this.sourceIntrinsicControl.Name = "sourceIntrinsicControl";
            this.sourceIntrinsicControl.Padding = new System.Windows.Forms.Padding(20, 8, 20, 8);
            this.sourceIntrinsicControl.Size = new System.Drawing.Size(219, 337);
            this.sourceIntrinsicControl.TabIndex = 2;
            this.sourceIntrinsicControl.Modified += new System.EventHandler(this.sourceIntrinsicControl_Modified);
            // 
            // targetIntrinsicControl
            // 
            this.targetIntrinsicControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.targetIntrinsicControl.Location = new System.Drawing.Point(228, 40);
            this.targetIntrinsicControl.Name = "targetIntrinsicControl";
            this.targetIntrinsicControl.Padding = new System.Windows.Forms.Padding(20, 8, 20, 8);
            this.targetIntrinsicControl.Size = new System.Drawing.Size(219, 337);
            this.targetIntrinsicControl.TabIndex = 3;
            this.targetIntrinsicControl.Modified += new System.EventHandler(this.targetIntrinsicControl_Modified);
            // 
            // itrinsicFavorites
            // 
            this.itrinsicFavorites.DefaultCameraName = null;
            this.itrinsicFavorites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itrinsicFavorites.Location = new System.Drawing.Point(0, 23);
            this.itrinsicFavorites.MercalliService = null;
            this.itrinsicFavorites.MinimumSize = new System.Drawing.Size(200, 200);
            this.itrinsicFavorites.Name = "itrinsicFavorites";
            this.itrinsicFavorites.Size = new System.Drawing.Size(361, 480);
            this.itrinsicFavorites.TabIndex = 0;
            this.itrinsicFavorites.DoubleClick += new System.EventHandler(this.itrinsicFavorites_DoubleClick);
            // 
            // PropPageIntrinsic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.rootPanel);
            this.MinimumSize = new System.Drawing.Size(800, 382);
            this.Name = "PropPageIntrinsic";
            this.Size = new System.Drawing.Size(836, 503);
            this.intrinsicsTableLayoutPanel.ResumeLayout(false);
            this.intrinsicsTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rootPanel)).EndInit();
            this.rootPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rootSplitContainer.Panel1)).EndInit();
            this.rootSplitContainer.Panel1.ResumeLayout(false);
            this.rootSplitContainer.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rootSplitContainer.Panel2)).EndInit();
            this.rootSplitContainer.Panel2.ResumeLayout(false);
            this.rootSplitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rootSplitContainer)).EndInit();
            this.rootSplitContainer.ResumeLayout(false);
            this.centerTableLayoutPanel.ResumeLayout(false);
            this.centerTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.topPanel)).EndInit();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceIntrinsicControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.targetIntrinsicControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itrinsicFavorites)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel intrinsicsTableLayoutPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel camOpticLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel displayOpticLabel;
        private IntrinsicControl sourceIntrinsicControl;
        private IntrinsicControl targetIntrinsicControl;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel rootPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel topPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonDropButton modeDropButton;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu modeContextMenu;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems modeContextMenuItems;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem keepFisheyeContextMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem defishContextMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem customContextMenuItem;
        private System.Windows.Forms.TableLayoutPanel centerTableLayoutPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonDropButton editDropButton;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu editContextMenu;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems editContextMenuItems;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem setNeutralContextMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem setWideContextMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem presetsContextMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems presetsContextMenuItems;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems3;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem defishrImportContextMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems defishImportContextMenuItems;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer rootSplitContainer;
        private PropPageIntrinsicFavorites itrinsicFavorites;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel favoriteLabel;     
    }
}
