/*
 * Schedules the rock's events on the player's emergency-switch state. The rock goes to the right
 * hand at 0.3, strikes the switch at 0.77 and is returned onto the French ship at 0.98.
 */
using strange.extensions.signal.impl;
using Beldetra.Player.Move;
using Beldetra.Common;

using Calratec;
using Beldetra.Player;
using Beldetra.InteractiveItem;

public class RockOnStopSwitchAE : AnimationEventHandler
{
	[Inject]
	public IPlayerMoveMono ThePlayer { get; set; }

	public RockItem Rock { get; set; }

    public override void Init()
    {
		// Clearing first keeps events from an earlier throw from staying registered.
		TheAnimatorEvents.Clear();
		
		SetMachineState(ThePlayer.theTestPlayer.TheAnimatorSignals.FrenchCamp_EmergencyRockSwitch);
		SetAnimator(ThePlayer.TheUnityAnimator);
		
		SetLayer(0);
		
		Add(0.3f, GrabItemToRightHand);
        Add(0.77f, HitStopSwtich);
        Add(0.98f, ReturnRock);

        SetType(EventType.AutoRemove);
		
		InitPost();
    }

    void GrabItemToRightHand()
    {
		Rock.GrabItemToRightHand(true);
    }

    void HitStopSwtich()
    {
		Rock.HitStopSwitch();
    }

    void ReturnRock()
    {
		Rock.ParentToFrenchShip();
    }
}
