/*
 * Declares Unity's physics settings and queries as an interface, covering global simulation
 * values, ray, line, sphere and capsule casts, overlap and check tests, and collision ignoring.
 * Rays, hits and colliders cross the interface as IUnityRay, IUnityRaycastHit and IUnityCollider
 * wrappers, so results come back as wrapper objects rather than Unity's RaycastHit and Collider.
 * Most queries come in overload families that differ only in whether they take maxDistance, a
 * layer mask or an out hit, mirroring Unity's Physics class. In Unity, an omitted maxDistance
 * means no distance limit and an omitted mask means the default raycast layers.
 */
using UnityEngine;

namespace UnityWrappers
{
	public interface IUnityPhysics
	{
		/// <summary>
		/// ThePhysics is the only member typed as Unity's Physics itself; the settings below are
		/// read and written through the interface.
		/// </summary>
		Physics ThePhysics { get; set; }
		/// <summary>
		/// Global simulation values; in Unity they apply to every body in the scene, not to one
		/// object.
		/// </summary>
		Vector3 gravity { get; set; }
		float defaultContactOffset { get; set; }
		float bounceThreshold { get; set; }
		int solverIterationCount { get; set; }
		float sleepThreshold { get; set; }
		/// <summary>
		/// The bool-only forms report just whether anything was hit, and the out forms also fill an
		/// IUnityRaycastHit. The IUnityRay forms take origin and direction from the ray.
		/// </summary>
		bool Raycast (Vector3 origin, Vector3 direction, float maxDistance);
		bool Raycast (Vector3 origin, Vector3 direction);
		bool Raycast (Vector3 origin, Vector3 direction, float maxDistance, int layerMask);
		bool Raycast (Vector3 origin, Vector3 direction, out IUnityRaycastHit hitInfo, float maxDistance);
		bool Raycast (Vector3 origin, Vector3 direction, out IUnityRaycastHit hitInfo);
		bool Raycast (Vector3 origin, Vector3 direction, out IUnityRaycastHit hitInfo, float maxDistance, int layerMask);
		bool Raycast (IUnityRay ray, float maxDistance);
		bool Raycast (IUnityRay ray);
		bool Raycast (IUnityRay ray, float maxDistance, int layerMask);
		bool Raycast (IUnityRay ray, out IUnityRaycastHit hitInfo, float maxDistance);
		bool Raycast (IUnityRay ray, out IUnityRaycastHit hitInfo);
		bool Raycast (IUnityRay ray, out IUnityRaycastHit hitInfo, float maxDistance, int layerMask);
		/// <summary>
		/// Returns every hit along the ray as an array of wrappers; in Unity that array is not
		/// ordered by distance.
		/// </summary>
		IUnityRaycastHit[] RaycastAll (IUnityRay ray, float maxDistance);
		IUnityRaycastHit[] RaycastAll (IUnityRay ray);
		IUnityRaycastHit[] RaycastAll (IUnityRay ray, float maxDistance, int layerMask);
		IUnityRaycastHit[] RaycastAll (Vector3 origin, Vector3 direction, float maxDistance, int layermask);
		IUnityRaycastHit[] RaycastAll (Vector3 origin, Vector3 direction, float maxDistance);
		IUnityRaycastHit[] RaycastAll (Vector3 origin, Vector3 direction);

		/// <summary>
		/// Tests the segment from start to end, so its length comes from the two points and there
		/// is no maxDistance parameter.
		/// </summary>
		bool Linecast (Vector3 start, Vector3 end);
		bool Linecast (Vector3 start, Vector3 end, int layerMask);
		bool Linecast (Vector3 start, Vector3 end, out IUnityRaycastHit hitInfo);
		bool Linecast (Vector3 start, Vector3 end, out IUnityRaycastHit hitInfo, int layerMask);

		/// <summary>
		/// Returns the colliders touching or inside the sphere, as IUnityCollider wrappers.
		/// </summary>
		IUnityCollider[] OverlapSphere (Vector3 position, float radius, int layerMask);
		IUnityCollider[] OverlapSphere (Vector3 position, float radius);

