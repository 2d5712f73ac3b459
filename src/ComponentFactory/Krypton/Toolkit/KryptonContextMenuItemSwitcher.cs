/*
 * A menu item that shows one of several items at a time: the SelectedItem. Changing the selection
 * raises SelectedItemChanged, on which its view (ViewDrawContextMenuItemSwitcher) builds the new
 * item's view and has the open menu laid out again. LayoutBoundsSpecified keeps the menu's size
 * across the switch instead of fitting it to the new item.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    [ToolboxItem(false)]
    public class KryptonContextMenuItemSwitcher : KryptonContextMenuItemBase
    {
        private KryptonContextMenuItemBase mSelectedItem;

        public event EventHandler SelectedItemChanged;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public KryptonContextMenuItemBase SelectedItem
        {
            [DebuggerStepThrough]
            get { return mSelectedItem; }
            set
            {
                if (mSelectedItem != value)
                {
                    mSelectedItem = value;
                    OnSelectedItemChanged(EventArgs.Empty);
                }
            }
        }

        [DefaultValue(false)]
        public bool LayoutBoundsSpecified { get; set; }

        protected virtual void OnSelectedItemChanged(EventArgs e)
        {
            SelectedItemChanged?.Invoke(this, e);
        }

        public override int ItemChildCount
        {
            get { return mSelectedItem == null ? 0 : 1; }
        }

        public override KryptonContextMenuItemBase this[int index]
        {
            get { return index == 0 ? mSelectedItem : null; }
        }

        public override bool ProcessShortcut(Keys keyData)
        {
            return mSelectedItem != null && mSelectedItem.ProcessShortcut(keyData);
        }

        public override ViewBase GenerateView(IContextMenuProvider provider, object parent, ViewLayoutStack columns, bool standardStyle, bool imageColumn)
        {
            return new ViewDrawContextMenuItemSwitcher(this, provider, parent, columns, standardStyle, imageColumn);
        }
    }
}
