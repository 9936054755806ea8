// Stands in for the engine's UnityEngine.Rigidbody and joints: plain. A body keeps its velocity and
// settings and moves its transform only when told to move there; forces are not simulated.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Rigidbody()
		{
			mass = 1f;
		}

		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public Vector3 centerOfMass { get; set; }
		public float mass { get; set; }
		public bool isKinematic { get; set; }

		public Vector3 position
		{
			get { return transform.position; }
			set { transform.position = value; }
		}

		public Quaternion rotation
		{
			get { return transform.rotation; }
			set { transform.rotation = value; }
		}

		public void MovePosition(Vector3 position) { transform.position = position; }
		public void MoveRotation(Quaternion rot) { transform.rotation = rot; }
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) { }
		public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode = ForceMode.Force) { }
		public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force) { }
		public void Sleep() { }
		public void WakeUp() { }
	}

	public class Joint : Component
	{
	}

	public class HingeJoint : Joint
	{
		public JointSpring spring { get; set; }
	}

	public class ConfigurableJoint : Joint
	{
		public SoftJointLimitSpring linearLimitSpring { get; set; }
	}
}
