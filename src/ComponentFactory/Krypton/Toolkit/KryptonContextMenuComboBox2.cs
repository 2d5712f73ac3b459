/*
 * Menu item hosting a captioned combobox: a Label in front of a KryptonComboBox, with the list
 * members the grouped image selector uses passed through to the box.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// Lays out a two-column TableLayoutPanel: the label column auto-sizes to the caption, and the
    /// combobox column takes the remaining width because its style is 100 percent. Selection
    /// changes in the box are raised again from this item.
    /// </summary>
    [ToolboxItem(false)]
    public class KryptonContextMenuComboBox2 : KryptonToolStripControlHost
    {
        private readonly KryptonLabel mLabel;
        private readonly KryptonComboBox mComboBox;

        /// <summary>
        /// The panel passed to the base becomes Control, and the cast below relies on that. It
        /// auto-sizes and starts at 200 by 26 pixels.
        /// </summary>
        public KryptonContextMenuComboBox2()
            : base(new TableLayoutPanel { ColumnCount = 2, RowCount = 1, AutoSize = true, Size = new Size(200, 26) })
        {
            mLabel = new KryptonLabel { Anchor = AnchorStyles.Left };
            mComboBox = new KryptonComboBox { Anchor = AnchorStyles.Left | AnchorStyles.Right };
            TableLayoutPanel panel = (TableLayoutPanel)Control;
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            panel.Controls.Add(mLabel, 0, 0);
            panel.Controls.Add(mComboBox, 1, 0);
            // This handler is unhooked in Dispose, so the box keeps no reference back to this item
            // after disposal.
            mComboBox.SelectedIndexChanged += CB_SelectedIndexChanged;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mComboBox.SelectedIndexChanged -= CB_SelectedIndexChanged;
                // Clearing the event drops every outside handler at disposal.
                SelectedIndexChanged = null;
            }
            base.Dispose(disposing);
        }

        public event EventHandler SelectedIndexChanged;

        private void CB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handlers receive this item as the sender, not the inner combobox.
            SelectedIndexChanged?.Invoke(this, e);
        }

        public KryptonLabel Label
        {
            [DebuggerStepThrough]
            get { return mLabel; }
        }

        public KryptonComboBox ComboBox
        {
            [DebuggerStepThrough]
            get { return mComboBox; }
        }

        public ComboBoxStyle DropDownStyle
        {
            get { return mComboBox.DropDownStyle; }
            set { mComboBox.DropDownStyle = value; }
        }

        /// <summary>
        /// Returns the combobox's own collection, so adding or removing items here changes the box
        /// directly.
        /// </summary>
        public ComboBox.ObjectCollection Items
        {
            [DebuggerStepThrough]
            get { return mComboBox.Items; }
        }

        public int SelectedIndex
        {
            get { return mComboBox.SelectedIndex; }
            set { mComboBox.SelectedIndex = value; }
        }

        public object SelectedItem
        {
            get { return mComboBox.SelectedItem; }
            set { mComboBox.SelectedItem = value; }
        }
    }
}
