namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System.ComponentModel;
	using ComponentFactory.Krypton.Navigator;
	using ComponentFactory.Krypton.Workspace;

	/// <summary>
	/// Helpers for pages in a workspace.
	/// </summary>
	public static class WorkspaceUtils
	{
		/// <summary>
		/// Shows or hides the page wherever it sits below the sequence. A shown page becomes the
		/// selected page of its cell; hiding the selected page selects another visible one. A cell
		/// without visible pages is left out of the layout.
		/// </summary>
		public static void SetPageVisible(KryptonWorkspaceSequence root, KryptonPage page, bool visible)
		{
			KryptonWorkspaceCell cell = FindCell(root, page);
			page.Visible = visible;
			if (cell != null)
			{
				if (visible)
				{
					cell.SelectedPage = page;
				}
				else if (cell.SelectedPage == page)
				{
					foreach (KryptonPage other in cell.Pages)
					{
						if (other.Visible)
						{
							cell.SelectedPage = other;
							break;
						}
					}
				}
			}
			if (root.WorkspaceControl != null)
				root.WorkspaceControl.PerformLayout();
		}

		private static KryptonWorkspaceCell FindCell(KryptonWorkspaceSequence sequence, KryptonPage page)
		{
			foreach (Component child in sequence.Children)
			{
				KryptonWorkspaceCell cell = child as KryptonWorkspaceCell;
				if (cell != null)
				{
					if (cell.Pages.Contains(page))
						return cell;
				}
				else
				{
					KryptonWorkspaceSequence inner = child as KryptonWorkspaceSequence;
					if (inner != null)
					{
						cell = FindCell(inner, page);
						if (cell != null)
							return cell;
					}
				}
			}
			return null;
		}
	}
}
