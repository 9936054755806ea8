/*
 * Controls one rover wheel through its WheelCollider. The role flags decide how SetTorque,
 * SetSteering and SetBrake treat it: drive wheels take motor torque, and the rest are held back by
 * brake torque. OnAwake caches the collider, and OnStart sets scene gravity and the wheel radius.
 * SetMaxRpm should be called before driving, since _maxRpm starts at 0.
 */
using UnityEngine;

public class RoverWheelId : Id
{
    JointSpring _spring;
    public WheelCollider _wheelCollider;
    WheelFrictionCurve _wheelForwardFriction;
    WheelFrictionCurve _wheelSidewaysFriction;
    public bool IsLeftWheel;
    public bool IsPowerWheel;
    public bool IsRearWheel;
    public bool IsTurnWheel;
    float _maxRpm;
    float _maxSpeed;
    /// <summary>
    /// Visual wheel matched to this one; RoverWheelSetupId assigns it by position order.
    /// </summary>
    public RoverDisplayWheelId WheelDisplay;
    // Use this for initialization

    protected override void OnAwake()
    {
        base.OnAwake();
        this._wheelCollider = base.GetComponent<WheelCollider>();
    }

    protected override void OnStart()
    {
        base.OnStart();
        // Physics.gravity is global, so this affects the whole scene, not just this wheel.
        Physics.gravity = new Vector3(0, -9.8f, 0);
        this._wheelCollider.radius = 0.09f;
    }
	
	/// <summary>
	/// WheelFrictionCurve and JointSpring are structs, so the edited fields only take effect once
	/// assigned back to the collider.
	/// </summary>
	void setupWheelCollider () {
        this._wheelForwardFriction.extremumSlip = 0.6f;
        this._wheelForwardFriction.extremumValue = 1.0f;
        this._wheelForwardFriction.asymptoteSlip = 0.8f;
        this._wheelForwardFriction.asymptoteValue = 0.5f;
        this._wheelForwardFriction.stiffness = 2.0f;

        this._wheelCollider.forwardFriction = this._wheelForwardFriction;

        _wheelSidewaysFriction.extremumSlip = 0.5f;
        _wheelSidewaysFriction.extremumValue = 1.0f;
        _wheelSidewaysFriction.asymptoteSlip = 0.8f;
        _wheelSidewaysFriction.asymptoteValue = 0.75f;
        _wheelSidewaysFriction.stiffness = 4.0f;

        this._wheelCollider.sidewaysFriction = this._wheelSidewaysFriction;

        this._spring.spring = 6000.0f;
        this._spring.damper = 1000.0f;
        this._spring.targetPosition = 0.05f;

        this._wheelCollider.suspensionSpring = this._spring;
        this._wheelCollider.suspensionDistance = 0.05f;
        this._wheelCollider.forceAppPointDistance = .05f;
    }

    void ModifiedSetuppWheelCollider()
    {
        this._wheelForwardFriction.extremumSlip = 0.4f;
        this._wheelForwardFriction.extremumValue = 1.0f;
        this._wheelForwardFriction.asymptoteSlip = 0.8f;
        this._wheelForwardFriction.asymptoteValue = 0.5f;
        this._wheelForwardFriction.stiffness = 1.0f;

        this._wheelCollider.forwardFriction = this._wheelForwardFriction;

        _wheelSidewaysFriction.extremumSlip = 0.2f;
        _wheelSidewaysFriction.extremumValue = 1.0f;
        _wheelSidewaysFriction.asymptoteSlip = 0.5f;
        _wheelSidewaysFriction.asymptoteValue = 0.75f;
        _wheelSidewaysFriction.stiffness = 1.0f;

        this._wheelCollider.sidewaysFriction = this._wheelSidewaysFriction;

        this._spring.spring = 35000.0f;
        this._spring.damper = 1500.0f;
        this._spring.targetPosition = 0.05f;

        this._wheelCollider.suspensionSpring = this._spring;
        this._wheelCollider.suspensionDistance = 0.05f;
        this._wheelCollider.forceAppPointDistance = .05f;
    }

    public void SetMaxRpm(float maxRpm)
    {
        this._maxRpm = maxRpm;

    }
    public void SetTorque(float torque)
    {
        if (this.IsPowerWheel)
        {
            if (Mathf.Abs(torque) > 0)
            {
                // Drive torque is cut to 0 at the limit, e.g. with _maxRpm 300 and rpm 320; while
                // _maxRpm is 0, no drive ever passes.
                if (Mathf.Abs(this._wheelCollider.rpm) < this._maxRpm)
                {
                    this._wheelCollider.motorTorque = torque;
                }
                else
                {
                    this._wheelCollider.motorTorque = 0.0f;
                }
            }
            else
            {
                // Zero torque is passed straight through, releasing the motor whatever the rpm.
                this._wheelCollider.motorTorque = torque;
            }
        }
        else
        {
            // Unpowered wheels get brake torque equal to their rpm only when over the limit; below
            // it, the previous brake torque stays.
            if (Mathf.Abs(this._wheelCollider.rpm) > this._maxRpm)
            {
                this._wheelCollider.brakeTorque = Mathf.Abs(this._wheelCollider.rpm);
            }
        }
    }
    public void SetSteering(float steering)
    {
        if (this.IsTurnWheel && (this._wheelCollider != null))
        {
            // Rear turn wheels steer the other way, so an input of 20 sets 20 at the front and -20
            // at the rear.
            this._wheelCollider.steerAngle = steering * (!this.IsRearWheel ? 1 : -1);
        }

    }
    public void SetBrake(float brake)
    {

        if (this.IsPowerWheel)
        {
            if (brake > 0)
            {
                // Brake torque scales with rpm and is clamped: rpm 50 gives 400, rpm 5 gives 100,
                // and rpm 2000 gives 10000.
                this._wheelCollider.brakeTorque = Mathf.Clamp(Mathf.Abs(this._wheelCollider.rpm) * 8.0f, 100.0f, 10000.0f);
            }
            else
            {
                this._wheelCollider.brakeTorque = 0;
            }
        } else {
            // Unpowered wheels are braked by their rpm while airborne or braking, and released
            // only when grounded with no brake.
            if (!this._wheelCollider.isGrounded || brake > 0)
            {
                this._wheelCollider.brakeTorque = Mathf.Abs(this._wheelCollider.rpm);
            }
            else
            {
                this._wheelCollider.brakeTorque = 0;
            }
        }
    }
    public override void OnUpdate()
    {
    }
}
