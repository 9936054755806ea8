/*
 * Scripted control that sends the mover to a run-away destination at speed 2. On arrival it zeroes
 * the target speed, clears the turn-on-spot flag, leaves AutoMove and switches to dev control.
 * Init runs lazily from the first Update, and later Updates tick nav position, animator, speed
 * controller and job manager.
 */
using Calratec.ValueObjects;
using Beldetra.Common;

public class AledFrenchEncounterRunAwayAsc : IAledSpecifiedControl
{
    [Inject]
    public AledMoverId TheAled { get; set; }

    [Inject]
    public AledJobMaker TheAledJobMaker { get; set; }

    [Inject]
    public AledStateController StateController { get; set; }

    public void Init()
    {
        TheAled.TheNavPair.ActivateNavAgent();
        Id d = Finder.FindMe<AledFrenchEncounterRunAwayDestinationId>();
        TheAledJobMaker.Stop().Clear().AutoMoveAndPosition(d.transform,2f).AddAction(()=>
        {
            TheAled._movementHandler.TheActorSpeedController.SetTargetSpeed(Speed.Zero);
            TheAled.TheAnimatorParams.TurnOnSpot = false;
            StateController.RemoveFromState(AledMoverState.AutoMove);

            StateController.ToDevControl();
        }).Start();

        IsInit = true;
    }

    public bool IsInit { get; set; }
    public bool IsCompletelyControlled { get { return true; } set { } }
    public bool ShouldLookAtPlayer { get; set; }

    /// <summary>
    /// Exit only clears IsInit, so the next Update reruns Init and queues the job again.
    /// </summary>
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
            TheAled.TheNavPair.SetNavAgentUpdatePosition(true);
            TheAled.UpdateAnimatorAndSpeedController();
            TheAled.TheAledJobManager.Update();
        }
    }
}
