/*
 * Integration scenario: the paper clip is put in inventory, and the player goes to the computer's
 * destination and uses the current item, then the test time is waited for with 10f. The
 * standard-item base dispatches InventoryOpened first.
 */
using static IntegrationTest;
using UnityEngine;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _PaperClipUsedOnComputer : _InsideImperialiseStandardItemTestingComponent
{
    public override void OnStart()
    {
        base.OnStart();

        AddScenerio(_englishSteps.GivenIsOnUpperDeck(),
                    _inventorySteps.GivenItemIsInInventory(_paperClipSteps.GetGrabItem()),
                    _englishSteps.GivenIsAtDestination(_computerSteps.GetItem().ItemDestination),
                    _interactionWheelSteps.WhenPlayerUsesCurrentItem(),
                    waitForTestTime(10f),
                    FailNotImpimented());
    }
}
