using UnityEngine;
using System;
using System.Collections;

namespace UnityWrappers
{
	/// <summary>
	/// Wraps a Transform behind IUnityTransform; unlike the struct wrappers, this one holds a
	/// reference, so every setter moves the real object in the scene.
	/// </summary>
	public class UnityTransform : IUnityTransform
	{
		/// <summary>
		/// Reference to the live Transform; a destroyed Transform makes every member throw.
		/// </summary>
		private Transform _theTransform;
		
		// Private constructor to choke off instantiation from outside the factory method. Sets the underlying Transform.
		private UnityTransform (Transform theTransform)
		{
			TheTransform = theTransform;
		}
		
		public Transform TheTransform {
			get {
				return _theTransform;
			}
			set {
				_theTransform = value;
			}
		}
		
		// Factory method creates instance of this wrapper. Pass null to get a null IUnityTransform.
		public static IUnityTransform CreateInstance(Transform theTransform)
		{
			// Returns null for a null Transform, so ToUnity on a missing parent, child or root
			// gives null, not a wrapper around nothing.
			return (object.Equals(theTransform, null))? null : new UnityTransform(theTransform);
		}
		
		// By property.
		// Provides access to the position property of the wrapped Transform.
		public Vector3 position
		{
			get {
				return TheTransform.position;
			} set {
				TheTransform.position = value;
			}
		}

		// By property.
		// Provides access to the localPosition property of the wrapped Transform.
		public Vector3 localPosition
		{
			get {
				return TheTransform.localPosition;
			} set {
				TheTransform.localPosition = value;
			}
		}

		// By property.
		// Provides access to the eulerAngles property of the wrapped Transform.
		public Vector3 eulerAngles
		{
			get {
				return TheTransform.eulerAngles;
			} set {
				TheTransform.eulerAngles = value;
			}
		}

		// By property.
		// Provides access to the localEulerAngles property of the wrapped Transform.
		public Vector3 localEulerAngles
		{
			get {
				return TheTransform.localEulerAngles;
			} set {
				TheTransform.localEulerAngles = value;
			}
		}

		// By property.
		// Provides access to the right property of the wrapped Transform.
		public Vector3 right
		{
			// Setting right, up or forward rotates the transform so that axis points along the
			// value given.
			get {
				return TheTransform.right;
			} set {
				TheTransform.right = value;
			}
		}

		// By property.
		// Provides access to the up property of the wrapped Transform.
		public Vector3 up
		{
			get {
				return TheTransform.up;
			} set {
				TheTransform.up = value;
			}
		}

		// By property.
		// Provides access to the forward property of the wrapped Transform.
		public Vector3 forward
		{
			get {
				return TheTransform.forward;
			} set {
				TheTransform.forward = value;
			}
		}

		// By property.
		// Provides access to the rotation property of the wrapped Transform.
		public Quaternion rotation
		{
			get {
				return TheTransform.rotation;
			} set {
				TheTransform.rotation = value;
			}
		}

		// By property.
		// Provides access to the localRotation property of the wrapped Transform.
		public Quaternion localRotation
		{
			get {
				return TheTransform.localRotation;
			} set {
				TheTransform.localRotation = value;
			}
		}

		// By property.
		// Provides access to the localScale property of the wrapped Transform.
		public Vector3 localScale
		{
			get {
				return TheTransform.localScale;
			} set {
				TheTransform.localScale = value;
			}
		}
		/// <summary>
		/// Getter gives null when there is no parent, since the factory maps null to null.
		/// </summary>
		public IUnityTransform parent
		{
			get {
				return (TheTransform.parent).ToUnity();
			} set {
				// Needs a non-null wrapper; passing null throws here instead of detaching, so use
				// SetParent on the Transform to clear a parent.
				TheTransform.parent = value.TheTransform;
			}
		}

