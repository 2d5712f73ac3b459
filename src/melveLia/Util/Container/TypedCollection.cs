using System.Collections.ObjectModel;

namespace melveLia.Util.Container {

	/// <summary>
	/// A list holding items of one type only.
	/// </summary>
	public class TypedCollection<T> : Collection<T> {}

}
