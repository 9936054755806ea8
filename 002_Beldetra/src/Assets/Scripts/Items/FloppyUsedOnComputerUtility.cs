/*
 * Moves the floppy disk into and out of the computer's drive. Eject and Insert both reparent the
 * disk under the drive pivot and fire a trigger on that pivot's animator. Insert also subscribes
 * OnFinishInsert to the exit of the drive's BaseLayer_In state. That handler removes the disk from
 * the player, tells the drive it holds a floppy and unsubscribes.
 */
using Assets.Scripts.Items;
using Calratec;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.ItemCollector;
using UnityEngine;
using Calratec.InputTest;

namespace Assets.Scripts.Items
{
public class FloppyUsedOnComputerUtility
{
    private GrabbableItem UsedFloppy;
    private FloppyDisk _floppy;

    public FloppyUsedOnComputerUtility(FloppyDisk floppy)
    {
        _floppy = floppy;
    }	

    void ReparentFloppyToDrive()
    {	
        _floppy.TheId.transform.parent = Finder.FindId<FloppyDrivePivotId>().transform;
        // Zeroing the active pivot and the id's local transform puts the disk exactly at the drive
        // pivot.
        _floppy.PivotArea.TheActivePivot.ZeroOutLocal();
        _floppy.TheId.transform.ZeroOutLocal();
        _floppy.TheId.gameObject.SetActive(true);
    }

    public void Eject()
    {
        ReparentFloppyToDrive();
        Animator theFloppyDriveAnimator = Finder.FindId<FloppyDrivePivotId>().GetComponent<Animator>();
        // The trigger is reset before it is set, which clears any pending value first.
        theFloppyDriveAnimator.ResetTrigger("EjectDisk");
        theFloppyDriveAnimator.SetTrigger("EjectDisk");
    }

    [Inject]
    public InteractionWheelSignals TheInteractionWheelSignals { get; set; }

    public void Insert()
    {
        // The pivot goes back to the item first, so the reparenting and zeroing apply to the whole
        // disk.
        _floppy.ReturnPivotToItem();			
        ReparentFloppyToDrive();
        FloppyDriveItemId driver = Finder.FindId<FloppyDriveItemId>();
        Animator theFloppyDriveAnimator = Finder.FindId<FloppyDrivePivotId>().GetComponent<Animator>();
        theFloppyDriveAnimator.ResetTrigger("InsertDisk");
        theFloppyDriveAnimator.SetTrigger("InsertDisk");

        // Records the disk so that OnFinishInsert has something to act on.
        UsedFloppy = _floppy;
        driver.GenericItem.TheAnimatorSignals.BaseLayer_In.OnExit.AddListener(OnFinishInsert);
    }

    [Inject]
    public PlayerItemCollectorSignals ItemCollector { get; set; }

    public void OnFinishInsert()
    {
        // Does nothing until Insert has recorded a disk.
        if (UsedFloppy != null)
        {
            UsedFloppy.ReturnItemToHolding(false);
            // The disk is marked Removed and dropped from the item collector because it now lives
            // in the drive.
            UsedFloppy.TheState = StandardItem.ItemState.Removed;			
            ItemCollector.RemoveItem.Dispatch(UsedFloppy.ItemCollider);			
            TheInventorySignals.PlayUseActiveItemAnimation.Dispatch();	

            FloppyDriveItemId driver = Finder.FindId<FloppyDriveItemId>();

            ((FloppyDriveItem)driver.Item).InsertFloppy();

            // Unsubscribes so that later exits from the drive's In state do not repeat the insert.
            driver.GenericItem.TheAnimatorSignals.BaseLayer_In.OnExit.RemoveListener(OnFinishInsert);			
        }		
    }

    [Inject]
    public InventorySignals TheInventorySignals { get; set; }
}

}
