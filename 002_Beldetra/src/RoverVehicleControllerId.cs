using UnityEngine;
using Beldetra.Rover;

/// <summary>
/// Applies RoverMoveId's throttle, steering and brake inputs (-1 to 1, brake 0 to 1) to the wheel
/// colliders each physics step, and moves each wheel's display to its collider's pose.
/// </summary>
public class RoverVehicleControllerId : Id
{
    public Wheel[] wheels = new Wheel[0];

    public float maxMotorTorque = 100f;
    public float maxSteerAngle = 30f;
    public float maxBrakeTorque = 1000f;

    public float throttleInput;
    public float steerInput;
    public float brakeInput;

    void FixedUpdate()
    {
        foreach (var wheel in wheels)
        {
            if (wheel.wheelCollider == null)
            {
                continue;
            }
            if (wheel.steer)
            {
                wheel.wheelCollider.steerAngle = steerInput * maxSteerAngle;
            }
            if (wheel.drive)
            {
                wheel.wheelCollider.motorTorque = throttleInput * maxMotorTorque;
            }
            if (wheel.brake)
            {
                wheel.wheelCollider.brakeTorque = brakeInput * maxBrakeTorque;
            }
            if (wheel.wheelTransform != null)
            {
                Vector3 position;
                Quaternion rotation;
                wheel.wheelCollider.GetWorldPose(out position, out rotation);
                wheel.wheelTransform.position = position;
                wheel.wheelTransform.rotation = rotation;
            }
        }
    }
}
