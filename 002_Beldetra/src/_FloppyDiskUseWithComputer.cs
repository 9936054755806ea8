/*
 * Integration scenario in which the floppy disk is put in inventory and the player goes to the
 * computer's destination and uses it. The player's disk-use check must pass, and then the disk is
 * checked as declared used against the item-holding transform.
 */
using static IntegrationTest;
using UnityEngine;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _FloppyDiskUseWithComputer : _InsideImperialiseStandardItemTestingComponent
{
    public override void OnStart()
    {
        base.OnStart();

        AddScenerio( _englishSteps.GivenIsOnUpperDeck(),
                    _inventorySteps.GivenItemIsInInventory(_floppyDiskSteps.GetGrabItem()),
                    _englishSteps.GivenIsAtDestination(_computerSteps.GetItem().ItemDestination),
                    _interactionWheelSteps.WhenPlayerUsesCurrentItem(),
                    _englishSteps.ThenPlayerUsesFloppyDisk(),
                    _floppyDiskSteps.ThenItemIsDeclaredUsed(_itemHoldingSteps.GetItemHolding().transform));
    }
}
