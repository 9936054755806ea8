// Stands in for the engine's colliders (Collider, BoxCollider, MeshCollider, WheelCollider):
// plain. They keep what they are given; there is no physics world, so a collider's bounds are a point at
// its position and a wheel never touches the ground.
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
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

		public Vector3 ClosestPointOnBounds(Vector3 position)
		{
			return bounds.ClosestPoint(position);
		}

		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			return false;
		}
	}

	public class BoxCollider : Collider
	{
	}

	public class MeshCollider : Collider
	{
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

	public struct SoftJointLimitSpring
	{
		public float spring { get; set; }
		public float damper { get; set; }
	}

	public class PhysicMaterial : Object
	{
	}
}
