/*
 * Runs one grab of the claw machine. The cable is lowered by easing its joint spring from 300 down
 * to 21, the hinges close, and a frog is taken from the collector if one is there. Then the cable
 * rises as the spring eases back to 300. Hinge strength and target angle come from two FloatLerp
 * fields that FixedUpdate steps each physics tick. While a grab runs, the danger-zone collider and
 * nav-mesh obstacle are on, and OnGrab ignores new requests.
 */
using Calratec.Scripts;
using System.Collections;
using UnityEngine;
using UnityEngine.AI;

public class GrabMechanism : BGView
{
    public ClawMachineCollector FrogCollector;
    public Rigidbody CatchFrogRigidbody;
    public ConfigurableJoint Cable;
    public HingeJoint[] ClawHinges;

    /// <summary>
    /// Code passes the physics step to GetValue when advancing these lerps. It passes 0 when it
    /// only needs the present value, for example as the start of a new lerp.
    /// </summary>
    private FloatLerp LowerSpringStrength = new FloatLerp(300, 300, 0);
    private FloatLerp SpringStrength = new FloatLerp(0.4f, 0.4f, 0);
    private FloatLerp TargetPosition = new FloatLerp(-50, -50, 1);

    public AnimationCurve LowerSpringCurve;
    public AnimationCurve RaiseSpringCurve;

    [Inject]
    public ClawMachineSignals TheClawMachineSignals { get; set; }

    /// <summary>
    /// Cable spring bounds: lowering ends once the spring reaches 21, and raising ends once it
    /// reaches 300.
    /// </summary>
    const float LowerThreshold = 21f;
    const float RaiseThreshold = 300f;
    const float closeTime = 1.5f;
    const float openTime = 0.1f;
    const float springStrengthOpen = 0.4f;
    const float springStrengthClosed = 0.6f;
    const float RaiseSpeed = 2.5f;
    const float LowerSpeed = 1.8f;

    bool open = true;
    bool InProgress = false;

    /// <summary>
    /// Resets to an idle claw: open hinges with spring 0.4 and target -50, the cable spring at 300,
    /// InProgress cleared, and both zones off.
    /// </summary>
    private void OnEnable()
    {
        LowerSpringStrength = new FloatLerp(RaiseThreshold, RaiseThreshold, 0);
        SpringStrength = new FloatLerp(springStrengthOpen, springStrengthOpen, 0);
        TargetPosition = new FloatLerp(-50, -50, 1);
        InProgress = false;
        FrogDangerZone.enabled = false;
        navMeshObstacle.enabled = false;
    }

    public Collider FrogDangerZone;
    public NavMeshObstacle navMeshObstacle;
    private void Start()
    {
        FrogDangerZone.enabled = false;
    }

    public void OnGrab()
    {
        if (!InProgress)
        {
            StartCoroutine(TryToGrab());
        }
    }

    bool isStuck = false;
    FrogCollider currentFrog;

