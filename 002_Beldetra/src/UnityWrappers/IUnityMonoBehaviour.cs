/*
 * Declares the MonoBehaviour surface as an interface, using the same names and signatures as
 * Unity's MonoBehaviour. It covers state properties, timed invokes, coroutines, component lookup
 * and message dispatch. TheMonoBehaviour reaches the wrapped Unity object, while transform and
 * gameObject come back as IUnityTransform and IUnityGameObject wrappers rather than raw Unity
 * types.
 */
using UnityEngine;
using System;
using System.Collections;

namespace UnityWrappers
{
	public interface IUnityMonoBehaviour
	{
		/// <summary>
		/// Settable, so the Unity behaviour behind an implementation can be replaced after
		/// construction; it is the only member typed as the concrete MonoBehaviour.
		/// </summary>
		MonoBehaviour TheMonoBehaviour {
			get;
			set;
		}

		bool useGUILayout {
			get;
			set;
		}

		bool enabled {
			get;
			set;
		}

		bool isActiveAndEnabled {
			get;
		}
	
		/// <summary>
		/// These two return wrapper interfaces, whereas the GetComponent family below returns raw
		/// Component values.
		/// </summary>
		IUnityTransform transform {
			get;
		}
	
		IUnityGameObject gameObject {
			get;
		}
	
		string tag {
			get;
			set;
		}
	
		string name {
			get;
			set;
		}
	
		HideFlags hideFlags {
			get;
			set;
		}
	
		/// <summary>
		/// In Unity, Invoke calls the named method on this behaviour after time seconds, and
		/// InvokeRepeating then repeats it every repeatRate seconds until cancelled.
		/// </summary>
		void Invoke(string methodName, float time);

		void InvokeRepeating(string methodName, float time, float repeatRate);

		void CancelInvoke();

		void CancelInvoke(string methodName);

		bool IsInvoking(string methodName);

		bool IsInvoking();

		Coroutine StartCoroutine(IEnumerator routine);

		Coroutine StartCoroutine_Auto(IEnumerator routine);

		Coroutine StartCoroutine(string methodName, object value);

		Coroutine StartCoroutine(string methodName);

		void StopCoroutine(string methodName);

		void StopCoroutine(IEnumerator routine);

		void StopCoroutine(Coroutine routine);

		void StopAllCoroutines();

		void print(object message);

		Component GetComponent(Type type);

		Component GetComponent(string type);

		Component GetComponentInChildren(Type t);

		Component[] GetComponentsInChildren(Type t);

		Component[] GetComponentsInChildren(Type t, bool includeInactive);

		Component GetComponentInParent(Type t);

		Component[] GetComponentsInParent(Type t);
		
		Component[] GetComponentsInParent(Type t, bool includeInactive);

		Component[] GetComponents(Type type);

		bool CompareTag(string tag);

		/// <summary>
		/// In Unity, SendMessageUpwards reaches this object and its ancestors, SendMessage this
		/// object only, and BroadcastMessage this object and its descendants; options decides
		/// whether a missing receiver is an error.
		/// </summary>
		void SendMessageUpwards(string methodName, object value, SendMessageOptions options);

		void SendMessageUpwards(string methodName, object value);

		void SendMessageUpwards(string methodName);

		void SendMessageUpwards(string methodName, SendMessageOptions options);

		void SendMessage(string methodName, object value, SendMessageOptions options);

		void SendMessage(string methodName, object value);
	
		void SendMessage(string methodName);

		void SendMessage(string methodName, SendMessageOptions options);

		void BroadcastMessage(string methodName, object parameter, SendMessageOptions options);

		void BroadcastMessage(string methodName, object parameter);

		void BroadcastMessage(string methodName);

		void BroadcastMessage(string methodName, SendMessageOptions options);

		int GetInstanceID();
	}

}
