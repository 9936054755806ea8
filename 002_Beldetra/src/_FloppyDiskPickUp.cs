/*
 * Integration scenario in which the player goes to the floppy disk's destination and interacts
 * with it. The disk must be parented to the right hand and then unparented while the pick-up runs.
 * Its icon must then appear at the selected inventory slot.
 */
using System.Collections;
using static IntegrationTest;
using UnityEngine;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _FloppyDiskPickUp : _InsideImperialiseTestingComponent
{
    public override void OnStart()
    {
        base.OnStart();

        AddScenerio(_englishSteps.GivenIsOnUpperDeck(),
                    _englishSteps.GivenIsAtDestination(_floppyDiskSteps.GetGrabItem().ItemDestination),
                    _interactionWheelSteps.WhenPlayerInteractsWithCurrentItem(),
                    thenPlayerPicksUpItem(),
                    _floppyDiskSteps.ThenIconIsAddedToInventory(_inventorySteps.GetItemSelected().transform));
    }

    private IEnumerator thenPlayerPicksUpItem()
    {
        // Runs beside the pick-up check rather than before it, since parenting happens during the
        // pick-up animation that the yielded step waits on.
        _floppyDiskSteps.ThenParentsAndUnparentsCorrectly(_englishSteps.GetRightHand().transform).ToCoroutine(this);
        yield return _englishSteps.ThenThePlayerPicksUpItem().ToCoroutine(this);
    }
}
