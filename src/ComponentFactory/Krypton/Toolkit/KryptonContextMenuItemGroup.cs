/*
 * A menu item made of other items shown one above the other, as one block of the menu.
 * Invisible children are left out of the view.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// Stacks the views of its visible children in one ViewLayoutStack and returns that stack as
    /// its own view.
    /// </summary>
    [ToolboxItem(false)]
    public class KryptonContextMenuItemGroup : KryptonContextMenuItemBase
    {
        private readonly KryptonContextMenuCollection mItems = new KryptonContextMenuCollection();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonContextMenuCollection Items
        {
            [DebuggerStepThrough]
            get { return mItems; }
        }

        /// <summary>
        /// Counts every child, visible or not, although GenerateView skips invisible ones.
        /// </summary>
        public override int ItemChildCount
        {
            [DebuggerStepThrough]
            get { return mItems.Count; }
        }

        public override KryptonContextMenuItemBase this[int index]
        {
            [DebuggerStepThrough]
            get { return mItems[index]; }
        }

        public override bool ProcessShortcut(Keys keyData)
        {
            // Stops at the first visible child that handles the key. Invisible children never see
            // the shortcut.
            return mItems.Any(item => item.Visible && item.ProcessShortcut(keyData));
        }

        public override ViewBase GenerateView(IContextMenuProvider provider, object parent, ViewLayoutStack columns, bool standardStyle, bool imageColumn)
        {
            // Each child gets this group as its parent, along with the caller's columns and style
            // flags unchanged.
            ViewLayoutStack stack = new ViewLayoutStack(false);
            foreach (KryptonContextMenuItemBase item in mItems)
                if (item.Visible)
                    stack.Add(item.GenerateView(provider, this, columns, standardStyle, imageColumn));
            return stack;
        }
    }
}
