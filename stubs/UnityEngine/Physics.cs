// Stands in for the engine's UnityEngine.Physics: plain. There is no physics world: a ray (Raycast,
// RaycastAll, Linecast) hits the world bounds of each enabled collider of an active object on a layer of
// its mask, nearest first, and misses a collider it starts in; every other cast and overlap finds
// nothing. Once a frame, two colliders whose bounds meet, one of them a trigger and one with a
// rigidbody, get OnTriggerEnter, then OnTriggerStay while they meet and OnTriggerExit when they part.
// The settings and the ignored layer pairs are kept and reported back.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Physics
	{
		public const int DefaultRaycastLayers = -5;

		static readonly HashSet<int> ignoredLayerPairs = new HashSet<int>();
		static HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();

		public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);
		public static float bounceThreshold { get; set; } = 2f;
		public static float defaultContactOffset { get; set; } = 0.01f;
		public static int defaultSolverIterations { get; set; } = 6;
		public static float sleepThreshold { get; set; } = 0.005f;

		internal static void reset()
		{
			ignoredLayerPairs.Clear();
			touching.Clear();
			gravity = new Vector3(0f, -9.81f, 0f);
		}

		static bool none(out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			return false;
		}

		/// <summary>
		/// Where the ray first meets the collider's bounds, within maxDistance: the slabs of the box
		/// along each axis, the nearest face's normal.
		/// </summary>
		internal static bool hit(Collider collider, Ray ray, float maxDistance, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			Bounds box = collider.bounds;
			float near = 0f;
			float far = maxDistance;
			int face = -1;
			for (int axis = 0; axis < 3; axis++)
			{
				float origin = ray.origin[axis];
				float direction = ray.direction[axis];
				if (Mathf.Abs(direction) < 1e-8f)
				{
					if (origin < box.min[axis] || origin > box.max[axis])
					{
						return false;
					}
					continue;
				}
				float enter = (box.min[axis] - origin) / direction;
				float exit = (box.max[axis] - origin) / direction;
				if (enter > exit)
				{
					float swap = enter;
					enter = exit;
					exit = swap;
				}
				if (enter > near)
				{
					near = enter;
					face = axis;
				}
				far = Mathf.Min(far, exit);
				if (near > far)
				{
					return false;
				}
			}
			if (face < 0)
			{
				return false;
			}
			Vector3 normal = Vector3.zero;
			normal[face] = -Mathf.Sign(ray.direction[face]);
			hitInfo = new RaycastHit { point = ray.GetPoint(near), normal = normal, distance = near, collider = collider };
			return true;
		}

		static RaycastHit[] all(Ray ray, float maxDistance, int layerMask)
		{
			var hits = new List<RaycastHit>();
			foreach (Collider collider in PlayerLoop.FindObjects(typeof(Collider), false))
			{
				RaycastHit hitInfo;
				if (collider.enabled && (layerMask & (1 << collider.gameObject.layer)) != 0 && hit(collider, ray, maxDistance, out hitInfo))
				{
					hits.Add(hitInfo);
				}
			}
			return hits.OrderBy(h => h.distance).ToArray();
		}

		static bool first(Ray ray, float maxDistance, int layerMask, out RaycastHit hitInfo)
		{
			RaycastHit[] hits = all(ray, maxDistance, layerMask);
			if (hits.Length == 0)
			{
				return none(out hitInfo);
			}
			hitInfo = hits[0];
			return true;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return all(new Ray(origin, direction), maxDistance, layerMask).Length > 0; }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return first(new Ray(origin, direction), maxDistance, layerMask, out hitInfo); }
		public static bool Raycast(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return all(ray, maxDistance, layerMask).Length > 0; }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return first(ray, maxDistance, layerMask, out hitInfo); }
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return all(ray, maxDistance, layerMask); }
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return all(new Ray(origin, direction), maxDistance, layerMask); }

		static bool live(Collider collider)
		{
			return collider != null && collider.enabled && collider.gameObject.activeInHierarchy;
		}

		static void trigger(string message, KeyValuePair<Collider, Collider> pair)
		{
			send(message, pair.Key, pair.Value);
			send(message, pair.Value, pair.Key);
		}

		static void send(string message, Collider to, Collider other)
		{
			to.gameObject.SendMessage(message, other, SendMessageOptions.DontRequireReceiver);
			Rigidbody body = to.attachedRigidbody;
			if (body != null && body.gameObject != to.gameObject)
			{
				body.gameObject.SendMessage(message, other, SendMessageOptions.DontRequireReceiver);
			}
		}

		/// <summary>
		/// The trigger messages of a frame.
		/// </summary>
		internal static void simulateTriggers()
		{
			List<Collider> colliders = PlayerLoop.FindObjects(typeof(Collider), false).Cast<Collider>().Where(c => c.enabled).ToList();
			Rigidbody[] bodies = colliders.Select(c => c.attachedRigidbody).ToArray();
			Bounds[] bounds = colliders.Select(c => c.bounds).ToArray();
			var now = new HashSet<KeyValuePair<Collider, Collider>>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i];
					Collider b = colliders[j];
					// Layer pairs set by IgnoreLayerCollision are not checked here, so they still
					// get trigger messages; Unity sends none between layers that ignore each
					// other.
					if ((a.isTrigger || b.isTrigger) && (bodies[i] != null || bodies[j] != null) && bodies[i] != bodies[j] && bounds[i].Intersects(bounds[j]))
					{
						now.Add(new KeyValuePair<Collider, Collider>(a, b));
					}
				}
			}
			HashSet<KeyValuePair<Collider, Collider>> before = touching;
			touching = now;
			foreach (KeyValuePair<Collider, Collider> pair in before.Where(p => !now.Contains(p) && live(p.Key) && live(p.Value)).ToList())
			{
				trigger("OnTriggerExit", pair);
			}
			foreach (KeyValuePair<Collider, Collider> pair in now.ToList())
			{
				trigger(before.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter", pair);
			}
		}

		public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return none(out hitInfo); }
		public static bool SphereCast(Ray ray, float radius, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return false; }
		public static bool SphereCast(Ray ray, float radius, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return none(out hitInfo); }
		public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return new RaycastHit[0]; }
		public static RaycastHit[] SphereCastAll(Ray ray, float radius, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return new RaycastHit[0]; }

		public static bool CapsuleCast(Vector3 point1, Vector3 point2, float radius, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return false; }
		public static bool CapsuleCast(Vector3 point1, Vector3 point2, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return none(out hitInfo); }
		public static RaycastHit[] CapsuleCastAll(Vector3 point1, Vector3 point2, float radius, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { return new RaycastHit[0]; }

		public static bool Linecast(Vector3 start, Vector3 end, int layerMask = DefaultRaycastLayers) { return Raycast(start, end - start, Vector3.Distance(start, end), layerMask); }
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask = DefaultRaycastLayers) { return Raycast(start, end - start, out hitInfo, Vector3.Distance(start, end), layerMask); }

		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = -1) { return new Collider[0]; }
		public static bool CheckSphere(Vector3 position, float radius, int layerMask = DefaultRaycastLayers) { return false; }
		public static bool CheckCapsule(Vector3 start, Vector3 end, float radius, int layerMask = DefaultRaycastLayers) { return false; }

		/// <summary>
		/// Does nothing in this stub, unlike Unity, which makes the physics system ignore all
		/// collisions between the two colliders.
		/// </summary>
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
		public Collider collider { get; set; }
		public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
		public Transform transform { get { return rigidbody != null ? rigidbody.transform : collider != null ? collider.transform : null; } }
	}

	public struct ContactPoint
	{
		/// <summary>
		/// Point and normal are always zero in this stub, unlike Unity, which reports where and
		/// along what normal the contact was made.
		/// </summary>
		public Vector3 point { get { return Vector3.zero; } }
		public Vector3 normal { get { return Vector3.zero; } }
	}

	public class Collision
	{
		/// <summary>
		/// Always null in this stub, with no contacts and a zero impulse, unlike Unity, which fills
		/// these from the contact with the other collider.
		/// </summary>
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
