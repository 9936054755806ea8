/*
 * Animation event handler for the player's outside-ladder-up state on layer 0, set to the
 * continuous event type. It turns foot IK off at the 0.02 point and back on at the 0.98 point.
 */
using Beldetra.Common;
using Beldetra.Player.Move;

public class LadderOutsideUpAE : AnimationEventHandler
{
    public LadderOutsideUpAE()
    {

    }

    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }

    public override void Init()
    {
        SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.Ladder_OutsideLadderUp);
        SetAnimator(thePlayer.TheUnityAnimator);
        SetLayer(0);
        Add(0.02f, DisableIK);
        Add(0.98f, EnableIK);
        // The type is set before InitPost, so the registration uses the continuous event type.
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
