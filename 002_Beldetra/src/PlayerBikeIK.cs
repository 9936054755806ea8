/*
 * Blends the player's FinalIK full-body hand and foot effectors onto bike pivots. Each BIK method
 * zeroes an effector's weights, aims it at the matching pivot found through Finder, and starts a
 * FloatLerp toward 1. Each Off method keeps the target and starts a lerp toward 0. Update advances
 * every active lerp and writes it into the effector's position and rotation weights. OnInit hooks
 * SetupBikeIK to the mount-bike state's enter signal.
 */
using RootMotion.FinalIK;
using Beldetra.Common;
using strange.extensions.signal.impl;
using UnityEngine;

public class PlayerBikeIK : Id
{

    private SignalHandler theSignalHandler;
    [Inject]
    public EnglishAnimatorSignals PlayerAnimatorSignals { get; set; }

    public AnimationCurve IKAnimationCurve;

    const float LERP_ON_TIME = .3f;
    const float LERP_OFF_TIME = .3f;
    FloatLerp leftFootIKLerp;
    FloatLerp rightFootIKlerp;
    FloatLerp leftHandIKLerp;
    FloatLerp rightHandIKLerp;
    /// <summary>
    /// Each setter replaces the lerp with one that starts from the effector's current position
    /// weight. The blend takes 0.3 seconds both on and off, and its shape comes from
    /// IKAnimationCurve.
    /// </summary>
    private float LeftFootIK { set { leftFootIKLerp = new FloatLerp(FullBodyIK.solver.leftFootEffector.positionWeight, value, value > 0 ? LERP_ON_TIME : LERP_OFF_TIME, IKAnimationCurve); } }
    private float RightFootIK { set { rightFootIKlerp = new FloatLerp(FullBodyIK.solver.rightFootEffector.positionWeight, value, value > 0 ? LERP_ON_TIME : LERP_OFF_TIME, IKAnimationCurve); } }
    private float LeftHandIK { set { leftHandIKLerp = new FloatLerp(FullBodyIK.solver.leftHandEffector.positionWeight, value, value > 0 ? LERP_ON_TIME : LERP_OFF_TIME, IKAnimationCurve); } }
    private float RightHandIK { set { rightHandIKLerp = new FloatLerp(FullBodyIK.solver.rightHandEffector.positionWeight, value, value > 0 ? LERP_ON_TIME : LERP_OFF_TIME, IKAnimationCurve); } }

    RootMotion.FinalIK.FullBodyBipedIK _fullBodyIK;
    private RootMotion.FinalIK.FullBodyBipedIK FullBodyIK
    {
        get
        {
            if (_fullBodyIK == null)
            {
                // Looked up on first use and cached, so the solver is not searched for again each
                // frame.
                _fullBodyIK = this.FindMe<RootMotion.FinalIK.FullBodyBipedIK>();
            }
            return _fullBodyIK;
        }
    }

    [PostConstruct]
    public void OnInit()
    {
        // The handler only exists after OnInit, which is why OnDestroy checks it for null before
        // removing subscriptions.
        theSignalHandler = new SignalHandler();
        theSignalHandler
            .Add(SetupBikeIK)
            .To(PlayerAnimatorSignals.Bike_MountBike.OnEnter);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (theSignalHandler != null)
        {
            theSignalHandler.RemoveAll();
        }
    }

    void SetupBikeIK()
    {
        
       
    }


    void Update()
    {

        // A lerp stays assigned once it is created, so its value keeps being written every frame
        // after the blend ends.
        if (leftFootIKLerp != null)
        {
            FullBodyIK.solver.leftFootEffector.positionWeight = leftFootIKLerp.GetValue(Time.deltaTime);
            // Position weight advances the lerp by this frame's deltaTime, and rotation weight
            // reads it again with a zero step.
            FullBodyIK.solver.leftFootEffector.rotationWeight = leftFootIKLerp.GetValue(0f);
        }
        if (rightFootIKlerp != null)
        {
            FullBodyIK.solver.rightFootEffector.positionWeight = rightFootIKlerp.GetValue(Time.deltaTime);
            FullBodyIK.solver.rightFootEffector.rotationWeight = rightFootIKlerp.GetValue(0f);
        }
        if (leftHandIKLerp != null)
        {
            FullBodyIK.solver.leftHandEffector.positionWeight = leftHandIKLerp.GetValue(Time.deltaTime);
            FullBodyIK.solver.leftHandEffector.rotationWeight = leftHandIKLerp.GetValue(0f);
        }
        if (rightHandIKLerp != null)
        {
            FullBodyIK.solver.rightHandEffector.positionWeight = rightHandIKLerp.GetValue(Time.deltaTime);
            FullBodyIK.solver.rightHandEffector.rotationWeight = rightHandIKLerp.GetValue(0f);
        }

    }

    public void BIKLeftHand()
    {
        // Zeroing the weights first means the lerp created below starts at 0, so the blend always
        // runs from 0 to 1 over 0.3 seconds.
        FullBodyIK.solver.leftHandEffector.positionWeight = 0f;
        FullBodyIK.solver.leftHandEffector.rotationWeight = 0f;
        FullBodyIK.solver.leftHandEffector.target = Finder.FindId<BikeLeftHandPivot>().transform;
        LeftHandIK = 1.0f;
    }
    public void BIKRightHand()
    {
        
        FullBodyIK.solver.rightHandEffector.positionWeight = 0f;
        FullBodyIK.solver.rightHandEffector.rotationWeight = 0f;
        FullBodyIK.solver.rightHandEffector.target = Finder.FindId<BikeRightHandPivot>().transform;
        RightHandIK = 1.0f;
    }
    public void BIKLeftFoot()
    {
       
        FullBodyIK.solver.leftFootEffector.positionWeight = 0f;
        FullBodyIK.solver.leftFootEffector.rotationWeight = 0f;
        FullBodyIK.solver.leftFootEffector.target = Finder.FindId<BikeLeftFootPivot>().transform;
        LeftFootIK = 1.0f;
    }
    public void BIKRightFoot()
    {

        FullBodyIK.solver.rightFootEffector.positionWeight = 0f;
        FullBodyIK.solver.rightFootEffector.rotationWeight = 0f;
        FullBodyIK.solver.rightFootEffector.target = Finder.FindId<BikeRightFootPivot>().transform;
        RightFootIK = 1.0f;
       
    }

    public void BIKLeftHandOff()
    {
        // The weights are not zeroed here, so the blend starts from whatever the current weight
        // is; for example, 0.6 midway falls to 0 over 0.3 seconds.
        FullBodyIK.solver.leftHandEffector.target = Finder.FindId<BikeLeftHandPivot>().transform;
        LeftHandIK = 0.0f;
    }
    public void BIKRightHandOff()
    {
        FullBodyIK.solver.rightHandEffector.target = Finder.FindId<BikeRightHandPivot>().transform;
        RightHandIK = 0.0f;
    }
    public void BIKLeftFootOff()
    {
        FullBodyIK.solver.leftFootEffector.target = Finder.FindId<BikeLeftFootPivot>().transform;
        LeftFootIK = 0.0f;
    }
    public void BIKRightFootOff()
    {
        FullBodyIK.solver.rightFootEffector.target = Finder.FindId<BikeRightFootPivot>().transform;
        RightFootIK = 0.0f;
    }


}
