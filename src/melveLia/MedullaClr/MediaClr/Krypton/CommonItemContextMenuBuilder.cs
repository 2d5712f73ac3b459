namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Toolkit;
	using melveLia.pSystemClr.ContainerClr;

	/// <summary>
	/// Makes context menu entries from a tree of common items: one entry per item, an item's
	/// children as its sub menu. ItemState is asked for each entry's check mark and click handler.
	/// </summary>
	public class CommonItemContextMenuBuilder : IDisposable
	{
		public event EventHandler<CommonItemContextMenuBuilderItemStateEventArgs> ItemState;

		public void Make(KryptonContextMenuCollection target, CommonItemCollection items)
		{
			foreach (CommonItem item in items)
				target.Add(MakeItem(item));
		}

		KryptonContextMenuItem MakeItem(CommonItem item)
		{
			KryptonContextMenuItem menuItem = new KryptonContextMenuItem(item.Text);

			CommonItemContextMenuBuilderItemStateEventArgs state = new CommonItemContextMenuBuilderItemStateEventArgs(item);
			ItemState?.Invoke(this, state);
			menuItem.Checked = state.CheckState == CheckState.Checked;

			EventHandler<CommonItemContextMenuEventArgs> click = state.Click;
			if (click != null)
				menuItem.Click += (sender, e) => click(menuItem, new CommonItemContextMenuEventArgs(item));

			if (item.Items.Count > 0)
			{
				KryptonContextMenuItems subItems = new KryptonContextMenuItems();
				Make(subItems.Items, item.Items);
				menuItem.Items.Add(subItems);
			}

			return menuItem;
		}

		/// <summary>
		/// Drops the ItemState handlers; entries already made keep their click handlers.
		/// </summary>
		public void Dispose()
		{
			ItemState = null;
		}
	}
}
