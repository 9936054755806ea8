/*
 * A door that opens only after the HandCup story state is complete. Until then, each interaction
 * skips the normal door crossing and plays a locked-door animation, with the tannoy dialogue
 * hooked to it.
 */
using Beldetra.Story;

public class BedroomDoor : DoorItem
{
    private const string LockedTrigger = "LockedDoor";

    private const string UnlockedTrigger = "Door";

    [Inject]
    public AledTannoyAE AledTannoy { get; set; }

    [Inject]
    public QuartersCinemaSignals QuartersSignals { get; set; }

    [Inject]
    public BedroomCinemaSignals BedroomSignals { get; set; }

    public override void InteractionAction()
    {
        if(StoryManager.isStateComplete(StoryStates.HandCup))
        {
            // The trigger and signals are set again on every call, because the locked branch
            // overwrites them.
            TriggerName = UnlockedTrigger;
            DoorInSignals = QuartersSignals;
            DoorOutSignals = BedroomSignals;
            base.InteractionAction();
        }
        else
        {
            TriggerName = LockedTrigger;
            // With both signal groups cleared and the base interaction skipped, no cinema door
            // enter or exit is dispatched while the door is locked.
            DoorInSignals = null;
            DoorOutSignals = null;
            AledTannoy.Init();
            FireFullAnimatorTriggerAction(TriggerName, TriggerName);
        }
    }
}
