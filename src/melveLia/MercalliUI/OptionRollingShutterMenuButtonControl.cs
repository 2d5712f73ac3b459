/*
 * A Windows Forms user control that wraps a Krypton drop button and shows or changes the
 * rolling-shutter mode held by an attached service. Assigning Service subscribes the control to
 * the service's change events, and each of those events, the Service setter and Load refresh the
 * button label and colours through UpdateButton. The drop-down menu is rebuilt from ValueItems
 * every time it opens, and check marks are then applied for the current mode. Clicking one of the
 * first two entries sends its mode key back to the service, while the third entry opens a settings
 * dialog. DisableNotifyCount and Initialized gate the handlers during rebuilds and during
 * BeginInit/EndInit batches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using InheritBool = ComponentFactory.Krypton.Toolkit.InheritBool;
using melveLia.MedullaClr;
using ComponentFactory.Krypton.Toolkit;

namespace melveLia.MercalliUI {
    /// <summary>
    /// Implements ISupportInitialize so that a designer-generated BeginInit/EndInit pair holds back
    /// refreshes while properties such as Service are being assigned.
    /// </summary>
    public class OptionRollingShutterMenuButtonControl : UserControl, ISupportInitialize
	{
		/// <summary>
		/// Nesting counter rather than a flag: BuildMenuItems, UpdateButton and UpdateMenuItemState
		/// each add one and later remove one, and MenuItem_Click acts only when the count is back
		/// at zero.
		/// </summary>
		private int DisableNotifyCount = 0;

		/// <summary>
		/// Indexed by MenuIdx, and each entry pairs a mode key with its display label. Tag,
		/// check-state and label lookups all compare against these keys.
		/// </summary>
		private KeyValuePair<Guid, string>[] ValueItems;
		/// <summary>
		/// Holds only the selectable entries of the last built menu, not its headings or spacer.
		/// UpdateMenuItemState walks this array to set check marks.
		/// </summary>
		private KryptonContextMenuItem[] RsTypemenuItem;
        /// <summary>
        /// Maps a mode key to the keys whose entries should be checked for it. Every mode currently
        /// maps to itself alone.
        /// </summary>
        private Dictionary<Guid, Guid[]> RsIncludedTypes;
		private MercalliMediaServiceComponent mService;
		private Font mMenuItemModifyFont;

		private System.ComponentModel.IContainer components = null;
		private KryptonDropButton profileDropButton;
		private KryptonContextMenu contextMenu;


		/// <summary>
		/// Starts true, so a control created in code without BeginInit refreshes at once. EndInit
		/// only sets it back and does not refresh; the next service event or Load does.
		/// </summary>
		private bool Initialized = true;
		private bool mIntensiveVisible = true;


		public OptionRollingShutterMenuButtonControl() {
			InitializeComponent();
			ValueItems = new KeyValuePair<Guid, string>[3];
			ValueItems[(int)MenuIdx.Standard] = new KeyValuePair<Guid, string>(MercalliParam.RollingShutter_RS, "Turbo");
			ValueItems[(int)MenuIdx.Pfp] = new KeyValuePair<Guid, string>(MercalliParam.RollingShutter_Pfp, Localize.Button_RemoveWobble_1B8FA6D108CF4AE39FE907EC29D22717);
			ValueItems[(int)MenuIdx.T] = new KeyValuePair<Guid, string>(MercalliParam.RollingShutter_T, Localize.Title_IntensiveRepair_64E0172F633644409A71FF118CC3128E);

            RsIncludedTypes = new Dictionary<Guid, Guid[]>();
            RsIncludedTypes.Add(MercalliParam.RollingShutter_RS, new Guid[] { MercalliParam.RollingShutter_RS });
            RsIncludedTypes.Add(MercalliParam.RollingShutter_Pfp, new Guid[] { MercalliParam.RollingShutter_Pfp });
            RsIncludedTypes.Add(MercalliParam.RollingShutter_T, new Guid[] { MercalliParam.RollingShutter_T });
		}


        private void PrvDispose() {
			Service = null;

            RsTypemenuItem = null;

			contextMenu.Items.Clear();
		}


		public void BeginInit() {
			Initialized = false;
		}


		public void EndInit() {
			Initialized = true;
		}



		/// <summary>
		/// Swapping services detaches the old handlers before attaching the new ones, so only the
		/// current service can trigger refreshes. Assigning the same instance again does nothing.
		/// </summary>
		[Category("Linking")]
		[DefaultValue(typeof(MercalliMediaServiceComponent), "null")]
		public MercalliMediaServiceComponent Service {
			get { return mService;  }
			set {
				if (mService != value) {
					if (mService != null) {
						mService.ProcessingEnabledChanged -= mService_ProcessingEnabledChanged;
                        mService.RollingShutterModeChanged -= mService_RollingShutterModeChanged;
                        // Both mode and compensation changes go to the same handler because both
                        // affect the label and the colours.
                        mService.RollingShutterCompenstationEnabledChanged -= mService_RollingShutterModeChanged;
                    }

					mService = value;

					if (mService != null) {
						mService.ProcessingEnabledChanged += mService_ProcessingEnabledChanged;
                        mService.RollingShutterModeChanged += mService_RollingShutterModeChanged;
                        mService.RollingShutterCompenstationEnabledChanged += mService_RollingShutterModeChanged;
                    }

					if (Initialized && !DesignMode)
						UpdateButton();
				}
			}
		}

        /// <summary>
        /// Refresh is skipped in the designer and inside a BeginInit/EndInit batch.
        /// </summary>
        private void mService_RollingShutterModeChanged(object sender, EventArgs e) {
            if (Initialized && !DesignMode) UpdateButton();
        }

        private void mService_ProcessingEnabledChanged(object sender, EventArgs e) {
            if (Initialized && !DesignMode)
                UpdateButton();
        }



		/// <summary>
		/// When null, MakeMenuItem falls back to the button's long-text font for the current-mode
		/// entry.
		/// </summary>
		[Category("Style")]
		[DefaultValue(typeof(Font), "null")]
		public Font MenuItemModifyFont {
			get { return mMenuItemModifyFont; }
			set { mMenuItemModifyFont = value; }
		}



		/// <summary>
		/// Read on every menu build, so a change takes effect the next time the menu opens. It
		/// drives both ItemCount and whether the third entry is added.
		/// </summary>
		[Category("Config")]
		[DefaultValue(true)]
		public bool IntensiveVisible {
			get { return mIntensiveVisible; }
			set { mIntensiveVisible = value; }
		}



		[Browsable(false)]
		public Control InnerControl
		{
			get { return profileDropButton; }
		}



        /// <summary>
        /// Without a service this yields (Guid.Empty, "?"), so the button shows "?". A service mode
        /// that matches no ValueItems key falls back to DefaultSollingShutterItem.
        /// </summary>
        private KeyValuePair<Guid, string> SelectedRollingShutterItem {
			get {
                if (Service == null)
                    return new KeyValuePair<Guid, string>(Guid.Empty, "?");

				foreach (var valueItem in ValueItems)
				{
                    if (valueItem.Key == Service.RollingShutterMode)
                        return valueItem;
				}

                return DefaultSollingShutterItem;
			}
		}



        /// <summary>
        /// Uses the service's default mode when it matches a ValueItems key; otherwise, or with no
        /// service, it uses the Standard entry at index 0.
        /// </summary>
        private KeyValuePair<Guid, string> DefaultSollingShutterItem {
            get {
                if (Service != null) {
                    foreach (var valueItem in ValueItems) {
                        if (valueItem.Key == Service.DefaultRollingShutterMode)
                            return valueItem;
                    }
                }

                // default 
                return ValueItems[(int)MenuIdx.Standard];
            }
        }



        /// <summary>
        /// Used as the length of RsTypemenuItem, which holds the two base entries plus the third
        /// when IntensiveVisible: 3 with it, 2 without.
        /// </summary>
        private int ItemCount
		{
			get
			{
				int res = 0;

                // header and normal rolling shutter removal
                res += 2; 

                // optional menuitems
				if (IntensiveVisible)
					res += 1;

				return res;
			}
		}



        private UnjelloSmartSettingsMenuItem CreateExtraUnjelloMenuItem() {
            return new UnjelloSmartSettingsMenuItem() { Service = Service };
        }



        /// <summary>
        /// Only forwards the key; the label and check marks update once the service raises its
        /// change event.
        /// </summary>
        private void SelectRollingShutterItem(KeyValuePair<Guid, string> profile) {
            if (Service!=null)
                Service.SetRollingShutterMode(profile.Key);
		}



		/// <summary>
		/// A disabled single-space item that gives vertical room before the second heading.
		/// </summary>
		private KryptonContextMenuItem MakeMenuSpacer() {
			KryptonContextMenuItem result = new KryptonContextMenuItem(" ");
			result.Enabled = false;
			return result;
		}



		/// <summary>
		/// Requires a non-null Service, which BuildMenuItems guarantees. The Tag boxes the whole
		/// pair so the click handler and UpdateMenuItemState can read the key back. The entry
		/// matching the current mode gets gold text.
		/// </summary>
		private KryptonContextMenuItem MakeMenuItem(KeyValuePair<Guid, string> item, EventHandler clickHandler) {
			KryptonContextMenuItem menuItem = new KryptonContextMenuItem(item.Value);
			menuItem.Tag = item;

            if (Service.RollingShutterMode == item.Key) {
                var font = MenuItemModifyFont;
                if (font == null)
                    font = profileDropButton.StateCommon.Content.LongText.Font;

                if (font != null)
                    menuItem.StateNormal.ItemTextStandard.ShortText.Font = font;

                menuItem.StateNormal.ItemTextStandard.ShortText.Color1 = System.Drawing.Color.Gold;
            }

            menuItem.Click += clickHandler;

            return menuItem;
		}



		/// <summary>
		/// Fills RsTypemenuItem in menu order through j: Standard at 0, Pfp at 1, and, when
		/// IntensiveVisible, T at 2 after a spacer and a second heading. The T entry is wired to
		/// IntensivityLevelItem_Click, so choosing it opens the dialog instead of setting the mode
		/// directly.
		/// </summary>
		private KryptonContextMenuItems MakeMenuItems()
		{
			KryptonContextMenuItems result = new KryptonContextMenuItems();

			var itemCount = ItemCount;
			var j = 0;

			RsTypemenuItem = new KryptonContextMenuItem[itemCount];

            result.Items.Add(new KryptonContextMenuHeading(Localize.Title_CmosCorrection_97DC3CFB1CCF4BDE94B1BC1BF6D39D13));

			RsTypemenuItem[j] = MakeMenuItem(ValueItems[(int)MenuIdx.Standard], MenuItem_Click);

			result.Items.Add(RsTypemenuItem[j]);
		    j++;
    
			RsTypemenuItem[j] = MakeMenuItem(ValueItems[(int)MenuIdx.Pfp], MenuItem_Click);

		    result.Items.Add(RsTypemenuItem[j]);
		    j++;
    
			if (IntensiveVisible)
			{
				result.Items.Add(MakeMenuSpacer());
                result.Items.Add(new KryptonContextMenuHeading(Localize.Title_ExceptionalCases_56B4A5D69BEA481E9B164A5483A7F1D4));
                RsTypemenuItem[j] = MakeMenuItem(ValueItems[(int)MenuIdx.T], IntensivityLevelItem_Click);
				result.Items.Add(RsTypemenuItem[j]);
				j++;
			}

			return result;
		}



		private KryptonContextMenuItems MakeLoadSaveMenuItems()
		{
			KryptonContextMenuItems items = new KryptonContextMenuItems();
			KryptonContextMenuItem resetBtn = new KryptonContextMenuItem(Localize.Button_Reset_5DDB5FEC11E04AB8BD74050B37563C86);
			KryptonContextMenuItem saveBtn = new KryptonContextMenuItem(Localize.Button_Save_37A3CBE1C41D4EE59F6C52672EEE1FFC);

			items.ImageColumn = false;
            items.StandardStyle = false;

            bool isChanged = false;
            bool isSaved = false;
			Service.GetRollingShutterModeSaveStatus(ref isChanged, ref isSaved);
			resetBtn.Enabled = isSaved;
			saveBtn.Enabled = isChanged;

#pragma warning disable CS0618 // Type or member is obsolete
            items.Items.Add(saveBtn);
            items.Items.Add(resetBtn);
#pragma warning restore CS0618 // Type or member is obsolete

            saveBtn.Click += SaveItem_Click;
            resetBtn.Click += ResetItem_Click;

            return items;
        }



        /// <summary>
        /// Gets the label from SelectedRollingShutterItem and picks the colour style from the
        /// service's compensation flag.
        /// </summary>
        private void UpdateButtonText() {
            var current = SelectedRollingShutterItem;
            var labelText = current.Value;

            // force update of enable state
            profileDropButton.Values.Text = "";

            // strip union tag
            int idx = labelText.IndexOf('[');
            // idx > 0 keeps labels that start with '['. For example, "Name [x]" has idx 5 and
            // becomes "Name ".
            if (idx > 0)
                labelText = labelText.Substring(0, idx);

            // With no service or with compensation off, the button uses the read-only style
            // whatever the mode.
            if ((Service == null) || !Service.RollingShutterCompenstationEnabled)
                SetExtraButtonBgColor(false, true);
            else {
                // Any mode other than RollingShutter_RS is shown highlighted.
                SetExtraButtonBgColor(current.Key != MercalliParam.RollingShutter_RS, false);
            }

            // update button texts
            profileDropButton.Values.ExtraText = labelText;
        }



        /// <summary>
        /// readOnly overrides highlight: it uses the disabled text colour and turns the background
        /// off.
        /// </summary>
        private void SetExtraButtonBgColor(bool highlight, bool readOnly) {
            if (readOnly) {
                profileDropButton.StateNormal.Content.LongText.Color1 = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.ButtonLowProfile, PaletteState.Disabled);
                profileDropButton.StateNormal.Back.Draw = InheritBool.False;
            } else {
                if (highlight) {
                    profileDropButton.StateNormal.Content.LongText.Color1 = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.ButtonStandalone, PaletteState.CheckedNormal);
                    profileDropButton.StateNormal.Back.Color1 = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ButtonStandalone, PaletteState.CheckedNormal);
                    profileDropButton.StateNormal.Back.Draw = InheritBool.True;
                } else {
                    profileDropButton.StateNormal.Content.LongText.Color1 = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.ButtonLowProfile, PaletteState.Normal);
                    profileDropButton.StateNormal.Back.Color1 = Color.FromArgb(64, 64, 64);
                    profileDropButton.StateNormal.Back.Draw = InheritBool.True;
                }
                // Copies the chosen colours into the focus and default overrides so the button
                // looks the same when focused or default. The read-only branch leaves these
                // overrides at their previous values.
                profileDropButton.OverrideFocus.Content.LongText.Color1 = profileDropButton.StateNormal.Content.LongText.Color1;
                profileDropButton.OverrideDefault.Back.Color1 = profileDropButton.StateNormal.Back.Color1;
                profileDropButton.OverrideDefault.Back.Draw = profileDropButton.StateNormal.Back.Draw;
                profileDropButton.StateTracking.Content.LongText.Color1 = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.ButtonLowProfile, PaletteState.Normal);
            }
        }



        /// <summary>
        /// Checks an entry only when its Tag key is in keys. Entries without a Tag are left as they
        /// are.
        /// </summary>
        private void UpdateMenuItemState(Guid[] keys) {
            DisableNotifyCount += 1; // make sure we don't fire any onclick

            if (RsTypemenuItem != null)
                if (RsTypemenuItem.Length > 0)
                    for (int i = 0; i < RsTypemenuItem.Length; i++) {
                        var menuItem = RsTypemenuItem[i];
                        if (menuItem?.Tag != null) {
                            KeyValuePair<Guid, string> MenuKey = (KeyValuePair<Guid, string>)menuItem.Tag;
                            // Example: for mode RollingShutter_Pfp the keys are
                            // {RollingShutter_Pfp}, so only the Pfp entry becomes checked and the
                            // others are cleared.
                            menuItem.Checked = Array.Exists(keys, k => k == MenuKey.Key);
                        }
                    }

            DisableNotifyCount -= 1; // enable onclick
        }

        private void UpdateMenuItemState(Guid rsType) {
            // A mode missing from RsIncludedTypes, such as Guid.Empty, yields an empty key array
            // and clears every check mark.
            if (RsIncludedTypes.ContainsKey(rsType))
                UpdateMenuItemState(RsIncludedTypes[rsType]);
            else
                UpdateMenuItemState(new Guid[0]);
        }



		/// <summary>
		/// Rebuilds from scratch on each opening, so the labels, the gold highlight and the
		/// IntensiveVisible choice reflect the current state. With no service the menu stays empty.
		/// </summary>
		private void BuildMenuItems() {
			try {
				DisableNotifyCount += 1; // make sure we don't fire any onclick
				contextMenu.Items.Clear();

				if (Service != null) {
					KryptonContextMenuItems items = MakeMenuItems();
					contextMenu.Items.Add(items);
				}
			}
			finally {
				// The finally keeps the counter balanced even if building throws.
				DisableNotifyCount -= 1; // enable onclick
			}
		}



		private void UpdateButton() {
			try {
				DisableNotifyCount += 1; // make sure we don't fire any onclick
				UpdateButtonText();
			}
			finally {
				DisableNotifyCount -= 1; // enable onclick
			}
		}



		/// <summary>
		/// Without a service nothing is added, so no empty container is placed in the menu.
		/// </summary>
		private void BuildDummyMenu() {
			if (Service != null) {

				// add a dummy item to prevent drop-down frame render top and bottom bevels (tears) when the 
				// menu opens the first time. The menu is not opend before the Service and other properties
				// has been assigned - BuildMenuItems is not able to build a full featured menu. The annoying
				// effect fortunately only happens the first time the menu opens.
				contextMenu.Items.Add(new KryptonContextMenuItems());
			}
		}



        private void ShowUnjelloSmartSettingsForm() {
            FormUnjelloSmartSettings.ShowDialog(this, Service);
        }




        //---- event handlers ------------------------------------------------------------------------------
        private void Control_Load(object sender, EventArgs e) {
            // Load runs the refresh directly, without the Initialized check the event handlers
            // use.
            UpdateButton();

            // add a fake menu to get correct skinned look on the first oppening of the menu
            BuildDummyMenu();
        }



        private void MenuItem_Click(object sender, EventArgs e) {
			// A nonzero count means a rebuild is in progress, so the click is ignored.
			if ((DisableNotifyCount == 0) && Initialized && !DesignMode) {
				// The Tag holds the KeyValuePair stored by MakeMenuItem.
				KeyValuePair<Guid, string> profile = (KeyValuePair<Guid, string>)((KryptonContextMenuItem)sender).Tag;
				MedullaClr.Medulla.VerboseEvent("OptionRollingShutterMenuButtonControl::MenuItem_Click: " + profile.Value);
				SelectRollingShutterItem(profile);
			}
		}



		private void ResetItem_Click(object sender, EventArgs e) {
			MedullaClr.Medulla.VerboseEvent("OptionRollingShutterMenuButtonControl::ResetItem_Click");
			Service.ResetRollingShutterMode();
		}



		private void SaveItem_Click(object sender, EventArgs e) {
			MedullaClr.Medulla.VerboseEvent("OptionRollingShutterMenuButtonControl::SaveVirtCamProfile");
			Service.SaveRollingShutterMode();
		}



		private void profileContextMenu_Opening(object sender, CancelEventArgs e)
		{
			// In the designer or inside an init batch the menu opens with whatever items it
			// already has.
			if (Initialized && !DesignMode)
			{
				MedullaClr.Medulla.VerboseEvent("OptionRollingShutterMenuButtonControl::profileContextMenu_Opening");
				BuildMenuItems();
				// This runs after BuildMenuItems so the check marks apply to the newly built
				// items. It is skipped when no service is set, because the menu is then empty.
				if (Service != null)
					UpdateMenuItemState(Service.RollingShutterMode);
			}
		}



        //-------------------------------------------------------
        private void IntensivityLevelItem_Click(object sender, EventArgs e) {
            // Handles the T entry; the dialog receives the current Service.
            ShowUnjelloSmartSettingsForm();
        }



        protected override void Dispose(bool disposing) {
            // PrvDispose goes through the Service setter, which detaches the event handlers before
            // the child components are disposed.
            if (disposing)
                PrvDispose();
			
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.profileDropButton = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
			this.contextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu(components);
			this.SuspendLayout();
			// 
			// profileDropButton
			// 
			this.profileDropButton.AutoSize = true;
			this.profileDropButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
			this.profileDropButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.profileDropButton.KryptonContextMenu = this.contextMenu;
			this.profileDropButton.Location = new System.Drawing.Point(0, 0);
			this.profileDropButton.Name = "profileDropButton";
			this.profileDropButton.Size = new System.Drawing.Size(250, 29);
			this.profileDropButton.Splitter = false;
			this.profileDropButton.TabIndex = 0;
			this.profileDropButton.Values.ExtraText = "name";
			this.profileDropButton.Values.Text = "";
			// 
			// contextMenu
			// 
			this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.profileContextMenu_Opening);
			// 
			// OptionRollingShutterMenuButtonControl
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.profileDropButton);
			this.Name = "KryptonProfileComboboxControl";
			this.Size = new System.Drawing.Size(250, 29);
			this.Load += new System.EventHandler(this.Control_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion



		/// <summary>
		/// Positions in ValueItems; these must stay 0 to 2 to match the array length of 3.
		/// </summary>
		private enum MenuIdx
		{
			Standard = 0,
			Pfp = 1,
			T = 2
		}
	}
}
