/*
 * Each physics step, pushes the body at a left and a right wheel in opposite directions in
 * proportion to how far apart their suspension travel is, which evens out body roll. A separate
 * pair of methods sets each wheel's sideways friction stiffness from the body's speed.
 */
using UnityEngine;

public class AnitRollBarId : Id
{
    public Rigidbody theRigidbody;

    private readonly float AntiRoll = 5000.0f;

    public WheelCollider WheelL;
    public WheelCollider WheelR;

    void FixedUpdate()
    {
        WheelHit hit;
        // A wheel with no ground hit keeps 1.0, the fully extended value, so only the grounded
        // side's compression drives the force.
        float travelL = 1.0f;
        float travelR = 1.0f;

        bool groundedL = WheelL.GetGroundHit(out hit);

        if (groundedL)
        {
            var point = WheelL.transform.InverseTransformPoint(hit.point);
            // Travel is 0 when the contact point sits one radius below the wheel (fully
            // compressed) and 1 when it sits radius plus suspensionDistance below (fully
            // extended).
            travelL = (-point.y - WheelL.radius) / WheelL.suspensionDistance;
        }

        bool groundedR = WheelR.GetGroundHit(out hit);

        if (groundedR)
        {
            var point = WheelR.transform.InverseTransformPoint(hit.point);
            travelR = (-point.y - WheelR.radius) / WheelR.suspensionDistance;
        }

        // Example: travelL 0.6 and travelR 0.2 give 0.4 * 5000 = 2000; the left side is pushed
        // down by 2000 and the right side up by 2000.
        float antiRollForce = (travelL - travelR) * AntiRoll;

        // Force goes only to grounded wheels, so an airborne wheel adds nothing at its position.
        if (groundedL)
        {
            theRigidbody.AddForceAtPosition(WheelL.transform.up * -antiRollForce, WheelL.transform.position);
        }

        if (groundedR)
        {
            theRigidbody.AddForceAtPosition(WheelR.transform.up * antiRollForce, WheelR.transform.position);
        }
    }

    void UpdateSidewaysFrictionForBothWheels()
    {
        UpdateSidewaysFriction(WheelL);
        UpdateSidewaysFriction(WheelR);
    }

    void UpdateSidewaysFriction(WheelCollider wheelCollider)
    {
        float maxStiffness = 25000.0f;
        // At rest this is (0.01 + 0.022) * 25000 = 800; at speed 10 it is (0.01 + 0.002) * 25000 =
        // 300, and it tends toward 250 as speed grows.
        float yStiff = (0.01f + 0.022f / (theRigidbody.velocity.magnitude + 1)) * maxStiffness;
        // sidewaysFriction is a struct, so a copy is changed and then assigned back.
        var newSidewaysFriction = wheelCollider.sidewaysFriction;
        newSidewaysFriction.stiffness = yStiff;
        wheelCollider.sidewaysFriction = newSidewaysFriction;
        
    }
}
