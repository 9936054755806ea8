// Stands in for the engine's colliders (Collider, BoxCollider, MeshCollider, WheelCollider):
// plain. They keep what they are given. A box's bounds are its box (center and size) in the world, a
// mesh collider's those of its mesh, any other collider's a point at its position; rays hit those bounds
// (Physics). A wheel reports no ground under it and no spin; its torques and steer angle drive the body
// it stands under (Rigidbody).
namespace UnityEngine
{
	public class Collider : Component
	{
		public Collider()
		{
			enabled = true;
		}

		public bool enabled { get; set; }
		public bool isTrigger { get; set; }
		public float contactOffset { get; set; }
		public PhysicMaterial material { get; set; }
		public PhysicMaterial sharedMaterial { get; set; }
		public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
		public Bounds bounds { get { return worldBounds(localBounds); } }

		internal virtual Bounds localBounds { get { return new Bounds(Vector3.zero, Vector3.zero); } }

		/// <summary>
		/// The box around the local bounds as the transform places, turns and scales them.
		/// </summary>
		Bounds worldBounds(Bounds local)
		{
			Matrix4x4 toWorld = transform.localToWorldMatrix;
			var world = new Bounds(toWorld.MultiplyPoint3x4(local.center), Vector3.zero);
			Vector3 e = local.extents;
			for (int i = 0; i < 8; i++)
			{
				world.Encapsulate(toWorld.MultiplyPoint3x4(local.center + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z)));
			}
			return world;
		}

		public Vector3 ClosestPointOnBounds(Vector3 position)
		{
			return bounds.ClosestPoint(position);
		}

		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			return Physics.hit(this, ray, maxDistance, out hitInfo);
		}
	}

	public class BoxCollider : Collider
	{
		public BoxCollider()
		{
			size = Vector3.one;
		}

		public Vector3 center { get; set; }
		public Vector3 size { get; set; }

		internal override Bounds localBounds { get { return new Bounds(center, size); } }
	}

	public class MeshCollider : Collider
	{
		public Mesh sharedMesh { get; set; }

		internal override Bounds localBounds { get { return sharedMesh != null ? sharedMesh.bounds : base.localBounds; } }
	}

	public class WheelCollider : Collider
	{
		public float radius { get; set; }
		public float suspensionDistance { get; set; }
		public JointSpring suspensionSpring { get; set; }
		public float forceAppPointDistance { get; set; }
		public WheelFrictionCurve forwardFriction { get; set; }
		public WheelFrictionCurve sidewaysFriction { get; set; }
		public float motorTorque { get; set; }
		public float brakeTorque { get; set; }
		public float steerAngle { get; set; }
		public bool isGrounded { get { return false; } }
		public float rpm { get { return 0f; } }

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = new WheelHit();
			return false;
		}

		public void GetWorldPose(out Vector3 pos, out Quaternion quat)
		{
			pos = transform.position;
			quat = transform.rotation;
		}
	}

	public struct WheelHit
	{
		public Vector3 point { get; set; }
	}

	public struct WheelFrictionCurve
	{
		public float extremumSlip { get; set; }
		public float extremumValue { get; set; }
		public float asymptoteSlip { get; set; }
		public float asymptoteValue { get; set; }
		public float stiffness { get; set; }
	}

	public struct JointSpring
	{
		public float spring;
		public float damper;
		public float targetPosition;
	}

	public struct SoftJointLimit
	{
		public float limit { get; set; }
	}

	public struct SoftJointLimitSpring
	{
		public float spring { get; set; }
		public float damper { get; set; }
	}

	public class PhysicMaterial : Object
	{
	}
}
