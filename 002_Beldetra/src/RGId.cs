/*
 * Caches its Animator on Awake and fires the Trip and TakeMotor triggers, resetting each one
 * first.
 */
using Beldetra.Common;
using UnityEngine;

public class RGId : Id
{
    [HideInInspector] public Animator TheAnimator;

    protected override void OnAwake()
    {
        base.OnAwake();
        TheAnimator = GetComponent<Animator>();
    }

    public void Trip()
    {
        TheAnimator.ResetTrigger("Trip");
        TheAnimator.SetTrigger("Trip");
    }

    public void OnTakeMotor()
    {
        TheAnimator.ResetTrigger("TakeMotor");
        TheAnimator.SetTrigger("TakeMotor");

        // Reparents onto the RGMotorPositionId object and snaps to its origin and rotation.
        transform.parent = Finder.FindId<RGMotorPositionId>().transform;
        transform.localPosition = Vector3.zero;
        transform.localRotation = Quaternion.identity;
    }
}
