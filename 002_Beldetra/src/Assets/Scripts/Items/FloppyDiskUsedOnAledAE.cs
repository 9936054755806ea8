/*
 * Animation events for the player's HandFloppy state on layer 0. At 0.35 the active grab item is
 * pivoted into a hand found by EnglishLeftHandId. At 0.666 it is moved to Aled's left hand and
 * marked Removed. ProduceItemNew must fire first, since it sets the item field that TakeItemNew
 * uses.
 */
using Calratec.InputTest;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Player.Move;

namespace Assets.Scripts.Items
{
public class FloppyDiskUsedOnAledAE : AnimationEventHandler
{
    private GrabbableItem _floppyDiskItem;

    [Inject] public IPlayerMoveMono thePlayer { get; set; }

    [Inject]
    public InventorySignals TheInventorySignals { get; set; }

    public void ProduceItemNew()
    {
        _floppyDiskItem = TheInventorySignals.GetActiveGrabItem();

        var floppyDriverEnglishPivot = Finder.FindId<FloppyDiskItemId>().FindItemComponentId<FloppyDiskEnglishPivotId>().transform;
        var englishRightHand = Finder.FindId<EnglishLeftHandId>().transform;			
        // Uses the disk's English pivot child so the disk sits in the hand at that offset.
        _floppyDiskItem.SetActivePivot(floppyDriverEnglishPivot, englishRightHand);
    }

    public void TakeItemNew()
    {
        // Returns the disk to holding and plays the use animation before it is re-pivoted onto
        // Aled's left hand.
        _floppyDiskItem.ReturnItemToHolding(true);
        TheInventorySignals.PlayUseActiveItemAnimation.Dispatch();

        var floppyDriverAledPivot = Finder.FindId<FloppyDiskItemId>().FindItemComponentId<FloppyDiskAledPivotId>().transform;
        var aledleftHand = Finder.FindId<AledItemId>().FindId<AledLeftHandId>().transform;

        _floppyDiskItem.SetActivePivot(floppyDriverAledPivot, aledleftHand);
        // Marked Removed because Aled now holds the disk.
        _floppyDiskItem.TheState = StandardItem.ItemState.Removed;
    }

    public override void Init()
    {			
        SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.SpecialCases_HandFloppy);
        SetAnimator(thePlayer.TheUnityAnimator);			
        SetLayer(0);
        Add(0.35f, ProduceItemNew);				
        Add(0.666f, TakeItemNew);			
        InitPost();
    }		

}
}
