/*
 * Holds at most one object per Type and hands it back by exact Type key. Dispose disposes every
 * registered value that implements IDisposable and then drops the dictionary. After that,
 * AddInterface and GetObject throw ObjectDisposedException.
 */
using System;
using System.Collections.Generic;

namespace melveLia.pApplication
{
	public class DefaultApplication: IApplication
	{
		private Dictionary<Type, object> Interfaces;

		/// <summary>
		/// Dispose(false) does no work, because all cleanup sits under the disposing branch.
		/// </summary>
		~DefaultApplication()
		{
			Dispose(false);
		}

		public DefaultApplication()
		{
			Interfaces = new Dictionary<Type, object>();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (Interfaces != null)
				{
					foreach (KeyValuePair<Type, object> Single in Interfaces)
					{
						if (Single.Value is IDisposable)
						{
							((IDisposable) Single.Value).Dispose();
						}
					}
					Interfaces.Clear();
					Interfaces = null;
				}
			}
		}

		public void AddInterface(Type type, object ifc)
		{
			if (Interfaces == null)
				throw new ObjectDisposedException("DefaultApplication");
			if (type == null)
				throw new NullReferenceException("type");
			if (ifc == null)
				throw new NullReferenceException("ifc");
			// A second registration for the same Type is rejected rather than overwriting the
			// first.
			if (Interfaces.ContainsKey(type))
				throw new Exception("Interface already registered: " + type.ToString());
			Interfaces.Add(type, ifc);
		}
		public object GetObject(Type objectType)
		{
			if (Interfaces == null)
				throw new ObjectDisposedException("DefaultApplication");

			// An unregistered Type yields null instead of an exception.
			if (!Interfaces.ContainsKey(objectType))
				return (null);
			return (Interfaces[objectType]);
		}
	}
}
