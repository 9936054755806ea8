// Stands in for FullSerializer's fsMetaType and fsMetaProperty: which fields and properties of a type are serialized, and how to make an instance.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace FullSerializer.Internal
{
	public class fsMetaProperty
	{
		readonly FieldInfo _field;
		readonly PropertyInfo _property;

		internal fsMetaProperty(FieldInfo field)
		{
			_field = field;
			StorageType = field.FieldType;
			JsonName = field.Name;
		}

		internal fsMetaProperty(PropertyInfo property)
		{
			_property = property;
			StorageType = property.PropertyType;
			JsonName = property.Name;
		}

		public Type StorageType { get; private set; }
		public string JsonName { get; private set; }

		public object Read(object context)
		{
			return _field != null ? _field.GetValue(context) : _property.GetValue(context, null);
		}

		public void Write(object context, object value)
		{
			if (_field != null) _field.SetValue(context, value);
			else _property.SetValue(context, value, null);
		}
	}

	public class fsMetaType
	{
		static readonly Dictionary<Type, fsMetaType> _metaTypes = new Dictionary<Type, fsMetaType>();

		public static fsMetaType Get(Type type)
		{
			lock (_metaTypes)
			{
				fsMetaType metaType;
				if (_metaTypes.TryGetValue(type, out metaType) == false)
				{
					metaType = new fsMetaType(type);
					_metaTypes[type] = metaType;
				}
				return metaType;
			}
		}

		readonly Type _type;

		public fsMetaProperty[] Properties { get; private set; }

		fsMetaType(Type type)
		{
			_type = type;
			Properties = CollectProperties(type).ToArray();
		}

		// As FullSerializer's default does for Unity classes: public fields and fields marked
		// [SerializeField]; auto-properties with a public getter (any setter) or marked
		// [SerializeField]; never static, readonly, [NonSerialized] or [fsIgnore] members, nor
		// delegates. Base classes come first; a name already taken by a base member is skipped.
		static IEnumerable<fsMetaProperty> CollectProperties(Type type)
		{
			var chain = new List<Type>();
			for (var t = type; t != null && t != typeof(object) && t != typeof(ValueType); t = t.BaseType)
			{
				chain.Insert(0, t);
			}
			var names = new HashSet<string>();
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			foreach (var t in chain)
			{
				foreach (var field in t.GetFields(flags))
				{
					if (field.IsInitOnly || field.IsDefined(typeof(CompilerGeneratedAttribute), false)) continue;
					if (field.IsNotSerialized || Ignored(field) || IsDelegate(field.FieldType)) continue;
					if (field.IsPublic == false && HasSerializeField(field) == false) continue;
					if (names.Add(field.Name)) yield return new fsMetaProperty(field);
				}
				foreach (var property in t.GetProperties(flags))
				{
					if (property.GetIndexParameters().Length > 0 || property.CanRead == false || property.CanWrite == false) continue;
					if (Ignored(property) || IsDelegate(property.PropertyType)) continue;
					var getter = property.GetGetMethod(true);
					if (getter.IsStatic) continue;
					var isAuto = t.GetField("<" + property.Name + ">k__BackingField", flags) != null;
					if (HasSerializeField(property) == false && (isAuto == false || getter.IsPublic == false)) continue;
					if (names.Add(property.Name)) yield return new fsMetaProperty(property);
				}
			}
		}

		static bool Ignored(MemberInfo member)
		{
			return member.IsDefined(typeof(fsIgnoreAttribute), true);
		}

		static bool IsDelegate(Type type)
		{
			return typeof(Delegate).IsAssignableFrom(type);
		}

		// The engine's attribute is matched by name, so this library does not depend on the engine.
		static bool HasSerializeField(MemberInfo member)
		{
			return member.GetCustomAttributes(true).Any(a => a.GetType().FullName == "UnityEngine.SerializeField");
		}

		// The default constructor, public or not; without one, an object with no constructor run.
		public object CreateInstance()
		{
			if (_type.IsValueType) return Activator.CreateInstance(_type);
			var constructor = _type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (constructor != null) return constructor.Invoke(null);
			return RuntimeHelpers.GetUninitializedObject(_type);
		}
	}
}
