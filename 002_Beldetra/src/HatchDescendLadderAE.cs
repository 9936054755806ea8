/*
 * Runs events over the player's Ladder_LadderDescend state on layer 0. At its start it signals the
 * basement that a door was entered. At 0.9 it plays the descent dialogue and signals the corridor
 * that a door was exited. HatchDialogue must be set before the 0.9 mark; HatchItem.Descend assigns
 * it just before firing the descend trigger.
 */
using Beldetra.Common;
using Beldetra.Player.Move;
using strange.extensions.injector.api;

public class HatchDescendLadderAE : AnimationEventHandler
{
    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }

    [Inject]
    public CorridorCinemaSignals CorridorSignals { get; set; }

    [Inject]
    public BasementCinemaSignals BasementSignals { get; set; }

    public HatchLadderDescendDialogue HatchDialogue;
    public override void Init()
    {
        SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.Ladder_LadderDescend);
        SetAnimator(thePlayer.TheUnityAnimator);
        SetLayer(0);

        Add(0f, DoorEnter);
        Add(0.9f, PlayHatchDialogue);

        SetType(EventType.Continous);
        InitPost();
    }

    public void DoorEnter()
    {
        BasementSignals.OnDoorEnter.Dispatch();
    }

    public void PlayHatchDialogue()
    {
        HatchDialogue.Play();
        CorridorSignals.OnDoorExit.Dispatch();
    }
}
