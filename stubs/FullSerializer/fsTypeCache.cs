// Stands in for FullSerializer's fsTypeCache: finds a type by the name written in "$type", and the direct converters of the loaded assemblies.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace FullSerializer.Internal
{
	public static class fsTypeCache
	{
		static readonly Dictionary<string, Type> _types = new Dictionary<string, Type>();
		static readonly Dictionary<Assembly, Type[]> _converters = new Dictionary<Assembly, Type[]>();

		public static Type GetType(string name)
		{
			lock (_types)
			{
				Type type;
				if (_types.TryGetValue(name, out type)) return type;
				type = Type.GetType(name, false);
				if (type == null)
				{
					foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
					{
						type = assembly.GetType(name, false);
						if (type != null) break;
					}
				}
				if (type != null) _types[name] = type;
				return type;
			}
		}

		// Every concrete fsDirectConverter with a default constructor in this library or in an
		// assembly that references it (the game's AnimationCurve and Bounds converters).
		public static IEnumerable<Type> DirectConverterTypes()
		{
			var own = typeof(fsDirectConverter).Assembly;
			var found = new List<Type>();
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (assembly != own && assembly.GetReferencedAssemblies().All(a => a.Name != own.GetName().Name)) continue;
				lock (_converters)
				{
					Type[] converters;
					if (_converters.TryGetValue(assembly, out converters) == false)
					{
						converters = LoadableTypes(assembly)
							.Where(t => typeof(fsDirectConverter).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters
								&& t.GetConstructor(Type.EmptyTypes) != null)
							.ToArray();
						_converters[assembly] = converters;
					}
					found.AddRange(converters);
				}
			}
			return found;
		}

		static IEnumerable<Type> LoadableTypes(Assembly assembly)
		{
			try
			{
				return assembly.GetTypes();
			}
			catch (ReflectionTypeLoadException e)
			{
				return e.Types.Where(t => t != null);
			}
		}
	}
}
