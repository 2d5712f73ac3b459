/*
 * A disposable application that resolves registered objects by their Type.
 */
using System;

namespace melveLia.pApplication
{
	public interface IApplication: IDisposable
	{
		object GetObject(Type objectType);
	}
}
