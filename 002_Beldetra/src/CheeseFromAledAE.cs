/*
 * Plays the player's grab-cheese animation. At 0.28 it parents the Cheese slice to the right hand,
 * and at 0.635 it collects the slice into the inventory. It is set as continuous, and Cheese must
 * be assigned before Init.
 */
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;

public class CheeseFromAledAE : AnimationEventHandler
{
    [Inject]
    public IPlayerMoveMono ThePlayer { get; set; }
    public CheeseSliceItem Cheese { get; set; }

    private Transform _rightHand;
    public bool FrogToDestination = false;
    public override void Init()
    {
        _rightHand = ThePlayer.RightUnityHand;
        SetMachineState(ThePlayer.theTestPlayer.TheAnimatorSignals.Inventory_GrabCheese);
        SetAnimator(ThePlayer.TheUnityAnimator);
        SetLayer(0);
        Add(0.28f, grabItemToRightHand);
        Add(0.635f, grabEnd);

        SetType(EventType.Continous);
        InitPost();
    }

    private void grabEnd()
    {
        Cheese.Collect();
    }

    private void grabItemToRightHand()
    {
        Cheese.ParentAndZeroOut(_rightHand, true);
    }
}
