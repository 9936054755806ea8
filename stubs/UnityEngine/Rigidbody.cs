// Stands in for the engine's UnityEngine.Rigidbody and joints: plain. A body keeps its velocity and
// settings, and moves its transform when told to move there or, if it isn't kinematic, each physics
// step. A body that stands on wheel colliders is driven by them on flat ground: their motor torque over
// their radius speeds it along its forward axis, their brake torque over their radius slows it to a
// stop, and their mean steer angle turns it as a bicycle whose length is the spread of the wheels along
// the body; it moves by the velocity that gives. A body on a configurable joint hangs still below the
// body it is joined to, by the joint's limit and its weight over the limit's spring. Any other body is
// sped up by the forces added to it and by gravity (while it uses gravity), slowed by its drag, and
// moves by its velocity; nothing collides.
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
		public bool useGravity { get; set; } = true;
		public float drag { get; set; }

		Vector3 force;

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
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			if (mode == ForceMode.Force)
			{
				this.force += force;
			}
			else if (mode == ForceMode.Acceleration)
			{
				this.force += force * mass;
			}
			else
			{
				velocity += mode == ForceMode.Impulse ? force / mass : force;
			}
		}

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
				force = Vector3.zero;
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
				move(step);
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
			force = Vector3.zero;
		}

		/// <summary>
		/// One physics step of a body on no wheels.
		/// </summary>
		void move(float step)
		{
			ConfigurableJoint joint = GetComponent<ConfigurableJoint>();
			if (joint != null && joint.connectedBody != null)
			{
				float spring = joint.linearLimitSpring.spring;
				float sag = joint.linearLimit.limit + (spring > 0f ? mass * Physics.gravity.magnitude / spring : 0f);
				transform.position = joint.connectedBody.position + Physics.gravity.normalized * sag;
				velocity = joint.connectedBody.velocity;
			}
			else
			{
				velocity += (force / mass + (useGravity ? Physics.gravity : Vector3.zero)) * step;
				velocity *= Mathf.Clamp01(1f - drag * step);
				transform.position += velocity * step;
			}
			force = Vector3.zero;
		}
	}

	public class Joint : Component
	{
		public Rigidbody connectedBody { get; set; }
	}

	public class HingeJoint : Joint
	{
		public JointSpring spring { get; set; }
	}

	public class ConfigurableJoint : Joint
	{
		public SoftJointLimitSpring linearLimitSpring { get; set; }
		public SoftJointLimit linearLimit { get; set; }
	}
}
