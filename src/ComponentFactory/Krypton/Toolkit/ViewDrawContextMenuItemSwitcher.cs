/*
 * Context menu view that shows only the currently selected item of a
 * KryptonContextMenuItemSwitcher. When the selection changes, it marks its layout stale and asks
 * the owning popup to lay out again and repaint. The child view for the new item is built lazily
 * at the next GetPreferredSize call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class ViewDrawContextMenuItemSwitcher : ViewComposite
    {
        #region Fields

        private KryptonContextMenuItemSwitcher SwitchMenuItems;
        private IContextMenuProvider ContextMenuProvider;
        private Boolean NeedMakeLayout = true;
        private Object ParentObject;
        private ViewLayoutStack Columns;
        private Boolean StandardStyle;
        private Boolean ImageColumn;

        #endregion

        #region Ctor

        public ViewDrawContextMenuItemSwitcher(
            KryptonContextMenuItemSwitcher switchItems,
            IContextMenuProvider provider,
            Object parent,
            ViewLayoutStack columns,
            Boolean standardStyle,
            Boolean imageColumn)
        {
            this.ContextMenuProvider = provider;
            this.SwitchMenuItems = switchItems;
            this.ParentObject = parent;
            this.Columns = columns;
            this.StandardStyle = standardStyle;
            this.ImageColumn = imageColumn;
            SwitchMenuItems.SelectedItemChanged += new EventHandler(SwitchMenuItems_SelectedItemChanged);
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                SwitchMenuItems.SelectedItemChanged -= new EventHandler(SwitchMenuItems_SelectedItemChanged);
            base.Dispose(disposing);
        }
        #endregion

        #region Implementation

        private VisualPopup PopupView
        {
            // Null when the owning control isn't a VisualPopup; selection changes then only mark
            // the layout stale.
            get { return OwningControl as VisualPopup; }
        }

        private void SwitchMenuItems_SelectedItemChanged(object sender, EventArgs e)
        {
            NeedMakeLayout = true;
            if (PopupView != null)
            {
                PopupView.ReLayout(SwitchMenuItems.LayoutBoundsSpecified);
                PopupView.Invalidate();
            }
        }

        private void MakeLayout()
        {
            // Removes the previous item's view before building the new one; with no selection the
            // view stays empty.
            Clear();
            if (SwitchMenuItems.SelectedItem != null)
            {
                // The parent, columns and style given to this view are passed on to the item's view.
                ViewBase itemView = SwitchMenuItems.SelectedItem.GenerateView(this.ContextMenuProvider, this.ParentObject, this.Columns, this.StandardStyle, this.ImageColumn);
                Add(itemView);
            }
        }
        #endregion

        #region ViewLayoutContext
        public override Size GetPreferredSize(ViewLayoutContext context)
        {
            // Because the rebuild happens here rather than in the event handler, several selection
            // changes before the next measure build the view only once.
            if (NeedMakeLayout)
            {
                NeedMakeLayout = false;
                MakeLayout();
            }
            return base.GetPreferredSize(context);
        }

        public override void Layout(ViewLayoutContext context)
        {
            Rectangle displayBounds = context.DisplayRectangle;
            // The switcher takes the whole display rectangle and lets its child fill it.
            this.ClientRectangle = displayBounds;
            base.Layout(context);
        }
        #endregion
    }
}
