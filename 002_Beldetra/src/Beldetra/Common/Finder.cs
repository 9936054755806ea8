/*
 * Static lookup helpers for the scene. Get and Set keep one object per exact type key, so
 * Set<Derived> is not found by Get<Base>. Component searches first ask CacheId, if assigned, and
 * otherwise search the hierarchy under the scene's FinderRootId. The last two methods instead scan
 * every loaded object, inactive ones included, and drop prefabs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calratec.UnityExtensions;
using strange.extensions.mediation.impl;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Beldetra.Common
{
	public class Finder
	{
		private static readonly Dictionary<Type, object> _objects = new Dictionary<Type, object>();
		public static FinderCacheId CacheId;
		private static Id _aled;
		private static FinderRootId _root;

		private static Dictionary<System.Type, object> _finderDic = new Dictionary<System.Type, object>();

		public static FinderRootId Root
		{
			// Calls FindObjectOfType on every read, so a method that reads Root twice searches the
			// scene twice.
			get { return _root = Object.FindObjectOfType<FinderRootId>(); }
		}

		public static T Get<T>() where T : class
		{
			object theObject;

			if (_objects.TryGetValue(typeof (T), out theObject))
			{
				return theObject as T;
			}
			return null;
		}

		public static void Set<T>(T theObject) where T : class
		{
			// Overwrites any existing entry, so only the last object stored for a type is kept.
			if (_objects.ContainsKey(typeof (T)))
			{
				_objects[typeof (T)] = theObject;
			}
			else
			{
				_objects.Add(typeof (T), theObject);
			}
		}

		public static Type FindType(string typeName)
		{
			// Scans every type in every loaded assembly and matches the namespace-qualified name;
			// returns null when nothing matches.
			return AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes()).FirstOrDefault(t => t.FullName == typeName);
		}

		public static Component AttemptCacheRetrieveal(Type type)
		{
			if (CacheId != null)
			{
				// Returns null when the cached entry is missing or is not a Component.
				Component obj = CacheId.FindInCache(type) as Component;
				if (obj != null)
				{
					return obj;
				}
			}
			return null;
		}

		public static ViewCollection AttemptAllCacheRetrieveal(Type type)
		{
			if (CacheId != null)
			{
				// Direct cast: for this type the cache must return a ViewCollection or null.
				var listFromCache = (ViewCollection)CacheId.FindAllInCache(type);

				if (listFromCache != null)
				{
					return listFromCache;
				}
			}
			return null;
		}

		public static CameraCollection AttemptAllCacheCameraRetrieveal()
		{
			if (CacheId != null)
			{
				var listFromCache = (CameraCollection)CacheId.FindAllInCache(typeof(UnityEngine.Camera));

				if (listFromCache != null)
				{
					return listFromCache;
				}
			}
			return null;
		}

		public static Component FindMe(Type type)
		{
			var cached = AttemptCacheRetrieveal(type);

			if (cached != null)
			{
				return cached;
			}

			if (Root == null)
			{
				return null;
			}
			// Takes the first match in hierarchy order under the root, the root's own object and
			// inactive children included.
			return Root.transform.FindMe(type);
		}

		public static T FindMe<T>() where T : Component
		{
			var cached = AttemptCacheRetrieveal(typeof(T));

			if (cached != null)
			{
				return cached as T;
			}

			// Checks the root's own object first, then its descendants.
			return Root.transform.FindMe<T>();
		}

		public static T FindMe<T>(string name) where T : Component
		{
			return Root.transform.FindMe<T>(name);
		}

		public static T FindId<T>() where T: Id
		{
			var cached = AttemptCacheRetrieveal(typeof(T));

			if (cached != null)
			{
				// A cached id is returned without Init; only the hierarchy search calls Init on
				// it.
				return cached as T;
			}

			return Root.transform.FindId<T>();
		}

		public static List<T> FindAll<T>() where T : View
		{
			var list = new List<T>();

			var listFromCache = AttemptAllCacheRetrieveal(typeof(T));

			// A cache entry that is empty gives an empty list without any slow search; only a
			// missing entry (null) falls back to searching the hierarchy.
			if (listFromCache != null)
			{
				if (listFromCache._list.Count > 0)
				{
					list = listFromCache._list.Cast<T>().ToList();
				}
			}
			else
			{
				list = FindAllSlowly<T>().ToList();
			}
			return list;
		}

		public static List<UnityEngine.Camera> FindAllCameras()
		{
			var list = new List<UnityEngine.Camera>();

			var listFromCache = AttemptAllCacheCameraRetrieveal();

			if (listFromCache != null)
			{
				// Same rule as FindAll: an empty cached list stays empty.
				if (listFromCache._list.Count > 0)
				{
					list = listFromCache._list.Cast<UnityEngine.Camera>().ToList();
				}
			}
			else
			{
				list = FindAllCamerasSlowly<UnityEngine.Camera>().ToList();
			}
			return list;
		}

		public static T[] FindAllSlowly<T>() where T : View
		{
			if (Root == null)
			{
				// Without a root, the result is an empty array rather than null.
				return new T[0];
			}
			return Root.transform.FindAll<T>();
		}

		public static T[] FindAllCamerasSlowly<T>() where T : Behaviour
		{
			return Root == null ? new T[0] : Root.transform.FindAll<T>();
		}

		public static FinderRootId GetRoot()
		{
			return Root;
		}

		// Get any list of objects in Scene, including unactivated onec
		public static List<T> GetAllComponents<T>(bool onlyRootComponent) where T : Component
		{
			List<T> result = new List<T>();
			// FindObjectsOfTypeAll also returns assets and inactive objects, so the filters below
			// narrow the results.
			foreach (var item in Resources.FindObjectsOfTypeAll(typeof(T)) as T[])
			{
				GameObject go = item.gameObject;
				if (onlyRootComponent && go.transform.parent != null)//(only Root)
				{
					continue;
				}
				else
				{
					// The flags are compared for equality, so a combination of several flags does
					// not match and is not skipped.
					if (go.IsPrefab() || go.hideFlags == HideFlags.NotEditable || go.hideFlags == HideFlags.HideAndDontSave)
					{
						continue;
					}
					result.Add(item);
				}
			}
			return result;
		}

		public static T[] FindAllInScene<T>() where T : UnityEngine.Object
		{
			// Only prefabs are removed here; hidden or non-editable objects stay.
			return Resources.FindObjectsOfTypeAll<T>().Where(x => !x.IsPrefab()).ToArray();
		}
	}
}
