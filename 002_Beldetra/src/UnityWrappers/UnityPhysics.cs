using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;


namespace UnityWrappers
{
	/// <summary>
	/// Wraps Unity's Physics class members into abstractions.
	/// </summary>
	public class UnityPhysics : IUnityPhysics
	{
		/// <summary>
		/// The wrapped instance is stored but never read; every member below calls the static
		/// Physics class, so whichever instance is passed in has no effect on any query or setting.
		/// </summary>
		private Physics _thePhysics;

		public Physics ThePhysics
		{
			get { return _thePhysics; }
			set { _thePhysics = value; }
		}
		/// <summary>
		/// Private so that instances are created only through CreateInstance, which rejects null.
		/// </summary>
		private UnityPhysics(Physics thePhysics)
		{
			ThePhysics = thePhysics;
		}

		/// <summary>
		/// Returns null rather than throwing when given null, so callers must check the result
		/// before use.
		/// </summary>
		public static IUnityPhysics CreateInstance(Physics thePhysics)
		{
			// object.Equals is used rather than ==, so a Unity object's overloaded equality is not
			// consulted; only a true null reference is rejected.
			if (!object.Equals(thePhysics, null))
			{
            	return new UnityPhysics(thePhysics);
			}
			return null;
		}

		/// <summary>
		/// The gravity applied to all rigid bodies in the Scene.
		/// </summary>
		public Vector3 gravity { get{ return Physics.gravity; } set{ Physics.gravity = value; } }

		/// <summary>
		/// The default contact offset of the newly created colliders.
		/// </summary>
		public float defaultContactOffset { get{ return Physics.defaultContactOffset; } set{ Physics.defaultContactOffset = value; } }

		/// <summary>
		/// The default bounce threshold used by newly instantiated PhysicMaterials. 
		/// </summary>
		public float bounceThreshold { get{ return Physics.bounceThreshold; } set{ Physics.bounceThreshold = value; } }

		/// <summary>
		/// Gets or sets the default solver iteration count permitted for any rigidbodies (can also be set in Rigidbody).
		/// </summary>
		public int solverIterationCount { get{ return Physics.defaultSolverIterations; } set{ Physics.defaultSolverIterations = value; } }

		/// <summary>
		/// Get or sets the the linear and angular velocity below which an object can be put to sleep. This is a global threshold for the whole Scene, which determines energy in joint space.
		/// </summary>
		public float sleepThreshold { get{ return Physics.sleepThreshold; } set{ Physics.sleepThreshold = value; } }

		/// <summary>
		/// Casts a ray, from point origin, in direction direction, of length maxDistance, against all colliders in the scene.
		/// </summary>
		public bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
		{
			return Physics.Raycast(origin, direction, maxDistance);
		}

		/// <summary>
		/// Casts a ray, from point origin, in direction direction, against all colliders in the scene. 
		/// </summary>
		public bool Raycast(Vector3 origin, Vector3 direction)
		{
			return Physics.Raycast(origin, direction);
		}

		/// <summary>
		/// Casts a ray, from point origin, in direction direction, of length maxDistance, against all colliders in the scene.
		/// </summary>
		public bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
		{
			return Physics.Raycast(origin, direction, maxDistance, layerMask);
		}

		/// <summary>
		/// When nothing is hit, the engine's default RaycastHit is still wrapped, so hitInfo is
		/// assigned on both paths and the returned bool is the only reliable sign of a hit.
		/// </summary>
		public bool Raycast(Vector3 origin, Vector3 direction, out IUnityRaycastHit hitInfo, float maxDistance)
		{
			RaycastHit hitInfoUnity;
			// The engine call needs a concrete RaycastHit out variable; the interface-typed out
			// parameter cannot be passed straight through, hence the local and the conversion
			// afterwards.
			var result = Physics.Raycast(origin, direction, out hitInfoUnity, maxDistance);
			hitInfo = hitInfoUnity.ToUnity();
			return result;
		}

		public bool Raycast(Vector3 origin, Vector3 direction, out IUnityRaycastHit hitInfo)
		{
			RaycastHit hitInfoUnity;
			var result = Physics.Raycast(origin, direction, out hitInfoUnity);
			hitInfo = hitInfoUnity.ToUnity();
			return result;
		}

