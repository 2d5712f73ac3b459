namespace melveLia.MedullaClr.MediaClr.Service
{
	/// <summary>
	/// Describes a key code passed to application key handlers.
	/// </summary>
	public class AppKeyCodeEventArgs
	{

		/// <summary>
		/// A handler sets Handled to stop later handlers and consume the key message.
		/// </summary>
		public bool Handled;
		public bool Control;
		public bool Repeat;
		public System.Windows.Forms.Keys SuperGroup;
		public System.Windows.Forms.Keys Code;


		public AppKeyCodeEventArgs()
		{
		}

	}
}
