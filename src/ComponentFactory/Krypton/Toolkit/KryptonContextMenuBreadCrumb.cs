/*
 * Menu item hosting a KryptonBreadCrumb that picks an item of a tree built from slashed paths:
 * AddSlashedText("a/b/c") makes (or reuses) the crumbs a, b and c under the root and returns c.
 * NeverSelectRoot keeps a click on the root crumb from selecting it; LastCrumbIncByClick lets a
 * click on the selected (last) crumb move on to its next sibling. The root crumb can have its own
 * look through StateRootNormal.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace ComponentFactory.Krypton.Toolkit
{
    [ToolboxItem(false)]
    public class KryptonContextMenuBreadCrumb : KryptonToolStripControlHost
    {
        private readonly PaletteBreadCrumbRedirect mStateRootNormal;

        public KryptonContextMenuBreadCrumb()
            : base(new KryptonBreadCrumb())
        {
            mStateRootNormal = new PaletteBreadCrumbRedirect(ApplyRootFont);
            BreadCrumb.SelectedItemChanged += BC_SelectedItemChanged;
            BreadCrumb.CrumbClicking += BC_CrumbClicking;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                BreadCrumb.SelectedItemChanged -= BC_SelectedItemChanged;
                BreadCrumb.CrumbClicking -= BC_CrumbClicking;
                SelectedItemChanged = null;
            }
            base.Dispose(disposing);
        }

        public event EventHandler SelectedItemChanged;

        public KryptonBreadCrumb BreadCrumb
        {
            [DebuggerStepThrough]
            get { return (KryptonBreadCrumb)Control; }
        }

        /// <summary>Look of the root crumb in its normal state.</summary>
        public PaletteBreadCrumbRedirect StateRootNormal
        {
            [DebuggerStepThrough]
            get { return mStateRootNormal; }
        }

        public KryptonBreadCrumbItem RootItem
        {
            [DebuggerStepThrough]
            get { return BreadCrumb.RootItem; }
        }

        public KryptonBreadCrumbItem SelectedItem
        {
            get { return BreadCrumb.SelectedItem; }
            set { BreadCrumb.SelectedItem = value; }
        }

        [DefaultValue(true)]
        public bool DropDownRootNavigationAsSplitter { get; set; } = true;

        [DefaultValue(true)]
        public bool LastCrumbWithMenu { get; set; } = true;

        [DefaultValue(false)]
        public bool NeverSelectRoot { get; set; }

        [DefaultValue(false)]
        public bool LastCrumbIncByClick { get; set; }

        /// <summary>Removes every crumb below the root.</summary>
        public void ResetRootItem()
        {
            RootItem.Items.Clear();
            SelectedItem = RootItem;
        }

        /// <summary>Finds or makes the crumbs along a slash-separated path and returns the last.</summary>
        public KryptonBreadCrumbItem AddSlashedText(string path)
        {
            KryptonBreadCrumbItem item = RootItem;
            foreach (string part in (path ?? "").Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                KryptonBreadCrumbItem child = null;
                foreach (KryptonBreadCrumbItem c in item.Items)
                    if (c.ShortText == part)
                        child = c;
                if (child == null)
                {
                    child = new KryptonBreadCrumbItem(part);
                    item.Items.Add(child);
                }
                item = child;
            }
            return item;
        }

        private void ApplyRootFont()
        {
            BreadCrumb.RootFont = mStateRootNormal.BreadCrumb.Content.ShortText.Font;
            BreadCrumb.Rebuild();
        }

        private void BC_SelectedItemChanged(object sender, EventArgs e)
        {
            SelectedItemChanged?.Invoke(this, e);
        }

        private void BC_CrumbClicking(object sender, CancelEventArgs e)
        {
            KryptonBreadCrumbItem crumb = (KryptonBreadCrumbItem)sender;
            if (NeverSelectRoot && crumb == RootItem)
                e.Cancel = true;
            else if (LastCrumbIncByClick && crumb == SelectedItem && crumb.Parent != null)
            {
                KryptonBreadCrumbItem.BreadCrumbItems siblings = crumb.Parent.Items;
                SelectedItem = siblings[(siblings.IndexOf(crumb) + 1) % siblings.Count];
                e.Cancel = true;
            }
        }
    }
}
