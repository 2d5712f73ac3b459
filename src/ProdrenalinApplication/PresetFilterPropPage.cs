/*
 * Lets the user pick which preset parameter groups a filter value set covers, shown as a two-level
 * check-box tree whose leaves each stand for one filter GUID. CreateNodes builds the tree and the
 * leaf-to-GUID index once. Setup loads the leaf states from Filter, creating an empty set when
 * none is given, and then derives the group and All states. Apply writes each leaf's state back as
 * a bool keyed by its GUID. User clicks cascade to child nodes and then recompute groups and the
 * All box, while DisableNotityCount keeps the handlers from reacting to their own programmatic
 * changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace ProdrenalinApplication
{
    public class PresetFilterPropPage : UserControl, ISupportInitialize, IPropertryPage
    {
        private System.ComponentModel.IContainer components;       
        /// <summary>
        /// Cleared by BeginInit and set again by EndInit; while false, both check handlers ignore
        /// events. It starts true, so a page never wrapped in BeginInit/EndInit reacts at once.
        /// </summary>
        bool Initialized = true;
        /// <summary>
        /// A counter rather than a flag: each programmatic batch of check changes raises it and
        /// lowers it afterwards, and the handlers do nothing while it is non-zero, so batches may
        /// nest without unmuting early.
        /// </summary>
        int DisableNotityCount;

        private System.Windows.Forms.TreeView treeView;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox allCheckBox;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;

        /// <summary>
        /// Index from tree leaf to filter GUID. Only leaves are listed, so group nodes are never
        /// read from or written to the filter.
        /// </summary>
        readonly List<Item> Items = new List<Item>();

        /// <summary>
        /// Pairs one tree leaf with the filter GUID whose bool value it shows.
        /// </summary>
        class Item
        {
            public Guid Filter;
            public TreeNode Node;
        }


        /// <summary>
        /// InitializeComponent must run first because CreateNodes adds to treeView; the designer's
        /// All label is then replaced by the localized text.
        /// </summary>
        public PresetFilterPropPage()
        {
            InitializeComponent();


            CreateNodes();

            allCheckBox.Values.Text = Localize.Standard_All_D8EA5B65003B44BD971652C20725D398;
        }

        private void PrvDispose()
        {
         
        }

        #region ISupportInitialize

        public void BeginInit()
        {
            Initialized = false;            
        }

        public void EndInit()
        {
            this.Initialized = true;
        }

        #endregion

        #region Nodes/Items

        void AddItem(TreeNode node, Guid filter)
        {
            var item = new Item { Node = node, Filter = filter };
            Items.Add(item);
        }

        /// <summary>
        /// Filters that stay unchecked when the value set has no entry for them; filled by
        /// CreateNodes and read by UpdateNodesByFilter.
        /// </summary>
        private Guid[] DefaultUncheckedIDs;
     
        /// <summary>
        /// Builds 22 nodes: seven top-level entries, five of which hold two to six children, while
        /// layout and vignette are top-level leaves. The 17 leaves are indexed with their GUIDs;
        /// group nodes get none, because their check state is derived from their children.
        /// </summary>
        void CreateNodes()
        {
            TreeNode presetColorsNode = new TreeNode();
            TreeNode colorNode = new TreeNode();
            TreeNode whiteBalanceNode = new TreeNode();
            TreeNode colorEnhancersColorsNode = new TreeNode();
            TreeNode basicColorsNode = new TreeNode();
            TreeNode colorTuneNode = new TreeNode();
            TreeNode colorToneCurveNode = new TreeNode();
            TreeNode colorSplitToningColorsNode = new TreeNode();
            TreeNode colorChannelColorsNode = new TreeNode();
            TreeNode denoiseColorsNode = new TreeNode();
            TreeNode layoutNode = new TreeNode();
            TreeNode vignetteNode = new TreeNode();
            TreeNode extrasNode = new TreeNode();
            TreeNode extraBasicValuesNode = new TreeNode();
            TreeNode extraLocationNode = new TreeNode();
            TreeNode extraTintNode = new TreeNode();
            TreeNode otherNode = new TreeNode();
            TreeNode cameraIntrinsicNode = new TreeNode();
            TreeNode outputIntrinsicNode = new TreeNode();
            TreeNode cameraNode = new TreeNode();
            TreeNode smoothNode = new TreeNode();
            TreeNode rollingshutterNode = new TreeNode();

            //
            // presetColorsNode
            //            
            presetColorsNode.Nodes.AddRange(new TreeNode[] { colorEnhancersColorsNode, denoiseColorsNode });
            // 
            // colorNode
            // 
            colorNode.Nodes.AddRange(new TreeNode[] { whiteBalanceNode, basicColorsNode, colorTuneNode, colorToneCurveNode, colorSplitToningColorsNode, colorChannelColorsNode });
            //
            // otherNode
            //
            otherNode.Nodes.AddRange(new TreeNode[] { cameraIntrinsicNode, outputIntrinsicNode });
            //
            // cameraNode
            //
            cameraNode.Nodes.AddRange(new TreeNode[] { smoothNode, rollingshutterNode });
            //
            // extrasNode
            //
            extrasNode.Nodes.AddRange(new TreeNode[] { extraBasicValuesNode, extraLocationNode, extraTintNode });
            //
            // treeView
            //
            this.treeView.Nodes.AddRange(new TreeNode[] { presetColorsNode, colorNode, layoutNode, vignetteNode, extrasNode, otherNode, cameraNode });

            DefaultUncheckedIDs = new Guid[] { MercalliParam.ParameterFilter_ColorEnhancer, MercalliParam.ParameterFilter_WhiteBalance, MercalliParam.ParameterFilter_ColorNoise, MercalliParam.ParameterFilter_CameraSourceIntrinsic, MercalliParam.ParameterFilter_CameraTargetIntrinsic, MercalliParam.ParameterFilter_CameraSmooth, MercalliParam.ParameterFilter_Rollingshutter };

            // Create index
            AddItem(basicColorsNode, MercalliParam.ParameterFilter_ColorBasic);                     
            AddItem(colorEnhancersColorsNode, MercalliParam.ParameterFilter_ColorEnhancer);
            AddItem(whiteBalanceNode, MercalliParam.ParameterFilter_WhiteBalance);
            AddItem(colorTuneNode, MercalliParam.ParameterFilter_ColorTune);
            AddItem(colorToneCurveNode, MercalliParam.ParameterFilter_ColorToneCurve);
            AddItem(colorSplitToningColorsNode, MercalliParam.ParameterFilter_ColorSplitToning);
            AddItem(colorChannelColorsNode, MercalliParam.ParameterFilter_ColorChannel);
            AddItem(denoiseColorsNode, MercalliParam.ParameterFilter_ColorNoise);
            AddItem(layoutNode, MercalliParam.ParameterFilter_Location);
            AddItem(vignetteNode, MercalliParam.ParameterFilter_Vignette);
            AddItem(extraBasicValuesNode, MercalliParam.ParameterFilter_SpotlightBasic);
            AddItem(extraLocationNode, MercalliParam.ParameterFilter_SpotlightLocation);
            AddItem(extraTintNode, MercalliParam.ParameterFilter_SpotlightTint);
            AddItem(cameraIntrinsicNode, MercalliParam.ParameterFilter_CameraSourceIntrinsic);
            AddItem(outputIntrinsicNode, MercalliParam.ParameterFilter_CameraTargetIntrinsic);
            AddItem(smoothNode, MercalliParam.ParameterFilter_CameraSmooth);
            AddItem(rollingshutterNode, MercalliParam.ParameterFilter_Rollingshutter);

            // Display
            presetColorsNode.Text = Localize.ParamTitle_Enhancer_45D24A5D5E9545E3BEDA75E3742152DC;
            colorNode.Text = Localize.ParamTitle_Color_54C504824DCE441AA9B90A0411635189;
            whiteBalanceNode.Text = Localize.Param_WhiteBalance_4953A976CD22459E9444D0ADB3A3448B;
            colorEnhancersColorsNode.Text = Localize.ParamTitle_ColorEnhancers_009E42B3C324426FBD581F0FBE4F558E;
            basicColorsNode.Text = Localize.ParamTitle_BasicColors_B3DAEEB6B1DC44E1A934421BF700E321;
            colorTuneNode.Text = Localize.ParamTitle_Tune_F230B12685B544B39BF616E60FC12330;
            colorToneCurveNode.Text = Localize.ParamTitle_ToneCurve_7AB31A4B6FB44F97A9C1A0BAEF860015;
            colorSplitToningColorsNode.Text = Localize.ParamTitle_SplitToning_BE2F651EF18844A6B626C6C2054308F5;
            colorChannelColorsNode.Text = Localize.ParamTitle_Channel_F8ECAB6E71194D9DA96FBBEC5575E0D9;
            denoiseColorsNode.Text = Localize.ParamTitle_DenoiseSharpen_2F16B44324904222A77DFE1608522782;
            layoutNode.Text = Localize.ParamTitle_Layout_9871325A666B4BAF8EB6763D57808FF1;
            vignetteNode.Text = Localize.ParamTitle_Vignette_4433389B16CC4B21B1DED4EA9E3130A8;
            extrasNode.Text = Localize.ParamTitle_Spotlight_82D829E9F92D475C82EA9EDB301D2FBB;
            extraBasicValuesNode.Text = Localize.ParamTitle_BasicValues_15C34ABBEA1F4B63845AD08933459618;
            extraLocationNode.Text = Localize.ParamTitle_Location_0E0893D5CEFA4B7DBA542F33E1E5B4FE;
            extraTintNode.Text = Localize.ParamTitle_Tint_24FDA80BF8C04835B450C4456D874896;
            otherNode.Text = Localize.ParamTitle_Optics_4C1049EB1418450FB01A81410361EF99;
            cameraIntrinsicNode.Text = Localize.Title_CameraOptics_80E1ECEFA7274D87BE2794FDF458088A;
            outputIntrinsicNode.Text = Localize.Title_OutputOptics_FCF9E2DA6811405CBBB2509203064E3D;
            cameraNode.Text = Localize.Title_Camera_5F4B0E615D534247AF8F851E7FB61B70;
            smoothNode.Text = Localize.Title_Stabilization_7B0B18D5AE2B48BE8AE916A6E78CED7E;
            rollingshutterNode.Text = Localize.Standard_RollingShutterCompenstation_171D851B1CD44D7FA5CF7F5EAAC1FE4B;
        }

        #endregion

        #region IPropertryPage

        public ComObject Filter { get; set; }


        /// <summary>
        /// Always true, whether or not any node was toggled.
        /// </summary>
        public bool Modified
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Undo does nothing, and this reports that undo is not supported.
        /// </summary>
        public bool UndoAble
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Order matters: leaves are loaded from the filter first, then groups are derived from
        /// them, and only then is the All box counted over the full tree. The counter is raised
        /// inside try/finally, so AfterCheck stays muted during the load and is restored even if
        /// reading the filter throws. A null Filter is replaced by a new empty value set, so every
        /// leaf falls back to its default.
        /// </summary>
        public void Setup()
        {
            try
            {
                DisableNotityCount++;

                if (Filter == null)
                {
                    Filter = this.CreateDefaultFilter();
                }

                UpdateNodesByFilter();
                UpdateNodeCheckedState();
                UpdateAllCheckBoxState();
            }
            finally
            {
                DisableNotityCount--;
            }
        }

        public void Undo()
        {                      
        }

        /// <summary>
        /// Copies every indexed leaf into the filter as a bool, overwriting any earlier value for
        /// that GUID, and always reports success; group nodes and the All box are not stored.
        /// </summary>
        public bool Apply()
        {
            UpdateFilterFromNodes();

            return true;
        }

        #endregion
        
        #region Node check handling

        /// <summary>
        /// Recursive: sets each node and then its whole subtree to the same value.
        /// </summary>
        private void CheckAll(TreeNodeCollection col, bool set)
        {
            foreach (TreeNode node in col)
            {
                node.Checked = set;

                CheckAll(node.Nodes, set);
            }
        }

        /// <summary>
        /// Mutes the AfterCheck handler for the duration, because each Checked assignment could
        /// otherwise re-enter TreeView_AfterCheck and cascade again. With every node set to one
        /// value, groups need no recomputation.
        /// </summary>
        private void CheckAll(bool set)
        {
            DisableNotityCount++;

            CheckAll(treeView.Nodes, set);

            DisableNotityCount--;
        }

        /// <summary>
        /// Counts every node in the collection and all its descendants, groups included, and how
        /// many of them are checked, adding up the results of the recursive calls. An empty
        /// collection gives 0 and 0.
        /// </summary>
        private void GetSubNodeCounts(TreeNodeCollection col, out int countNodes, out int countCheckedNodes)
        {
            int c = 0;
            int cc = 0;

            foreach (TreeNode node in col)
            {
                c++;

                if (node.Checked)
                {
                    cc++;
                }

                int m;
                int mm;
                GetSubNodeCounts(node.Nodes, out m, out mm);
                c += m;
                cc += mm;
            }

            countNodes = c;
            countCheckedNodes = cc;
        }

        /// <remarks>This function don't set the allCheckBox state.</remarks>
        private void UpdateNodeCheckedState(TreeNode node)
        {
            // A node with children is checked when at least one node below it is checked; nodes
            // without children keep their own state. The first out value receives the total and
            // the second the checked count, so c is the checked count. Example: in the color group
            // with white balance unchecked and the other five checked, c is 5, so the group is
            // checked.
            if (node.Nodes.Count > 0)
            {
                int c;
                int cc;

                GetSubNodeCounts(node.Nodes, out cc, out c);

                node.Checked = c > 0;
            }
        }

        /// <summary>
        /// Only top-level nodes are derived, which reaches every group here because all groups sit
        /// at the top level.
        /// </summary>
        private void UpdateNodeCheckedState()
        {
            foreach (TreeNode node in this.treeView.Nodes)
            {
                this.UpdateNodeCheckedState(node);
            }
        }

        /// <summary>
        /// Counts groups as well as leaves. Because a group is checked exactly when one of its
        /// children is, all nodes are checked only when all leaves are, and none only when no leaf
        /// is. Example with an empty filter: 10 of 17 leaves plus the color and extras groups give
        /// 12 of 22, so the box shows Indeterminate.
        /// </summary>
        private void UpdateAllCheckBoxState()
        {
            int allNodes;
            int checkedNodes;
            this.GetSubNodeCounts(this.treeView.Nodes, out allNodes, out checkedNodes);

            if (allNodes == checkedNodes)
            {
                this.allCheckBox.CheckState = CheckState.Checked;
            }
            else if (checkedNodes == 0)
            {
                this.allCheckBox.CheckState = CheckState.Unchecked;
            }
            else
            {
                this.allCheckBox.CheckState = CheckState.Indeterminate;
            }
        }

        #endregion

        /// <summary>
        /// An empty value set; because it holds no entries, UpdateNodesByFilter falls back to the
        /// defaults for every leaf.
        /// </summary>
        private ComObject CreateDefaultFilter()
        {
            var filter = new ValueSetObject();

            filter.Create();

            return filter.ToComObject();
        }

        /// <summary>
        /// For each leaf, a stored bool wins. With no entry, the leaf is checked unless its GUID is
        /// in DefaultUncheckedIDs, in which case its current state is kept, which is unchecked on a
        /// freshly built tree. An empty set therefore checks 10 of the 17 leaves.
        /// </summary>
        private void UpdateNodesByFilter()
        {
            using (var set = new ValueSetObject(this.Filter))
            {
                foreach (Item item in this.Items)                
                {
                    if (!set.ContainsBool(item.Filter))
                    {
                        if (Array.IndexOf(DefaultUncheckedIDs, item.Filter) < 0)
                        {
                            item.Node.Checked = true;
                        }
                        
                        continue;
                    }

                    item.Node.Checked = set.GetBool(item.Filter);
                }
            }
        }

        /// <summary>
        /// Opens a value set over Filter and writes one bool per indexed leaf, whatever was stored
        /// before.
        /// </summary>
        private void UpdateFilterFromNodes()
        {
            using (var set = new ValueSetObject(this.Filter))
            {
                foreach (Item item in this.Items)
                {
                    set.SetBool(item.Filter, item.Node.Checked);
                }
            }
        }

        /// <summary>
        /// Expands the tree only at run time. Together with the cancelled BeforeCollapse and the
        /// hidden plus/minus glyphs, this keeps the tree fully open.
        /// </summary>
        private void PresetFilterPropPage_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }
            this.treeView.ExpandAll();
        }

        /// <summary>
        /// Reacts only to changes from outside: it skips during BeginInit/EndInit, while the
        /// counter is raised, and in the designer. It raises the counter itself so the cascade
        /// below, which sets Checked on other nodes, does not re-enter. Toggling a group sets all
        /// its children to match; groups and the All box are then recomputed, so unchecking the
        /// last checked child also unchecks its group.
        /// </summary>
        private void TreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (this.Initialized == false)
            {
                return;
            }

            if (this.DisableNotityCount != 0)
            {
                return;
            }

            if (DesignMode)
            {
                return;
            }

            DisableNotityCount++;

            this.treeView.SelectedNode = e.Node;

            CheckAll(e.Node.Nodes, e.Node.Checked);

            UpdateNodeCheckedState();
            UpdateAllCheckBoxState();

            DisableNotityCount--;
        }

        /// <summary>
        /// Sets every node to the box's Checked value after the click, with the same guards as the
        /// tree handler.
        /// </summary>
        private void AllCheckBox_Click(object sender, EventArgs e)
        {
            if (this.Initialized == false)
            {
                return;
            }

            if (this.DisableNotityCount != 0)
            {
                return;
            }

            if (DesignMode)
            {
                return;
            }

            this.CheckAll(this.allCheckBox.Checked);
        }

        /// <summary>
        /// Cancelling every collapse keeps all groups visible.
        /// </summary>
        private void TreeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            e.Cancel = true;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.PrvDispose();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeView = new System.Windows.Forms.TreeView();
            this.allCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(113)))), ((int)(((byte)(113)))));
            this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView.CheckBoxes = true;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.ForeColor = System.Drawing.Color.Gainsboro;
            this.treeView.FullRowSelect = true;
            this.treeView.ItemHeight = 18;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Name = "treeView";
            this.treeView.ShowPlusMinus = false;
            this.treeView.Size = new System.Drawing.Size(251, 319);
            this.treeView.TabIndex = 0;
            this.treeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterCheck);
            this.treeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeView_BeforeCollapse);
            // 
            // allCheckBox
            // 
            this.allCheckBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.allCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.allCheckBox.Location = new System.Drawing.Point(0, 319);
            this.allCheckBox.Name = "allCheckBox";
            this.allCheckBox.Size = new System.Drawing.Size(251, 19);
            this.allCheckBox.TabIndex = 1;
            this.allCheckBox.Values.Text = "All";
            this.allCheckBox.Click += new System.EventHandler(this.AllCheckBox_Click);
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(0, 318);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(251, 1);
            this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // PresetFilterPropPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.kryptonBorderEdge1);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.allCheckBox);
            this.MinimumSize = new System.Drawing.Size(250, 300);
            this.Name = "PresetFilterPropPage";
            this.Size = new System.Drawing.Size(251, 338);
            this.Load += new System.EventHandler(this.PresetFilterPropPage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        
    }
}
