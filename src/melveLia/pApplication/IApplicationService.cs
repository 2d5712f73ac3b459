/*
 * Exposes the current application, a change notice, and lookup by Type.
 */
using System;

namespace melveLia.pApplication
{
	public interface IApplicationService
	{
		event EventHandler ApplicationChanged;
		IApplication Application
		{
			get;
		}
		object GetApplicationObject(Type objectType);
	}
}
