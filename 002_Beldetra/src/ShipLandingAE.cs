/// <summary>
/// Animation events for the ship's Landing state on layer 0 of the ship's own animator. At 0.95 of
/// that state, the Aled object and the player's transform object are set active.
/// </summary>
public class ShipLandingAE : Beldetra.Common.AnimationEventHandler 
{
    [Inject]
    public Beldetra.Player.Move.IPlayerMoveMono thePlayer { get; set; }

    [Inject]
    public ImperialiseOutsideItem ShipItem { get; set; }

    [Inject]
    public AledOutsideItem Aled { get; set; }

    public override void Init()
    {
        SetLayer (0);
        SetAnimator (ShipItem.GetAnimator ());
        SetMachineState (ShipItem.TheAnimatorSignals.BaseLayer_Landing);

        Add (0.95f, EnablePlayer);

        InitPost ();
    }

    private void EnablePlayer()
    {
        Aled.TheId.gameObject.SetActive (true);
        thePlayer.GetPlayerTransformObject ().TheTransform.gameObject.SetActive (true);
    }
}
