/*
 * Runs the player's mug-spill animation events. Init picks the spill state that matches the
 * player's current state, on layer 0 of the player animator. At 0.8 it returns the mug's pivot to
 * the item. AledMug sets Mug before calling Init.
 */
using Beldetra.Common;
using Beldetra.Player.Move;
using Beldetra.Refactored;

public class MugTipAE : AnimationEventHandler
{
    [Inject]
    public IPlayerMoveMono thePlayer { get; set; }

    [Inject]
    public PlayerSignals ThePlayerSignals { get; set; }

    public IMugItem Mug;

    public override void Init()
    {
        SetLayer(0);
        SetAnimator(thePlayer.TheUnityAnimator);
        SetState();

        Add(0.8f, ReturnMug);

        InitPost();
    }

    /// <summary>
    /// Normal, SofaSitting and Cockpit each map to their own spill state. Any other state sets no
    /// machine state here. AledMug only calls Init in these three states.
    /// </summary>
    void SetState()
    {
        if (ThePlayerSignals.GetState() == PlayerState.Normal)
        {
            SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_SpillMug);
        }
        else if (ThePlayerSignals.GetState() == PlayerState.SofaSitting)
        {
            SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.SofaSit_SofaSpillMug);
        }
        else if (ThePlayerSignals.GetState() == PlayerState.Cockpit)
        {
            SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.CockpitSit_CockpitSpillTea);
        }
    }

    /// <summary>
    /// Mug must be assigned before this event fires, or the call fails.
    /// </summary>
    void ReturnMug()
    {
        Mug.GrabItem.ReturnPivotToItem();
    }
}
