/*
 * A self-contained wheel controller. Start caches the WheelCollider and sets scene gravity, a 0.08
 * radius and fixed friction and suspension. The torque, steering and brake methods follow the same
 * rules by role flag as RoverWheelId. Update copies the collider's torque, steer, brake and rpm
 * into the public Current fields for viewing and moves the wheel transform to the collider's pose.
 */
using UnityEngine;

public class SimpleWheel : MonoBehaviour
{
	bool _on;
	
	float _wheelsForwardFrictionForwardSetup;
	float _wheelsForwardFrictionTurnSetup;
	float _wheelsSidewaysFrictionForwardSetup;
	float _wheelsSidewaysFrictionTurnSetup;
	

	public float CurrentBrake;
	public float CurrentRpm;
	public float CurrentSteer;

	public float CurrentTorque;
	public bool IsLeftWheel;
	public bool IsPowerWheel;
	public bool IsRearWheel;
	public bool IsTurnWheel;
	
	public float MaxRpm;
	public float MaxSpeed;
	private Vector3 p;
	private Quaternion q;
	JointSpring spring;
	
	/// <summary>
	/// Visual wheel moved in Update; it must be assigned, as Update reads it every frame.
	/// </summary>
	public Transform wheel;
	public WheelCollider wheelCollider;
	GameObject WheelCollider;
	WheelFrictionCurve wheelForwardFriction;
	WheelFrictionCurve wheelSidewaysFriction;
	// Use this for initialization
	void Start()
	{
		WheelCollider = gameObject;

		wheelCollider = GetComponent<WheelCollider>();
		Physics.gravity = new Vector3(0, -9.8f, 0);
		wheelCollider.radius = 0.08f;
		SetupWheelCollider();
	}
	
	void SetupWheelCollider()
	{
		_wheelsForwardFrictionForwardSetup = 10.0f;
		_wheelsSidewaysFrictionForwardSetup = 4.0f;
		_wheelsForwardFrictionTurnSetup = 2.0f;
		_wheelsSidewaysFrictionTurnSetup = 4.0f;
		

		// The curves and spring are structs, so they are filled in and then assigned to the
		// collider as whole values.
		wheelForwardFriction.extremumSlip = 0.6f;
		wheelForwardFriction.extremumValue = 1.0f;
		wheelForwardFriction.asymptoteSlip = 0.8f;
		wheelForwardFriction.asymptoteValue = 0.5f;
		wheelForwardFriction.stiffness = 2.0f;

		wheelCollider.forwardFriction = wheelForwardFriction;
		
		
		wheelSidewaysFriction.extremumSlip = 0.5f;
		wheelSidewaysFriction.extremumValue = 1.0f;
		wheelSidewaysFriction.asymptoteSlip = 0.8f;
		wheelSidewaysFriction.asymptoteValue = 0.75f;
		wheelSidewaysFriction.stiffness = 4.0f;

		wheelCollider.sidewaysFriction = wheelSidewaysFriction;
		
	
		spring.spring = 6000.0f;
		spring.damper = 1000.0f;
		spring.targetPosition = 0.05f;
		
		wheelCollider.suspensionSpring = spring;
		wheelCollider.suspensionDistance = 0.05f;
		wheelCollider.forceAppPointDistance = .05f;

	}
	
	public void SetMaxRpm(float maxRpm)
	{
		this.MaxRpm = maxRpm;
	}

    public void SetTorque(float torque)
    {
        if (this.IsPowerWheel)
        {
            if (Mathf.Abs(torque) > 0)
            {
                // MaxRpm is public, so it may come from the inspector or from SetMaxRpm; at the
                // limit, e.g. rpm 320 over 300, drive drops to 0.
                if (Mathf.Abs(this.wheelCollider.rpm) < this.MaxRpm)
                {
                    this.wheelCollider.motorTorque = torque;
                }
                else
                {
                    this.wheelCollider.motorTorque = 0.0f;
                }
            }
            else
            {
                this.wheelCollider.motorTorque = torque;
            }
        } else {
            // Unpowered wheels over the limit get brake torque equal to their rpm; otherwise it is
            // left unchanged.
            if (Mathf.Abs(this.wheelCollider.rpm) > this.MaxRpm)
            {
                this.wheelCollider.brakeTorque = Mathf.Abs(this.wheelCollider.rpm);
            }
        }
    }
	public void SetSteering(float steering)
	{
		if (IsTurnWheel && wheelCollider != null)
		{
			wheelCollider.steerAngle = steering * (!IsRearWheel ? 1 : -1);
        }

	}
	public void SetBrake(float brake)
    {
	    if (IsPowerWheel)
	    {
	        if (brake > 0)
	        {
	            // Rpm times 8, clamped to 100 to 10000: rpm 50 gives 400.
	            wheelCollider.brakeTorque = Mathf.Clamp(Mathf.Abs(this.wheelCollider.rpm) * 8.0f, 100.0f, 10000.0f);
	        }
	        else
	        {
	            wheelCollider.brakeTorque = 0;
	        }
	    } else {
	        // Airborne or braking unpowered wheels are slowed by their rpm; grounded ones with no
	        // brake are released.
	        if (!this.wheelCollider.isGrounded || brake > 0)
	        {
	            wheelCollider.brakeTorque = Mathf.Abs(this.wheelCollider.rpm);
	        }
	        else
	        {
	            wheelCollider.brakeTorque = 0;
	        }
	    }
	}
	// Update is called once per frame
	void Update()
	{
		this.CurrentTorque = wheelCollider.motorTorque;
		this.CurrentSteer = wheelCollider.steerAngle;
		this.CurrentBrake = wheelCollider.brakeTorque;
		this.CurrentRpm = wheelCollider.rpm;
		
		// The world pose includes suspension travel, steering and spin, so the mesh follows all
		// three.
		wheelCollider.GetWorldPose(out p, out q);

		wheel.position = p;
		wheel.rotation = q;
	}
}
