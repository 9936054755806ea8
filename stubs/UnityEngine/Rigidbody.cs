// Stands in for the engine's UnityEngine.Rigidbody and joints: plain. A body keeps its velocity and
// settings and moves its transform only when told to move there; forces are not simulated. A body that
// isn't kinematic and stands on wheel colliders is driven by them on flat ground, each physics step:
// their motor torque over their radius speeds it along its forward axis, their brake torque over their
// radius slows it to a stop, and their mean steer angle turns it as a bicycle whose length is the
// spread of the wheels along the body; it moves by the velocity that gives.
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

		/// <summary>
		/// One physics step of the body on its wheels, if it stands on any.
		/// </summary>
		internal void simulate(float step)
		{
			if (isKinematic)
			{
				return;
			}
			float drive = 0f, brake = 0f, steer = 0f, front = float.MinValue, back = float.MaxValue;
			int wheels = 0, steering = 0;
			foreach (WheelCollider wheel in GetComponentsInChildren<WheelCollider>())
			{
				if (!wheel.enabled || wheel.attachedRigidbody != this)
				{
					continue;
				}
				wheels++;
				if (wheel.radius > 0f)
				{
					drive += wheel.motorTorque / wheel.radius;
					brake += Mathf.Abs(wheel.brakeTorque) / wheel.radius;
				}
				if (wheel.steerAngle != 0f)
				{
					steer += wheel.steerAngle;
					steering++;
				}
				float along = transform.InverseTransformPoint(wheel.transform.position).z;
				front = Mathf.Max(front, along);
				back = Mathf.Min(back, along);
			}
			if (wheels == 0)
			{
				return;
			}
			float speed = Vector3.Dot(velocity, transform.forward) + drive / mass * step;
			float slowing = brake / mass * step;
			speed = Mathf.Abs(speed) <= slowing ? 0f : speed - Mathf.Sign(speed) * slowing;
			float turn = steering > 0 && front > back ? speed * Mathf.Tan(steer / steering * Mathf.Deg2Rad) / (front - back) : 0f;
			transform.rotation = Quaternion.AngleAxis(turn * Mathf.Rad2Deg * step, transform.up) * transform.rotation;
			velocity = transform.forward * speed;
			angularVelocity = transform.up * turn;
			transform.position += velocity * step;
		}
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
