namespace ComponentFactory.Krypton.Toolkit
{
	#region Using Directives

	using System.Windows.Forms;
	using System.ComponentModel.Design;

	using System.ComponentModel.Design.Serialization;
	
	#endregion

	/// <summary>
	/// Collection of image ranges that can also be looked up by heading.
	/// </summary>
	public class KryptonImageSelectRangeCollection : TypedCollection<KryptonImageSelectRange>
	{
		public override KryptonImageSelectRange this[string heading]
		{
			// Returns the first range whose heading matches; with duplicate headings later ones
			// are never returned by this lookup.
			get
			{
				// Search for the matching named element
				foreach(KryptonImageSelectRange obj in this)
					if (obj.Heading == heading)
						return obj;

				// Not found, let base throw the exception
				return base[heading];
			}
		}
	}
}
