/*
 * Binds one callback to Aled's hand-frog animator state: at 0.39 the frog is parented to Aled's
 * left hand with the TakeFrog trigger. Aled must be set before Init, which reads its hand and
 * animator.
 */
using Beldetra.Common;
using UnityEngine;

public class FrogToEnglishAE : AnimationEventHandler
{
    private Transform _leftHand;

    public AledOutsideItem Aled { get; set; }

    [Inject]
    public FrogItem Frog { get; set; }

    public bool FrogToDestination = false;

    public override void Init()
    {
        _leftHand = Aled.LeftHandTransform;

        SetMachineState(Aled.TheAnimatorSignals.Movement_HandFrog);
        SetAnimator(Aled.GetAnimator());
        SetLayer(0);
        Add(0.39f, grabItemToRightHand);   

        SetType(EventType.Continous);

        InitPost();
    }

    private void grabItemToRightHand()
    {
       Frog.Pickup(_leftHand);        
    }    
}
