// Stands in for the engine's UnityEngine.GeometryUtility and RectTransformUtility: real frustum planes
// from a camera and a real plane-box test; a world point projects to the screen through the camera (or
// straight onto it when there is none, as for an overlay canvas).
namespace UnityEngine
{
	public static class GeometryUtility
	{
		public static Plane[] CalculateFrustumPlanes(Camera camera)
		{
			Transform t = camera.transform;
			float near = camera.nearClipPlane;
			Vector3 bottomLeft = camera.ViewportToWorldPoint(new Vector3(0f, 0f, near));
			Vector3 topLeft = camera.ViewportToWorldPoint(new Vector3(0f, 1f, near));
			Vector3 topRight = camera.ViewportToWorldPoint(new Vector3(1f, 1f, near));
			Vector3 bottomRight = camera.ViewportToWorldPoint(new Vector3(1f, 0f, near));
			Vector3 inside = t.position + t.forward * (near + camera.farClipPlane) * 0.5f;
			return new[]
			{
				side(camera, bottomLeft, topLeft, inside),
				side(camera, topRight, bottomRight, inside),
				side(camera, bottomRight, bottomLeft, inside),
				side(camera, topLeft, topRight, inside),
				new Plane(t.forward, t.position + t.forward * near),
				new Plane(-t.forward, t.position + t.forward * camera.farClipPlane)
			};
		}

		static Plane side(Camera camera, Vector3 a, Vector3 b, Vector3 inside)
		{
			Vector3 along = camera.orthographic ? camera.transform.forward : a - camera.transform.position;
			var plane = new Plane(a, b, a + along);
			return plane.GetSide(inside) ? plane : new Plane(-plane.normal, -plane.distance);
		}

		public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
		{
			foreach (Plane plane in planes)
			{
				Vector3 n = plane.normal;
				Vector3 e = bounds.extents;
				float radius = e.x * Mathf.Abs(n.x) + e.y * Mathf.Abs(n.y) + e.z * Mathf.Abs(n.z);
				if (plane.GetDistanceToPoint(bounds.center) < -radius)
				{
					return false;
				}
			}
			return true;
		}
	}

	public static class RectTransformUtility
	{
		public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
		{
			return cam == null ? new Vector2(worldPoint.x, worldPoint.y) : (Vector2)cam.WorldToScreenPoint(worldPoint);
		}
	}
}
