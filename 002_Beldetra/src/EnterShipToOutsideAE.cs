/// <summary>
/// Animation events for the player's ship-entry state: at 0.8 of it, the ship item's Open parameter
/// is set to false. ShipItemId is not injected, so it must be assigned before that event fires.
/// </summary>
public class EnterShipToOutsideAE : Beldetra.Common.AnimationEventHandler 
{
    [Inject]
    public Beldetra.Player.Move.IPlayerMoveMono thePlayer { get; set; }

    [Inject]
    public GameSessionController SessionController { get; set; }

    public ImperialiseOutsideItemId ShipItemId { get; set; }

    public override void Init()
    {
        SetLayer (0);
        SetAnimator (thePlayer.TheUnityAnimator);
        SetMachineState (thePlayer.theTestPlayer.TheAnimatorSignals.Outside_ShipEnter);

        Add (0.8f, OpenShipDoor);

        InitPost ();
    }

    private void OpenShipDoor()
    {
        ShipItemId.GenericItem.TheParams.Open = false;
    }
}
