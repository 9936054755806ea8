/*
 * Animation event handler for the player's outside-ladder-down state on layer 0, set to the
 * continuous event type. It turns foot IK off at the early 0.02 point and back on at the 0.91
 * point.
 */
using Beldetra.Common;
using Beldetra.Player.Move;

public class LadderOutsideDownAE : AnimationEventHandler
{
    public LadderOutsideDownAE()
    {

    }

    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }

    public override void Init()
    {
        SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.Ladder_OutsideLadderDown);
        SetAnimator(thePlayer.TheUnityAnimator);
        SetLayer(0);
        Add(0.02f, DisableIK);
        Add(0.91f, EnableIK);
        // The type is set before InitPost, which finalises the registration.
        SetType(EventType.Continous);
        InitPost();
    }

    private void EnableIK()
    {
        thePlayer.EnableFootIK();
    }

    private void DisableIK()
    {
        thePlayer.DisableFootIK();
    }
}
