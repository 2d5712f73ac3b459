namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using melveLia.pSystemClr.ContainerClr;

	/// <summary>
	/// Tells which common item a context menu entry stands for, e.g. when the entry is clicked.
	/// </summary>
	public class CommonItemContextMenuEventArgs : EventArgs
	{
		public CommonItemContextMenuEventArgs(CommonItem item)
		{
			Item = item;
		}

		public CommonItem Item { get; private set; }
	}
}
