namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.Windows.Forms;
	using melveLia.pSystemClr.ContainerClr;

	/// <summary>
	/// Asked for each entry the CommonItemContextMenuBuilder makes: the handler sets the entry's
	/// check state and the handler its click calls.
	/// </summary>
	public class CommonItemContextMenuBuilderItemStateEventArgs : EventArgs
	{
		public CommonItemContextMenuBuilderItemStateEventArgs(CommonItem item)
		{
			Item = item;
		}

		public CommonItem Item { get; private set; }

		public CheckState CheckState { get; set; }

		public EventHandler<CommonItemContextMenuEventArgs> Click { get; set; }
	}
}
