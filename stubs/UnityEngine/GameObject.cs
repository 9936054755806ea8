// Stands in for the engine's UnityEngine.GameObject: components, active state, tags, layers, Find and
// SendMessage, run by the stand-in's player loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>
	/// Components are kept in attach order, with the transform first, and every lookup skips
	/// destroyed ones. Searches over children or parents walk the transform tree and leave out
	/// inactive objects unless includeInactive is set. PlayerLoop is told of each new or cloned
	/// object, each added component and each activation change. Destroying goes depth-first,
	/// children before their parent, and disables all of an object's components before it destroys
	/// any of them.
	/// </summary>
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool activeSelfValue = true;
		Scene sceneValue;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, new Type[0]) { }

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			tag = "Untagged";
			sceneValue = SceneManager.sceneBeingBuilt;
			var theTransform = components.Any(t => typeof(RectTransform).IsAssignableFrom(t)) ? new RectTransform() : new Transform();
			attach(theTransform);
			foreach (Type type in components.Where(t => !typeof(Transform).IsAssignableFrom(t)))
			{
				AddComponent(type);
			}
			PlayerLoop.Register(this);
		}

		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			// Gives a bare object named after the type, with only a transform, unlike Unity, which
			// also adds a mesh, a renderer and a collider.
			return new GameObject(type.ToString());
		}

		public GameObject gameObject { get { return this; } }

		public Transform transform { get; private set; }

		public string tag { get; set; }

		public int layer { get; set; }

		public bool isStatic { get; set; }

		public Scene scene
		{
			get { return transform.parent != null ? transform.root.gameObject.scene : sceneValue; }
			internal set { sceneValue = value; }
		}

		public bool activeSelf { get { return activeSelfValue; } }

		public bool activeInHierarchy
		{
			get { return !isDestroyed && activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public bool active
		{
			get { return activeInHierarchy; }
			set { SetActive(value); }
		}

		public void SetActive(bool value)
		{
			if (value == activeSelfValue)
			{
				return;
			}
			var before = PlayerLoop.BehavioursIn(this).Where(b => b.gameObject.activeInHierarchy).ToList();
			activeSelfValue = value;
			PlayerLoop.ActiveChanged(this, before);
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		internal void attach(Component component)
		{
			component.owner = this;
			components.Add(component);
			if (component is Transform)
			{
				transform = (Transform)component;
			}
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			if (componentType.IsAbstract || !typeof(Component).IsAssignableFrom(componentType))
			{
				Debug.LogError(string.Format("AddComponent asking for invalid type {0}", componentType));
				return null;
			}
			foreach (RequireComponent require in componentType.GetCustomAttributes(typeof(RequireComponent), true))
			{
				foreach (Type required in new[] { require.m_Type0, require.m_Type1, require.m_Type2 })
				{
					if (required != null && !required.IsAbstract && GetComponent(required) == null)
					{
						AddComponent(required);
					}
				}
			}
			var component = (Component)Activator.CreateInstance(componentType, true);
			SerializedFields.FillDefaults(component);
			attach(component);
			PlayerLoop.Added(component);
			return component;
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => !c.isDestroyed && type.IsInstanceOfType(c));
		}

		public Component GetComponent(string type)
		{
			return components.FirstOrDefault(c => !c.isDestroyed && c.GetType().Name == type);
		}

		public T[] GetComponents<T>()
		{
			return GetComponents(typeof(T)).Cast<T>().ToArray();
		}

		public void GetComponents<T>(List<T> results)
		{
			results.Clear();
			results.AddRange(GetComponents<T>());
		}

		public Component[] GetComponents(Type type)
		{
			return components.Where(c => !c.isDestroyed && type.IsInstanceOfType(c)).ToArray();
		}

		IEnumerable<GameObject> selfAndChildren(bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy)
			{
				yield break;
			}
			yield return this;
			foreach (Transform child in transform.children.ToList())
			{
				foreach (GameObject go in child.gameObject.selfAndChildren(includeInactive))
				{
					yield return go;
				}
			}
		}

		IEnumerable<GameObject> selfAndParents(bool includeInactive)
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				if (includeInactive || t.gameObject.activeInHierarchy)
				{
					yield return t.gameObject;
				}
			}
		}

		public T GetComponentInChildren<T>()
		{
			return (T)(object)GetComponentInChildren(typeof(T), false);
		}

		public T GetComponentInChildren<T>(bool includeInactive)
		{
			return (T)(object)GetComponentInChildren(typeof(T), includeInactive);
		}

		public Component GetComponentInChildren(Type type)
		{
			return GetComponentInChildren(type, false);
		}

		public Component GetComponentInChildren(Type type, bool includeInactive)
		{
			return GetComponentsInChildren(type, includeInactive).FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray();
		}

		public void GetComponentsInChildren<T>(bool includeInactive, List<T> result)
		{
			result.Clear();
			result.AddRange(GetComponentsInChildren<T>(includeInactive));
		}

		public void GetComponentsInChildren<T>(List<T> result)
		{
			GetComponentsInChildren(false, result);
		}

		public Component[] GetComponentsInChildren(Type type)
		{
			return GetComponentsInChildren(type, false);
		}

		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			return selfAndChildren(includeInactive).SelectMany(go => go.GetComponents(type)).ToArray();
		}

		public T GetComponentInParent<T>()
		{
			return (T)(object)GetComponentInParent(typeof(T));
		}

		public Component GetComponentInParent(Type type)
		{
			return GetComponentsInParent(type, false).FirstOrDefault();
		}

		public T[] GetComponentsInParent<T>()
		{
			return GetComponentsInParent<T>(false);
		}

		public T[] GetComponentsInParent<T>(bool includeInactive)
		{
			return GetComponentsInParent(typeof(T), includeInactive).Cast<T>().ToArray();
		}

		public void GetComponentsInParent<T>(bool includeInactive, List<T> results)
		{
			results.Clear();
			results.AddRange(GetComponentsInParent<T>(includeInactive));
		}

		public Component[] GetComponentsInParent(Type type)
		{
			return GetComponentsInParent(type, false);
		}

		public Component[] GetComponentsInParent(Type type, bool includeInactive)
		{
			return selfAndParents(includeInactive).SelectMany(go => go.GetComponents(type)).ToArray();
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value)
		{
			SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!send(new[] { this }, methodName, value) && options == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError(string.Format("SendMessage {0} has no receiver!", methodName));
			}
		}

		public void SendMessageUpwards(string methodName)
		{
			SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessageUpwards(string methodName, object value)
		{
			SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessageUpwards(string methodName, SendMessageOptions options)
		{
			SendMessageUpwards(methodName, null, options);
		}

		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
		{
			if (!send(selfAndParents(false), methodName, value) && options == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError(string.Format("SendMessage {0} has no receiver!", methodName));
			}
		}

		public void BroadcastMessage(string methodName)
		{
			BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void BroadcastMessage(string methodName, object parameter)
		{
			BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver);
		}

		public void BroadcastMessage(string methodName, SendMessageOptions options)
		{
			BroadcastMessage(methodName, null, options);
		}

		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			if (!send(selfAndChildren(false), methodName, parameter) && options == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError(string.Format("BroadcastMessage {0} has no receiver!", methodName));
			}
		}

		static bool send(IEnumerable<GameObject> targets, string methodName, object value)
		{
			bool received = false;
			foreach (GameObject go in targets.ToList())
			{
				if (!go.activeInHierarchy)
				{
					continue;
				}
				foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>().ToList())
				{
					MethodInfo method = PlayerLoop.FindMessage(behaviour.GetType(), methodName, value);
					if (method == null || behaviour.isDestroyed)
					{
						continue;
					}
					received = true;
					PlayerLoop.Call(behaviour, method, method.GetParameters().Length == 0 ? null : new[] { value });
				}
			}
			return received;
		}

		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string[] path = name.TrimStart('/').Split(new[] { '/' }, 2);
				foreach (GameObject root in PlayerLoop.Roots().Where(g => g.activeInHierarchy && g.name == path[0]))
				{
					Transform found = root.transform.Find(path[1]);
					if (found != null && found.gameObject.activeInHierarchy)
					{
						return found.gameObject;
					}
				}
				return null;
			}
			return PlayerLoop.AllGameObjects().FirstOrDefault(g => g.activeInHierarchy && g.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			return FindGameObjectWithTag(tag);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		/// <summary>
		/// Any tag string is accepted here, and an unknown one gives an empty array, unlike Unity,
		/// which throws for a tag that is not defined.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return PlayerLoop.AllGameObjects().Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
		}

		internal GameObject cloneHierarchy(Dictionary<Object, Object> map)
		{
			var copy = (GameObject)MemberwiseClone();
			map[this] = copy;
			typeof(GameObject).GetField("components", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(copy, new List<Component>());
			copy.sceneValue = SceneManager.GetActiveScene();
			foreach (Component component in components.Where(c => !c.isDestroyed))
			{
				var componentCopy = (Component)component.cloneObject(map);
				copy.attach(componentCopy);
				if (componentCopy is Transform)
				{
					((Transform)componentCopy).resetHierarchy();
				}
			}
			foreach (Transform child in transform.children)
			{
				GameObject childCopy = child.gameObject.cloneHierarchy(map);
				childCopy.transform.SetParent(copy.transform, false);
			}
			PlayerLoop.Register(copy);
			return copy;
		}

		internal override void destroyNow()
		{
			if (isDestroyed)
			{
				return;
			}
			foreach (Transform child in transform.children.ToList())
			{
				child.gameObject.destroyNow();
			}
			foreach (Component component in components.ToList())
			{
				PlayerLoop.Disabling(component);
			}
			foreach (Component component in components.ToList())
			{
				if (!(component is Transform))
				{
					component.destroyNow();
				}
			}
			isDestroyed = true;
			transform.isDestroyed = true;
			if (transform.parent != null)
			{
				transform.parent.children.Remove(transform);
			}
			PlayerLoop.Unregister(this);
		}
	}

	public enum PrimitiveType
	{
		Sphere,
		Capsule,
		Cylinder,
		Cube,
		Plane,
		Quad
	}
}
