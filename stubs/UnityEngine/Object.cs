// Stands in for the engine's UnityEngine.Object: the base of everything the engine holds; a destroyed
// object compares equal to null, as in the engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int nextInstanceId = 1;

		readonly int instanceId = nextInstanceId++;
		string objectName;

		internal bool isDestroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public HideFlags hideFlags { get; set; }

		public int GetInstanceID()
		{
			return instanceId;
		}

		public override int GetHashCode()
		{
			return instanceId;
		}

		public override bool Equals(object other)
		{
			Object otherObject = other as Object;
			if (otherObject == null && other != null && !(other is Object))
			{
				return false;
			}
			return this == otherObject;
		}

		public override string ToString()
		{
			return string.Format("{0} ({1})", name, GetType().FullName);
		}

		static bool isNull(Object o)
		{
			return ReferenceEquals(o, null) || o.isDestroyed;
		}

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = isNull(x);
			bool yNull = isNull(y);
			if (xNull || yNull)
			{
				return xNull && yNull;
			}
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public static implicit operator bool(Object exists)
		{
			return !isNull(exists);
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			if (isNull(obj))
			{
				return;
			}
			PlayerLoop.ScheduleDestroy(obj, t);
		}

		public static void DestroyObject(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void DestroyObject(Object obj, float t)
		{
			Destroy(obj, t);
		}

		public static void DestroyImmediate(Object obj)
		{
			if (isNull(obj))
			{
				return;
			}
			obj.destroyNow();
		}

		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
		{
			// allowDestroyingAssets is ignored in this stub, unlike Unity, which refuses to
			// destroy an asset unless it is true.
			DestroyImmediate(obj);
		}

		internal virtual void destroyNow()
		{
			isDestroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (go == null && target is Component)
			{
				go = ((Component)target).gameObject;
			}
			if (go != null)
			{
				go.transform.root.gameObject.scene = SceneManagement.SceneManager.dontDestroyOnLoadScene;
			}
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		public static Object FindObjectOfType(Type type)
		{
			return PlayerLoop.FindObjects(type, false).FirstOrDefault();
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return PlayerLoop.FindObjects(typeof(T), false).Cast<T>().ToArray();
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			Object[] found = PlayerLoop.FindObjects(type, false).ToArray();
			var typed = (Object[])Array.CreateInstance(type, found.Length);
			Array.Copy(found, typed, found.Length);
			return typed;
		}

		internal virtual Object cloneObject(Dictionary<Object, Object> map)
		{
			Object copy = (Object)MemberwiseClone();
			map[this] = copy;
			return copy;
		}

		public static Object Instantiate(Object original)
		{
			return instantiate(original, null, false, null, null);
		}

		public static Object Instantiate(Object original, Transform parent)
		{
			return instantiate(original, parent, false, null, null);
		}

		public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
		{
			return instantiate(original, parent, instantiateInWorldSpace, null, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return instantiate(original, null, true, position, rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
		{
			return instantiate(original, parent, true, position, rotation);
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)instantiate(original, null, false, null, null);
		}

		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			return (T)instantiate(original, parent, false, null, null);
		}

		public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
		{
			return (T)instantiate(original, parent, worldPositionStays, null, null);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)instantiate(original, null, true, position, rotation);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
		{
			return (T)instantiate(original, parent, true, position, rotation);
		}

		static Object instantiate(Object original, Transform parent, bool worldPositionStays, Vector3? position, Quaternion? rotation)
		{
			if (isNull(original))
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			GameObject sourceObject = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			if (sourceObject == null)
			{
				Object copy = original.cloneObject(new Dictionary<Object, Object>());
				copy.name = original.name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<Object, Object>();
			GameObject clone = sourceObject.cloneHierarchy(map);
			clone.name = sourceObject.name + "(Clone)";
			foreach (Object copy in map.Values)
			{
				copy.remapReferences(map);
			}
			if (parent != null)
			{
				clone.transform.SetParent(parent, worldPositionStays);
			}
			if (position.HasValue)
			{
				clone.transform.position = position.Value;
				clone.transform.rotation = rotation.Value;
			}
			PlayerLoop.Awaken(clone);
			return map[original];
		}

		internal void remapReferences(Dictionary<Object, Object> map)
		{
			for (Type type = GetType(); type != null && type != typeof(Object); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!typeof(Object).IsAssignableFrom(field.FieldType) || field.IsInitOnly)
					{
						continue;
					}
					Object value = field.GetValue(this) as Object;
					Object mapped;
					if (!ReferenceEquals(value, null) && map.TryGetValue(value, out mapped) && field.FieldType.IsInstanceOfType(mapped))
					{
						field.SetValue(this, mapped);
					}
				}
			}
		}
	}
}
