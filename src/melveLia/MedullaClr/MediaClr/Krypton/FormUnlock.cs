namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using ComponentFactory.Krypton.Toolkit;

	/// <summary>
	/// Unlock (activation) dialog of the program. The program tells it whether offline unlocking is
	/// offered and under which product name; the unlocking itself belongs to the activation
	/// service, which never grants a licence here.
	/// </summary>
	public class FormUnlock : KryptonForm
	{
		public static string OfflineProductName;

		public static bool OfflineSupported;
	}
}
