namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using ComponentFactory.Krypton.Toolkit;

	/// <summary>
	/// List of the tutorials of the program.
	/// </summary>
	public class FormTutorialList : KryptonForm
	{
		/// <summary>
		/// Set by the program when its tutorial list comes from its configuration file.
		/// </summary>
		public static bool LoadConfig;
	}
}
