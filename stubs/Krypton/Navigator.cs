// Stand-in for the Krypton Suite (ComponentFactory.Krypton.Navigator): pages and the navigator
// that shows one of them with a bar of page buttons. Written from the project's callers on plain
// Windows Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    public enum ButtonDisplay { Hide, ShowEnabled }
    public enum ButtonDisplayLogic { None, Context }
    public enum ContextButtonAction { None, SelectPage }
    public enum NavigatorMode { BarCheckButtonGroupOnly, Group }
    public enum PaletteNavButtonSpecStyle { Generic, ArrowUp }

    /// <summary>A page: a panel with the texts its navigator shows for it.</summary>
    [ToolboxItem(false)]
    public class KryptonPage : Panel, ISupportInitialize
    {
        public KryptonPage()
        {
            Dock = DockStyle.Fill;
        }

        public string TextTitle { get; set; }
        public string ToolTipTitle { get; set; }
        public string UniqueName { get; set; }
        public int Flags { get; set; }
        public bool LastVisibleSet { get; set; }
        public Size AutoHiddenSlideSize { get; set; }

        private bool mVisible = true;

        /// <summary>Whether the navigator offers this page; showing it is the navigator's part.</summary>
        public new bool Visible
        {
            get { return mVisible; }
            set
            {
                mVisible = value;
                (Parent?.Parent as KryptonNavigator)?.UpdateBar();
            }
        }

        internal void Display(bool show)
        {
            base.Visible = show;
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                (Parent?.Parent as KryptonNavigator)?.UpdateBar();
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class KryptonPageCollection : TypedCollection<KryptonPage>
    {
    }

    public class KryptonPageCancelEventArgs : CancelEventArgs
    {
        public KryptonPageCancelEventArgs(KryptonPage page)
        {
            Item = page;
        }

        public KryptonPage Item { get; }
    }

    public class ButtonSpecNavigator : ButtonSpec
    {
        public PaletteNavButtonSpecStyle TypeRestricted { get; set; }
    }

    public class NavigatorButton
    {
        /// <summary>
        /// None of these settings is read in this stub, so the bar never shows close, context, next
        /// or previous buttons. Krypton adds those buttons to the bar as these values direct.
        /// </summary>
        public ButtonDisplay CloseButtonDisplay { get; set; }
        public ButtonDisplay ContextButtonDisplay { get; set; }
        public ButtonDisplay NextButtonDisplay { get; set; }
        public ButtonDisplay PreviousButtonDisplay { get; set; }
        public ButtonDisplayLogic ButtonDisplayLogic { get; set; }
        public ContextButtonAction ContextButtonAction { get; set; }
        public TypedCollection<ButtonSpecNavigator> ButtonSpecs { get; } = new TypedCollection<ButtonSpecNavigator>();
    }

    public class NavigatorBar
    {
        public bool BarAnimation { get; set; }
        /// <summary>
        /// UpdateBar tells only Bottom apart: Left and Right put the bar at the top here, while
        /// Krypton lays the bar along the left or right side.
        /// </summary>
        public VisualOrientation BarOrientation { get; set; } = VisualOrientation.Top;
        /// <summary>
        /// ItemAlignment, ItemMaximumSize, TabBorderStyle and TabStyle are only stored. They don't
        /// change the plain check buttons drawn here.
        /// </summary>
        public RelativePositionAlign ItemAlignment { get; set; }
        public Size ItemMaximumSize { get; set; }
        public TabBorderStyle TabBorderStyle { get; set; }
        public TabStyle TabStyle { get; set; }
    }

    public class NavigatorGroup
    {
        /// <summary>
        /// These are only stored; no group back or border is drawn here.
        /// </summary>
        public PaletteBackStyle GroupBackStyle { get; set; }
        public PaletteBorderStyle GroupBorderStyle { get; set; }
    }

    /// <summary>Shows its selected page under a bar of check buttons, one per visible page,
    /// with the button specs at the bar's end.</summary>
    public class KryptonNavigator : Panel, ISupportInitialize
    {
        private readonly FlowLayoutPanel mBar;
        private readonly Panel mPageArea;
        private KryptonPage mSelectedPage;
        private NavigatorMode mMode = NavigatorMode.BarCheckButtonGroupOnly;
        private PaletteBackStyle mPageBackStyle;
        private int mInit;

        public KryptonNavigator()
        {
            mPageArea = new Panel { Dock = DockStyle.Fill };
            // Page buttons that don't fit in one row go on to the next, so each can be reached.
            mBar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, WrapContents = true };
            Controls.Add(mPageArea);
            Controls.Add(mBar);
            Pages.Changed += (s, e) => PagesChanged();
            Button.ButtonSpecs.Changed += (s, e) => UpdateBar();
        }

        public KryptonPageCollection Pages { get; } = new KryptonPageCollection();
        public NavigatorButton Button { get; } = new NavigatorButton();
        public NavigatorBar Bar { get; } = new NavigatorBar();
        public NavigatorGroup Group { get; } = new NavigatorGroup();
        /// <summary>Style of the background behind the pages.</summary>
        public PaletteBackStyle PageBackStyle
        {
            get { return mPageBackStyle; }
            set
            {
                mPageBackStyle = value;
                mPageArea.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(value, PaletteState.Normal);
            }
        }
        /// <summary>
        /// Both are only stored. Page buttons here can't be dragged to reorder the pages, which
        /// Krypton allows when AllowPageReorder is set.
        /// </summary>
        public bool AllowPageReorder { get; set; }
        public bool AllowTabFocus { get; set; }

        public NavigatorMode NavigatorMode
        {
            get { return mMode; }
            set { mMode = value; UpdateBar(); }
        }

        public event EventHandler<KryptonPageCancelEventArgs> Selecting;

        public KryptonPage SelectedPage
        {
            get { return mSelectedPage; }
            set
            {
                if (value == mSelectedPage || (value != null && !Pages.Contains(value)))
                    return;
                if (value != null)
                {
                    var e = new KryptonPageCancelEventArgs(value);
                    Selecting?.Invoke(this, e);
                    if (e.Cancel)
                        return;
                }
                mSelectedPage = value;
                foreach (KryptonPage page in Pages)
                    page.Display(page == value);
                UpdateBar();
            }
        }

        public int SelectedIndex
        {
            get { return mSelectedPage == null ? -1 : Pages.IndexOf(mSelectedPage); }
            set { SelectedPage = value >= 0 && value < Pages.Count ? Pages[value] : null; }
        }

        private void PagesChanged()
        {
            foreach (KryptonPage page in mPageArea.Controls.OfType<KryptonPage>().Except(Pages).ToList())
                mPageArea.Controls.Remove(page);
            foreach (KryptonPage page in Pages)
                if (page.Parent != mPageArea)
                {
                    page.Display(false);
                    mPageArea.Controls.Add(page);
                }
            if (mSelectedPage != null && !Pages.Contains(mSelectedPage))
                mSelectedPage = null;
            if (mSelectedPage == null && Pages.Count > 0 && mInit == 0)
                SelectedPage = Pages[0];
            UpdateBar();
        }

        /// <summary>Brings the bar up to date with the pages and button specs. A button stays while
        /// its page or spec is shown and only its state is updated, so a clicked button keeps the
        /// focus.</summary>
        internal void UpdateBar()
        {
            mBar.SuspendLayout();
            var items = Pages.Where(p => p.Visible && mMode != NavigatorMode.Group).Cast<object>().Concat(Button.ButtonSpecs).ToList();
            foreach (Control c in mBar.Controls.Cast<Control>().Where(c => !items.Contains(c.Tag)).ToList())
                c.Dispose();
            mBar.Dock = Bar.BarOrientation == VisualOrientation.Bottom ? DockStyle.Bottom : DockStyle.Top;
            for (int i = 0; i < items.Count; i++)
            {
                Control button = mBar.Controls.Cast<Control>().FirstOrDefault(c => c.Tag == items[i]);
                if (button == null)
                {
                    button = items[i] is KryptonPage ? NewPageButton((KryptonPage)items[i]) : NewSpecButton((ButtonSpecNavigator)items[i]);
                    mBar.Controls.Add(button);
                }
                mBar.Controls.SetChildIndex(button, i);
                if (items[i] is KryptonPage p)
                {
                    button.Text = p.Text;
                    ((CheckBox)button).Checked = p == mSelectedPage;
                    button.BackColor = p == mSelectedPage ? SystemColors.Highlight : Color.Empty;
                    button.ForeColor = p == mSelectedPage ? SystemColors.HighlightText : Color.Empty;
                    button.Enabled = p.Enabled;
                }
                else
                {
                    button.Text = ((ButtonSpecNavigator)items[i]).DisplayText;
                    ((System.Windows.Forms.Button)button).Image = ((ButtonSpecNavigator)items[i]).Image;
                }
            }
            mBar.Visible = mBar.Controls.Count > 0;
            mBar.ResumeLayout();
            Parent?.PerformLayout();
        }

        private Control NewPageButton(KryptonPage p)
        {
            // Page buttons are plain check boxes marked with the system highlight colours rather
            // than drawn from the palette's tab or check-button styles.
            var button = new CheckBox { Appearance = Appearance.Button, AutoSize = true, Tag = p };
            button.Click += (s, e) => { SelectedPage = p; ((CheckBox)s).Checked = p == mSelectedPage; };
            return button;
        }

        private Control NewSpecButton(ButtonSpecNavigator s)
        {
            var button = new System.Windows.Forms.Button { AutoSize = true, FlatStyle = FlatStyle.Flat, Tag = s };
            button.Click += (o, e) => s.PerformClick();
            s.TypeChanged = () => button.Text = s.DisplayText;
            return button;
        }

        void ISupportInitialize.BeginInit()
        {
            mInit++;
        }

        void ISupportInitialize.EndInit()
        {
            if (--mInit == 0)
                PagesChanged();
        }
    }
}
