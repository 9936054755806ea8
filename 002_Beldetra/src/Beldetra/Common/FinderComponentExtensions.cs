/*
 * Extension methods that search a component's own GameObject and its descendants, inactive ones
 * included, and return the first match or null. The Id lookups also call Init on the id they find,
 * every time one is found. FindFirstInParents climbs the hierarchy instead, searching each
 * ancestor's whole subtree.
 */
using System;
using System.Linq;
using UnityEngine;

namespace Beldetra.Common
{
	public static class FinderComponentExtensions
	{
		public static Component FindMe(this Component mono, Type type)
		{
			// GetComponentsInChildren includes the object itself, so a match on mono's own
			// GameObject comes first.
			return mono.GetComponentsInChildren(type, true).FirstOrDefault();
		}

		public static T FindFirstInParents<T>(this Component mono) where T : Component
		{
			// Each step searches that parent and all its descendants, so a component on a sibling
			// is found from the first parent. The nearest ancestor with a match wins.
			for (var parent = mono.transform.parent; parent != null; parent = parent.transform.parent)
			{
				var component = parent.FindMe<T>();

				if (component != null)
				{
					return component;
				}
			}

			return null;
		}

		public static T FindMe<T>(this Component mono) where T : Component
		{
			// Try to find my component attached to myself
			T t = mono.GetComponent<T>();
			if (t != null)
			{
				return t;
			}

			// Try to find my component attached to children
			return mono.GetComponentsInChildren<T>(true).FirstOrDefault();
		}

		public static T FindMe<T>(this Component mono, string name) where T : Component
		{
			// Matches the GameObject name exactly and returns the first match in hierarchy order.
			return mono.GetComponentsInChildren<T>(true).FirstOrDefault(x => x.name == name);
		}

		public static T FindId<T>(this Component mono) where T : Id
		{
			var id = mono.GetComponentsInChildren<T>(true).FirstOrDefault();

			if (id != null)
			{
				// Init runs on every successful lookup, not just the first.
				id.Init();
			}

			return id;
		}

		/// <summary>
		/// Finds the component of class <typeparamref name="T"/> which is a wrapper sitting on a children of the object owning <paramref name="mono"/>.
		/// </summary>
		public static T FindItemComponentId<T>(this Component mono) where T : Id
		{
			var id = mono.FindId<T>();
			if (id == null)
			{
				// Used only to name the owning item in the exception message.
				var itemSelf = mono.transform.FindFromParent<ItemId>();
				throw new Exception("<" + itemSelf.GetType().Name + "> does not have <" + typeof (T).Name + "> attached");
			}
			return id;
		}
		
		public static T[] FindAll<T>(this Component mono)
		{
			return mono.GetComponentsInChildren<T>(true);
		}

		public static Id FindId(this Component mono, Type theIdType)
		{
			if (theIdType != null)
			{
				// The as-cast gives null when theIdType is not an Id.
				var id = mono.GetComponentsInChildren(theIdType, true).FirstOrDefault() as Id;

				if (id != null)
				{
					id.Init();
				}

				return id;
			}

			return null;
		}

		public static Component[] FindAll(this Component mono, Type resolvingComponent)
		{
			return mono.GetComponentsInChildren(resolvingComponent, true);
		}
	}
}
