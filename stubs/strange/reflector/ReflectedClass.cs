// Replaces StrangeIoC's strange.extensions.reflector: what the injector needs to know about a
// class, read once by reflection and kept: the constructor to call and the names on its
// parameters, the [Inject] properties and fields, the [PostConstruct] and [Deconstruct] methods.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace strange.extensions.reflector.impl
{
	public class ReflectedClass
	{
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		static readonly Dictionary<Type, ReflectedClass> cache = new Dictionary<Type, ReflectedClass>();

		public class Setter
		{
			public Type type;
			public object name;
			public MemberInfo member;

			public void Set(object target, object value)
			{
				var property = member as PropertyInfo;
				if (property != null)
				{
					property.SetValue(target, value);
				}
				else
				{
					((FieldInfo)member).SetValue(target, value);
				}
			}
		}

		public Type type { get; private set; }

		/// Null for a type with no usable constructor.
		public ConstructorInfo constructor { get; private set; }
		public ParameterInfo[] constructorParameters { get; private set; }
		/// The strange.Name given to each constructor parameter, or null.
		public object[] constructorParameterNames { get; private set; }
		public Setter[] setters { get; private set; }
		/// In the order they run: by priority, then base class first.
		public MethodInfo[] postConstructors { get; private set; }
		public MethodInfo[] deconstructors { get; private set; }

		public static ReflectedClass Get(Type type)
		{
			lock (cache)
			{
				ReflectedClass reflected;
				if (!cache.TryGetValue(type, out reflected))
				{
					reflected = new ReflectedClass(type);
					cache[type] = reflected;
				}
				return reflected;
			}
		}

		ReflectedClass(Type type)
		{
			this.type = type;
			findConstructor();
			List<Type> hierarchy = new List<Type>();
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
			{
				hierarchy.Insert(0, t);
			}
			findSetters(hierarchy);
			postConstructors = findMethods(hierarchy, typeof(PostConstructAttribute));
			deconstructors = findMethods(hierarchy, typeof(DeconstructAttribute));
		}

		/// The [Construct] constructor, else the public one with the fewest parameters, else a
		/// hidden parameterless one.
		void findConstructor()
		{
			if (type.IsInterface || type.IsAbstract)
			{
				return;
			}
			ConstructorInfo[] all = type.GetConstructors(BindingFlags.Instance | BindingFlags.Public);
			constructor = all.FirstOrDefault(c => c.IsDefined(typeof(ConstructAttribute), false))
				?? all.OrderBy(c => c.GetParameters().Length).FirstOrDefault()
				?? type.GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			constructorParameters = constructor == null ? new ParameterInfo[0] : constructor.GetParameters();
			constructorParameterNames = constructorParameters.Select(nameOf).ToArray();
		}

		/// The game's strange.Name attribute lives in the game's assembly, so it is read by its name.
		static object nameOf(ParameterInfo parameter)
		{
			foreach (object attribute in parameter.GetCustomAttributes(false))
			{
				Type t = attribute.GetType();
				if (t.FullName == "strange.Name")
				{
					return t.GetProperty("name").GetValue(attribute);
				}
			}
			return null;
		}

		void findSetters(List<Type> hierarchy)
		{
			var found = new List<Setter>();
			var seen = new HashSet<MethodInfo>();
			for (int i = hierarchy.Count - 1; i >= 0; i--)
			{
				var declared = new List<Setter>();
				foreach (PropertyInfo property in hierarchy[i].GetProperties(Members))
				{
					var inject = (InjectAttribute)property.GetCustomAttribute(typeof(InjectAttribute), false);
					if (inject == null)
					{
						continue;
					}
					MethodInfo set = property.GetSetMethod(true);
					if (set == null)
					{
						throw new InvalidOperationException(type + "." + property.Name + " is marked [Inject] but has no setter");
					}
					if (seen.Add(set.GetBaseDefinition()))
					{
						declared.Add(new Setter { type = property.PropertyType, name = inject.name, member = property });
					}
				}
				foreach (FieldInfo field in hierarchy[i].GetFields(Members))
				{
					var inject = (InjectAttribute)field.GetCustomAttribute(typeof(InjectAttribute), false);
					if (inject != null)
					{
						declared.Add(new Setter { type = field.FieldType, name = inject.name, member = field });
					}
				}
				found.InsertRange(0, declared);
			}
			setters = found.ToArray();
		}

		/// A method counts once however many of its overrides carry the attribute; it is called
		/// through its first declaration, so the most derived override runs.
		static MethodInfo[] findMethods(List<Type> hierarchy, Type attributeType)
		{
			var found = new List<KeyValuePair<int, MethodInfo>>();
			var seen = new HashSet<MethodInfo>();
			for (int i = hierarchy.Count - 1; i >= 0; i--)
			{
				foreach (MethodInfo method in hierarchy[i].GetMethods(Members).OrderByDescending(m => m.MetadataToken))
				{
					Attribute attribute = method.GetCustomAttribute(attributeType, false);
					if (attribute == null || !seen.Add(method.GetBaseDefinition()))
					{
						continue;
					}
					var postConstruct = attribute as PostConstructAttribute;
					found.Insert(0, new KeyValuePair<int, MethodInfo>(postConstruct == null ? 0 : postConstruct.priority, method.GetBaseDefinition()));
				}
			}
			return found.OrderBy(p => p.Key).Select(p => p.Value).ToArray();
		}
	}
}
