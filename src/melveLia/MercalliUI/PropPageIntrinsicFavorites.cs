/*
 * Edits a two-level tree of favorite camera intrinsic presets, with folders at the root and
 * cameras inside them, and keeps it in step with a MercalliMediaServiceComponent. Setup merges the
 * service's saved infos into the tree, and Apply walks the tree and saves every camera back.
 * Before saving, each camera's Text is rewritten as "Folder / Name", which is the form AddNodes
 * splits again when loading. Each tree item carries an ItemInfo tag that marks it as folder or
 * camera, and a lazily rebuilt dictionary maps each intrinsic to its tree item. Button enable
 * states are refreshed on every Application.Idle.
 */
namespace melveLia.MercalliUI
{
    using melveLia.MedullaClr.MediaClr;
    using melveLia.MedullaClr.MediaClr.Krypton;
    using melveLia.MedullaClr.MediaClr.Service;
    using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
    using melveLia.pSystemClr.ContainerClr;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Media;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;
    using System.IO;

    public partial class PropPageIntrinsicFavorites : UserControl, ISupportInitialize, IPropertryPage
    {
        /// <summary>
        /// Placeholder text for new folders until the user renames them through the label edit that
        /// AddFolderItem() starts.
        /// </summary>
        private const string NewFolderName = "[?]";
        /// <summary>
        /// Default camera text, kept when the intrinsic has no Text, DefaultCameraName is empty and
        /// the split name gives nothing usable.
        /// </summary>
        private const string NewCamName = "???";

