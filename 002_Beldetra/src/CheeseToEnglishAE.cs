/*
 * Hands the injected cheese slice over in Aled's hand-cheese animation. At 0.39 it parents the
 * slice to Aled's left hand. Aled must be set before Init, because Init reads its hand, signals
 * and animator.
 */
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;

public class CheeseToEnglishAE : AnimationEventHandler
{
    public AledOutsideItem Aled { get; set; }
    [Inject]
    public CheeseSliceItem Cheese { get; set; }

    private Transform _leftHand;
    public bool FrogToDestination = false;
    public override void Init()
    {
        _leftHand = Aled.LeftHandTransform;
        SetMachineState(Aled.TheAnimatorSignals.Movement_HandCheese);
        SetAnimator(Aled.GetAnimator());
        SetLayer(0);
        Add(0.39f, grabItemToRightHand);

        SetType(EventType.Continous);
        InitPost();
    }

    private void grabItemToRightHand()
    {
        Cheese.ParentAndZeroOut(_leftHand, true);
    }
}
