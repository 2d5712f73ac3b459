namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System.Reflection;
	using ComponentFactory.Krypton.Toolkit;

	/// <summary>
	/// About box of the program; its title and version come from the program's assembly.
	/// </summary>
	public class FormAbout : KryptonForm
	{
		private static Assembly MainAssembly
		{
			get { return Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly(); }
		}

		/// <summary>
		/// The AssemblyTitle of the program, else its file name without extension.
		/// </summary>
		public static string AssemblyTitle
		{
			get
			{
				object[] attributes = MainAssembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
				if (attributes.Length > 0)
				{
					string title = ((AssemblyTitleAttribute)attributes[0]).Title;
					if (title.Length > 0)
						return title;
				}
				return System.IO.Path.GetFileNameWithoutExtension(MainAssembly.Location);
			}
		}

		public static string AssemblyVersion
		{
			get { return MainAssembly.GetName().Version.ToString(); }
		}
	}
}
