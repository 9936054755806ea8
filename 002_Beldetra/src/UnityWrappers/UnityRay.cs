using UnityEngine;
using System;

namespace UnityWrappers
{
	/// <summary>
	/// Wraps a Unity Ray so code can take an IUnityRay and be tested without the engine.
	/// </summary>
	public class UnityRay : IUnityRay
	{
		/// <summary>
		/// Ray is a struct, so this field is a copy; writes through origin or direction change only
		/// this wrapper, never the caller's Ray.
		/// </summary>
		private Ray _theRay;

		// Private constructor to choke off instantiation from outside the factory method. Sets the underlying Ray.
		private UnityRay (Ray theRay)
		{
			TheRay = theRay;
		}
		
		public Ray TheRay {
			get {
				return _theRay;
			}
			set {
				_theRay = value;
			}
		}
		
		// Factory method creates instance of this wrapper.
		public static IUnityRay CreateInstance(Ray theRay)
		{
			// Ray is a value type, so this test is never true and a wrapper is always returned.
			return (object.Equals(theRay, null))? null : new UnityRay(theRay);
		}
		
		// By property.
		// Provides access to the origin property of the wrapped Ray.
		public Vector3 origin
		{
			get {
				return TheRay.origin;
			} set {
				_theRay.origin = value;
			}
		}

		// By property.
		// Provides access to the direction property of the wrapped Ray.
		public Vector3 direction
		{
			get {
				return TheRay.direction;
			} set {
				_theRay.direction = value;
			}
		}
		
		// By method.
		// Forwards to Unity's Ray method.
		//
		public Vector3 GetPoint(float distance)
		{
			return TheRay.GetPoint(distance);
		}
		
		// By method.
		// Forwards to Unity's Ray method.
		//
		public string ToString(string format)
		{
			return TheRay.ToString(format);
		}
		
	}
}
