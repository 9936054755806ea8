/*
 * Tracks whether the frog tank holds a frog in the HasFrog bit of SpecialState. CatchFrog sets the
 * bit and turns the item and mouse colliders on; TakeFrog clears it and turns them off. Restoring
 * a save sets SpecialState, then dispatches the CatchFrog or TakeFrog signal by that bit. For
 * example, state 5 has the bit, and TakeFrog leaves 5 & ~1 = 4.
 */
using Calratec.Extensions;
using Beldetra.Common;
using Beldetra.Refactored;
using strange.extensions.context.api;

public class PrizeDoorItem : InteractiveItem
{
    [Inject]
    public ClawMachineSignals TheClawMachineSignals{ get; set; }

    [Inject]
    public TakeFrogAE TheTakeFrogAE { get; set; }

    public UnityEngine.Collider ItemCollider;

    public override void SetFromSpecialSave(int saveItemState)
    {
        SpecialState = saveItemState;
        if (HasFrog())
        {
            TheClawMachineSignals.CatchFrog.Dispatch();
        }
        else
        {
            TheClawMachineSignals.TakeFrog.Dispatch();
        }

    }

    public bool HasFrog()
    {
        return ((PrizeDoorItemId.SpecialStates)SpecialState).HasFlag(PrizeDoorItemId.SpecialStates.HasFrog);
    }

    public void CatchFrog()
    {
        ItemCollider.enabled = true;
        MouseCollider.enabled = true;
        SpecialState |= (int)PrizeDoorItemId.SpecialStates.HasFrog;
    }

    public void TakeFrog()
    {
        ItemCollider.enabled = false;
        MouseCollider.enabled = false;
        SpecialState &= ~(int)PrizeDoorItemId.SpecialStates.HasFrog;
    }
}
