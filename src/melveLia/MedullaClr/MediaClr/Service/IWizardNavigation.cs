/*
 * Lets wizard pages read their position, toggle the Ok, Next and Back buttons, and navigate.
 */
namespace melveLia.MedullaClr.MediaClr.Service
{
	public interface IWizardNavigation
	{
		int PageCount { get; }
		int SelectedPageIndex { get; }

		bool OkButtonEnabled { get; set; }
		bool NextButtonEnabled { get; set; }
		bool BackButtonEnabled { get; set; }
				
		void GotoNextPage();
		void GotoBackPage();
	}
}
