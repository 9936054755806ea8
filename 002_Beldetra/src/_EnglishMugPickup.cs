/*
 * Integration scenario in which the player walks to the English mug's destination and interacts
 * with it. The mug must be picked up and parented, then unparented, against the right hand. Its
 * icon must then reach the currently selected inventory slot's transform.
 */
using UnityEngine;
using System.Collections;
using Beldetra.Story;
using Beldetra.Common;
using Beldetra.Demo;
using static IntegrationTest;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _EnglishMugPickup : _InsideImperialiseTestingComponent
{
    public override void OnStart()
    {
        base.OnStart();

        AddScenerio(_englishSteps.GivenIsOnUpperDeck(),
                    _englishSteps.GivenIsAtDestination(_englishMugSteps.GetGrabItem().ItemDestination),
                    _interactionWheelSteps.WhenPlayerInteractsWithCurrentItem(),
                    thePlayerPicksUpItem(),
                    _englishMugSteps.ThenIconIsAddedToInventory(_inventorySteps.GetItemSelected().transform));
    }

    private IEnumerator thePlayerPicksUpItem()
    {
        // The parenting check is started through ToCoroutine without being yielded, so it watches
        // the mug while the step waits only for the pick-up check.
        _englishMugSteps.ThenParentsAndUnparentsCorrectly(_englishSteps.GetRightHand().transform).ToCoroutine(this);
        yield return _englishSteps.ThenThePlayerPicksUpItem().ToCoroutine(this);
    }
}
