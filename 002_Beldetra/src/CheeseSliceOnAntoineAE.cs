/*
 * At 0.59 of the player's offer-cheese state, the slice is moved into the right hand. The handler
 * removes itself after use. CheeseSlice must be set before the event fires.
 */
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;
public class CheeseSliceOnAntoineAE : AnimationEventHandler
{
    [Inject]
    public IPlayerMoveMono ThePlayer { get; set; }
    public CheeseSliceItem CheeseSlice { get; set; }

    public override void Init()
    {
        SetMachineState(ThePlayer.theTestPlayer.TheAnimatorSignals.FrenchCamp_OfferCheese);
        SetAnimator(ThePlayer.TheUnityAnimator);
        SetLayer(0);
        Add(0.59f, GrabItemToRightHand);

        SetType(EventType.AutoRemove);
        InitPost();
    }
    private void GrabItemToRightHand()
    {
        CheeseSlice.GrabItemToRightHand();
    }
}