		/// <summary>
		/// The capsule is given by the centres of its two end spheres, point1 and point2, and a
		/// shared radius, then swept along direction.
		/// </summary>
		bool CapsuleCast (Vector3 point1, Vector3 point2, float radius, Vector3 direction, float maxDistance);
		bool CapsuleCast (Vector3 point1, Vector3 point2, float radius, Vector3 direction);
		bool CapsuleCast (Vector3 point1, Vector3 point2, float radius, Vector3 direction, float maxDistance, int layerMask);
		bool CapsuleCast (Vector3 point1, Vector3 point2, float radius, Vector3 direction, out IUnityRaycastHit hitInfo, float maxDistance);
		bool CapsuleCast (Vector3 point1, Vector3 point2, float radius, Vector3 direction, out IUnityRaycastHit hitInfo);
		bool CapsuleCast (Vector3 point1, Vector3 point2, float radius, Vector3 direction, out IUnityRaycastHit hitInfo, float maxDistance, int layerMask);

		/// <summary>
		/// Sweeps a sphere of the given radius along the direction; the IUnityRay forms take origin
		/// and direction from the ray.
		/// </summary>
		bool SphereCast (Vector3 origin, float radius, Vector3 direction, out IUnityRaycastHit hitInfo, float maxDistance);
		bool SphereCast (Vector3 origin, float radius, Vector3 direction, out IUnityRaycastHit hitInfo);
		bool SphereCast (Vector3 origin, float radius, Vector3 direction, out IUnityRaycastHit hitInfo, float maxDistance, int layerMask);
		bool SphereCast (IUnityRay ray, float radius, float maxDistance);
		bool SphereCast (IUnityRay ray, float radius);
		bool SphereCast (IUnityRay ray, float radius, float maxDistance, int layerMask);
		bool SphereCast (IUnityRay ray, float radius, out IUnityRaycastHit hitInfo, float maxDistance);
		bool SphereCast (IUnityRay ray, float radius, out IUnityRaycastHit hitInfo);
		bool SphereCast (IUnityRay ray, float radius, out IUnityRaycastHit hitInfo, float maxDistance, int layerMask);

		/// <summary>
		/// The All variants return every hit of the sweep as an array instead of a bool, and have
		/// no out hit parameter.
		/// </summary>
		IUnityRaycastHit[] CapsuleCastAll (Vector3 point1, Vector3 point2, float radius, Vector3 direction, float maxDistance, int layermask);
		IUnityRaycastHit[] CapsuleCastAll (Vector3 point1, Vector3 point2, float radius, Vector3 direction, float maxDistance);
		IUnityRaycastHit[] CapsuleCastAll (Vector3 point1, Vector3 point2, float radius, Vector3 direction);
		IUnityRaycastHit[] SphereCastAll (Vector3 origin, float radius, Vector3 direction, float maxDistance);
		IUnityRaycastHit[] SphereCastAll (Vector3 origin, float radius, Vector3 direction);
		IUnityRaycastHit[] SphereCastAll (Vector3 origin, float radius, Vector3 direction, float maxDistance, int layerMask);
		IUnityRaycastHit[] SphereCastAll (IUnityRay ray, float radius, float maxDistance);
		IUnityRaycastHit[] SphereCastAll (IUnityRay ray, float radius);
		IUnityRaycastHit[] SphereCastAll (IUnityRay ray, float radius, float maxDistance, int layerMask);

		/// <summary>
		/// CheckSphere and CheckCapsule test for overlap at a fixed place without sweeping, and
		/// return only whether anything is there.
		/// </summary>
		bool CheckSphere (Vector3 position, float radius, int layerMask);
		bool CheckSphere (Vector3 position, float radius);

		bool CheckCapsule (Vector3 start, Vector3 end, float radius, int layermask);
		bool CheckCapsule (Vector3 start, Vector3 end, float radius);

		/// <summary>
		/// Ignoring works per collider pair here and per layer pair below. In Unity, the forms
		/// without a bool ignore the pair, the same as passing true.
		/// </summary>
		void IgnoreCollision (IUnityCollider collider1, IUnityCollider collider2, bool ignore);
		void IgnoreCollision (IUnityCollider collider1, IUnityCollider collider2);

		void IgnoreLayerCollision (int layer1, int layer2, bool ignore);
		void IgnoreLayerCollision (int layer1, int layer2);

		/// <summary>
		/// Reads back the layer pair setting made by IgnoreLayerCollision.
		/// </summary>
		bool GetIgnoreLayerCollision (int layer1, int layer2);
	}
}
