/*
 * Scripted control that teleports the mover to a start marker, then queues a job that walks it to
 * the frog destination and hands it back to dev control on arrival. Update runs Init lazily on the
 * first tick and afterwards enables nav position updates and ticks the animator, speed controller
 * and job manager each frame.
 */
using Beldetra.Common;

public class AledAfterFrogMoveAsc: IAledSpecifiedControl
{

    [Inject]
    public AledMoverId aled { get; set; }

    [Inject]
    public AledJobMaker TheAledJobMaker { get; set; }

    [Inject]
    public AledStateController StateController { get; set; }

    public void Init()
    {
        Id frogDestination = Finder.FindMe<AledAfterFrogDestinationId>();
        Id after = Finder.FindMe<AledAfterFrogStartDestinationId>();

        aled.StopMovementAndSetToIdle();
        aled.SetTo(after.transform);
        aled.TheNavPair.ActivateNavAgent();
        ShouldLookAtPlayer = true;
        // The completion action clears look-at and turn-on-spot flags and leaves AutoMove before
        // switching to dev control.
        TheAledJobMaker.Stop().Clear().AutoMoveAndPosition(frogDestination.transform).AddAction(()=>
        {
            ShouldLookAtPlayer = false;
            aled.TheAnimatorParams.TurnOnSpot = false;
            StateController.RemoveFromState(AledMoverState.AutoMove);
            StateController.ToDevControl();
        }).Start();
        IsInit = true;
    }

    public bool IsInit { get; set; }
    public bool IsCompletelyControlled { get { return true; } set { } }
    public bool ShouldLookAtPlayer { get; set; }

    public void Exit()
    {
        if(IsInit)
            IsInit = false;
    }

    public void Update()
    {
        if (!IsInit)
        {
            Init();
        }
        else
        {
            aled.TheNavPair.SetNavAgentUpdatePosition(true);
            aled.UpdateAnimatorAndSpeedController();
            aled.TheAledJobManager.Update();
        }
    }
}