		// By property.
		// Provides access to the worldToLocalMatrix property of the wrapped Transform.
		public Matrix4x4 worldToLocalMatrix
		{
			get {
				return TheTransform.worldToLocalMatrix;
			} 
		}

		// By property.
		// Provides access to the localToWorldMatrix property of the wrapped Transform.
		public Matrix4x4 localToWorldMatrix
		{
			get {
				return TheTransform.localToWorldMatrix;
			} 
		}
		/// <summary>
		/// For a transform without a parent, root is the transform itself.
		/// </summary>
		public IUnityTransform root
		{
			get {
				return (TheTransform.root).ToUnity();
			} 
		}
		public int childCount
		{
			get {
				return TheTransform.childCount;
			} 
		}

		// By property.
		// Provides access to the lossyScale property of the wrapped Transform.
		public Vector3 lossyScale
		{
			get {
				return TheTransform.lossyScale;
			} 
		}
		public bool hasChanged
		{
			get {
				return TheTransform.hasChanged;
			} set {
				TheTransform.hasChanged = value;
			}
		}
		// Mirrors Component.transform - a convenient shorthand for the contained Transform's underlying Component.
		public IUnityTransform transform
		{
			// A Transform's transform is itself, so this gives a new wrapper around the same
			// Transform.
			get {
				return (TheTransform.transform).ToUnity();
			} 
		}
		/// <summary>
		/// Converted through ToUnity, so a wrapper is made on each read.
		/// </summary>
		public IUnityGameObject gameObject
		{
			get {
				return (TheTransform.gameObject).ToUnity();
			} 
		}
		public string tag
		{
			get {
				return TheTransform.tag;
			} set {
				TheTransform.tag = value;
			}
		}
		public string name
		{
			get {
				return TheTransform.name;
			} set {
				TheTransform.name = value;
			}
		}
		public HideFlags hideFlags
		{
			get {
				return TheTransform.hideFlags;
			} set {
				TheTransform.hideFlags = value;
			}
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public void SetParent(IUnityTransform parent)
		{
			// Both SetParent overloads dereference parent, so null throws rather than unparenting.
			TheTransform.SetParent(parent.TheTransform);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public void SetParent(IUnityTransform parent, bool worldPositionStays)
		{
			TheTransform.SetParent(parent.TheTransform,worldPositionStays);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public void Translate(Vector3 translation)
		{
			TheTransform.Translate(translation);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public void Translate(Vector3 translation, Space relativeTo)
		{
			TheTransform.Translate(translation,relativeTo);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public void Translate(float x, float y, float z)
		{
			TheTransform.Translate(x,y,z);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public void Translate(float x, float y, float z, Space relativeTo)
		{
			TheTransform.Translate(x,y,z,relativeTo);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public void Translate(Vector3 translation, IUnityTransform relativeTo)
		{
			// relativeTo must be non-null; it is dereferenced before Unity sees it.
			TheTransform.Translate(translation,relativeTo.TheTransform);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public void Translate(float x, float y, float z, IUnityTransform relativeTo)
		{
			TheTransform.Translate(x,y,z,relativeTo.TheTransform);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public void Rotate(Vector3 eulerAngles)
		{
			TheTransform.Rotate(eulerAngles);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			TheTransform.Rotate(eulerAngles,relativeTo);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			TheTransform.Rotate(xAngle,yAngle,zAngle);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
		{
			TheTransform.Rotate(xAngle,yAngle,zAngle,relativeTo);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public void Rotate(Vector3 axis, float angle)
		{
			TheTransform.Rotate(axis,angle);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			TheTransform.Rotate(axis,angle,relativeTo);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			TheTransform.RotateAround(point,axis,angle);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public void LookAt(IUnityTransform target)
		{
			// target must be non-null for both LookAt overloads taking a wrapper.
			TheTransform.LookAt(target.TheTransform);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public void LookAt(IUnityTransform target, Vector3 worldUp)
		{
			TheTransform.LookAt(target.TheTransform,worldUp);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			TheTransform.LookAt(worldPosition,worldUp);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public void LookAt(Vector3 worldPosition)
		{
			TheTransform.LookAt(worldPosition);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public Vector3 TransformDirection(Vector3 direction)
		{
			return TheTransform.TransformDirection(direction);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public Vector3 TransformDirection(float x, float y, float z)
		{
			return TheTransform.TransformDirection(x,y,z);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public Vector3 InverseTransformDirection(Vector3 direction)
		{
			return TheTransform.InverseTransformDirection(direction);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public Vector3 InverseTransformDirection(float x, float y, float z)
		{
			return TheTransform.InverseTransformDirection(x,y,z);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public Vector3 TransformVector(Vector3 vector)
		{
			return TheTransform.TransformVector(vector);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public Vector3 TransformVector(float x, float y, float z)
		{
			return TheTransform.TransformVector(x,y,z);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public Vector3 InverseTransformVector(Vector3 vector)
		{
			return TheTransform.InverseTransformVector(vector);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public Vector3 InverseTransformVector(float x, float y, float z)
		{
			return TheTransform.InverseTransformVector(x,y,z);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public Vector3 TransformPoint(Vector3 position)
		{
			return TheTransform.TransformPoint(position);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public Vector3 TransformPoint(float x, float y, float z)
		{
			return TheTransform.TransformPoint(x,y,z);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public Vector3 InverseTransformPoint(Vector3 position)
		{
			return TheTransform.InverseTransformPoint(position);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public Vector3 InverseTransformPoint(float x, float y, float z)
		{
			return TheTransform.InverseTransformPoint(x,y,z);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public void DetachChildren()
		{
			TheTransform.DetachChildren();
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public void SetAsFirstSibling()
		{
			TheTransform.SetAsFirstSibling();
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public void SetAsLastSibling()
		{
			TheTransform.SetAsLastSibling();
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public void SetSiblingIndex(int index)
		{
			TheTransform.SetSiblingIndex(index);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public int GetSiblingIndex()
		{
			return TheTransform.GetSiblingIndex();
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public IUnityTransform Find(string name)
		{
			// Gives null when no child matches name, because of the null rule in CreateInstance.
			return (TheTransform.Find(name)).ToUnity();
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public bool IsChildOf(IUnityTransform parent)
		{
			// parent must be non-null; it is dereferenced before the call.
			return TheTransform.IsChildOf(parent.TheTransform);
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public IUnityTransform FindChild(string name)
		{
			// Same null result as Find when no child matches.
			return (TheTransform.FindChild(name)).ToUnity();
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public IEnumerator GetEnumerator()
		{
			// Yields the raw child Transforms, not wrappers; callers wanting IUnityTransform must
			// call ToUnity on each.
			return TheTransform.GetEnumerator();
		}
		
		// By method.
		// Forwards to Unity's Transform method.
		//
		public IUnityTransform GetChild(int index)
		{
			// An index outside 0 to childCount minus 1 throws inside Unity.
			return (TheTransform.GetChild(index)).ToUnity();
		}

		// By method.
		// forwards to shorthand transform's Component.
		public Component GetComponent (Type type)
		{
			// Goes through the transform property, so each call builds a short-lived wrapper
			// first; the result is the same as calling on TheTransform.
			return transform.TheTransform.GetComponent(type);
		}

		// By method.
		// forwards to shorthand transform's Component.
		public Component GetComponent (string type)
		{
			return transform.TheTransform.GetComponent(type);
		}

		// By method.
		// forwards to shorthand transform's Component.
		public Component GetComponentInChildren (Type t)
		{
			return transform.TheTransform.GetComponentInChildren(t);
		}

		// By method.
		// forwards to shorthand transform's Component.
		public Component[] GetComponentsInChildren (Type t)
		{
			return transform.TheTransform.GetComponentsInChildren(t);
		}

		// By method.
		// forwards to shorthand transform's Component.
		public Component[] GetComponentsInChildren (Type t, bool includeInactive)
		{
			return transform.TheTransform.GetComponentsInChildren(t,includeInactive);
		}

		// By method.
		// forwards to shorthand transform's Component.
		public Component GetComponentInParent (Type t)
		{
			return transform.TheTransform.GetComponentInParent(t);
		}

		// By method.
		// forwards to shorthand transform's Component.
		public Component[] GetComponentsInParent (Type t)
		{
			return transform.TheTransform.GetComponentsInParent(t);
		}

		// By method.
		// forwards to shorthand transform's Component.
		public Component[] GetComponentsInParent (Type t, bool includeInactive)
		{
			return transform.TheTransform.GetComponentsInParent(t,includeInactive);
		}

		// By method.
		// forwards to shorthand transform's Component.
		public Component[] GetComponents (Type type)
		{
			return transform.TheTransform.GetComponents(type);
		}

		// By method.
		// forwards to shorthand transform's Component.
		public Boolean CompareTag (string tag)
		{
			// Uses the engine's CompareTag, which avoids building the tag string that reading tag
			// does.
			return transform.TheTransform.CompareTag(tag);
		}

		// By method.
		// forwards to shorthand transform's Component.
		public void SendMessageUpwards (string methodName, object value, SendMessageOptions options)
		{
			// SendMessageUpwards calls the method on this object and its ancestors; SendMessage
			// only this object; BroadcastMessage this object and its descendants.
			transform.TheTransform.SendMessageUpwards(methodName,value,options);
		}

		// By method.
		// forwards to shorthand transform's Component.
		public void SendMessageUpwards (string methodName, object value)
		{
			transform.TheTransform.SendMessageUpwards(methodName,value);
		}

		// By method.
		// forwards to shorthand transform's Component.
		public void SendMessageUpwards (string methodName)
		{
			transform.TheTransform.SendMessageUpwards(methodName);
		}

		// By method.
		// forwards to shorthand transform's Component.
		public void SendMessageUpwards (string methodName, SendMessageOptions options)
		{
			transform.TheTransform.SendMessageUpwards(methodName,options);
		}

		// By method.
		// forwards to shorthand transform's Component.
		public void SendMessage (string methodName, object value, SendMessageOptions options)
		{
			transform.TheTransform.SendMessage(methodName,value,options);
		}

		// By method.
		// forwards to shorthand transform's Component.
		public void SendMessage (string methodName, object value)
		{
			transform.TheTransform.SendMessage(methodName,value);
		}

		// By method.
		// forwards to shorthand transform's Component.
		public void SendMessage (string methodName)
		{
			transform.TheTransform.SendMessage(methodName);
		}

		// By method.
		// forwards to shorthand transform's Component.
		public void SendMessage (string methodName, SendMessageOptions options)
		{
			transform.TheTransform.SendMessage(methodName,options);
		}

		// By method.
		// forwards to shorthand transform's Component.
		public void BroadcastMessage (string methodName, object parameter, SendMessageOptions options)
		{
			transform.TheTransform.BroadcastMessage(methodName,parameter,options);
		}

		// By method.
		// forwards to shorthand transform's Component.
		public void BroadcastMessage (string methodName, object parameter)
		{
			transform.TheTransform.BroadcastMessage(methodName,parameter);
		}

		// By method.
		// forwards to shorthand transform's Component.
		public void BroadcastMessage (string methodName)
		{
			transform.TheTransform.BroadcastMessage(methodName);
		}

		// By method.
		// forwards to shorthand transform's Component.
		public void BroadcastMessage (string methodName, SendMessageOptions options)
		{
			transform.TheTransform.BroadcastMessage(methodName,options);
		}

		// By method.
		// forwards to the wrapped object's Object.
		public int GetInstanceID ()
		{
			// Forwards on the wrapped object, so two wrappers of the same Transform give the same
			// id.
			return TheTransform.GetInstanceID();
		}
	}
}
