// Stand-in for the shared infrastructure's service locator (CalvaDex.Shared.Infrastructure.Services),
// which is not in this repository. One registry of singletons, keyed by the requested type.
using System;
using System.Collections.Generic;

namespace CalvaDex.Shared.Infrastructure.Services
{
	public static class ServiceFactory
	{
		private static readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();

		/// <summary>Registers the instance under T, replacing any earlier one.</summary>
		public static void Inject<T>(T instance)
		{
			lock (instances)
			{
				instances[typeof(T)] = instance;
			}
		}

		/// <summary>Forgets the instance registered under T.</summary>
		public static void Remove<T>()
		{
			lock (instances)
			{
				instances.Remove(typeof(T));
			}
		}

		/// <summary>
		/// Returns the instance registered under T, else one registered under another type that derives
		/// from the class T (as the Slotscraft setup registers its bonus game and VIP services). A service class that no setup injected is made with
		/// its parameterless constructor and kept; an interface or abstract type nobody injected gives null.
		/// </summary>
		public static T GetInstance<T>()
		{
			lock (instances)
			{
				object instance;
				if (instances.TryGetValue(typeof(T), out instance))
				{
					return (T)instance;
				}
				Type type = typeof(T);
				foreach (object registered in instances.Values)
				{
					if (type.IsClass && type.IsInstanceOfType(registered))
					{
						return (T)registered;
					}
				}
				if (type.IsInterface || type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null)
				{
					return default(T);
				}
				T created = (T)Activator.CreateInstance(type);
				instances[type] = created;
				return created;
			}
		}
	}
}