		public bool Raycast(Vector3 origin, Vector3 direction, out IUnityRaycastHit hitInfo, float maxDistance, int layerMask) 
		{
			RaycastHit hitInfoUnity;
			var result = Physics.Raycast(origin, direction, out hitInfoUnity, maxDistance, layerMask);
			hitInfo = hitInfoUnity.ToUnity();
			return result;
		}

        /// <summary>
        /// The IUnityRay overloads unwrap TheRay before the call, so a null ray throws here instead
        /// of inside the engine.
        /// </summary>
        public bool Raycast(IUnityRay ray, float maxDistance)
        {
            return Physics.Raycast(ray.TheRay, maxDistance);
        }

        public bool Raycast(IUnityRay ray)
        {
            return Physics.Raycast(ray.TheRay);
        }

        public bool Raycast(IUnityRay ray, float maxDistance, int layerMask)
        {
            return Physics.Raycast(ray.TheRay, maxDistance, layerMask);
        }

        public bool Raycast(IUnityRay ray, out IUnityRaycastHit hitInfo, float maxDistance)
        {
            RaycastHit hitInfoUnity;
            var result = Physics.Raycast(ray.TheRay, out hitInfoUnity, maxDistance);
            hitInfo = hitInfoUnity.ToUnity();
            return result;
        }

        public bool Raycast(IUnityRay ray, out IUnityRaycastHit hitInfo)
        {
            RaycastHit hitInfoUnity;
            var result = Physics.Raycast(ray.TheRay, out hitInfoUnity);
            hitInfo = hitInfoUnity.ToUnity();
            return result;
        }

        public bool Raycast(IUnityRay ray, out IUnityRaycastHit hitInfo, float maxDistance, int layerMask)
        {
            RaycastHit hitInfoUnity;
            var result = Physics.Raycast(ray.TheRay, out hitInfoUnity, maxDistance, layerMask);
            hitInfo = hitInfoUnity.ToUnity();
            return result;
        }

        /// <summary>
        /// Casts a ray through the Scene and returns all hits. Note that order is not guaranteed.
        /// </summary>
        public IUnityRaycastHit[] RaycastAll(IUnityRay ray, float maxDistance)
        {
	        // Each engine hit is converted by ToUnity and then cast to the interface; the Cast
	        // succeeds only if ToUnity returns an IUnityRaycastHit implementation. An empty hit
	        // array yields an empty array, never null.
	        return Physics.RaycastAll(ray.TheRay, maxDistance).Select(UnityRaycastHitExtension.ToUnity).Cast<IUnityRaycastHit>().ToArray();
        }

        public IUnityRaycastHit[] RaycastAll(IUnityRay ray)
        {
	        return Physics.RaycastAll(ray.TheRay).Select(UnityRaycastHitExtension.ToUnity).Cast<IUnityRaycastHit>().ToArray();
        }

        public IUnityRaycastHit[] RaycastAll(IUnityRay ray, float maxDistance, int layerMask)
        {
	        return Physics.RaycastAll(ray.TheRay, maxDistance, layerMask).Select(UnityRaycastHitExtension.ToUnity).Cast<IUnityRaycastHit>().ToArray();
        }

        /// <summary>
        /// Casts a ray through the Scene and returns all hits. Note that order is not guaranteed.
        /// </summary>
        public IUnityRaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, int layermask)
		{
	        // The same conversion as the ray-based overloads: a new array is built on every call,
	        // so the result is a copy that the engine does not reuse.
	        return Physics.RaycastAll(origin, direction, maxDistance, layermask).Select(UnityRaycastHitExtension.ToUnity).Cast<IUnityRaycastHit>().ToArray();
        }

