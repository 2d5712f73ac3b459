// Stand-in for the Krypton Suite (ComponentFactory.Krypton.Workspace): a workspace that lays out a
// tree of sequences and cells by their star sizes; each cell is a navigator hosting its pages.
// Written from the project's callers on plain Windows Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Workspace
{
    /// <summary>
    /// Lays out a tree of sequences and navigator cells. A change to a sequence's children or
    /// orientation relinks each child to that sequence, then walks up the parent chain so any
    /// workspace tied to a sequence on it syncs its child controls to the cells found under Root;
    /// between BeginInit and EndInit that sync waits until the last EndInit. OnLayout splits the
    /// display rectangle among shown elements (a cell with a visible page, or a sequence holding
    /// one): fixed pixels first, the rest by star shares, and the last element takes whatever
    /// remains. Focus entering a cell makes it active and raises ActiveCellChanged once per change.
    /// </summary>
    public class ActiveCellChangedEventArgs : EventArgs
    {
        public ActiveCellChangedEventArgs(KryptonWorkspaceCell newCell)
        {
            NewCell = newCell;
        }

        public KryptonWorkspaceCell NewCell { get; }
    }

    /// <summary>Reads a star size "width,height": "n*" is a share of the free room, "n" pixels.</summary>
    internal struct StarSize
    {
        public bool Star;
        public double Value;

        public static StarSize Parse(string starSize, Orientation along)
        {
            string[] parts = (starSize ?? "50*,50*").Split(',');
            string part = parts[along == Orientation.Horizontal ? 0 : Math.Min(1, parts.Length - 1)].Trim();
            bool star = part.EndsWith("*");
            double value;
            if (!double.TryParse(star ? part.TrimEnd('*') : part, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                value = star ? 1 : 0;
            if (star && part == "*")
                value = 1;
            return new StarSize { Star = star, Value = value };
        }
    }

    /// <summary>A workspace element that holds other elements side by side or one above the other.</summary>
    [ToolboxItem(false)]
    public class KryptonWorkspaceSequence : Component
    {
        private Orientation mOrientation = Orientation.Horizontal;

        public KryptonWorkspaceSequence()
        {
            Children.Changed += (s, e) => OnChanged();
        }

        public TypedCollection<Component> Children { get; } = new TypedCollection<Component>();
        public string UniqueName { get; set; }
        public KryptonWorkspace WorkspaceControl { get; set; }
        public string StarSize { get; set; } = "50*,50*";

        public Orientation Orientation
        {
            get { return mOrientation; }
            set { mOrientation = value; OnChanged(); }
        }

        internal KryptonWorkspaceSequence ParentSequence { get; set; }

        internal void OnChanged()
        {
            foreach (Component child in Children)
                if (child is KryptonWorkspaceSequence s)
                    s.ParentSequence = this;
                else if (child is KryptonWorkspaceCell c)
                    c.ParentSequence = this;
            for (KryptonWorkspaceSequence s = this; s != null; s = s.ParentSequence)
                s.WorkspaceControl?.UpdateCells();
        }
    }

    /// <summary>A workspace cell: a navigator whose pages the workspace shows.</summary>
    [ToolboxItem(false)]
    public class KryptonWorkspaceCell : KryptonNavigator
    {
        public KryptonWorkspaceCell()
        {
            Enter += (s, e) => FindWorkspace()?.SetActiveCell(this);
        }

        public string StarSize { get; set; } = "50*,50*";
        public string UniqueName { get; set; }
        /// <summary>
        /// This stub only stores the flag and nothing here drags pages, whereas Krypton's workspace
        /// uses it to let pages be dragged between cells.
        /// </summary>
        public bool AllowPageDrag { get; set; }

        internal KryptonWorkspaceSequence ParentSequence { get; set; }

        private KryptonWorkspace FindWorkspace()
        {
            return Parent as KryptonWorkspace;
        }
    }

    /// <summary>Lays out the cells of its Root sequence and tracks the cell last entered.</summary>
    public class KryptonWorkspace : Control, ISupportInitialize
    {
        private KryptonWorkspaceCell mActiveCell;
        private int mInit;

        public KryptonWorkspace()
        {
            Root = new KryptonWorkspaceSequence { WorkspaceControl = this };
        }

        public KryptonWorkspaceSequence Root { get; }

        public event EventHandler<ActiveCellChangedEventArgs> ActiveCellChanged;

        internal void SetActiveCell(KryptonWorkspaceCell cell)
        {
            if (cell != mActiveCell)
            {
                mActiveCell = cell;
                ActiveCellChanged?.Invoke(this, new ActiveCellChangedEventArgs(cell));
            }
        }

        private static IEnumerable<KryptonWorkspaceCell> Cells(KryptonWorkspaceSequence sequence)
        {
            foreach (Component child in sequence.Children)
                if (child is KryptonWorkspaceCell cell)
                    yield return cell;
                else if (child is KryptonWorkspaceSequence s)
                    foreach (KryptonWorkspaceCell c in Cells(s))
                        yield return c;
        }

        internal void UpdateCells()
        {
            if (mInit > 0)
                return;
            Root.ParentSequence = null;
            List<KryptonWorkspaceCell> cells = Cells(Root).ToList();
            SuspendLayout();
            foreach (Control c in Controls.OfType<KryptonWorkspaceCell>().Except(cells).ToList())
                Controls.Remove(c);
            foreach (KryptonWorkspaceCell cell in cells)
                if (cell.Parent != this)
                    Controls.Add(cell);
            ResumeLayout(false);
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Arrange(Root, DisplayRectangle);
        }

        private static bool Shown(Component element)
        {
            if (element is KryptonWorkspaceCell cell)
                return cell.Pages.Any(p => p.Visible);
            var s = element as KryptonWorkspaceSequence;
            return s != null && s.Children.Cast<Component>().Any(Shown);
        }

        private static string StarSizeOf(Component element)
        {
            return element is KryptonWorkspaceCell cell ? cell.StarSize : ((KryptonWorkspaceSequence)element).StarSize;
        }

        /// <summary>Gives fixed sizes first, then shares the rest by the star values.</summary>
        private void Arrange(KryptonWorkspaceSequence sequence, Rectangle rect)
        {
            List<Component> shown = sequence.Children.Cast<Component>().Where(Shown).ToList();
            // The cells of a hidden inner sequence go too, or they stay on screen where they were.
            foreach (Component hidden in sequence.Children.Cast<Component>().Except(shown))
                foreach (KryptonWorkspaceCell cell in hidden is KryptonWorkspaceSequence inner ? Cells(inner) : new[] { (KryptonWorkspaceCell)hidden })
                    cell.Visible = false;
            bool horz = sequence.Orientation == Orientation.Horizontal;
            int total = horz ? rect.Width : rect.Height;
            List<StarSize> sizes = shown.Select(c => StarSize.Parse(StarSizeOf(c), sequence.Orientation)).ToList();
            int fixedSum = (int)sizes.Where(s => !s.Star).Sum(s => s.Value);
            double starSum = sizes.Where(s => s.Star).Sum(s => s.Value);
            int free = Math.Max(0, total - fixedSum);
            int pos = horz ? rect.X : rect.Y;
            for (int i = 0; i < shown.Count; i++)
            {
                int length = sizes[i].Star ? (starSum > 0 ? (int)(free * sizes[i].Value / starSum) : 0) : (int)sizes[i].Value;
                if (i == shown.Count - 1)
                    length = (horz ? rect.Right : rect.Bottom) - pos;
                Rectangle r = horz ? new Rectangle(pos, rect.Y, length, rect.Height) : new Rectangle(rect.X, pos, rect.Width, length);
                if (shown[i] is KryptonWorkspaceCell cell)
                {
                    cell.Visible = true;
                    cell.Bounds = r;
                }
                else
                    Arrange((KryptonWorkspaceSequence)shown[i], r);
                pos += length;
            }
        }

        void ISupportInitialize.BeginInit()
        {
            mInit++;
        }

        void ISupportInitialize.EndInit()
        {
            if (--mInit == 0)
                UpdateCells();
        }
    }
}
