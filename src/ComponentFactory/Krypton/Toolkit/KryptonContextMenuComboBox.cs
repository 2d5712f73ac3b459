/*
 * Wraps a KryptonComboBox so it can sit inside a tool strip or context menu as a hosted control.
 * The constructor subscribes to the inner combo's events, and private handlers pass them to
 * protected On methods, which raise this host's own events with the host as sender. Mouse tracking
 * and drop-down closing switch the combo's common border style between two palette styles. The
 * properties and methods forward reads, writes and calls to the inner combo. Dispose undoes the
 * subscriptions and clears the host's own event lists.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Design;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit;

/// <summary>
/// Tool strip item that exposes a KryptonComboBox's events, list data, selection and styling
/// without callers reaching into the hosted control.
/// </summary>
public class KryptonContextMenuComboBox : KryptonToolStripControlHost
{
    /// <summary>
    /// The combo is created here and handed to the base host, which is why the ComboBox property
    /// can later cast Control to KryptonComboBox.
    /// </summary>
    public KryptonContextMenuComboBox()
        : base(new KryptonComboBox())
    {
        // Each handler attached below must be detached in Dispose, or the inner combo keeps
        // holding delegates to this host.
        KryptonComboBox comboBox = ComboBox;
        comboBox.DropDown += CB_DropDown;
        comboBox.DropDownClosed += CB_DropDownClosed;
        comboBox.SelectedIndexChanged += CB_SelectedIndexChanged;
        comboBox.SelectionChangeCommitted += CB_SelectionChangeCommitted;
        comboBox.TextUpdate += CB_TextUpdate;
        comboBox.TrackMouseEnter += CB_TrackMouseEnter;
        comboBox.TrackMouseLeave += CB_TrackMouseLeave;
        comboBox.MouseDown += CB_MouseDown;
    }

    /// <summary>
    /// Cleanup runs only when disposing is true, so the finalizer path never touches the managed
    /// combo or its delegates.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            KryptonComboBox comboBox = ComboBox;
            // Mirrors the constructor one for one; a handler added there but left out here would
            // stay attached to the inner combo.
            comboBox.DropDown -= CB_DropDown;
            comboBox.DropDownClosed -= CB_DropDownClosed;
            comboBox.SelectedIndexChanged -= CB_SelectedIndexChanged;
            comboBox.SelectionChangeCommitted -= CB_SelectionChangeCommitted;
            comboBox.TextUpdate -= CB_TextUpdate;
            comboBox.TrackMouseEnter -= CB_TrackMouseEnter;
            comboBox.TrackMouseLeave -= CB_TrackMouseLeave;
            comboBox.MouseDown -= CB_MouseDown;
            // Clearing the host's own events drops references to outside subscribers, so they are
            // not kept alive by a disposed item.
            this.DropDown = null;
            this.DropDownClosed = null;
            this.SelectedIndexChanged = null;
            this.SelectionChangeCommitted = null;
            TextUpdate = null;
        }
        // Base disposal runs last, after all event wiring to the hosted combo has been removed.
        base.Dispose(disposing);
    }

    [Description("Occurs when the drop-down portion of the KryptonComboBox is shown.")]
    [Category("Behavior")]
    public event EventHandler DropDown;

    /// <summary>
    /// Pass-through handler; the inner combo's sender is dropped and the On method raises the event
    /// again with this host as sender.
    /// </summary>
    private void CB_TextUpdate(object sender, EventArgs e)
    {
        OnTextUpdate(e);
    }

    private void CB_SelectionChangeCommitted(object sender, EventArgs e)
    {
        OnSelectionChangeCommitted(e);
    }

    private void CB_SelectedIndexChanged(object sender, EventArgs e)
    {
        OnSelectedIndexChanged(e);
    }

    [Description("Indicates that the drop-down portion of the KryptonComboBox has closed.")]
    [Category("Behavior")]
    public event EventHandler DropDownClosed;

    /// <summary>
    /// Restores the standalone border before raising DropDownClosed. This undoes the highlighted
    /// style that CB_TrackMouseEnter may have left while the list was open.
    /// </summary>
    private void CB_DropDownClosed(object sender, EventArgs e)
    {
        ComboBox.StateCommon.ComboBox.BorderStyle = PaletteBorderStyle.InputControlStandalone;
        OnDropDownClosed(e);
    }

    private void CB_DragDrop(object sender, DragEventArgs e)
    {
        OnDropDown(e);
    }

    private void CB_DropDown(object sender, EventArgs e)
    {
        OnDropDown(e);
    }

    /// <summary>
    /// Hover feedback: entering the combo switches to the ButtonInputControl border, and leaving or
    /// closing the drop-down switches back to InputControlStandalone. Both write StateCommon, so
    /// the change applies to every state of the combo.
    /// </summary>
    private void CB_TrackMouseLeave(object sender, EventArgs e)
    {
        ComboBox.StateCommon.ComboBox.BorderStyle = PaletteBorderStyle.InputControlStandalone;
    }

    private void CB_TrackMouseEnter(object sender, EventArgs e)
    {
        ComboBox.StateCommon.ComboBox.BorderStyle = PaletteBorderStyle.ButtonInputControl;
    }

    private void CB_MouseDown(object sender, MouseEventArgs e)
    {
    }

    [Category("Behavior")]
    [Description("Occurs when the value of the SelectedIndex property changes.")]
    public event EventHandler SelectedIndexChanged;

    [Category("Behavior")]
    [Description("Occurs when an item is chosen from the drop-down list and the drop-down list is closed.")]
    public event EventHandler SelectionChangeCommitted;

    [Description("Occurs when the KryptonComboBox text has changed.")]
    [Category("Behavior")]
    public event EventHandler TextUpdate;

    /// <summary>
    /// Raises TextUpdate only when it has subscribers; the sender is this host, not the inner
    /// combo. The other On methods below follow the same pattern.
    /// </summary>
    protected virtual void OnTextUpdate(EventArgs e)
    {
        if (TextUpdate != null)
        {
            TextUpdate(this, e);
        }
    }

    protected virtual void OnSelectionChangeCommitted(EventArgs e)
    {
        if (SelectionChangeCommitted != null)
        {
            SelectionChangeCommitted(this, e);
        }
    }

    protected virtual void OnSelectedIndexChanged(EventArgs e)
    {
        if (SelectedIndexChanged != null)
        {
            SelectedIndexChanged(this, e);
        }
    }

    protected virtual void OnDropDownClosed(EventArgs e)
    {
        if (DropDownClosed != null)
        {
            DropDownClosed(this, e);
        }
    }

    /// <summary>
    /// Protected virtual so a subclass can react before or after subscribers. It is reached from
    /// the inner combo's DropDown event through CB_DropDown.
    /// </summary>
    protected virtual void OnDropDown(EventArgs e)
    {
        if (DropDown != null)
        {
            DropDown(this, e);
        }
    }

    /// <summary>
    /// Typed view of the hosted control; every forwarding member below goes through this cast.
    /// </summary>
    public KryptonComboBox ComboBox
    {
        [DebuggerStepThrough]
        get
        {
            return (KryptonComboBox)Control;
        }
    }

    /// <summary>
    /// When ComboBox is null, the getter returns an empty string and the setter ignores the value
    /// instead of throwing.
    /// </summary>
    public string Text
    {
        [DebuggerStepThrough]
        get
        {
            if (ComboBox != null)
            {
                return ComboBox.Text;
            }
            return "";
        }
        set
        {
            if (ComboBox != null)
            {
                ComboBox.Text = value;
            }
        }
    }

    /// <summary>
    /// Hidden from the property grid and not serialized by the designer, because the selection is
    /// runtime state that depends on Items.
    /// </summary>
    [Browsable(false)]
    [Bindable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public object SelectedItem
    {
        [DebuggerStepThrough]
        get
        {
            return ComboBox.SelectedItem;
        }
        set
        {
            ComboBox.SelectedItem = value;
        }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string SelectedText
    {
        [DebuggerStepThrough]
        get
        {
            return ComboBox.SelectedText;
        }
        set
        {
            ComboBox.SelectedText = value;
        }
    }

    /// <summary>
    /// The getter returns -1 when ComboBox is null, the same value that means no selection. Callers
    /// therefore cannot tell a missing control from an empty selection.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public int SelectedIndex
    {
        [DebuggerStepThrough]
        get
        {
            if (ComboBox != null)
            {
                return ComboBox.SelectedIndex;
            }
            return -1;
        }
        set
        {
            if (ComboBox != null)
            {
                ComboBox.SelectedIndex = value;
            }
        }
    }

    [Browsable(false)]
    [DefaultValue(null)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Bindable(true)]
    public object SelectedValue
    {
        [DebuggerStepThrough]
        get
        {
            return ComboBox.SelectedValue;
        }
        set
        {
            ComboBox.SelectedValue = value;
        }
    }

    /// <summary>
    /// Setting true or false opens or closes the list through the inner combo. With no combo, the
    /// getter returns false and the setter does nothing.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public bool DroppedDown
    {
        [DebuggerStepThrough]
        get
        {
            if (ComboBox != null)
            {
                return ComboBox.DroppedDown;
            }
            return false;
        }
        set
        {
            if (ComboBox != null)
            {
                ComboBox.DroppedDown = value;
            }
        }
    }

    /// <summary>
    /// SelectionLength and SelectionStart refer to the edit text, not the item list. Unlike Text,
    /// they have no null guard on ComboBox.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int SelectionLength
    {
        [DebuggerStepThrough]
        get
        {
            return ComboBox.SelectionLength;
        }
        set
        {
            ComboBox.SelectionLength = value;
        }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int SelectionStart
    {
        [DebuggerStepThrough]
        get
        {
            return ComboBox.SelectionStart;
        }
        set
        {
            ComboBox.SelectionStart = value;
        }
    }

    /// <summary>
    /// Stored on the inner combo; per its description it governs mnemonic clicks for the button
    /// specs.
    /// </summary>
    [Description("Defines if mnemonic characters generate click events for button specs.")]
    [Category("Appearance")]
    [DefaultValue(true)]
    public bool UseMnemonic
    {
        [DebuggerStepThrough]
        get
        {
            return ComboBox.UseMnemonic;
        }
        set
        {
            ComboBox.UseMnemonic = value;
        }
    }

    /// <summary>
    /// RefreshProperties.Repaint makes the property grid redraw after a change, since the style can
    /// change which other settings matter. The designer default is DropDown.
    /// </summary>
    [RefreshProperties(RefreshProperties.Repaint)]
    [DefaultValue(typeof(ComboBoxStyle), "DropDown")]
    [Category("Appearance")]
    [Description("Controls the appearance and functionality of the KryptonComboBox.")]
    public ComboBoxStyle DropDownStyle
    {
        [DebuggerStepThrough]
        get
        {
            return ComboBox.DropDownStyle;
        }
        set
        {
            ComboBox.DropDownStyle = value;
        }
    }

    /// <summary>
    /// Forwarded as is; the attributes declare 200 pixels as the designer default and keep the
    /// property visible in the grid and in IntelliSense.
    /// </summary>
    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    [DefaultValue(200)]
    [Description("The height, in pixels, of the drop down box in a KryptonComboBox.")]
    [Category("Behavior")]
    public int DropDownHeight
    {
        [DebuggerStepThrough]
        get
        {
            return ComboBox.DropDownHeight;
        }
        set
        {
            ComboBox.DropDownHeight = value;
        }
    }

    [Browsable(true)]
    [EditorBrowsable(EditorBrowsableState.Always)]
    [Description("The width, in pixels, of the drop down box in a KryptonComboBox.")]
    [Category("Behavior")]
    public int DropDownWidth
    {
        [DebuggerStepThrough]
        get
        {
            return ComboBox.DropDownWidth;
        }
        set
        {
            ComboBox.DropDownWidth = value;
        }
    }

    /// <summary>
    /// The designer default is 8 entries. The list height itself is set separately through
    /// DropDownHeight.
    /// </summary>
    [DefaultValue(8)]
    [Description("The maximum number of entries to display in the drop-down list.")]
    [Category("Behavior")]
    [Localizable(true)]
    public int MaxDropDownItems
    {
        [DebuggerStepThrough]
        get
        {
            return ComboBox.MaxDropDownItems;
        }
        set
        {
            ComboBox.MaxDropDownItems = value;
        }
    }

    /// <summary>
    /// A default of 0 is what the designer treats as unchanged; the value goes to the inner combo
    /// without any range check here.
    /// </summary>
    [DefaultValue(0)]
    [Category("Behavior")]
    [Localizable(true)]
    [Description("Specifies the maximum number of characters that can be entered into the edit control.")]
    public int MaxLength
    {
        [DebuggerStepThrough]
        get
        {
            return ComboBox.MaxLength;
        }
        set
        {
            ComboBox.MaxLength = value;
        }
    }

    [Category("Behavior")]
    [Description("Specifies whether the items in the list portion of the KryptonComboBox are sorted.")]
    [DefaultValue(false)]
    public bool Sorted
    {
        [DebuggerStepThrough]
        get
        {
            return ComboBox.Sorted;
        }
        set
        {
            ComboBox.Sorted = value;
        }
    }

    /// <summary>
    /// Returns the inner combo's live collection, so adding or removing items here changes the
    /// hosted list directly. Content serialization writes the items rather than the collection
    /// object, and the named editor edits them as strings.
    /// </summary>
    [MergableProperty(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Description("The items in the KryptonComboBox.")]
    [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
    [Localizable(true)]
    [Category("Data")]
    public ComboBox.ObjectCollection Items
    {
        [DebuggerStepThrough]
        get
        {
            return ComboBox.Items;
        }
    }

    /// <summary>
    /// This and the following style properties only forward to the inner combo. The mouse-enter and
    /// drop-down-closed handlers write a separate border setting in StateCommon.
    /// </summary>
    [Category("Visuals")]
    [Description("Input control style.")]
    public InputControlStyle InputControlStyle
    {
        [DebuggerStepThrough]
        get
        {
            return ComboBox.InputControlStyle;
        }
        set
        {
            ComboBox.InputControlStyle = value;
        }
    }

    [Category("Visuals")]
    [Description("Item style.")]
    public ButtonStyle ItemStyle
    {
        [DebuggerStepThrough]
        get
        {
            return ComboBox.ItemStyle;
        }
        set
        {
            ComboBox.ItemStyle = value;
        }
    }

    [Description("DropButton style.")]
    [Category("Visuals")]
    public ButtonStyle DropButtonStyle
    {
        [DebuggerStepThrough]
        get
        {
            return ComboBox.DropButtonStyle;
        }
        set
        {
            ComboBox.DropButtonStyle = value;
        }
    }

    [Category("Visuals")]
    [Description("DropButton style.")]
    public PaletteBackStyle DropBackStyle
    {
        [DebuggerStepThrough]
        get
        {
            return ComboBox.DropBackStyle;
        }
        set
        {
            ComboBox.DropBackStyle = value;
        }
    }

    [Category("Visuals")]
    [Description("Should tooltips be displayed for button specs.")]
    [DefaultValue(false)]
    public bool AllowButtonSpecToolTips
    {
        [DebuggerStepThrough]
        get
        {
            return ComboBox.AllowButtonSpecToolTips;
        }
        set
        {
            ComboBox.AllowButtonSpecToolTips = value;
        }
    }

    /// <summary>
    /// Read-only reference to the inner combo's collection; button specs are added to it directly,
    /// and Content serialization stores its entries.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Description("Collection of button specifications.")]
    [Category("Visuals")]
    public KryptonComboBox.ComboBoxButtonSpecCollection ButtonSpecs
    {
        [DebuggerStepThrough]
        get
        {
            return ComboBox.ButtonSpecs;
        }
    }

    /// <summary>
    /// The search methods return the inner combo's result unchanged; the startIndex overloads pass
    /// the start position through as given.
    /// </summary>
    public int FindString(string str)
    {
        return ComboBox.FindString(str);
    }

    public int FindString(string str, int startIndex)
    {
        return ComboBox.FindString(str, startIndex);
    }

    public int FindStringExact(string str)
    {
        return ComboBox.FindStringExact(str);
    }

    public int FindStringExact(string str, int startIndex)
    {
        return ComboBox.FindStringExact(str, startIndex);
    }

    /// <summary>
    /// The index is passed to the inner combo without being checked against Items.Count here.
    /// </summary>
    public int GetItemHeight(int index)
    {
        return ComboBox.GetItemHeight(index);
    }

    public string GetItemText(object item)
    {
        return ComboBox.GetItemText(item);
    }

    /// <summary>
    /// Selects a range of the edit text, starting at start and covering length characters, by
    /// forwarding both values.
    /// </summary>
    public void Select(int start, int length)
    {
        ComboBox.Select(start, length);
    }

    public void SelectAll()
    {
        ComboBox.SelectAll();
    }

    /// <summary>
    /// BeginUpdate and EndUpdate are forwarded separately, so callers must pair them themselves to
    /// bracket bulk changes to Items.
    /// </summary>
    public void BeginUpdate()
    {
        ComboBox.BeginUpdate();
    }

    public void EndUpdate()
    {
        ComboBox.EndUpdate();
    }

    /// <summary>
    /// The active flag is forwarded to the inner combo's SetFixedState without any processing here.
    /// </summary>
    public void SetFixedState(bool active)
    {
        ComboBox.SetFixedState(active);
    }

    /// <summary>
    /// Hidden from the designer and from IntelliSense. Returns false when there is no combo;
    /// otherwise it reports the inner combo's IsActive.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool IsActive
    {
        [DebuggerStepThrough]
        get
        {
            if (ComboBox != null)
            {
                return ComboBox.IsActive;
            }
            return false;
        }
    }

    /// <summary>
    /// Moves focus to the hosted combo and returns its result, or false when there is no combo to
    /// focus.
    /// </summary>
    public bool Focus()
    {
        if (ComboBox != null)
        {
            return ComboBox.Focus();
        }
        return false;
    }

    /// <summary>
    /// Parameterless overload that selects the whole control. It does nothing when ComboBox is
    /// null, unlike Select(start, length), which has no guard.
    /// </summary>
    public void Select()
    {
        if (ComboBox != null)
        {
            ComboBox.Select();
        }
    }
}
