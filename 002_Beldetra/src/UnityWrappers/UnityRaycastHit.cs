using UnityEngine;
using System;

namespace UnityWrappers
{
	/// <summary>
	/// Wraps a RaycastHit behind IUnityRaycastHit so hit handling can be tested.
	/// </summary>
	public class UnityRaycastHit : IUnityRaycastHit
	{
		/// <summary>
		/// RaycastHit is a struct; the setters below change this copy only, not the physics result.
		/// </summary>
		private RaycastHit _theRaycastHit;

		// Private constructor to choke off instantiation from outside the factory method. Sets the underlying RaycastHit.
		private UnityRaycastHit (RaycastHit theRaycastHit)
		{
			TheRaycastHit = theRaycastHit;
		}
		
		public RaycastHit TheRaycastHit {
			get {
				return _theRaycastHit;
			}
			set {
				_theRaycastHit = value;
			}
		}
		
		// Factory method creates instance of this wrapper.
		public static IUnityRaycastHit CreateInstance(RaycastHit theRaycastHit)
		{
			// RaycastHit is a value type, so a wrapper is always returned, even for a hit that
			// struck nothing.
			return (object.Equals(theRaycastHit, null))? null : new UnityRaycastHit(theRaycastHit);
		}
		
		// By property.
		// Provides access to the point property of the wrapped RaycastHit.
		public Vector3 point
		{
			get {
				return TheRaycastHit.point;
			} set {
				_theRaycastHit.point = value;
			}
		}

		// By property.
		// Provides access to the normal property of the wrapped RaycastHit.
		public Vector3 normal
		{
			get {
				return TheRaycastHit.normal;
			} set {
				_theRaycastHit.normal = value;
			}
		}

		// By property.
		// Provides access to the barycentricCoordinate property of the wrapped RaycastHit.
		public Vector3 barycentricCoordinate
		{
			get {
				return TheRaycastHit.barycentricCoordinate;
			} set {
				_theRaycastHit.barycentricCoordinate = value;
			}
		}

		/// <summary>
		/// Writable like point and normal; only the copy held here changes.
		/// </summary>
		public float distance
		{
			get {
				return TheRaycastHit.distance;
			} set {
				_theRaycastHit.distance = value;
			}
		}
		/// <summary>
		/// Read-only from here on, matching the read-only fields of RaycastHit.
		/// </summary>
		public int triangleIndex
		{
			get {
				return TheRaycastHit.triangleIndex;
			} 
		}
		public Vector2 textureCoord
		{
			get {
				return TheRaycastHit.textureCoord;
			} 
		}
		public Vector2 textureCoord2
		{
			get {
				return TheRaycastHit.textureCoord2;
			} 
		}
		public Vector2 lightmapCoord
		{
			get {
				return TheRaycastHit.lightmapCoord;
			} 
		}
		/// <summary>
		/// Wrapped through ToUnity, so a hit without a collider gives null, assuming that extension
		/// follows the same null rule as the others.
		/// </summary>
		public IUnityCollider collider
		{
			get {
				return (TheRaycastHit.collider).ToUnity();
			} 
		}
		
		// By property.
		// Provides access to the rigidbody property of the wrapped RaycastHit.
		public Rigidbody rigidbody
		{
			get {
				return TheRaycastHit.rigidbody;
			} 
		}
		/// <summary>
		/// Null when the hit has no transform, because UnityTransform.CreateInstance returns null
		/// for a null Transform.
		/// </summary>
		public IUnityTransform transform
		{
			get {
				return (TheRaycastHit.transform).ToUnity();
			} 
		}
	}
}
