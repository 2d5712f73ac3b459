/*
 * A drop-down button that lets the user choose a camera intrinsic (lens optics) profile held by a
 * MercalliMediaServiceComponent and writes the choice back to it. BuildDataInfos turns the
 * service's intrinsic IDs and names, plus extra intrinsics, into the ordered Datas list. Each time
 * the context menu opens, that list is rebuilt into a nested menu grouped by name. A click goes
 * through MenuItem_Click to SelectValueItem, which sets the service's source and/or target
 * intrinsic according to Propose. DisableNotifyCount and Initialized (set by BeginInit/EndInit)
 * are shared gates that suppress click handling and refreshes, and the Service setter wires the
 * service events that keep the button text current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using InheritBool = ComponentFactory.Krypton.Toolkit.InheritBool;

namespace melveLia.MercalliUI
{
    using melveLia.MedullaClr;

    public class OptionCameraIntrinsicMenuButtonControl : UserControl, ISupportInitialize
    {
        /// <summary>
        /// One selectable entry: Text is the label shown, ID is the value handed to the service on
        /// selection, and Type decides the styling in MakeMenuItem.
        /// </summary>
        [DebuggerDisplay("{Text}")]
        private sealed class DataInfo
        {
            public InfoType Type;
            public string Text;
            public Guid ID;
        }

        /// <summary>
        /// Target mode reads and writes the target intrinsic and Both writes the same ID to both
        /// sides. Source falls through to the default branch of SelectValueItem. Testing lists only
        /// ExtraIntrinsics and ignores item clicks.
        /// </summary>
        public enum ProposeMode
        {
            Source,    // 0
            Target,    // 1
            Both,      // 2
            Testing    // 3
        }

        /// <summary>
        /// Empty is the leading "no fisheye" entry. Generic and Custom are special entries
        /// recognised only before the first internal name. Internal entries come from the service,
        /// and External entries come from the extra intrinsics.
        /// </summary>
        private enum InfoType
        {
            Internal,
            External,
            Empty,
            Generic,
            Custom
        }
        /// <summary>
        /// Counter rather than flag, raised and lowered in try/finally pairs; MenuItem_Click does
        /// nothing while it is non-zero, so clicks raised during a rebuild are dropped.
        /// </summary>
        private int DisableNotifyCount;
        /// <summary>
        /// Order matters to MakeGroupedMenuItems: the Empty entry at index 0 (absent in Testing),
        /// then the leading run of Generic/Custom entries, then internal entries, then external
        /// ones.
        /// </summary>
        private List<DataInfo> Datas = new List<DataInfo>();
        /// <summary>
        /// Starts true so a control created in code without BeginInit/EndInit still reacts to
        /// events and clicks.
        /// </summary>
        private bool Initialized = true;
        /// <summary>
        /// Lazily filled cache of the service's own intrinsics, used as extras outside Testing
        /// mode; set back to null when the service reports a change.
        /// </summary>
        private CameraIntrinsicInfo[] OwnCameraIntrinsicInfos;
        private ProposeMode mPropose = ProposeMode.Both;

        private System.ComponentModel.IContainer components = null;
        private KryptonDropButton profileDropButton;
        private KryptonContextMenu contextMenu;

        [Description("Menu-Item 'Custom' clicked")]
        public event EventHandler CustomClicked;

        public event EventHandler<System.ComponentModel.CancelEventArgs> MenuOpening;

        private MercalliMediaServiceComponent mService;

        private System.Drawing.Font mMenuItemModifyFont;

        /// <summary>
        /// Caller-supplied intrinsics; they feed the list only in Testing mode. Outside Testing, a
        /// non-null value makes the Opening handler rebuild Datas when MenuOpening has subscribers.
        /// </summary>
        public CameraIntrinsicInfo[] ExtraIntrinsics { get; set; }

        /// <summary>
        /// Only Target mode reads the target ID; Source, Both and Testing all read the source ID.
        /// This getter dereferences Service, so callers need Service set.
        /// </summary>
        private Guid CurrentCameraIntrinsicID
        {
            get
            {
                Guid id = (Propose == ProposeMode.Target)
                    ? Service.CurrentTargetCameraIntrinsicID
                    : Service.CurrentSourceCameraIntrinsicID;

                return id;
            }
        }

        /// <summary>
        /// Matches the service's current ID against Datas. With no service or an empty list it
        /// returns a throwaway "?" entry. An unknown ID falls back to Datas[0], normally the Empty
        /// entry.
        /// </summary>
        private DataInfo SelectedData
        {
            get
            {
                if ((Service == null) || (Datas.Count == 0))
                {
                    return new DataInfo() { Text = "?" };
                }

                Guid currentid = CurrentCameraIntrinsicID;

                foreach (DataInfo item in Datas)
                {
                    if (item.ID == currentid)
                    {
                        return item;
                    }
                }

                return Datas[0];
            }
        }

        /// <summary>
        /// Testing mode uses ExtraIntrinsics as given; other modes load from the service on first
        /// use and return null while no service is set.
        /// </summary>
        private CameraIntrinsicInfo[] InternalExtraIntrinsics
        {
            get
            {
                if (Propose == ProposeMode.Testing)
                {
                    return ExtraIntrinsics;
                }

                if (OwnCameraIntrinsicInfos == null)
                {
                    LoadOwnCameraIntrinsicInfos();
                }

                return OwnCameraIntrinsicInfos;
            }
        }

        /// <summary>
        /// Classifies by the first character: '&lt;' gives Custom, and a name longer than 10
        /// characters that begins with "Generic" gives Generic. For example, "GenericLens" (11
        /// chars) is Generic, while "Generic" alone (7 chars) keeps the default. The name must be
        /// non-empty for the name[0] lookup.
        /// </summary>
        private static InfoType GetSpecialInfoType(string name, InfoType defaulType)
        {
            switch (name[0])
            {
                case '<':
                    return InfoType.Custom;
                case 'G':
                    if ((name.Length > 10) && (name.Substring(0, 7) == "Generic"))
                    {
                        return InfoType.Generic;
                    }

                    return defaulType;
                default:
                    return defaulType;
            }
        }

        /// <summary>
        /// marks the menu-item as selected
        /// </summary>
        /// <param name="item">item to handle</param>
        private void Bold(KryptonContextMenuItem item)
        {
            // Prefers the configured MenuItemModifyFont and falls back to the button's own
            // long-text font; if both are null, only the colour changes.
            Font f = MenuItemModifyFont;

            if (f == null)
            {
                f = profileDropButton.StateCommon.Content.LongText.Font;
            }

            if (f != null)
            {
                item.StateNormal.ItemTextStandard.ShortText.Font = f;
            }

            // Gold text is applied whether or not a font was found, so a marked item is always
            // recoloured.
            item.StateNormal.ItemTextStandard.ShortText.Color1 = Color.Gold;
            item.StateNormal.ItemTextStandard.LongText.Color1 = Color.Gold;
        }

        /// <summary>
        /// Does nothing without a service. Target passes Guid.Empty in the first ID slot and the
        /// profile ID in the second, with clearOppositeCam as the first flag. Both passes the
        /// profile ID in both slots. The default branch passes it in the first slot and Guid.Empty
        /// in the second, with clearOppositeCam as the second flag. When clearing outside Target,
        /// the fisheye-removal undo text is used together with an Off (Both) or On (default) undo
        /// ID.
        /// </summary>
        private void SelectValueItem(DataInfo profile, bool clearOppositeCam)
        {
            if (Service != null)
            {
                switch (Propose)
                {
                    case ProposeMode.Target:
                        Service.SetCurrentCameraIntrinsic(clearOppositeCam,
                            Guid.Empty, true,
                            profile.ID,
                            MedullaClr.MediaClr.MediaParam.UndoText_CameraOptics, Guid.Empty, profile.Text);
                        break;
                    case ProposeMode.Both:
                        Service.SetCurrentCameraIntrinsic(true,
                        profile.ID, true,
                        profile.ID,
                        clearOppositeCam ? MedullaClr.MediaClr.MediaParam.UndoText_FisheyeRemoval : MedullaClr.MediaClr.MediaParam.UndoText_CameraOptics,
                        clearOppositeCam ? Medulla.UndoText_Off : Guid.Empty,
                        profile.Text);
                        break;
                    default:
                        Service.SetCurrentCameraIntrinsic(true,
                            profile.ID, clearOppositeCam,
                            Guid.Empty,
                            clearOppositeCam ? MedullaClr.MediaClr.MediaParam.UndoText_FisheyeRemoval : MedullaClr.MediaClr.MediaParam.UndoText_CameraOptics,
                            clearOppositeCam ? Medulla.UndoText_On : Guid.Empty,
                            profile.Text);
                        break;
                }

                // Called after every set while a service is present, including re-applies from
                // SetAgainAndClearOppositeCam.
                Service.TouchProject();
            }
        }

        /// <summary>
        /// Tag carries the DataInfo so MenuItem_Click can recover it. An entry whose ID equals the
        /// current intrinsic is checked and marked in every mode except Testing. In Testing, every
        /// External entry is checked and marked instead, with the edit icon.
        /// </summary>
        private KryptonContextMenuItem MakeMenuItem(DataInfo item)
        {
            KryptonContextMenuItem menuitem = new KryptonContextMenuItem(item.Text);

            menuitem.Tag = item;
            if ((Propose != ProposeMode.Testing) && (CurrentCameraIntrinsicID == item.ID))
            {
                Bold(menuitem);
                menuitem.Checked = true;
            }

            switch (item.Type)
            {
                case InfoType.External:
                    if (Propose == ProposeMode.Testing)
                    {
                        menuitem.Image = melveLia.MercalliUI.Properties.Resources.Flat_Edit_s16;
                        Bold(menuitem);
                        menuitem.Checked = true;
                    }
                    break;
                case InfoType.Generic:
                    menuitem.StateNormal.ItemTextStandard.ShortText.Color1 = Color.LightBlue;
                    break;
                case InfoType.Custom:
                    menuitem.Image = melveLia.MercalliUI.Properties.Resources.Flat_Edit_s16;
                    menuitem.Text = item.Text + "...";
                    // A Custom entry ends up unchecked even when it is current, because this
                    // assignment follows the check above. The gold marking stays, but the group
                    // items never bubble a check from it.
                    menuitem.Checked = false;
                    break;
                default:
                    break;
            }

            menuitem.Click += MenuItem_Click;

            return menuitem;
        }

        /// <summary>
        /// Builds the submenu for one first-word group. Entries are bucketed by the second part of
        /// their split name, and names with a single part go under the "" key. Buckets are visited
        /// in sorted order, so "" comes first. With more than 12 entries, each bucket gets its own
        /// submenu; otherwise all entries share one list, with separators where the second part
        /// changes.
        /// </summary>
        private KryptonContextMenuItem MakeCameraGroupMenu(string cameraGroupName, Dictionary<string, List<int>> dataIndexDic)
        {            
            KryptonContextMenuItems groupItems = new KryptonContextMenuItems();
            KryptonContextMenuItems currentItems = groupItems;
            KryptonContextMenuItem groupItem = new KryptonContextMenuItem(cameraGroupName);

            groupItem.Items.Add(groupItems);

            KryptonContextMenuItem subGroupItem = null;

            int groupCount = dataIndexDic[cameraGroupName].Count;

            // Second name part of the last placed entry. A separator goes in only when this
            // changes and is already non-empty, so no separator precedes the first entry; it is
            // reset for each new submenu.
            string lastSubGroupName = ""; // Arri 416/Capri, Arri416/ALEV 3, Arri416/ALEV 4 

            Dictionary<string, List<int>> subGroupItemDic = new Dictionary<string, List<int>>(); // <sub group name, index>            

            foreach (int index in dataIndexDic[cameraGroupName])
            {
                string[] splitedCamName = SplitCamName(Datas[index].Text);

                // "Cam A/Wide" splits on '/' into ["Cam A","Wide"], giving sub-group "Wide". "Cam
                // B 12" has no '/', so it splits on spaces into ["Cam","B","12"], giving sub-group
                // "B".
                if (splitedCamName.Length >= 2)
                {
                    string subGroupName = splitedCamName[1];

                    if (!subGroupItemDic.ContainsKey(subGroupName))
                    {
                        subGroupItemDic[subGroupName] = new List<int>();
                    }
                    subGroupItemDic[subGroupName].Add(index);
                }
                else
                {
                    // A single-part name such as "Cam" lands in the "" bucket. With more than 12
                    // entries, that bucket becomes a submenu with an empty caption.
                    string subGroupName = "";

                    if (!subGroupItemDic.ContainsKey(subGroupName))
                    {
                        subGroupItemDic[subGroupName] = new List<int>();
                    }
                    subGroupItemDic[subGroupName].Add(index);
                }
            }

            List<string> sortedSubKeys = new List<string>(subGroupItemDic.Keys);

            sortedSubKeys.Sort();

            foreach (string subGroup in sortedSubKeys)
            {
                // Fixed at 2, so only the second part of the split name drives separators.
                int subGroupDepth = 2;

                // The threshold counts all entries in the group, not the number of sub-groups; for
                // example, 13 entries in one bucket still get a one-item submenu level.
                if (groupCount > 12) // if there is too much items then show submenu
                {
                    lastSubGroupName = "";
                    subGroupItem = new KryptonContextMenuItem(subGroup);

                    currentItems = new KryptonContextMenuItems();

                    subGroupItem.Items.Add(currentItems);
                    groupItems.Items.Add(subGroupItem);
                }

                foreach (int index in subGroupItemDic[subGroup])
                {
                    string[] splitedCamName = SplitCamName(Datas[index].Text);

                    // In the 12-or-fewer case, currentItems stays the group list, so separators
                    // divide runs of differing second parts within one flat list.
                    if ((splitedCamName.Length >= subGroupDepth) && (lastSubGroupName != splitedCamName[subGroupDepth - 1]))
                    {
                        if (!(string.IsNullOrEmpty(lastSubGroupName)))
                        {
                            currentItems.Items.Add(new KryptonContextMenuSeparator());
                        }

                        lastSubGroupName = splitedCamName[subGroupDepth - 1];
                    }

                    KryptonContextMenuItem item = MakeMenuItem(Datas[index]);

                    // A checked entry also checks and marks its group item. In the more-than-12
                    // case it marks the submenu just created, which is the one holding this entry;
                    // otherwise subGroupItem is still null.
                    if (item.Checked)
                    {
                        groupItem.Checked = true;
                        Bold(groupItem);

                        if (subGroupItem != null)
                        {
                            subGroupItem.Checked = true;
                            Bold(subGroupItem);
                        }
                    }

                    currentItems.Items.Add(item);
                }
            }

            return groupItem;
        }

        /// <summary>
        /// Assembles the top level: the Empty entry, an optional edit item, the special entries,
        /// then the first-word groups in alphabetical chunks whose captions read "first ... last".
        /// </summary>
        private KryptonContextMenuItems MakeGroupedMenuItems()
        {
            // Processing-enabled state from the service; the Custom entry is listed only when it
            // is also the current intrinsic.
            bool selectedCustomIntrinsic = (Service != null) && Service.ProcessingEnabled;

            KryptonContextMenuItems menuItems = new KryptonContextMenuItems();

            Dictionary<string, List<int>> itemDic = new Dictionary<string, List<int>>();

            int count = Datas.Count;
            // first item is empty, start after this
            int startInternalNameIndex = 0;

            // get index after the last special setting (generic or custom)
            for (int i = 1; i < count; i++)
            {
                // Scanning from index 1 stops at the first non-special entry. For example, [Empty,
                // Generic, Custom, Internal, ...] gives start 3. If Datas[1] is not special, start
                // stays 0, as in Testing mode, where Datas begins directly with internal entries.
                bool isSpecial = false;

                InfoType type = Datas[i].Type;

                if ((type == InfoType.Generic) || (type == InfoType.Custom)) isSpecial = true;
                if (!isSpecial) break; // last special item

                startInternalNameIndex = (i + 1);
            }

            for (int dataCountIndex = startInternalNameIndex; dataCountIndex < count; dataCountIndex++)
            {
                // The trimmed first part of the split name is the group key, so "Cam A/Wide" and
                // "Cam A/Tele" share group "Cam A".
                string[] splitedCamName = SplitCamName(Datas[dataCountIndex].Text);

                if (splitedCamName.Length > 0)
                {
                    string camGroupName = splitedCamName[0].Trim();

                    if (!itemDic.ContainsKey(camGroupName))
                    {
                        itemDic.Add(camGroupName, new List<int>());
                    }

                    itemDic[camGroupName].Add(dataCountIndex);
                }
            }

            // if not testing, show both menu without group (first item, not presets)
            if (Propose != ProposeMode.Testing)
            {
                // The entry at index 0 is added ungrouped at the top of the menu.
                menuItems.Items.Add(MakeMenuItem(Datas[0]));

                if (startInternalNameIndex > 0)
                {
                    menuItems.Items.Add(new KryptonContextMenuSeparator());

                    // if not custom selected then we need edit item
                    if (CurrentCameraIntrinsicID != MercalliParam.CamOptic_Custom)
                    {
                        // The edit item appears only when special entries exist and Custom is not
                        // already current.
                        menuItems.Items.Add(MakeEditMenuItem());
                        menuItems.Items.Add(new KryptonContextMenuSeparator());
                    }
                }

                // all camcorder like item are in front of them (not group list)
                for (int dataCountIndex = 1; dataCountIndex < startInternalNameIndex; dataCountIndex++)
                {
                    // The Custom entry is skipped unless processing is enabled and Custom is the
                    // current intrinsic; the other special entries are listed as they are.
                    if ((Datas[dataCountIndex].ID == MercalliParam.CamOptic_Custom) &&
                        (!(selectedCustomIntrinsic && (CurrentCameraIntrinsicID == MercalliParam.CamOptic_Custom))))
                    {
                        continue;
                    }

                    menuItems.Items.Add(MakeMenuItem(Datas[dataCountIndex]));
                }

                if (startInternalNameIndex > 0)
                {
                    menuItems.Items.Add(new KryptonContextMenuSeparator());
                }
            }

            List<string> itemDicSortedKeys = new List<string>(itemDic.Keys);

            itemDicSortedKeys.Sort();

            // The starting chunk size is 8 groups, grown by the loop below.
            const int cMaximumItemsPerGroup = 8;

            int numItems = itemDicSortedKeys.Count;
            int itemsPerGroup = cMaximumItemsPerGroup;

            // Grows the chunk size until everything fits in one chunk or the last chunk holds more
            // than 3 groups. For 17 groups: 17%8=1 fails, and 17%9=8 stops at 9, giving chunks of
            // 9 and 8. For 20 groups: 20%8=4 stops at 8, giving 8, 8 and 4. The loop ends at the
            // latest once the size reaches numItems.
            while (true)
            {
                if ((numItems <= itemsPerGroup) || ((numItems % itemsPerGroup) > 3))
                    break;               
                itemsPerGroup++;               
            }

            int lastGroupPos = 0;
            int groupPos = 0;

            while (true)
            {
                // Advances over the sorted keys in steps of itemsPerGroup, clamped to numItems.
                // With 17 keys and size 9, this gives [0,9) and [9,17), then 17 equals 17 and the
                // loop ends. With no groups, it ends on the first pass.
                lastGroupPos = groupPos;
                groupPos += itemsPerGroup;

                groupPos = Math.Min(groupPos, numItems);

                if (lastGroupPos == groupPos) // end
                    break;

                KryptonContextMenuItems groupList = new KryptonContextMenuItems();
                KryptonContextMenuItem groupItem = new KryptonContextMenuItem();

                // The caption shows the first key of the chunk, and ExtraText shows the last, so a
                // chunk reads like "A ... F".
                groupItem.Text = itemDicSortedKeys[lastGroupPos];
                groupItem.ExtraText = "\t ... \t" + itemDicSortedKeys[groupPos - 1];

                for (int i = lastGroupPos; i < groupPos; i++)
                {
                    KryptonContextMenuItem cameraGroup = MakeCameraGroupMenu(itemDicSortedKeys[i], itemDic);
                    groupList.Items.Add(cameraGroup);

                    // A chunk is checked and marked when any of its camera groups holds the
                    // current entry.
                    if (cameraGroup.Checked)
                    {
                        groupItem.Checked = true;
                        Bold(groupItem);
                    }
                }

                groupItem.Items.Add(groupList);
                menuItems.Items.Add(groupItem);
            }

            return menuItems;
        }

        /// <summary>
        /// Only delegates; the grouped layout is the one menu layout produced.
        /// </summary>
        private KryptonContextMenuItems MakeMenuItems()
        {
            return MakeGroupedMenuItems();
        }

        /// <summary>
        /// Builds Save and Reset items. Both stay visible: Reset is enabled only when the service
        /// reports modifications, and Save only when user profiles exist. Service must be set.
        /// </summary>
        private KryptonContextMenuItems MakeLoadSaveMenuItems()
        {
            KryptonContextMenuItems menuItems = new KryptonContextMenuItems();
            KryptonContextMenuItem resetItem = new KryptonContextMenuItem(Localize.Button_Reset_5DDB5FEC11E04AB8BD74050B37563C86);
            KryptonContextMenuItem saveItem = new KryptonContextMenuItem(Localize.Button_Save_37A3CBE1C41D4EE59F6C52672EEE1FFC);

            menuItems.ImageColumn = false;
            menuItems.StandardStyle = false;

            bool hasUserProfiles = false;
            bool isModified = false;
            Service.GetCameraIntrinsicSaveStatus(ref hasUserProfiles, ref isModified);

            resetItem.Enabled = isModified; // visible anyway
            saveItem.Enabled = hasUserProfiles; // visible anyway

            menuItems.Items.Add(saveItem);
            menuItems.Items.Add(resetItem);

            saveItem.Click += SaveItem_Click;
            resetItem.Click += ResetItem_Click;
            return menuItems;
        }

        /// <summary>
        /// The edit item raises CustomClicked, the same as clicking the Custom entry.
        /// </summary>
        private KryptonContextMenuItem MakeEditMenuItem()
        {
            KryptonContextMenuItem item = new KryptonContextMenuItem(Localize.Standard_Edit_9D5240CA945349F498AD61DBC982FB23 + "...");

            item.Image = melveLia.MercalliUI.Properties.Resources.Flat_Edit_s16;
            item.Click += EditItem_Click;

            return item;
        }

        /// <summary>
        /// The button shows its label in ExtraText with the main text blank. Testing shows a fixed
        /// test label, highlighted. Otherwise it shows the selected name, highlighted only for a
        /// non-empty ID, so the Empty entry and the "?" placeholder appear unhighlighted.
        /// </summary>
        private void UpdateButtonText()
        {
            if (Propose == ProposeMode.Testing)
            {
                profileDropButton.Values.Text = "";
                profileDropButton.Values.ExtraText = Localize.Button_TestMenu_F16DB19434E941F991B3D63803456008;
                SetExtraButtonBgColor(true, false);
                return;
            }

            DataInfo data = SelectedData;
            string text = data.Text;

            profileDropButton.Values.Text = "";
            SetExtraButtonBgColor((data.ID != Guid.Empty), false);
            profileDropButton.Values.ExtraText = text;
        }

        /// <summary>
        /// With readOnly set, nothing changes. Highlighting uses the palette's checked grid-header
        /// colours; otherwise the text uses the normal header colour on a dark grey back. The
        /// normal colours are then copied to the focus and default overrides so those states look
        /// the same.
        /// </summary>
        private void SetExtraButtonBgColor(bool highlight, bool readOnly)
        {
            if (readOnly) return;

            if (highlight)
            {
                profileDropButton.StateNormal.Content.LongText.Color1 = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.GridHeaderColumnList, PaletteState.CheckedNormal);
                profileDropButton.StateNormal.Back.Color1 = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.GridHeaderColumnList, PaletteState.CheckedNormal);
                profileDropButton.StateNormal.Back.Draw = InheritBool.True;
            }
            else
            {
                profileDropButton.StateNormal.Content.LongText.Color1 = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.GridHeaderColumnCustom1, PaletteState.Normal);
                profileDropButton.StateNormal.Back.Color1 = Color.FromArgb(64, 64, 64);
                profileDropButton.StateNormal.Back.Draw = InheritBool.True;
            }

            profileDropButton.OverrideFocus.Content.LongText.Color1 = profileDropButton.StateNormal.Content.LongText.Color1;
            profileDropButton.OverrideDefault.Back.Color1 = profileDropButton.StateNormal.Back.Color1;
            profileDropButton.OverrideDefault.Back.Draw = profileDropButton.StateNormal.Back.Draw;
            // Tracking (hover) text uses the unhighlighted header colour in both branches.
            profileDropButton.StateTracking.Content.LongText.Color1 = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.GridHeaderColumnCustom1, PaletteState.Normal);
        }

        /// <summary>
        /// Replaces the whole menu each time it is called. Without a service, the menu is left
        /// empty.
        /// </summary>
        private void BuildMenuItems()
        {
            try
            {
                DisableNotifyCount++;
                contextMenu.Items.Clear();
                if (Service != null)
                {
                    KryptonContextMenuItems menuItems = MakeMenuItems();
                    contextMenu.Items.Add(menuItems);
                }
            }
            finally
            {
                DisableNotifyCount--;
            }
        }

        private void UpdateButton()
        {
            try
            {
                DisableNotifyCount++;
                UpdateButtonText();
            }
            finally
            {
                DisableNotifyCount--;
            }
        }

        /// <summary>
        /// Rebuilds Datas from scratch. Service IDs equal to Guid.Empty are skipped. Special
        /// classification applies only until the first internal name, after which every name counts
        /// as Internal, even one starting with '&lt;'. Testing drops the Empty entry and all
        /// special entries, and Custom's name is replaced by a localized label.
        /// </summary>
        private void BuildDataInfos()
        {
            // Read before clearing; outside Testing this may trigger the lazy load from the
            // service.
            CameraIntrinsicInfo[] extra = InternalExtraIntrinsics;

            this.DataBindings.Clear();
            Datas.Clear();

            if (Propose != ProposeMode.Testing)
            {
                Datas.Add(new DataInfo() { Type = InfoType.Empty, ID = Guid.Empty, Text = Localize.Checkbox_NoFisheye_6F59ED73CF7B4862B9076EE85759EBB5 + " (" + Localize.Standard_Standard_AB85AE5EDEC5493DABE94B3D32F938A7 + ")" });
            }

            if (Service != null)
            {
                bool intern = false;
                foreach (Guid id in Service.CameraIntrinsicIDs)
                {
                    if (id != Guid.Empty)
                    {
                        InfoType type = InfoType.Internal;
                        string name = Service.GetCameraIntrinsicName(id);

                        if (!intern)
                        {
                            type = GetSpecialInfoType(name, type);

                            if (type != InfoType.Internal)
                            {
                                if (Propose == ProposeMode.Testing)
                                {
                                    continue;
                                }
                                if (type == InfoType.Custom)
                                {
                                    name = Localize.Standard_Customize_B9022DC6CE2045FFA2FD9DFCA9E997E5;
                                }
                            }
                            else
                            {
                                intern = true;
                            }
                        }

                        Datas.Add(new DataInfo() { Type = type, ID = id, Text = name });
                    }
                }
            }

            // Extra entries with null or empty text are dropped and the rest are appended as
            // External.
            if (extra != null)
            {
                foreach (CameraIntrinsicInfo info in extra)
                {
                    if (!string.IsNullOrEmpty(info.Text))
                    {
                        Datas.Add(new DataInfo() { Type = InfoType.External, ID = info.ID, Text = info.Text });
                    }
                }
            }
        }

        /// <summary>
        /// At load, only an empty item collection is added; the real items are built in the Opening
        /// handler.
        /// </summary>
        private void BuildDummyMenu()
        {
            if (Service != null)
            {
                contextMenu.Items.Add(new KryptonContextMenuItems());
            }
        }

        /// <summary>
        /// Only for an AutoSize button. It adds the gap between the widest entry text and the
        /// currently shown text, then pins MinimumSize and MaximumSize to the result. For example,
        /// a width of 250 with widest 180 and selected 120 gives 310. If the shown text matches no
        /// entry, selectedsize stays 0 and the full widest width is added.
        /// </summary>
        private void FixButtonSize()
        {
            if (profileDropButton.AutoSize)
            {
                try
                {
                    DisableNotifyCount++;

                    SizeF size = new SizeF(0, 0);
                    SizeF selectedsize = new SizeF(0, 0);

                    using (Graphics gr = profileDropButton.CreateGraphics())
                    {
                        foreach (DataInfo item in Datas)
                        {
                            SizeF cursize = gr.MeasureString(item.Text, profileDropButton.Font);

                            size.Width = Math.Max(size.Width, cursize.Width);
                            size.Height = Math.Max(size.Height, cursize.Height);
                            if (profileDropButton.Values.ExtraText == item.Text)
                            {
                                selectedsize = cursize;
                            }
                        }
                    }

                    Size fsize = profileDropButton.Size;

                    fsize.Width += (int)Math.Max(0, size.Width - selectedsize.Width);
                    if (profileDropButton.MinimumSize != fsize)
                    {
                        profileDropButton.MinimumSize = fsize;
                    }
                    if (profileDropButton.MaximumSize != fsize)
                    {
                        profileDropButton.MaximumSize = fsize;
                    }
                }
                finally
                {
                    DisableNotifyCount--;
                }
            }
        }

        /// <summary>
        /// The order matters: Datas must exist before UpdateButton resolves SelectedData, and the
        /// button's ExtraText must be set before FixButtonSize looks for the selected text size.
        /// Exceptions are only logged.
        /// </summary>
        private void Control_Load(object sender, EventArgs e)
        {
            try
            {
                if ((!this.DesignMode) && (Service != null))
                {
                    BuildDataInfos();
                    UpdateButton();
                    FixButtonSize();
                    BuildDummyMenu();
                }
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
            }
        }

        /// <summary>
        /// Ignored during rebuilds, before EndInit, in the designer and in Testing mode. The Custom
        /// ID raises CustomClicked instead of selecting; every other entry is applied without
        /// clearing the opposite camera.
        /// </summary>
        private void MenuItem_Click(object sender, EventArgs e)
        {
            if ((DisableNotifyCount == 0) && (Initialized) && (!this.DesignMode) && (Propose != ProposeMode.Testing))
            {
                try
                {
                    KryptonContextMenuItem item = (KryptonContextMenuItem)sender;
                    DataInfo data = (DataInfo)(item.Tag);

                    Medulla.VerboseEvent("OptionCameraIntrinsicMenuButtonControl::MenuItem_Click: " + data.Text);
                    if (data.ID == MercalliParam.CamOptic_Custom)
                    {
                        OnCustomClicked(EventArgs.Empty);
                    }
                    else
                    {
                        SelectValueItem(data, false);
                    }
                }
                catch (Exception ex)
                {
                    Medulla.VerboseException(ex);
                }
            }
        }

        /// <summary>
        /// Requires Service to be set.
        /// </summary>
        private void ResetItem_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent("OptionCameraIntrinsicMenuButtonControl::ResetItem_Click");
            Service.ResetCameraIntrinsic();
        }

        /// <summary>
        /// Requires Service to be set.
        /// </summary>
        private void SaveItem_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent("OptionCameraIntrinsicMenuButtonControl::SaveVirtCamProfile");
            Service.SaveCameraIntrinsic();
        }

        private void EditItem_Click(object sender, EventArgs e)
        {
            OnCustomClicked(EventArgs.Empty);
        }

        /// <summary>
        /// MenuOpening subscribers may cancel the opening. Datas is refreshed from ExtraIntrinsics
        /// only when such a subscriber exists and ExtraIntrinsics is non-null. The menu is rebuilt
        /// on every opening, so check marks follow the current intrinsic.
        /// </summary>
        private void profileContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Initialized && !DesignMode)
            {
                Medulla.VerboseEvent("OptionCameraIntrinsicMenuButtonControl::profileContextMenu_Opening");

                if (MenuOpening != null)
                {
                    MenuOpening(this, e);
                    if (e.Cancel)
                    {
                        return;
                    }

                    if (ExtraIntrinsics != null)
                    {
                        BuildDataInfos();
                    }
                }

                BuildMenuItems();
            }
        }

        public OptionCameraIntrinsicMenuButtonControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Going through the Service setter also unsubscribes from the old service's events;
        /// handlers on CustomClicked are dropped as well.
        /// </summary>
        private void PrvDispose()
        {
            Service = null;
            contextMenu.Items.Clear();
            CustomClicked = null;
        }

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

        /// <summary>
        /// The drop button fills the control and owns contextMenu, whose Opening event drives menu
        /// rebuilding; Load hooks Control_Load for the first data build.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.profileDropButton = new KryptonDropButton();
            this.contextMenu = new KryptonContextMenu(this.components);
            this.SuspendLayout();
            // 
            // profileDropButton
            // 
            this.profileDropButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.profileDropButton.Dock = DockStyle.Fill;
            this.profileDropButton.KryptonContextMenu = this.contextMenu;
            this.profileDropButton.Location = new Point(0, 0);
            this.profileDropButton.Name = "profileDropButton";
            this.profileDropButton.Size = new Size(250, 29);
            this.profileDropButton.Splitter = false;
            this.profileDropButton.StateCommon.Content.LongText.TextH = PaletteRelativeAlign.Center;
            this.profileDropButton.TabIndex = 0;
            this.profileDropButton.Values.ExtraText = "name";
            this.profileDropButton.Values.Text = "";
            // 
            // contextMenu
            // 
            this.contextMenu.Opening += new CancelEventHandler(this.profileContextMenu_Opening);
            // 
            // OptionCameraIntrinsicMenuButtonControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.profileDropButton);
            this.Name = "OptionCameraIntrinsicMenuButtonControl";
            this.Size = new Size(250, 29);
            this.Load += new EventHandler(this.Control_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// While uninitialized, the Service setter, event handlers and clicks skip their updates.
        /// </summary>
        public void BeginInit()
        {
            Initialized = false;
        }

        /// <summary>
        /// This only reopens the gate and does not refresh the button.
        /// </summary>
        public void EndInit()
        {
            Initialized = true;
        }

        /// <summary>
        /// Raises CustomClicked for the Custom entry and the edit item.
        /// </summary>
        public void OnCustomClicked(System.EventArgs e)
        {
            if (CustomClicked != null)
            {
                CustomClicked(this, e);
            }
        }

        /// <summary>
        /// Changing the mode triggers no rebuild; it takes effect at the next BuildDataInfos and
        /// menu build.
        /// </summary>
        [Browsable(true)]
        [System.ComponentModel.DefaultValue(ProposeMode.Both)]
        public ProposeMode Propose
        {
            get { return mPropose; }
            set { mPropose = value; }
        }

        /// <summary>
        /// Swapping services moves all three event subscriptions from the old instance to the new
        /// one. Only the button text is refreshed here; Datas is rebuilt at Load, on the
        /// info-changed event or when the menu opens.
        /// </summary>
        [Category("Linking"), System.ComponentModel.DefaultValue(typeof(MercalliMediaServiceComponent), "null")]
        public MercalliMediaServiceComponent Service
        {
            get
            {
                return mService;
            }
            set
            {
                if (mService != value)
                {
                    if (mService != null)
                    {
                        mService.ProcessingEnabledChanged -= mService_ProcessingEnabledChanged;
                        mService.CurrentCameraIntrinsicChanged -= mService_CurrentCameraIntrinsicChanged;
                        mService.OwnCameraIntrinsicInfosChanged -= MService_OwnCameraIntrinsicInfosChanged;
                    }
                    mService = value;
                    if (mService != null)
                    {
                        mService.ProcessingEnabledChanged += mService_ProcessingEnabledChanged;
                        mService.CurrentCameraIntrinsicChanged += mService_CurrentCameraIntrinsicChanged;
                        mService.OwnCameraIntrinsicInfosChanged += MService_OwnCameraIntrinsicInfosChanged;
                    }

                    if ((Initialized) && (!this.DesignMode))
                    {
                        UpdateButton();
                    }
                }
            }
        }

        /// <summary>
        /// Drops the cached list so the rebuild reloads it from the service. Unlike the other
        /// handlers, this one is not skipped in design mode.
        /// </summary>
        private void MService_OwnCameraIntrinsicInfosChanged(object sender, EventArgs e)
        {
            ClearOwnCameraIntrinsicInfos();

            if (Initialized)
            {
                BuildDataInfos();
                UpdateButtonText();
            }
        }

        /// <summary>
        /// The text follows selection changes made anywhere, not only from this menu.
        /// </summary>
        private void mService_CurrentCameraIntrinsicChanged(object sender, EventArgs e)
        {
            if ((Initialized) && (!this.DesignMode))
            {
                UpdateButton();
            }
        }

        /// <summary>
        /// Refreshes only the button text, not the menu or Datas.
        /// </summary>
        private void mService_ProcessingEnabledChanged(object sender, EventArgs e)
        {
            if ((Initialized) && (!this.DesignMode))
            {
                UpdateButton();
            }
        }

        /// <summary>
        /// When set, Bold uses this font for marked items.
        /// </summary>
        [Category("Style"), System.ComponentModel.DefaultValue(typeof(Font), "null")]
        public Font MenuItemModifyFont
        {
            get { return mMenuItemModifyFont; }
            set { mMenuItemModifyFont = value; }
        }

        /// <summary>
        /// Exposes the inner drop button directly, hidden from the property grid.
        /// </summary>
        [Browsable(false)]
        public Control InnerControl
        {
            get
            {
                return profileDropButton;
            }
        }

        /// <summary>
        /// Re-applies the current selection with clearOppositeCam set. An unknown current ID
        /// re-applies Datas[0], and without a service this does nothing.
        /// </summary>
        public void SetAgainAndClearOppositeCam() {
            SelectValueItem(SelectedData, true);
        }
        
        /// <summary>
        /// '/' takes precedence: "Cam A/Wide" splits into ["Cam A","Wide"], while a name without
        /// '/' such as "Cam B 12" splits on spaces into ["Cam","B","12"].
        /// </summary>
        private static string[] SplitCamName(string txt)
        {
            if (txt.IndexOf('/') < 0)
            {
                return txt.Split(' ');
            }

            return txt.Split('/');
        }
                
        /// <summary>
        /// The cache is reset first so it stays null without a service. Because
        /// InternalExtraIntrinsics reloads whenever it is null, a null result from the service is
        /// requested again on the next use.
        /// </summary>
        private void LoadOwnCameraIntrinsicInfos()
        {
            OwnCameraIntrinsicInfos = null;
            if (Service != null)
            {
                OwnCameraIntrinsicInfos = Service.LoadOwnCameraIntrinsicInfos();
            }
        }

        /// <summary>
        /// The next read through InternalExtraIntrinsics reloads the list.
        /// </summary>
        private void ClearOwnCameraIntrinsicInfos()
        {
            OwnCameraIntrinsicInfos = null;
        }
    }
}
