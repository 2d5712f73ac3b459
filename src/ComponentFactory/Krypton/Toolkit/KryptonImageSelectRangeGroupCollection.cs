/*
 * Typed collection of KryptonImageSelectRangeGroup items that adds nothing to what TypedCollection
 * provides.
 */
namespace ComponentFactory.Krypton.Toolkit
{
	#region Using Directives

	using System.Windows.Forms;
	using System.ComponentModel.Design;

	using System.ComponentModel.Design.Serialization;
		
	#endregion
	
	public class KryptonImageSelectRangeGroupCollection : TypedCollection<KryptonImageSelectRangeGroup>
	{
	}
}
