// Stand-in for the Krypton Suite (ComponentFactory.Krypton.Toolkit): combo box, bread crumb,
// button specs, content values, the persist attribute and the few platform calls the project
// makes through Krypton. Written from the project's callers on plain Windows Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>Marks a property whose value a Krypton component saves and restores.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class KryptonPersistAttribute : Attribute
    {
    }

    /// <summary>Image and texts shown for a state.</summary>
    public interface IContentValues
    {
        Image GetImage(PaletteState state);
        Color GetImageTransparentColor(PaletteState state);
        string GetShortText();
        string GetLongText();
    }

    /// <summary>The window-system calls the project makes through Krypton, in WinForms terms.</summary>
    internal static class PI
    {
        /// <summary>Handle of the control that has the focus in this program, or zero.</summary>
        public static IntPtr GetFocus()
        {
            Control c = Form.ActiveForm;
            while (c is ContainerControl cc && cc.ActiveControl != null)
                c = cc.ActiveControl;
            return c != null && c.Focused ? c.Handle : IntPtr.Zero;
        }

        public static uint GetCurrentThreadId()
        {
            return (uint)Thread.CurrentThread.ManagedThreadId;
        }

        /// <summary>WinForms shares one input state per program, so there is nothing to attach.</summary>
        public static bool AttachThreadInput(uint idAttach, uint idAttachTo, bool attach)
        {
            return true;
        }
    }

    /// <summary>A small extra button shown by a control: image or text, raises Click.</summary>
    [ToolboxItem(false)]
    public abstract class ButtonSpec : Component
    {
        public string Text { get; set; } = string.Empty;
        public Image Image { get; set; }
        public string UniqueName { get; set; }
        private PaletteButtonSpecStyle mType;
        public PaletteButtonSpecStyle Type { get { return mType; } set { mType = value; TypeChanged?.Invoke(); } }
        /// <summary>Set by the control that shows the button, so a new Type shows its arrow.</summary>
        internal Action TypeChanged;
        public PaletteRelativeEdgeAlign Edge { get; set; }
        public PaletteButtonStyle Style { get; set; }

        public event EventHandler Click;

        internal void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The text the button shows: its own, else an arrow for the arrow types.</summary>
        internal string DisplayText
        {
            get
            {
                if (!string.IsNullOrEmpty(Text) || Image != null)
                    return Text;
                return Type == PaletteButtonSpecStyle.ArrowUp ? "\u25B2" : Type == PaletteButtonSpecStyle.ArrowDown ? "\u25BC" : "";
            }
        }
    }

    public class ButtonSpecAny : ButtonSpec
    {
    }

    /// <summary>Combo box state: the border style of the box.</summary>
    public class PaletteComboBoxRedirect : PaletteValues
    {
        internal PaletteComboBoxRedirect(Action changed) : base(changed)
        {
            ComboBox = new PaletteComboBoxBox(changed);
        }

        public PaletteComboBoxBox ComboBox { get; }
    }

    /// <summary>The box part of a combo box: its border style.</summary>
    public class PaletteComboBoxBox : PaletteInputControlTripleStates
    {
        private PaletteBorderStyle mBorderStyle = PaletteBorderStyle.InputControlStandalone;

        internal PaletteComboBoxBox(Action changed) : base(changed) { }

        public PaletteBorderStyle BorderStyle { get { return mBorderStyle; } set { Set(ref mBorderStyle, value); } }
    }

    public class KryptonComboBox : ComboBox
    {
        private bool mFixedActive;

        public KryptonComboBox()
        {
            StateCommon = new PaletteComboBoxRedirect(() =>
                FlatStyle = StateCommon.ComboBox.BorderStyle == PaletteBorderStyle.ButtonInputControl ? FlatStyle.Popup : FlatStyle.Standard);
        }

        public class ComboBoxButtonSpecCollection : TypedCollection<ButtonSpecAny>
        {
        }

        public PaletteComboBoxRedirect StateCommon { get; }
        public ComboBoxButtonSpecCollection ButtonSpecs { get; } = new ComboBoxButtonSpecCollection();
        public InputControlStyle InputControlStyle { get; set; }
        public ButtonStyle ItemStyle { get; set; } = ButtonStyle.ListItem;
        public ButtonStyle DropButtonStyle { get; set; } = ButtonStyle.InputControl;
        public PaletteBackStyle DropBackStyle { get; set; } = PaletteBackStyle.ControlClient;
        public bool AllowButtonSpecToolTips { get; set; }
        public bool UseMnemonic { get; set; } = true;

        /// <summary>Shows the box as active (focused or under the mouse), or as fixed in that look.</summary>
        public bool IsActive { get { return mFixedActive || Focused || ClientRectangle.Contains(PointToClient(MousePosition)); } }

        public void SetFixedState(bool active)
        {
            mFixedActive = active;
        }

        public event EventHandler TrackMouseEnter;
        public event EventHandler TrackMouseLeave;

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            TrackMouseEnter?.Invoke(this, e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            TrackMouseLeave?.Invoke(this, e);
        }
    }

    /// <summary>One element of a bread-crumb path; it holds its child elements.</summary>
    public class KryptonBreadCrumbItem : Component
    {
        public KryptonBreadCrumbItem()
        {
            Items = new BreadCrumbItems(this);
        }

        public KryptonBreadCrumbItem(string shortText) : this()
        {
            ShortText = shortText;
        }

        public string ShortText { get; set; } = "ListItem";
        public Image Image { get; set; }
        public object Tag { get; set; }
        public KryptonBreadCrumbItem Parent { get; private set; }
        public BreadCrumbItems Items { get; }

        /// <summary>This item or the first one below it whose Tag is tag; null if none.</summary>
        public KryptonBreadCrumbItem FindTag(object tag)
        {
            if (Equals(Tag, tag))
                return this;
            foreach (KryptonBreadCrumbItem child in Items)
            {
                KryptonBreadCrumbItem found = child.FindTag(tag);
                if (found != null)
                    return found;
            }
            return null;
        }

        public class BreadCrumbItems : TypedCollection<KryptonBreadCrumbItem>
        {
            private readonly KryptonBreadCrumbItem mOwner;

            internal BreadCrumbItems(KryptonBreadCrumbItem owner)
            {
                mOwner = owner;
            }

            protected override void InsertItem(int index, KryptonBreadCrumbItem item)
            {
                item.Parent = mOwner;
                base.InsertItem(index, item);
            }
        }
    }

    /// <summary>Palette of a bread crumb: the crumbs' look.</summary>
    public class PaletteBreadCrumbRedirect : PaletteValues
    {
        internal PaletteBreadCrumbRedirect(Action changed) : base(changed)
        {
            BreadCrumb = new PaletteTripleRedirect(changed);
        }

        public PaletteTripleRedirect BreadCrumb { get; }
    }

    /// <summary>Shows the path from the root to the selected item as buttons; a click selects that
    /// crumb, the arrow after a crumb offers its children.</summary>
    public class KryptonBreadCrumb : FlowLayoutPanel
    {
        private KryptonBreadCrumbItem mSelectedItem;

        public KryptonBreadCrumb()
        {
            RootItem = new KryptonBreadCrumbItem("Root");
            StateCommon = new PaletteBreadCrumbRedirect(Rebuild);
            AutoSize = true;
            WrapContents = false;
            Rebuild();
        }

        public KryptonBreadCrumbItem RootItem { get; }
        public PaletteBreadCrumbRedirect StateCommon { get; }
        public ButtonStyle CrumbButtonStyle { get; set; } = ButtonStyle.BreadCrumb;

        public KryptonBreadCrumbItem SelectedItem
        {
            get { return mSelectedItem; }
            set
            {
                if (mSelectedItem != value)
                {
                    mSelectedItem = value;
                    Rebuild();
                    SelectedItemChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public event EventHandler SelectedItemChanged;

        /// <summary>Font used for the root crumb; null takes the common crumb font.</summary>
        internal Font RootFont { get; set; }

        /// <summary>Chosen by a click on a crumb, before it becomes the selection.</summary>
        internal event EventHandler<CancelEventArgs> CrumbClicking;

        internal void Rebuild()
        {
            SuspendLayout();
            foreach (Control c in Controls.Cast<Control>().ToList())
                c.Dispose();
            Controls.Clear();
            var path = new System.Collections.Generic.List<KryptonBreadCrumbItem>();
            for (KryptonBreadCrumbItem i = mSelectedItem ?? RootItem; i != null; i = i.Parent)
                path.Insert(0, i);
            if (path[0] != RootItem)
                path.Insert(0, RootItem);
            foreach (KryptonBreadCrumbItem item in path)
            {
                KryptonBreadCrumbItem crumb = item;
                var button = new Button
                {
                    Text = crumb.ShortText,
                    Image = crumb.Image,
                    TextImageRelation = TextImageRelation.ImageBeforeText,
                    FlatStyle = FlatStyle.Flat,
                    AutoSize = true,
                    Margin = Padding.Empty
                };
                button.FlatAppearance.BorderSize = 0;
                Font font = crumb == RootItem && RootFont != null ? RootFont : StateCommon.BreadCrumb.Content.ShortText.Font;
                if (font != null)
                    button.Font = font;
                button.Click += (s, e) => Choose(crumb);
                Controls.Add(button);
                if (crumb.Items.Count > 0)
                {
                    var arrow = new Button { Text = "\u25B8", FlatStyle = FlatStyle.Flat, AutoSize = true, Margin = Padding.Empty };
                    arrow.FlatAppearance.BorderSize = 0;
                    arrow.Click += (s, e) =>
                    {
                        var menu = new ContextMenuStrip();
                        foreach (KryptonBreadCrumbItem child in crumb.Items)
                        {
                            KryptonBreadCrumbItem c = child;
                            menu.Items.Add(c.ShortText, c.Image, (ms, me) => Choose(c));
                        }
                        menu.Show(arrow, new Point(0, arrow.Height));
                    };
                    Controls.Add(arrow);
                }
            }
            ResumeLayout();
        }

        private void Choose(KryptonBreadCrumbItem item)
        {
            var e = new CancelEventArgs();
            CrumbClicking?.Invoke(item, e);
            if (!e.Cancel)
                SelectedItem = item;
        }
    }
}