        /// <summary>
        /// Handlers are attached only at run time. Application.Idle is a static event, so
        /// PrvDispose must detach it or the event keeps this control reachable.
        /// </summary>
        public PropPageIntrinsicFavorites()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                Application.Idle += new EventHandler(Application_Idle);
                treeView.Items.Modifiled += new EventHandler(TreeViewItems_Modifiled);
            }
        }
        /// <summary>
        /// Called from Dispose(true). Assigning null to MercalliService goes through its setter,
        /// which unhooks the service event and clears testMenuButton.Service.
        /// </summary>
        private void PrvDispose()
        {
            Application.Idle -= new EventHandler(Application_Idle);
            if (treeView?.Items != null)
            {
                treeView.Items.Modifiled -= new EventHandler(TreeViewItems_Modifiled);
            }
            MercalliService = null;
        }
        #region Initialized
        /// <summary>
        /// True outside a BeginInit/EndInit pair. The service change handler checks it so that it
        /// ignores notifications raised while the control is being initialized.
        /// </summary>
        private bool Initialized = true;

        public void BeginInit()
        {
            Initialized = false;
        }
        public void EndInit()
        {
            Initialized = true;
        }
        #endregion

        #region class ItemInfo
        /// <summary>
        /// Stored as the Tag of every CommonItem in the tree and read back by InfoFrom. Folders
        /// leave Intrinsic null, so only Camera items are ever dereferenced for it.
        /// </summary>
        internal class ItemInfo
        {
            public ItemType Type = ItemType.Camera;
            public CameraIntrinsicInfo Intrinsic;
        }
        #endregion
        #region class ItemType
        internal enum ItemType
        {
            Camera,
            Folder,
        }
        #endregion

        #region MercalliService Property
        /// <summary>
        /// Assigning the current value again does nothing, so the CurrentCameraIntrinsicChanged
        /// handler is never attached twice. The old service is detached before the new one is
        /// stored, attached and passed on to testMenuButton.
        /// </summary>
        [Category("Linking")]
        public melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliMediaServiceComponent MercalliService
        {
            get { return mMercalliService; }
            set
            {
                if (mMercalliService != value)
                {
                    // Disconnect
                    if (mMercalliService != null)
                    {
                        mMercalliService.CurrentCameraIntrinsicChanged -= new EventHandler(mMercalliService_CurrentCameraIntrinsicChanged);
                    }

                    mMercalliService = value;

                    testMenuButton.Service = value;

                    // Connect
                    if (mMercalliService != null)
                    {
                        mMercalliService.CurrentCameraIntrinsicChanged += new EventHandler(mMercalliService_CurrentCameraIntrinsicChanged);
                    }

                }
            }
        }
        private void mMercalliService_CurrentCameraIntrinsicChanged(object sender, EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0)
            {
                if (!DesignMode)
                {
                }
            }
        }

        private MercalliMediaServiceComponent mMercalliService;
        #endregion

        /// <summary>
        /// Rebuilt on the first read after the tree changed. The flag is cleared before
        /// UpdateIntrinsics runs, so that method's own reads of this property return mIntrinsics
        /// directly instead of recursing.
        /// </summary>
        internal Dictionary<CameraIntrinsicInfo, CommonItem> Intrinsics
        {
            get
            {
                if (NeedUpdateIntrinsics)
                {
                    NeedUpdateIntrinsics = false;
                    UpdateIntrinsics();
                }

                return mIntrinsics;
            }
        }

        private Dictionary<CameraIntrinsicInfo, CommonItem> mIntrinsics = new Dictionary<CameraIntrinsicInfo, CommonItem>();
        /// <summary>
        /// Starts true so that the first read builds the map from whatever the tree holds.
        /// </summary>
        private bool NeedUpdateIntrinsics = true;

        /// <summary>
        /// The getter returns the intrinsic of the first selected camera, skipping folders, or null
        /// if no camera is selected. The setter ignores null and intrinsics that are not in the
        /// tree.
        /// </summary>
        internal CameraIntrinsicInfo SelectedIntrinsic
        {
            get
            {
                foreach (CommonItem item in treeView.SelectedItems)
                {
                    var info = InfoFrom(item);
                    if (info.Type == ItemType.Camera)
                    {
                        return info.Intrinsic;
                    }
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    if (Intrinsics.ContainsKey(value))
                    {
                        treeView.SelectItem(Intrinsics[value], true, false);
                    }
                }
            }
        }
        /// <summary>
        /// Name used for a new camera when the intrinsic being added has no Text of its own.
        /// </summary>
        public string DefaultCameraName { get; set; }

        #region IPropertryPage のメンバ

        public bool Modified
        {
            get { return false; }
        }

        public bool UndoAble
        {
            get { return false; }
        }

        /// <summary>
        /// The counter is raised inside try and lowered in finally, so it returns to its earlier
        /// value even if loading throws. AddNodes merges the loaded infos into the tree rather than
        /// replacing it.
        /// </summary>
        public void Setup()
        {
            try
            {
                DisableNotifyCount += 1;

                if (!DesignMode)
                {
                    LocalizeText();
                    if (MercalliService != null)
                    {
                        AddNodes(MercalliService.LoadOwnCameraIntrinsicInfos());
                    }
                }
            }
            finally
            {
                DisableNotifyCount -= 1;
            }
        }

        public void Undo()
        {
            try
            {
                DisableNotifyCount += 1;
            }
            finally
            {
                DisableNotifyCount -= 1;
            }
        }

        /// <summary>
        /// Saves the whole tree, then raises the service's change notification so other users of
        /// the list reload it. An empty tree saves an empty array.
        /// </summary>
        public bool Apply()
        {
            if (MercalliService != null)
            {
                var itemInfos = CreateInfos();
                if (itemInfos != null)
                {
                    MercalliService.SaveOwnCameraIntrinsicInfos(itemInfos);

                    MercalliService.OnOwnCameraIntrinsicInfosChanged(EventArgs.Empty);
                }
            }

            return true;
        }

        #endregion



        /// <summary>
        /// Replaces the designer's fixed button texts with localized ones, and adds "..." to the
        /// two menu items that open a file dialog.
        /// </summary>
        private void LocalizeText()
        {
            importMenuItem.Text = Localize.Button_Import_57387BADF2DD4596BE871E4055A315D4 + "...";
            exportMenuItem.Text = Localize.Button_Export_6E4052E756AA415390AE1AF55B51C69B + "...";
            addCameraButton.Text = Localize.Button_AddPreset_89887E18AA7B425391BB8981080EDF91;
            addFolderToolStripButton.Text = Localize.Button_AddFolder_5711DB96B4E241B1898C65EC4FFE4EB6;
            removeToolStripButton.Text = Localize.Button_Remove_6F2D16F80F5F420CB35B0BDFA5141B78;
        }

        #region DisableNotifyTactic
        /// <summary>
        /// Nonzero while Setup or Undo is running. The service change handler does nothing during
        /// that time.
        /// </summary>
        private int DisableNotifyCount = 0;

        #endregion
        #region TreeViewItems_Modifiled

        private void TreeViewItems_Modifiled(object sender, EventArgs e)
        {
            AfterTreeViewItemsModified();
        }
        /// <summary>
        /// Only marks the map as stale. The walk over the tree is deferred until Intrinsics is next
        /// read.
        /// </summary>
        private void AfterTreeViewItemsModified()
        {
            NeedUpdateIntrinsics = true;
        }

        #endregion

        /// <summary>
        /// Prefers the first selected folder. Otherwise it returns the parent of the first selected
        /// camera found in the parent map. For example, selecting camera "Wide" inside folder
        /// "Lens" returns "Lens". It returns null when nothing suitable is selected.
        /// </summary>
        private CommonItem ActiveFolder()
        {
            foreach (CommonItem selected in treeView.SelectedItems)
            {
                if (InfoFrom(selected).Type == ItemType.Folder)
                {
                    return selected;
                }
            }

            var dic = treeView.Items.GetParentMap();

            foreach (CommonItem selected in treeView.SelectedItems)
            {
                if (InfoFrom(selected).Type == ItemType.Camera)
                {
                    if (dic.ContainsKey(selected))
                    {
                        return dic[selected];
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Remove needs any selection. Export needs at least one selected camera, because
        /// CreateInfos turns only cameras into entries. Add needs the service to report a current
        /// source intrinsic.
        /// </summary>
        private void UpdateButtonState()
        {
            bool selected = treeView.SelectedItems.Count > 0;
            int cameraCount = 0;
            {
                var current = MercalliService?.CurrentSourceCameraIntrinsic;

                if (selected)
                {
                    foreach (CommonItem selectedItem in treeView.SelectedItems)
                    {
                        if (InfoFrom(selectedItem).Type == ItemType.Camera)
                        {
                            cameraCount++;
                        }
                    }
                }
            }
            removeToolStripButton.Enabled = selected;
            exportMenuItem.Enabled = cameraCount > 0;
            addCameraButton.Enabled = MercalliService?.CurrentSourceCameraIntrinsic != null;
        }
        #region Idle
        /// <summary>
        /// Idle fires after pending messages are handled, so the buttons follow selection and
        /// service changes without separate event wiring.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            UpdateButtonState();
        }

        #endregion

        #region Utils
        /// <summary>
        /// Walks every item in the tree and maps each camera's intrinsic to its item. Cameras with
        /// a null intrinsic are skipped. When two items hold an equal key, the first one in
        /// traversal order wins.
        /// </summary>
        private void UpdateIntrinsics()
        {
            Intrinsics.Clear();

            var traverse = treeView.Items.GetTraverseEnumerator();

            while (traverse.MoveNext())
            {
                var info = InfoFrom(traverse.Current);
                if (info.Type == ItemType.Camera)
                {
                    if (info.Intrinsic != null)
                    {
                        if (!Intrinsics.ContainsKey(info.Intrinsic))
                        {
                            Intrinsics.Add(info.Intrinsic, traverse.Current);
                        }
                    }
                }
            }
        }
        #endregion
        #region TestCommand

        /// <summary>
        /// Adds the folder at the root, selects it and starts label editing so the user can replace
        /// the placeholder name right away.
        /// </summary>
        private void AddFolderItem()
        {
            var item = AddFolderItem(treeView.Items);
            treeView.Refresh();
            treeView.SelectItem(item, true, false);
            treeView.Focus();
            treeView.BedinEditLabel(item);
        }
        /// <summary>
        /// Relies on the add button being enabled only while the service exists and has a current
        /// source intrinsic.
        /// </summary>
        private void AddCameraItem()
        {
            AddCameraItem(MercalliService.CurrentSourceCameraIntrinsic);
        }
        /// <summary>
        /// If the intrinsic is already in the tree, the existing item is selected and a beep plays
        /// instead of adding a duplicate. Otherwise it works on the Clone result with a fresh Guid
        /// ID.
        /// </summary>
        private void AddCameraItem(CameraIntrinsicInfo intrinsic)
        {
            if (intrinsic != null)
            {
                var dic = Intrinsics;
                if (dic.ContainsKey(intrinsic))
                {
                    treeView.SelectItem(dic[intrinsic], true, false);
                    SystemSounds.Beep.Play();
                    return;
                }

                CommonItem camera = null;

                string camName = NewCamName;
                string folderName = null;

                intrinsic = intrinsic.Clone();
                intrinsic.ID = Guid.NewGuid();

                // Name priority is the intrinsic's own Text, then DefaultCameraName, then
                // NewCamName.
                if (!string.IsNullOrEmpty(intrinsic.Text))
                {
                    camName = intrinsic.Text;
                }
                else if (!string.IsNullOrEmpty(DefaultCameraName))
                {
                    camName = DefaultCameraName;
                }

                {
                    // Exactly one slash splits the name into folder and camera, so "Lens / Wide"
                    // gives folder "Lens" and camera "Wide". Names with no slash or with two or
                    // more slashes, such as "a/b/c", are kept whole as the camera name.
                    var ar = camName.Split('/');
                    if (ar.Length == 2)
                    {
                        folderName = ar[0].Trim();
                        camName = ar[1].Trim();
                    }
                }

                // FindText searches only the root level, case-insensitively. The variable named
                // camera holds the target folder from here on.
                if (!string.IsNullOrEmpty(folderName))
                {
                    camera = FindText(treeView.Items, folderName);
                    if (camera == null)
                    {
                        camera = AddFolderItem(treeView.Items);
                        camera.Text = folderName;
                    }
                }

                // After the named folder, it falls back to the active folder and then to a new
                // root folder. A camera is therefore never placed at the root, where CreateInfos
                // could not name it.
                if (camera == null)
                {
                    camera = ActiveFolder();
                }

                if (camera == null)
                {
                    camera = AddFolderItem(treeView.Items);
                }

                var item = AddCameraItem(camera.Items, intrinsic);

                // The split can leave an empty camera part, for example "Lens/", and in that case
                // the item keeps NewCamName.
                if (!string.IsNullOrEmpty(camName))
                {
                    item.Text = camName;
                }

                treeView.Refresh();
                treeView.ExpandAll();
                treeView.SelectItem(item, true, false);
                treeView.Focus();
                treeView.BedinEditLabel(item);
            }
        }

        /// <summary>
        /// Depth-first search that returns the first item whose direct children contain toFindItem.
        /// It returns null when the item is at the root or not in the collection.
        /// </summary>
        private static CommonItem FindParent(CommonItemCollection col, CommonItem toFindItem)
        {
            CommonItem result = null;

            foreach (CommonItem item in col)
            {
                if (item.Items.Contains(toFindItem))
                {
                    return item;
                }

                result = FindParent(item.Items, toFindItem);

                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        private CommonItem AddFolderItem(CommonItemCollection parent)
        {
            var item = new CommonItem(NewFolderName, Guid.NewGuid(), new ItemInfo() { Type = ItemType.Folder });
            parent.Add(item);
            return item;
        }
        /// <summary>
        /// Unlike AddFolderItem, this marks the map stale, because only cameras appear in
        /// Intrinsics.
        /// </summary>
        private CommonItem AddCameraItem(CommonItemCollection parent, CameraIntrinsicInfo intrinsic)
        {
            var item = new CommonItem(NewCamName, Guid.NewGuid(), new ItemInfo() { Type = ItemType.Camera, Intrinsic = intrinsic });
            parent.Add(item);
            NeedUpdateIntrinsics = true;
            return item;
        }
        /// <summary>
        /// Removing a folder may remove cameras under it, so the map is marked stale.
        /// </summary>
        private void RemoveSelectedItems()
        {
            treeView.RemoveItems(treeView.SelectedItems);
            NeedUpdateIntrinsics = true;
        }
        /// <summary>
        /// Builds two sample folders holding three cameras, with tree notifications suspended. The
        /// finally block re-enables notifications even if building fails.
        /// </summary>
        private void AddTestNodes()
        {
            try
            {
                treeView.DisableNotify();

                var folder0 = AddFolderItem(treeView.Items);
                var folder1 = AddFolderItem(treeView.Items);

                var camera00 = AddCameraItem(folder0.Items, new CameraIntrinsicInfo());
                var camera01 = AddCameraItem(folder0.Items, new CameraIntrinsicInfo());
                var camera11 = AddCameraItem(folder1.Items, new CameraIntrinsicInfo());

                folder0.Text = "F0";
                folder1.Text = "F1";

                camera00.Text = "C 01";
                camera01.Text = "C 02";
                camera11.Text = "C 11";
            }
            finally
            {
                treeView.EnableNotify();
                treeView.Update();
                treeView.ExpandAll();
                treeView.Focus();
            }
        }
        /// <summary>
        /// Only infos whose Text splits into exactly two parts on '/' are imported, and all others
        /// are dropped. The map is read before notifications are disabled, and new cameras are
        /// added to it directly, so a second equal intrinsic in the same batch is skipped.
        /// </summary>
        private void AddNodes(IEnumerable<CameraIntrinsicInfo> infos)
        {
            try
            {
                var intrinsics = Intrinsics;

                treeView.DisableNotify();

                foreach (var info in infos)
                {
                    if (!string.IsNullOrEmpty(info.Text))
                    {
                        var ar = info.Text.Split('/');
                        if (ar.Length == 2)
                        {
                            string folderName = ar[0].Trim();
                            string camName = ar[1].Trim();

                            // Folder names match case-insensitively. Camera names inside a folder
                            // match case-sensitively, and an existing name means the info is
                            // skipped.
                            var folderItem = treeView.Items.Find((a) =>
                            {
                                return a.Text.Equals(folderName, StringComparison.CurrentCultureIgnoreCase);
                            });
                            if (folderItem == null)
                            {
                                folderItem = AddFolderItem(treeView.Items);
                                folderItem.Text = folderName;
                            }

                            var camItem = folderItem.Items.Find((a) =>
                            {
                                return a.Text.Equals(camName);
                            });
                            if (camItem == null)
                            {
                                if (!intrinsics.ContainsKey(info))
                                {
                                    camItem = AddCameraItem(folderItem.Items, info);
                                    camItem.Text = camName;
                                    intrinsics.Add(info, camItem);
                                }
                            }
                        }
                    }
                }

            }
            finally
            {
                treeView.EnableNotify();
                treeView.Update();
                treeView.ExpandAll();
                treeView.Focus();
            }
        }

        /// <summary>
        /// Passing null makes the overload consider every item in the parent map, which is the
        /// whole tree.
        /// </summary>
        private CameraIntrinsicInfo[] CreateInfos()
        {
            return CreateInfos(null);
        }
        /// <summary>
        /// Only items found as keys in the parent map are considered. Folders give no entry. Each
        /// camera's intrinsic is renamed in place, so folder "Lens" and item "Wide" become "Lens /
        /// Wide", which AddNodes splits and trims back into the same pair.
        /// </summary>
        private CameraIntrinsicInfo[] CreateInfos(CommonItemCollection items)
        {
            var list = new List<CameraIntrinsicInfo>();

            var parentMap = treeView.Items.GetParentMap();

            if (items == null)
            {
                items = new CommonItemCollection();
                items.AddRange(parentMap.Keys);
            }

            foreach (var item in items)
            {
                if (parentMap.ContainsKey(item))
                {
                    ItemInfo info = InfoFrom(item);
                    if (info.Type == ItemType.Camera)
                    {
                        var folder = parentMap[item];
                        info.Intrinsic.Text = folder.Text + " / " + item.Text;
                        list.Add(info.Intrinsic);
                    }
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Cancelling the dialog leaves the tree unchanged.
        /// </summary>
        private void ImportFromFile()
        {
            using (var dlg = new OpenFileDialog())
            {
                dlg.Filter = "XML|*.xml";

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    ImportFromFile(dlg.FileName);
                }
            }
        }
        /// <summary>
        /// DTD processing is prohibited and no resolver is set, so the file cannot pull in external
        /// content. The whole array is deserialized before AddNodes runs, so a parse error adds
        /// nothing and is passed to VerboseException instead of being thrown.
        /// </summary>
        private void ImportFromFile(string fileName)
        {
            StreamReader reader = null;
            try
            {
                reader = new StreamReader(fileName);

                var serializer = new XmlSerializer(typeof(CameraIntrinsicInfo[]));
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                var items = (CameraIntrinsicInfo[])serializer.Deserialize(XmlReader.Create(reader, settings));
                AddNodes(items);
            }
            catch (Exception ex)
            {
                melveLia.MedullaClr.Medulla.VerboseException(ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }
        /// <summary>
        /// Exports only the selected cameras. Selected folders contribute nothing, and their
        /// cameras are not included.
        /// </summary>
        private void ExportToFile()
        {
            using (var dlg = new SaveFileDialog())
            {
                dlg.Filter = "XML|*.xml";

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    ExportToFile(dlg.FileName, CreateInfos(treeView.SelectedItems));
                }
            }
        }
        /// <summary>
        /// Writes the array in the same XmlSerializer form that ImportFromFile reads. Errors are
        /// passed to VerboseException, and the writer is closed in every case.
        /// </summary>
        private void ExportToFile(string fileName, CameraIntrinsicInfo[] items)
        {
            StreamWriter writer = null;

            try
            {
                writer = new StreamWriter(fileName);

                var serializer = new XmlSerializer(typeof(CameraIntrinsicInfo[]));
                serializer.Serialize(writer, items);
            }
            catch (Exception ex)
            {
                melveLia.MedullaClr.Medulla.VerboseException(ex);
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }

        }

        /// <summary>
        /// Checks only the direct children of col, case-insensitively, and returns the first match
        /// or null.
        /// </summary>
        private static CommonItem FindText(CommonItemCollection col, string txt)
        {
            foreach (var item in col)
            {
                if (item.Text.Equals(txt, StringComparison.CurrentCultureIgnoreCase))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Casts the Tag without checking. A Tag that is not an ItemInfo throws, and a null Tag
        /// yields null, which callers then dereference.
        /// </summary>
        private static ItemInfo InfoFrom(CommonItem item)
        {
            return (ItemInfo)item.Tag;
        }
        #endregion


        private void addFolderToolStripButton_Click(object sender, EventArgs e)
        {
            AddFolderItem();
        }
        private void removeToolStripButton_Click(object sender, EventArgs e)
        {
            RemoveSelectedItems();
        }

        /// <summary>
        /// Allows only a camera dropped onto a folder. This keeps the tree two levels deep, so
        /// every camera has a folder parent for CreateInfos to use in its name.
        /// </summary>
        private void treeView_CheckDragItem(object sender, CommonItemTreeView.ItemEventArgs e)
        {
            var editItemType = InfoFrom(e.EditItem).Type;
            var targetItemType = InfoFrom(e.TargetItem).Type;

            bool enableDrag = false;

            if (editItemType == ItemType.Camera && targetItemType == ItemType.Folder)
            {
                enableDrag = true;
            }

            e.Cancel = !enableDrag;
        }

        /// <summary>
        /// Trims and strips every '/', so " a/b " becomes "ab". Names then cannot break the "Folder
        /// / Name" split, and a name left empty cancels the edit.
        /// </summary>
        private void treeView_EditItemText(object sender, CommonItemTreeView.ItemEventArgs e)
        {
            e.NewText = e.NewText.Trim().Replace("/", "");

            if (string.IsNullOrEmpty(e.NewText))
            {
                e.Cancel = true;
            }
        }

        private void treeView_SetupTreeNode(object sender, CommonItemTreeView.SetupTreeNodeEventArgs e)
        {

        }

        private void importMenuItem_Click(object sender, EventArgs e)
        {
            ImportFromFile();
        }

        private void exportMenuItem_Click(object sender, EventArgs e)
        {
            ExportToFile();
        }

        /// <summary>
        /// Focus is set first so that the selection and label edit started by AddCameraItem act on
        /// an active tree.
        /// </summary>
        private void addCameraButton_Click(object sender, EventArgs e)
        {
            treeView.Focus();
            AddCameraItem();
        }

        /// <summary>
        /// Raises the tree's double-click as this control's own DoubleClick event for its host.
        /// </summary>
        private void treeView_DoubleClick(object sender, EventArgs e)
        {
            OnDoubleClick(e);
        }

        /// <summary>
        /// Passes the current tree contents to the menu button each time its menu opens, so the
        /// menu shows the latest unsaved edits.
        /// </summary>
        private void testMenuButton_MenuOpening(object sender, CancelEventArgs e)
        {
            testMenuButton.ExtraIntrinsics = CreateInfos();
        }
    }
}
