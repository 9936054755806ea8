/*
 * Integration scenario: the player picks up the controller item, and its icon must reach the
 * selected inventory slot. The player is then moved one unit along negative z and the scenario
 * waits one second. After that, the player is returned to the same destination, where the
 * interaction wheel must stay closed because the item is no longer there to interact with.
 */
using System.Collections;
using static IntegrationTest;
using UnityEngine;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _ItemCantBeRepickedUp : _InsideImperialiseTestingComponent
{
    public override void OnStart()
    {
        base.OnStart();

        AddScenerio(_englishSteps.GivenIsOnUpperDeck(),
                    _englishSteps.GivenIsAtDestination(_ControllerItemSteps.GetGrabItem().ItemDestination),
                    _interactionWheelSteps.WhenPlayerInteractsWithCurrentItem(),
                    thenPlayerPicksUpItem(),
                    _ControllerItemSteps.ThenIconIsAddedToInventory(_inventorySteps.GetItemSelected().transform),
                    _englishSteps.GivenValueIsAddedToPosition(new Vector3(0f, 0f, -1f)),
                    waitForSeconds(1f),
                    _englishSteps.GivenIsAtDestination(_ControllerItemSteps.GetGrabItem().ItemDestination),
                    _interactionWheelSteps.ThenWheelShouldBeClosed(3f));
    }

    private IEnumerator thenPlayerPicksUpItem()
    {
        // The parenting check runs beside the pick-up and is not waited on.
        _ControllerItemSteps.ThenParentsAndUnparentsCorrectly(_englishSteps.GetRightHand().transform).ToCoroutine(this);
        yield return _englishSteps.ThenThePlayerPicksUpItem().ToCoroutine(this);
    }
}
