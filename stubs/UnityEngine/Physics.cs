// Stands in for the engine's UnityEngine.Physics: plain. There is no physics world, so every cast and
// overlap finds nothing; the settings and the ignored layer pairs are kept and reported back.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Physics
	{
		public const int DefaultRaycastLayers = -5;

		static readonly HashSet<int> ignoredLayerPairs = new HashSet<int>();

		public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);
		public static float bounceThreshold { get; set; } = 2f;
		public static float defaultContactOffset { get; set; } = 0.01f;
		public static int defaultSolverIterations { get; set; } = 6;
		public static float sleepThreshold { get; set; } = 0.005f;

		internal static void reset()
		{
			ignoredLayerPairs.Clear();
			gravity = new Vector3(0f, -9.81f, 0f);
		}

		static bool none(out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			return false;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return false; }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return none(out hitInfo); }
		public static bool Raycast(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return false; }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return none(out hitInfo); }
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return new RaycastHit[0]; }
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return new RaycastHit[0]; }

		public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return none(out hitInfo); }
		public static bool SphereCast(Ray ray, float radius, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return false; }
		public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return none(out hitInfo); }
		public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return new RaycastHit[0]; }
		public static RaycastHit[] SphereCastAll(Ray ray, float radius, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return new RaycastHit[0]; }

		public static bool CapsuleCast(Vector3 point1, Vector3 point2, float radius, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return false; }
		public static bool CapsuleCast(Vector3 point1, Vector3 point2, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return none(out hitInfo); }
		public static RaycastHit[] CapsuleCastAll(Vector3 point1, Vector3 point2, float radius, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return new RaycastHit[0]; }

		public static bool Linecast(Vector3 start, Vector3 end, int layerMask = DefaultRaycastLayers) { return false; }
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask = DefaultRaycastLayers) { return none(out hitInfo); }

		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = -1) { return new Collider[0]; }
		public static bool CheckSphere(Vector3 position, float radius, int layerMask = DefaultRaycastLayers) { return false; }
		public static bool CheckCapsule(Vector3 start, Vector3 end, float radius, int layerMask = DefaultRaycastLayers) { return false; }

		public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore = true) { }

		static int pair(int layer1, int layer2)
		{
			return Mathf.Min(layer1, layer2) * 32 + Mathf.Max(layer1, layer2);
		}

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
		{
			if (ignore)
			{
				ignoredLayerPairs.Add(pair(layer1, layer2));
			}
			else
			{
				ignoredLayerPairs.Remove(pair(layer1, layer2));
			}
		}

		public static bool GetIgnoreLayerCollision(int layer1, int layer2)
		{
			return ignoredLayerPairs.Contains(pair(layer1, layer2));
		}
	}

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Vector3 barycentricCoordinate { get; set; }
		public int triangleIndex { get { return -1; } }
		public Vector2 textureCoord { get { return Vector2.zero; } }
		public Vector2 textureCoord2 { get { return Vector2.zero; } }
		public Vector2 lightmapCoord { get { return Vector2.zero; } }
		public Collider collider { get { return null; } }
		public Rigidbody rigidbody { get { return null; } }
		public Transform transform { get { return null; } }
	}

	public struct ContactPoint
	{
		public Vector3 point { get { return Vector3.zero; } }
		public Vector3 normal { get { return Vector3.zero; } }
	}

	public class Collision
	{
		public Collider collider { get { return null; } }
		public ContactPoint[] contacts { get { return new ContactPoint[0]; } }
		public Vector3 impulse { get { return Vector3.zero; } }
	}

	public struct LayerMask
	{
		int mask;

		public int value
		{
			get { return mask; }
			set { mask = value; }
		}

		public static implicit operator int(LayerMask mask) { return mask.mask; }
		public static implicit operator LayerMask(int intVal) { return new LayerMask { mask = intVal }; }
	}

	public enum ForceMode
	{
		Force = 0,
		Impulse = 1,
		VelocityChange = 2,
		Acceleration = 5
	}
}
