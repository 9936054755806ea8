/*
 * Schedules one event on the player's offer-cheese state on layer 0: at 0.59 the rock is put in
 * the player's right hand.
 */
using strange.extensions.signal.impl;
using Beldetra.Player.Move;
using Beldetra.Common;

using Calratec;
using Beldetra.Player;
using Beldetra.InteractiveItem;
using Beldetra.Player.UseEvent;

public class RockOnAntoineAE : AnimationEventHandler
{
    [Inject]
    public IPlayerMoveMono ThePlayer { get; set; }

    public RockItem Rock { get; set; }

    public override void Init()
    {
        // Clearing first keeps events from an earlier Init from staying registered.
        TheAnimatorEvents.Clear();

        SetMachineState(ThePlayer.theTestPlayer.TheAnimatorSignals.FrenchCamp_OfferCheese);
        SetAnimator(ThePlayer.TheUnityAnimator);

        SetLayer(0);

        Add(0.59f, GrabItemToRightHand);

        SetType(EventType.AutoRemove);

        InitPost();
    }

    void GrabItemToRightHand()
    {
        Rock.GrabItemToRightHand(true);
    }
}
