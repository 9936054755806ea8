// Stands in for the part of NodeCanvas's graph serialization that Graph.Clone and node creation rely
// on: copies what Unity would serialize (public or [SerializeField] fields, not [NonSerialized] nor
// readonly) and gives a node's BBParameter fields their instance and blackboard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace NodeCanvas.Framework
{
	internal sealed class GraphCopier
	{
		const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		const int MaxDepth = 10;

		readonly Dictionary<object, object> copies = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
		int depth;

		static IEnumerable<FieldInfo> fields(Type type, Type stopAt)
		{
			for (Type t = type; t != null && t != stopAt && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo field in t.GetFields(Declared))
				{
					yield return field;
				}
			}
		}

		static bool isSerialized(FieldInfo field)
		{
			if (field.IsStatic || field.IsInitOnly || field.IsLiteral || field.IsNotSerialized)
			{
				return false;
			}
			if (typeof(Delegate).IsAssignableFrom(field.FieldType))
			{
				return false;
			}
			return field.IsPublic || field.GetCustomAttributes(true).Any(a => a.GetType().Name == "SerializeField");
		}

		public void MapNode(Node node)
		{
			copies[node] = Activator.CreateInstance(node.GetType(), true);
		}

		public Node Mapped(Node node)
		{
			object copy;
			return copies.TryGetValue(node, out copy) ? (Node)copy : node;
		}

		public Node CopyNode(Node node)
		{
			Node copy = Mapped(node);
			CopyFields(node, copy, typeof(Node));
			CreateMissingParameters(copy);
			return copy;
		}

		public void CopyFields(object source, object target, Type stopAt)
		{
			foreach (FieldInfo field in fields(source.GetType(), stopAt).Where(isSerialized))
			{
				field.SetValue(target, CopyValue(field.GetValue(source)));
			}
		}

		public object CopyValue(object value)
		{
			if (value == null || value is UnityEngine.Object || value is string || value.GetType().IsValueType)
			{
				return value;
			}
			if (value is Node)
			{
				return Mapped((Node)value);
			}
			if (value is Delegate)
			{
				return null;
			}
			object copy;
			// An object reached twice gets the same copy, so shared references stay shared;
			// Unity's serializer, without SerializeReference, gives each field its own copy.
			if (copies.TryGetValue(value, out copy))
			{
				return copy;
			}
			if (depth >= MaxDepth)
			{
				return null;
			}
			depth++;
			try
			{
				return copies[value] = copyObject(value);
			}
			finally
			{
				depth--;
			}
		}

		object copyObject(object value)
		{
			Type type = value.GetType();
			if (value is BBParameter)
			{
				return ((BBParameter)value).Copy(CopyValue);
			}
			if (type.IsArray)
			{
				var source = (Array)value;
				Array array = Array.CreateInstance(type.GetElementType(), source.Length);
				for (int i = 0; i < source.Length; i++)
				{
					array.SetValue(CopyValue(source.GetValue(i)), i);
				}
				return array;
			}
			if (value is IDictionary)
			{
				var dictionary = (IDictionary)Activator.CreateInstance(type, true);
				foreach (DictionaryEntry entry in (IDictionary)value)
				{
					dictionary[CopyValue(entry.Key)] = CopyValue(entry.Value);
				}
				return dictionary;
			}
			if (value is IList)
			{
				var list = (IList)Activator.CreateInstance(type, true);
				foreach (object item in (IList)value)
				{
					list.Add(CopyValue(item));
				}
				return list;
			}
			if ((type.Attributes & TypeAttributes.Serializable) == 0)
			{
				return value;
			}
			object copy = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
				? Activator.CreateInstance(type, true)
				: RuntimeHelpers.GetUninitializedObject(type);
			CopyFields(value, copy, null);
			return copy;
		}

		/// <summary>
		/// A BBParameter field left null gets a new parameter, as Unity's deserialization would give
		/// it.
		/// </summary>
		public static void CreateMissingParameters(object owner)
		{
			foreach (FieldInfo field in fields(owner.GetType(), typeof(Node)))
			{
				if (!field.IsStatic && typeof(BBParameter).IsAssignableFrom(field.FieldType) && !field.FieldType.IsAbstract && field.GetValue(owner) == null)
				{
					field.SetValue(owner, Activator.CreateInstance(field.FieldType, true));
				}
			}
		}

		public static void BindParameters(object owner, IBlackboard blackboard)
		{
			CreateMissingParameters(owner);
			foreach (FieldInfo field in fields(owner.GetType(), typeof(Node)))
			{
				var parameter = field.IsStatic ? null : field.GetValue(owner) as BBParameter;
				if (parameter != null)
				{
					parameter.bb = blackboard;
				}
			}
		}
	}
}
