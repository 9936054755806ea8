using static IntegrationTest;
using UnityEngine;
using System.Collections;

/// <summary>
/// Picks up the mug from its destination, checking meanwhile that it is parented to the right hand,
/// then that its icon reaches the selected inventory slot.
/// </summary>
[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _AledMugPickup : _InsideImperialiseTestingComponent
{
    public override void OnStart()
    {
        base.OnStart();

        AddScenerio(_englishSteps.GivenIsOnUpperDeck(),
                    _englishSteps.GivenIsAtDestination(_aledMugSteps.GetItem().ItemDestination),
                    _interactionWheelSteps.WhenPlayerInteractsWithCurrentItem(),
                    thePlayerPicksUpItem(),
                    _aledMugSteps.ThenIconIsAddedToInventory(_inventorySteps.GetItemSelected().transform));
    }

    /// <summary>
    /// The parenting check runs alongside the pickup; only the pickup step is awaited.
    /// </summary>
    private IEnumerator thePlayerPicksUpItem()
    {
        _aledMugSteps.ThenParentsAndUnparentsCorrectly(_englishSteps.GetRightHand().transform).ToCoroutine(this);
        yield return _englishSteps.ThenThePlayerPicksUpItem().ToCoroutine(this);
    }
}