    public IEnumerator TryToGrab()
    {
        
        InProgress = true;
        FrogDangerZone.enabled = true;
        navMeshObstacle.enabled = true;
        LowerSpringStrength = new FloatLerp(RaiseThreshold, LowerThreshold, LowerSpeed, LowerSpringCurve);
        while (!Lower(Time.fixedDeltaTime))
        {
            yield return new WaitForFixedUpdate();
        }
        // After closing, the wait uses the same closeTime that the close lerps were given before
        // the frog check.
        yield return new WaitForSeconds(1.3f);
        CloseClaw();
        yield return new WaitForSeconds(closeTime);
        TryToCatchFrog();
        yield return new WaitForSeconds(0.3f);
        isStuck = false;
        Vector3 point = Cable.transform.position;
        float startY = point.y;
        LowerSpringStrength = new FloatLerp(LowerThreshold, RaiseThreshold, RaiseSpeed, RaiseSpringCurve);
        while (!Raise(Time.fixedDeltaTime))
        {
            // Stuck check, run at most once per raise. Once the spring is past 30 and the cable
            // has risen less than 0.01 from startY, the claw eases to spring 0.4 and target -15
            // over 0.1 seconds. For example, spring 45 with the cable 0.004 above startY triggers
            // it.
            if (!isStuck)
                if (LowerSpringStrength.GetValue(0) > 30)
                    if (Cable.transform.position.y - startY < 0.01f)
                    {
                        isStuck = true;
                        SpringStrength = new FloatLerp(SpringStrength.GetValue(0), springStrengthOpen, openTime);
                        TargetPosition = new FloatLerp(TargetPosition.GetValue(0), -15f, openTime);
                    }
            yield return new WaitForFixedUpdate();
        }
        yield return new WaitForSeconds(0.3f);
        InProgress = false;
        FrogDangerZone.enabled = false;
        navMeshObstacle.enabled = false;

        TheClawMachineSignals.ClawColliderDisabled.Dispatch();
    }

    private void TryToCatchFrog()
    {
        currentFrog = FrogCollector.GetFrog();
        if(currentFrog != null)
        {
            TheClawMachineSignals.FrogGripped.Dispatch();
            currentFrog.CatchAndReparent(CatchFrogRigidbody, FrogCollector.transform.position);
        }
        else
        {
            TheClawMachineSignals.ClawClosedWithoutFrog.Dispatch();
        }
    }

    bool Lower(float amount)
    {
        // SoftJointLimitSpring is a struct, so a new one is built each tick with the current
        // damper copied over. Assigning it to linearLimitSpring applies the new strength.
        SoftJointLimitSpring lowSpring = new SoftJointLimitSpring();
        lowSpring.spring = LowerSpringStrength.GetValue(amount);
        lowSpring.damper = Cable.linearLimitSpring.damper;
        Cable.linearLimitSpring = lowSpring;
        
        return lowSpring.spring <= LowerThreshold + Mathf.Epsilon;
    }

    bool Raise(float amount)
    {
        SoftJointLimitSpring raiseSpring = new SoftJointLimitSpring();
        raiseSpring.spring = LowerSpringStrength.GetValue(amount);
        raiseSpring.damper = Cable.linearLimitSpring.damper;
        Cable.linearLimitSpring = raiseSpring;
        
        return raiseSpring.spring >= RaiseThreshold - Mathf.Epsilon;
    }

    private void CloseClaw()
    {
        SpringStrength = new FloatLerp(SpringStrength.GetValue(0), springStrengthClosed, closeTime);
        TargetPosition = new FloatLerp(TargetPosition.GetValue(0), -1f, closeTime);
    }

    public void OpenClaw()
    {
        SpringStrength = new FloatLerp(SpringStrength.GetValue(0), springStrengthOpen, openTime);
        TargetPosition = new FloatLerp(TargetPosition.GetValue(0), -50, openTime);
        if(currentFrog != null)
        {
            currentFrog.Drop();
        }
    }

    /// <summary>
    /// These calls step both lerps once per tick. JointSpring is a struct, so each hinge's spring
    /// is copied, edited and assigned back. Hinges whose target already equals the lerp's value are
    /// left untouched.
    /// </summary>
    void FixedUpdate()
    {
        float springVal = SpringStrength.GetValue(Time.fixedDeltaTime);
        float targetPos = TargetPosition.GetValue(Time.fixedDeltaTime);

        foreach (HingeJoint hinge in ClawHinges)
        {
            JointSpring jspring = hinge.spring;
            if (!jspring.targetPosition.Equals(TargetPosition.GetValue(0)))
            {
                jspring.targetPosition = TargetPosition.GetValue(0);
                jspring.damper = hinge.spring.damper;
                jspring.spring = SpringStrength.GetValue(0);
                hinge.spring = jspring;
            }
        }
    }
}
