/*
 * Builds and shows the context menu for clips clicked in up to two bin list views. Each list
 * view's ContextMenu event is wired through Link to one shared handler. That handler rebuilds a
 * single KryptonContextMenu on every opening. Remove calls the bin's RemoveMediaRange on the
 * clicked clips. Properties re-raises them through EditProperties.
 */
using System;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    /// <summary>
    /// The context menu of up to two list views of one bin: Remove takes the clicked clips out of
    /// MediaBin, and Properties, when ShowPropertiesMenu is set, passes them on through
    /// EditProperties. A list view's handler that sets Cancel keeps the menu closed.
    /// </summary>
    public class MediaBinService : Component, ISupportInitialize
    {
        /// <summary>
        /// Both list views are hooked to the same handler and share one menu, so clips clicked in
        /// either one lead to the same actions.
        /// </summary>
        private MediaBinListViewControl mListView0;
        private MediaBinListViewControl mListView1;
        private MediaBinComponent mMediaBin;
        private bool mShowPropertiesMenu;
        /// <summary>
        /// One menu instance is emptied and refilled on each opening, and it is disposed with the
        /// component.
        /// </summary>
        private readonly KryptonContextMenu contextMenu = new KryptonContextMenu();

        public event EventHandler<MediaBinListViewControl.ItemEventArgs> EditProperties;

        public MediaBinService()
        {
        }

        public MediaBinService(IContainer container)
        {
            container.Add(this);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Setting the list views to null goes through Link, which takes the handler off
                // each old list view's ContextMenu event.
                ListView0 = null;
                ListView1 = null;
                EditProperties = null;
                contextMenu.Dispose();
            }
            base.Dispose(disposing);
        }

        [DefaultValue(null)]
        public MediaBinListViewControl ListView0
        {
            get { return mListView0; }
            set { Link(ref mListView0, value); }
        }

        [DefaultValue(null)]
        public MediaBinListViewControl ListView1
        {
            get { return mListView1; }
            set { Link(ref mListView1, value); }
        }

        [DefaultValue(null)]
        public MediaBinComponent MediaBin
        {
            get { return mMediaBin; }
            set { mMediaBin = value; }
        }

        [DefaultValue(false)]
        public bool ShowPropertiesMenu
        {
            get { return mShowPropertiesMenu; }
            set { mShowPropertiesMenu = value; }
        }

        public void OnEditProperties(MediaBinListViewControl.ItemEventArgs e)
        {
            if (EditProperties != null)
                EditProperties(this, e);
        }

        /// <summary>
        /// Swaps the list view held in field and moves the ContextMenu subscription from the old
        /// value to the new one; null on either side is allowed.
        /// </summary>
        private void Link(ref MediaBinListViewControl field, MediaBinListViewControl value)
        {
            // Leaving early for the same value keeps the handler from being added twice to one
            // list view.
            if (field == value)
                return;
            if (field != null)
                field.ContextMenu -= ListView_ContextMenu;
            field = value;
            if (field != null)
                field.ContextMenu += ListView_ContextMenu;
        }

        private void ListView_ContextMenu(object sender, MediaBinListViewControl.ItemEventArgs e)
        {
            // A list view handler that set Cancel, or a click with no clips, opens no menu.
            if (e.Cancel || e.Clips == null || e.Clips.Length == 0)
                return;
            // The array is captured by both item delegates, so Remove and Properties act on the
            // clips of this click when chosen later.
            MediaClip[] clips = e.Clips;
            // Clearing happens before the checks below, so a click that offers no items leaves the
            // menu empty.
            contextMenu.Items.Clear();
            KryptonContextMenuItems items = new KryptonContextMenuItems();
            if (mMediaBin != null)
            {
                items.Items.Add(new KryptonContextMenuItem(FormControls.Localize.Txt_Button_Remove_6F2D16F80F5F420CB35B0BDFA5141B78,
                    delegate { mMediaBin.RemoveMediaRange(clips); }));
            }
            if (mShowPropertiesMenu)
            {
                items.Items.Add(new KryptonContextMenuItem(FormControls.Localize.Txt_Button_Properties_2271A02442BB41B3A42E7A0F15269FF3,
                    delegate { OnEditProperties(new MediaBinListViewControl.ItemEventArgs(clips)); }));
            }
            // With no bin and ShowPropertiesMenu off there is nothing to offer, and no menu is
            // shown.
            if (items.Items.Count == 0)
                return;
            contextMenu.Items.Add(items);
            contextMenu.Show(sender, e.Position);
        }
    }
}
