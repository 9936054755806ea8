/*
 * Wraps a Unity RaycastHit; collider and transform come back as wrappers, while rigidbody stays
 * Unity's Rigidbody type.
 */
using UnityEngine;


namespace UnityWrappers
{
	public interface IUnityRaycastHit
	{
		RaycastHit TheRaycastHit { get; set; }
		Vector3 point { get; set; }
		Vector3 normal { get; set; }
		Vector3 barycentricCoordinate { get; set; }
		float distance { get; set; }
		int triangleIndex { get; }
		Vector2 textureCoord { get; }
		Vector2 textureCoord2 { get; }
		Vector2 lightmapCoord { get; }
		IUnityCollider collider { get; }
		Rigidbody rigidbody { get; }
		IUnityTransform transform{ get; }
	}
}
