/*
 * Provides a two-part strip: a check box that switches camera smoothing on or off, and a drop
 * button that shows the current smoothing profile. Both mirror, and write to, the
 * MercalliMediaServiceComponent assigned through Service. Service events refresh the button's text
 * and colours through UpdateButton and the check box through UpdateEnable. These refreshes are
 * held back in design mode and between BeginInit and EndInit. The drop-down menu is rebuilt each
 * time it opens from the fixed list of three profiles. Choosing an item sets that profile and
 * turns smoothing on as one undo section, and DisableNotifyCount makes clicks raised during a
 * rebuild be ignored.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using InheritBool = ComponentFactory.Krypton.Toolkit.InheritBool;
using melveLia.MedullaClr;

namespace melveLia.MercalliUI
{
  public class OptionProfileMenuButtonControl :
    UserControl,
    ISupportInitialize
  {
    /// <summary>
    /// Starts true, so a control created without BeginInit/EndInit reacts to service events at
    /// once; only BeginInit clears it.
    /// </summary>
    private bool Initialized = true;
    /// <summary>
    /// Above zero while BuildMenuItems or UpdateButton is running; MenuItem_Click does nothing
    /// then. The try/finally blocks keep it balanced even when a rebuild throws.
    /// </summary>
    private int DisableNotifyCount;
    /// <summary>
    /// Maps profile ids to menu labels; the first entry is the last-resort fallback in
    /// DefaultProfileItem.
    /// </summary>
    private KeyValuePair<Guid, string>[] ProfileItems;
    private MercalliMediaServiceComponent mService;
    private Font mMenuItemModifyFont;

    private IContainer components;
    private KryptonDropButton profileDropButton;
    private KryptonContextMenu contextMenu;
    private KryptonContextMenuItems kryptonContextMenuItems2;
    private KryptonCheckBox enableCheckBox;
    private ToolTip toolTip1;


    public OptionProfileMenuButtonControl()
    {
      InitializeComponent();

      ProfileItems = new KeyValuePair<Guid, string>[]
      {
        new KeyValuePair<Guid, string>(MercalliParam.Profile_Universal2D, "Turbo"),
        new KeyValuePair<Guid, string>(MercalliParam.Profile_AI_2D, "AI"),
        new KeyValuePair<Guid, string>(MercalliParam.Profile_AI_3D, "AI+3D"),
      };
    }

    #region Dispose
    private void PrvDispose()
    {
      // Going through the property unsubscribes all four service handlers before the menu is
      // cleared.
      Service = null;
      contextMenu.Items.Clear();
    }

    protected override void Dispose(bool disposing)
    {
      if(disposing)
      {
        PrvDispose();
      }
      if(disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion
    public void BeginInit()
    {
      Initialized = false;
    }

    public void EndInit()
    {
      // Texts are set while Initialized is still false; the first button refresh comes from
      // Control_Load or a later service event.
      SetLocalizedTexts();
      Initialized = true;
    }

    [Category("Linking")]
    [DefaultValue(typeof(MercalliMediaServiceComponent), "null")]
    public MercalliMediaServiceComponent Service
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return mService; }
      set
      {
        if(mService != value)
        {
          if(mService != null)
          {
            mService.ProcessingEnabledChanged -= mService_ProcessingEnabledChanged;
            mService.ProfileChanged -= mService_ProfileChanged;
            mService.ProfileModifiedChanged -= mService_ProfileModifiedChanged;
            // The smoothing switch reuses the profile handler because that handler refreshes both
            // the button colours and the check box.
            mService.CameraSmoothEnabledChanged -= mService_ProfileChanged;
          }
          mService = value;
          if(mService != null)
          {
            mService.ProcessingEnabledChanged += mService_ProcessingEnabledChanged;
            mService.ProfileChanged += mService_ProfileChanged;
            mService.ProfileModifiedChanged += mService_ProfileModifiedChanged;
            mService.CameraSmoothEnabledChanged += mService_ProfileChanged;
          }
          // During initialization or in the designer, assigning a service only rewires the event
          // handlers.
          if(Initialized && !DesignMode)
          {
            UpdateButton();
            UpdateEnable();
          }
        }
      }
    }

    private void mService_ProcessingEnabledChanged(object sender, EventArgs e)
    {
      if(Initialized && !DesignMode)
      {
        UpdateButton();
      }
    }

    private void mService_ProfileModifiedChanged(object sender, EventArgs e)
    {
      if(Initialized && !DesignMode)
      {
        UpdateButton();
      }
    }

    private void mService_ProfileChanged(object sender, EventArgs e)
    {
      if(Initialized && !DesignMode)
      {
        UpdateButton();
        UpdateEnable();
      }
    }

    [Category("Style")]
    [DefaultValue(typeof(Font), "null")]
    public Font MenuItemModifyFont
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return mMenuItemModifyFont; }
      set
      {
        mMenuItemModifyFont = value;
      }
    }

    private KeyValuePair<Guid, string> SelectedProfileItem
    {
      // Without a service, the result is (Guid.Empty, "?"). A service profile that is not in
      // ProfileItems falls back to DefaultProfileItem, which in turn falls back to the "Turbo"
      // entry when the service's default is also unknown.
      get
      {
        if(Service == null) return new KeyValuePair<Guid, string>(Guid.Empty, "?");

        foreach(KeyValuePair<Guid, string> entry in ProfileItems)
        {
          if(entry.Key == Service.Profile) return entry;
        }
        return DefaultProfileItem;
      }
    }

    private KeyValuePair<Guid, string> DefaultProfileItem
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        if(Service != null)
        {
          foreach(KeyValuePair<Guid, string> entry in ProfileItems)
          {
            if(entry.Key == Service.DefaultProfile) return entry;
          }
        }
        return ProfileItems[0];
      }
    }

    private void SetLocalizedTexts()
    {
      // Fills the format's three placeholders with the menu labels; the drop button's tooltip is a
      // heading followed by this text.
      var str = string.Format(Localize.ToolTip_MethodsSmoothingCameraDetails_FE80EF267E0C473B9B26B4B266BDFA30, "Turbo", "AI", "AI+3D");

      enableCheckBox.Values.Text = Localize.Button_SmoothMovements_0055B94832154A0182A6EB11D70A0424;
      toolTip1.SetToolTip(enableCheckBox, Localize.ToolTip_SwitchSmoothCameraMovements_AA5FF263890F49F88FB230C28B1B945E);
      toolTip1.SetToolTip(profileDropButton, Localize.ToolTip_MethodsSmoothingCamera_7A37CA7DFA8B4D498F11C3404E2BB20E + ":\n\n" + str);
    }


    private void SelectProfileItem(KeyValuePair<Guid, string> profile)
    {
      if(Service != null)
      {
        // The method and the smoothing switch are one undo step.
        Service.UndoService?.BeginSection(null);
        Service.SetProfile(profile.Key);
        Service.SetCameraSmoothEnabled(true);
        Service.UndoService?.CommitSection();
      }
    }

    private void SetProfileEnable(bool s)
    {
      if(Service != null)
      {
        Service.SetCameraSmoothEnabled(s);
      }
    }

    private KryptonContextMenuItem MakeMenuItem(KeyValuePair<Guid, string> item)
    {
      // Service must be non-null; every caller checks it. The Tag carries the whole pair, so
      // MenuItem_Click can read the profile back.
      KryptonContextMenuItem menuItem = new KryptonContextMenuItem(item.Value);
      menuItem.Tag = item;

      // The current profile gets MenuItemModifyFont, or the drop button's long-text font when that
      // is unset. The check mark and gold text are added only if the profile is unmodified, so a
      // modified current profile shows the font alone.
      if(Service.Profile == item.Key)
      {
        Font fnt = MenuItemModifyFont;
        if(fnt == null) fnt = this.profileDropButton.StateCommon.Content.LongText.Font;
        if(fnt != null)
        {
          menuItem.StateNormal.ItemTextStandard.ShortText.Font = fnt;
        }
      }

      if(!Service.ProfileModified && Service.Profile == item.Key)
      {
        menuItem.Checked = true;
        menuItem.StateNormal.ItemTextStandard.ShortText.Color1 = Color.Gold;
      }

      menuItem.Click += MenuItem_Click;
      return menuItem;
    }

    private KryptonContextMenuItems MakeMenuItems()
    {
      KryptonContextMenuItems panelItems = new KryptonContextMenuItems();

      foreach(KeyValuePair<Guid, string> entry in ProfileItems)
      {
        panelItems.Items.Add(MakeMenuItem(entry));
      }

      return panelItems;
    }

    private void UpdateEnable()
    {
      // Only the check box's Click is handled, so setting Checked here does not feed back into the
      // service.
      enableCheckBox.Checked = Service != null && Service.CameraSmoothEnabled;
    }

    private void UpdateButtonText()
    {
      // The label goes into ExtraText while Text is emptied. " *" is appended only when media is
      // loaded and the profile is modified, for example "AI *".
      KeyValuePair<Guid, string> profile = SelectedProfileItem;
      string text = profile.Value;
      profileDropButton.Values.Text = "";

      if(Service != null && Service.Media != null && Service.ProfileModified)
      {
        text += " *";
      }

      // Smoothing on with any profile except Turbo gives the highlighted colours; smoothing on
      // with Turbo gives the plain dark colours; smoothing off gives the greyed, unfilled
      // read-only look.
      if(Service != null && Service.CameraSmoothEnabled)
      {
        SetExtraButtonBgColor(profile.Key != MercalliParam.Profile_Universal2D, false);
      }
      else
      {
        SetExtraButtonBgColor(false, true);
      }
      profileDropButton.Values.ExtraText = text;
    }

    private void SetExtraButtonBgColor(bool highlight, bool readOnly)
    {
      // In read-only mode the back colour is not changed, only hidden, so the previous fill colour
      // returns when drawing is switched back on.
      if(readOnly)
      {
        profileDropButton.StateNormal.Content.LongText.Color1 = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.ButtonLowProfile, PaletteState.Disabled);
        profileDropButton.StateNormal.Back.Draw = InheritBool.False;
        profileDropButton.OverrideFocus.Content.LongText.Color1 = profileDropButton.StateNormal.Content.LongText.Color1;
        profileDropButton.OverrideDefault.Back.Draw = profileDropButton.StateNormal.Back.Draw;
        // The early return leaves the tracking override with the colours of the last
        // non-read-only state.
        return;
      }
      else if(highlight)
      {
        profileDropButton.StateNormal.Content.LongText.Color1 = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.ButtonStandalone, PaletteState.CheckedNormal);
        profileDropButton.StateNormal.Back.Color1 = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ButtonStandalone, PaletteState.CheckedNormal);
        profileDropButton.StateNormal.Back.Draw = InheritBool.True;
      }
      else
      {
        profileDropButton.StateNormal.Content.LongText.Color1 = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.ButtonLowProfile, PaletteState.Normal);
        profileDropButton.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(64, 64, 64);
        profileDropButton.StateNormal.Back.Draw = InheritBool.True;
      }
      // The focus and default overrides copy the normal state so the button looks the same whether
      // or not it has focus.
      profileDropButton.OverrideFocus.Content.LongText.Color1 = profileDropButton.StateNormal.Content.LongText.Color1;
      profileDropButton.OverrideDefault.Back.Color1 = profileDropButton.StateNormal.Back.Color1;
      profileDropButton.OverrideDefault.Back.Draw = profileDropButton.StateNormal.Back.Draw;
      // The hover text colour is the same low-profile colour whether or not the button is
      // highlighted.
      profileDropButton.StateTracking.Content.LongText.Color1 = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.ButtonLowProfile, PaletteState.Normal);
    }

    private void BuildMenuItems()
    {
      try
      {
        DisableNotifyCount++;
        // The menu is emptied before rebuilding, so without a service it opens with no items.
        contextMenu.Items.Clear();

        if(Service != null)
        {
          KryptonContextMenuItems panelItems = MakeMenuItems();

          contextMenu.Items.Add(panelItems);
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

    private void BuildDummyMenu()
    {
      // At load this adds one empty group when a service is present; the Opening handler replaces
      // it with real items through BuildMenuItems.
      if(Service != null)
      {
        contextMenu.Items.Add(new KryptonContextMenuItems());
      }
    }

    private KryptonContextMenuItems MakeLoadSaveMenuItems()
    {
      // Service must be non-null here. The enabled states of Save and Reset both come from one
      // GetVirtCamProfileSaveStatus call.
      KryptonContextMenuItems panelItems = new KryptonContextMenuItems();

      KryptonContextMenuItem resetMenuItem = new KryptonContextMenuItem(Localize.Button_Reset_5DDB5FEC11E04AB8BD74050B37563C86);
      KryptonContextMenuItem saveMenuItem = new KryptonContextMenuItem(Localize.Button_Save_37A3CBE1C41D4EE59F6C52672EEE1FFC);

      panelItems.ImageColumn = false;
      panelItems.StandardStyle = false;

      bool saveShowable = false;
      bool saveEnabled = false;
      Service.GetVirtCamProfileSaveStatus(ref saveShowable, ref saveEnabled);
      resetMenuItem.Enabled = saveEnabled;
      saveMenuItem.Enabled = saveShowable;

      panelItems.Items.Add(saveMenuItem);
      panelItems.Items.Add(resetMenuItem);

      saveMenuItem.Click += SaveItem_Click;
      resetMenuItem.Click += ResetItem_Click;

      return panelItems;
    }

    private void Control_Load(object sender, EventArgs e)
    {
      // Runs regardless of Initialized and performs the first sync of the button and check box
      // with the service.
      UpdateButton();
      UpdateEnable();

      BuildDummyMenu();
    }

    private void MenuItem_Click(object sender, EventArgs e)
    {
      if(DisableNotifyCount == 0 && Initialized && !DesignMode)
      {
        // Unboxes the pair that MakeMenuItem stored in the item's Tag.
        var item = (KeyValuePair<Guid, string>)((KryptonContextMenuItem)sender).Tag;
        MedullaClr.Medulla.VerboseEvent("OptionProfileMenuButtonControl::MenuItem_Click: " + item.Value);

        SelectProfileItem(item);
      }
    }

    private void ResetItem_Click(object sender, EventArgs e)
    {
      MedullaClr.Medulla.VerboseEvent("OptionProfileMenuButtonControl::ResetItem_Click");
      Service.ResetVirtCamProfile();
    }

    private void SaveItem_Click(object sender, EventArgs e)
    {
      MedullaClr.Medulla.VerboseEvent("OptionProfileMenuButtonControl::SaveVirtCamProfile");
      Service.SaveVirtCamProfile();
    }

    private void profileContextMenu_Opening(object sender, CancelEventArgs e)
    {
      // The menu is rebuilt on every opening, so the check mark and fonts reflect the service at
      // that moment.
      if(Initialized && !DesignMode)
      {
        MedullaClr.Medulla.VerboseEvent("OptionProfileMenuButtonControl::profileContextMenu_Opening");
        BuildMenuItems();
      }
    }

    private void enableCheckBox_Click(object sender, EventArgs e)
    {
      // Passes the check box's current state to the service; UpdateEnable later sets the box from
      // the service's value.
      SetProfileEnable(enableCheckBox.Checked);
    }

    #region Component Designer generated code
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.profileDropButton = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
      this.contextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu(this.components);
      this.kryptonContextMenuItems2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
      this.enableCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.SuspendLayout();
      // 
      // profileDropButton
      // 
      this.profileDropButton.AutoSize = true;
      this.profileDropButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
      this.profileDropButton.Dock = System.Windows.Forms.DockStyle.Fill;
      this.profileDropButton.KryptonContextMenu = this.contextMenu;
      this.profileDropButton.Location = new System.Drawing.Point(63, 0);
      this.profileDropButton.Name = "profileDropButton";
      this.profileDropButton.Size = new System.Drawing.Size(187, 29);
      this.profileDropButton.Splitter = false;
      this.profileDropButton.StateCommon.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
      this.profileDropButton.TabIndex = 0;
      this.profileDropButton.Values.ExtraText = "name";
      this.profileDropButton.Values.Text = "";
      // 
      // contextMenu
      // 
      this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.profileContextMenu_Opening);
      // 
      // enableCheckBox
      // 
      this.enableCheckBox.Dock = System.Windows.Forms.DockStyle.Left;
      this.enableCheckBox.Location = new System.Drawing.Point(0, 0);
      this.enableCheckBox.Name = "enableCheckBox";
      this.enableCheckBox.Size = new System.Drawing.Size(63, 29);
      this.enableCheckBox.TabIndex = 1;
      this.enableCheckBox.Values.Text = "Enable";
      this.enableCheckBox.Click += new System.EventHandler(this.enableCheckBox_Click);
      // 
      // toolTip1
      // 
      this.toolTip1.AutoPopDelay = 30000;
      this.toolTip1.InitialDelay = 500;
      this.toolTip1.ReshowDelay = 100;
      // 
      // OptionProfileMenuButtonControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.profileDropButton);
      this.Controls.Add(this.enableCheckBox);
      this.Name = "OptionProfileMenuButtonControl";
      this.Size = new System.Drawing.Size(250, 29);
      this.Load += new System.EventHandler(this.Control_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