        public IUnityRaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance)
        {
	        return Physics.RaycastAll(origin, direction, maxDistance).Select(UnityRaycastHitExtension.ToUnity).Cast<IUnityRaycastHit>().ToArray();
        }

        public IUnityRaycastHit[] RaycastAll(Vector3 origin, Vector3 direction)
        {
	        return Physics.RaycastAll(origin, direction).Select(UnityRaycastHitExtension.ToUnity).Cast<IUnityRaycastHit>().ToArray();
        }

        /// <summary>
        /// Returns true if there is any collider intersecting the line between start and end.
        /// </summary>
        public bool Linecast(Vector3 start, Vector3 end)
		{
			return Physics.Linecast(start, end);
		}

		public bool Linecast(Vector3 start, Vector3 end, int layerMask)
		{
			return Physics.Linecast(start, end, layerMask);
		}

		/// <summary>
		/// hitInfo is assigned even when the line hits nothing, so read it only after checking the
		/// result.
		/// </summary>
		public bool Linecast(Vector3 start, Vector3 end, out IUnityRaycastHit hitInfo)
		{
			RaycastHit hitInfoUnity;
			var result = Physics.Linecast(start, end, out hitInfoUnity);
			hitInfo = hitInfoUnity.ToUnity();
			return result;
		}

		public bool Linecast(Vector3 start, Vector3 end, out IUnityRaycastHit hitInfo, int layerMask)
		{
			RaycastHit hitInfoUnity;
			var result = Physics.Linecast(start, end, out hitInfoUnity, layerMask);
			hitInfo = hitInfoUnity.ToUnity();
			return result;
		}

        /// <summary>
        /// Returns colliders within an sphere at position with radius.
        /// </summary>
        public IUnityCollider[] OverlapSphere(Vector3 position, float radius, int layerMask)
        {
	        // Colliders are wrapped one by one, so each call allocates a new wrapper per
	        // overlapping collider; no hits gives an empty array.
	        return Physics.OverlapSphere(position, radius, layerMask).Select(UnityColliderExtension.ToUnity).Cast<IUnityCollider>().ToArray();
        }

        public IUnityCollider[] OverlapSphere(Vector3 position, float radius)
        {
	        return Physics.OverlapSphere(position, radius).Select(UnityColliderExtension.ToUnity).Cast<IUnityCollider>().ToArray();
        }

        /// <summary>
        /// Returns true if any collider overlaps an imaginary sphere defined by position and radius on any of
        /// the layers selected by the layerMask.
        /// </summary>
        public bool CheckSphere(Vector3 position, float radius, int layerMask)
		{
			return Physics.CheckSphere(position, radius, layerMask);
		}

		public bool CheckSphere(Vector3 position, float radius)
		{
			return Physics.CheckSphere(position, radius);
		}

		/// <summary>
		/// Returns true if any collider overlaps an imaginary capsule defined by start, end and radius, on any of
		/// the layers selected by layermask.
		/// </summary>
		public bool CheckCapsule(Vector3 start, Vector3 end, float radius, int layermask)
		{
			return Physics.CheckCapsule(start, end, radius, layermask);
		}

		public bool CheckCapsule(Vector3 start, Vector3 end, float radius)
		{
			return Physics.CheckCapsule(start, end, radius);
		}

		/// <summary>
		/// Capsule-casts all colliders in the Scene and returns detailed information on what was hit. Note that order is not guaranteed.
		/// </summary>
        public bool CapsuleCast(Vector3 point1, Vector3 point2, float radius, Vector3 direction, float maxDistance)
        {
	        return Physics.CapsuleCast(point1, point2, radius, direction, maxDistance);
        }

        public bool CapsuleCast(Vector3 point1, Vector3 point2, float radius, Vector3 direction)
        {
	        return Physics.CapsuleCast(point1, point2, radius, direction);
        }

        public bool CapsuleCast(Vector3 point1, Vector3 point2, float radius, Vector3 direction, float maxDistance, int layerMask)
        {
	        return Physics.CapsuleCast(point1, point2, radius, direction, maxDistance, layerMask);
        }

        public bool CapsuleCast(Vector3 point1, Vector3 point2, float radius, Vector3 direction, out IUnityRaycastHit hitInfo, float maxDistance)
        {
            // As with Raycast, a miss still produces a wrapped default hit; rely on the returned
            // bool.
            RaycastHit hitInfoUnity;
            var result = Physics.CapsuleCast(point1, point2, radius, direction, out hitInfoUnity, maxDistance);
            hitInfo = hitInfoUnity.ToUnity();
            return result;
        }

		public bool CapsuleCast(Vector3 point1, Vector3 point2, float radius, Vector3 direction, out IUnityRaycastHit hitInfo)
		{
			RaycastHit hitInfoUnity;
			var result = Physics.CapsuleCast(point1, point2, radius, direction, out hitInfoUnity);
			hitInfo = hitInfoUnity.ToUnity();
			return result;
		}

		public bool CapsuleCast(Vector3 point1, Vector3 point2, float radius, Vector3 direction, out IUnityRaycastHit hitInfo, float maxDistance, int layerMask)
		{
			RaycastHit hitInfoUnity;
			var result = Physics.CapsuleCast(point1, point2, radius, direction, out hitInfoUnity, maxDistance, layerMask);
			hitInfo = hitInfoUnity.ToUnity();
			return result;
		}

		/// <summary>
		/// The order of parameters differs from the single-hit CapsuleCast, as there is no out
		/// parameter; results follow the engine's order, which is unordered.
		/// </summary>
		public IUnityRaycastHit[] CapsuleCastAll(Vector3 point1, Vector3 point2, float radius, Vector3 direction, float maxDistance, int layermask)
		{
	        return Physics.CapsuleCastAll(point1, point2, radius, direction, maxDistance, layermask).Select(UnityRaycastHitExtension.ToUnity).Cast<IUnityRaycastHit>().ToArray();
		}

		public IUnityRaycastHit[] CapsuleCastAll(Vector3 point1, Vector3 point2, float radius, Vector3 direction, float maxDistance)
		{
	        return Physics.CapsuleCastAll(point1, point2, radius, direction, maxDistance).Select(UnityRaycastHitExtension.ToUnity).Cast<IUnityRaycastHit>().ToArray();
		}

		public IUnityRaycastHit[] CapsuleCastAll(Vector3 point1, Vector3 point2, float radius, Vector3 direction)
		{
	        return Physics.CapsuleCastAll(point1, point2, radius, direction).Select(UnityRaycastHitExtension.ToUnity).Cast<IUnityRaycastHit>().ToArray();
		}


		/// <summary>
		/// Sphere-casts all colliders in the Scene and returns detailed information on what was hit. Note that order is not guaranteed.
		/// </summary>
        /// <seealso cref="SphereCast(UnityEngine.Vector3,float,UnityEngine.Vector3,out IUnityRaycastHit,float)"/>
        public bool SphereCast(Vector3 origin, float radius, Vector3 direction, out IUnityRaycastHit hitInfo, float maxDistance)
		{
			// Here hitInfo likewise always holds a wrapped value, whether the sphere hits or not.
			RaycastHit hitInfoUnity;
			var result = Physics.SphereCast(origin, radius, direction, out hitInfoUnity, maxDistance);
			hitInfo = hitInfoUnity.ToUnity();
			return result;
		}

        /// <seealso cref="SphereCast(UnityEngine.Vector3,float,UnityEngine.Vector3,out IUnityRaycastHit,float,int)"/>
        public bool SphereCast(Vector3 origin, float radius, Vector3 direction, out IUnityRaycastHit hitInfo)
		{
			RaycastHit hitInfoUnity;
			var result = Physics.SphereCast(origin, radius, direction, out hitInfoUnity);
			hitInfo = hitInfoUnity.ToUnity();
			return result;
		}

		public bool SphereCast(Vector3 origin, float radius, Vector3 direction, out IUnityRaycastHit hitInfo, float maxDistance, int layerMask)
		{
			RaycastHit hitInfoUnity;
			var result = Physics.SphereCast(origin, radius, direction, out hitInfoUnity, maxDistance, layerMask);
			hitInfo = hitInfoUnity.ToUnity();
			return result;
		}

        /// <summary>
        /// Overloads without hitInfo only report whether something was hit and allocate no wrapper.
        /// </summary>
        public bool SphereCast(IUnityRay ray, float radius, float maxDistance)
        {
            return Physics.SphereCast(ray.TheRay, radius, maxDistance);
        }

        public bool SphereCast(IUnityRay ray, float radius)
        {
            return Physics.SphereCast(ray.TheRay, radius);
        }

        public bool SphereCast(IUnityRay ray, float radius, float maxDistance, int layerMask)
        {
            return Physics.SphereCast(ray.TheRay, radius, maxDistance, layerMask);
        }

        public bool SphereCast(IUnityRay ray, float radius, out IUnityRaycastHit hitInfo, float maxDistance)
        {
            RaycastHit hitInfoUnity;
            var result = Physics.SphereCast(ray.TheRay, radius, out hitInfoUnity, maxDistance);
            hitInfo = hitInfoUnity.ToUnity();
            return result;
        }

        public bool SphereCast(IUnityRay ray, float radius, out IUnityRaycastHit hitInfo)
        {
            RaycastHit hitInfoUnity;
            var result = Physics.SphereCast(ray.TheRay, radius, out hitInfoUnity);
            hitInfo = hitInfoUnity.ToUnity();
            return result;
        }

        public bool SphereCast(IUnityRay ray, float radius, out IUnityRaycastHit hitInfo, float maxDistance, int layerMask)
        {
            RaycastHit hitInfoUnity;
            var result = Physics.SphereCast(ray.TheRay, radius, out hitInfoUnity, maxDistance, layerMask);
            hitInfo = hitInfoUnity.ToUnity();
            return result;
        }

        /// <summary>
        /// Every hit is wrapped into a new array on each call; callers that poll often pay this
        /// allocation each frame.
        /// </summary>
        public IUnityRaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float maxDistance)
		{
	        return Physics.SphereCastAll(origin, radius, direction, maxDistance).Select(UnityRaycastHitExtension.ToUnity).Cast<IUnityRaycastHit>().ToArray();
        }

        public IUnityRaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction)
        {
	        return Physics.SphereCastAll(origin, radius, direction).Select(UnityRaycastHitExtension.ToUnity).Cast<IUnityRaycastHit>().ToArray();
        }

        public IUnityRaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float maxDistance, int layerMask)
        {
	        return Physics.SphereCastAll(origin, radius, direction, maxDistance, layerMask).Select(UnityRaycastHitExtension.ToUnity).Cast<IUnityRaycastHit>().ToArray();
        }

        public IUnityRaycastHit[] SphereCastAll(IUnityRay ray, float radius, float maxDistance)
        {
	        return Physics.SphereCastAll(ray.TheRay, radius, maxDistance).Select(UnityRaycastHitExtension.ToUnity).Cast<IUnityRaycastHit>().ToArray();
        }

        public IUnityRaycastHit[] SphereCastAll(IUnityRay ray, float radius)
        {
	        return Physics.SphereCastAll(ray.TheRay, radius).Select(UnityRaycastHitExtension.ToUnity).Cast<IUnityRaycastHit>().ToArray();
        }

        public IUnityRaycastHit[] SphereCastAll(IUnityRay ray, float radius, float maxDistance, int layerMask)
        {
	        return Physics.SphereCastAll(ray.TheRay, radius, maxDistance, layerMask).Select(UnityRaycastHitExtension.ToUnity).Cast<IUnityRaycastHit>().ToArray();
        }

        /// <summary>
        /// Used to ignore collisions between specific colliders. (Can ignore collision only between two colliders)
        /// </summary>
        public void IgnoreCollision(IUnityCollider collider1, IUnityCollider collider2, bool ignore)
		{
			// Both wrappers are unwrapped through TheCollider, so a null wrapper throws before the
			// engine is reached.
			Physics.IgnoreCollision(collider1.TheCollider, collider2.TheCollider, ignore);
		}

		public void IgnoreCollision(IUnityCollider collider1, IUnityCollider collider2)
		{
			// The two-argument overload relies on the engine default for ignore, which turns
			// ignoring on.
			Physics.IgnoreCollision(collider1.TheCollider, collider2.TheCollider);
		}

		/// <summary>
		/// Makes the collision detection system ignore all collisions between any collider in layer1 and any collider in layer2.
		/// </summary>
		public void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
		{
			// The setting changes the global layer matrix and stays for the whole Scene, not for
			// this wrapper alone.
			Physics.IgnoreLayerCollision(layer1, layer2, ignore);
		}

		public void IgnoreLayerCollision(int layer1, int layer2)
		{
			// Like IgnoreCollision, this omits ignore and so relies on the engine default.
			Physics.IgnoreLayerCollision(layer1, layer2);
		}

		/// <summary>
		/// Are collisions between layer1 and layer2 ignored?
		/// </summary>
		public bool GetIgnoreLayerCollision(int layer1, int layer2)
		{
			return Physics.GetIgnoreLayerCollision(layer1, layer2);
		}
    }
}
