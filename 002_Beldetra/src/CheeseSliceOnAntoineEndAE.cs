/*
 * At 0.5 of the player's offer-cheese-end state, the slice turns Swiss and goes back into the
 * inventory. The handler removes itself after use, and needs CheeseSlice to be set.
 */
using Beldetra.Common;
using Beldetra.Player.Move;
using UnityEngine;
public class CheeseSliceOnAntoineEndAE : AnimationEventHandler
{
    [Inject]
    public IPlayerMoveMono ThePlayer { get; set; }
    public CheeseSliceItem CheeseSlice { get; set; }

    public override void Init()
    {
        SetMachineState(ThePlayer.theTestPlayer.TheAnimatorSignals.FrenchCamp_OfferCheeseEnd);
        SetAnimator(ThePlayer.TheUnityAnimator);
        SetLayer(0);
        Add(0.5f, GainSwiss);

        SetType(EventType.AutoRemove);
        InitPost();
    }

    private void GainSwiss()
    {
        CheeseSlice.GainSwiss();
    }
}
