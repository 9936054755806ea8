/*
 * Mirrors Unity's Object operations behind an interface, with TheObject giving the wrapped Unity
 * object. Destroy, Instantiate and the Find methods are static in Unity, but here they are
 * instance methods that take and return IUnityObject.
 */
using UnityEngine;
using System;

namespace UnityWrappers
{
	public interface IUnityObject
	{
		UnityEngine.Object TheObject { get; set; }

		string name { get; set; }

		HideFlags hideFlags { get; set; }

		void Destroy (IUnityObject obj, float t);
		void Destroy (IUnityObject obj);
		void DestroyImmediate (IUnityObject obj, bool allowDestroyingAssets);
		void DestroyImmediate (IUnityObject obj);
		IUnityObject[] FindObjectsOfType (Type type);
		void DontDestroyOnLoad (IUnityObject target);
		void DestroyObject (IUnityObject obj, float t);
		void DestroyObject (IUnityObject obj);
		int GetInstanceID();
		IUnityObject Instantiate (IUnityObject original, Vector3 position, Quaternion rotation);
		IUnityObject Instantiate (IUnityObject original);
		IUnityObject FindObjectOfType(Type type);		
	}
}
