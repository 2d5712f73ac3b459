/*
 * Declares one callback through which a handler receives key code event arguments.
 */
namespace melveLia.MedullaClr.MediaClr.Service
{
	public interface IAppKeyCodeHandler
	{
		void OnKeyCode(AppKeyCodeEventArgs args);
	}
}
