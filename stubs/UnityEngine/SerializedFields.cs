// Stands in for what the engine's deserializer leaves in a component that a scene holds: its serialized
// fields (public, or marked SerializeField) are never null; a string is empty, a list or an array has
// no elements, and a [Serializable] class has an instance of its own.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class SerializedFields
	{
		const int DepthLimit = 7;

		public static void FillDefaults(object target)
		{
			fill(target, 0);
		}

		static void fill(object target, int depth)
		{
			for (Type type = target.GetType(); type != null && type != typeof(MonoBehaviour) && type != typeof(object); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					bool serialized = field.IsPublic ? !field.IsNotSerialized : field.IsDefined(typeof(SerializeField), true);
					if (!serialized || field.IsInitOnly || field.GetValue(target) != null)
					{
						continue;
					}
					object value = create(field.FieldType, depth);
					if (value != null)
					{
						field.SetValue(target, value);
					}
				}
			}
		}

		static object create(Type type, int depth)
		{
			if (type == typeof(string))
			{
				return "";
			}
			if (type.IsArray && type.GetArrayRank() == 1)
			{
				return Array.CreateInstance(type.GetElementType(), 0);
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				return Activator.CreateInstance(type);
			}
			if (depth < DepthLimit && type.IsClass && !type.IsAbstract && type.IsSerializable && !typeof(Object).IsAssignableFrom(type) && !typeof(Delegate).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
			{
				object value = Activator.CreateInstance(type);
				fill(value, depth + 1);
				return value;
			}
			return null;
		}
	}
}
