using static IntegrationTest;
using UnityEngine;

/// <summary>
/// Picks up the mug from its destination, then checks it is parented to the right hand and its icon
/// reaches the selected inventory slot.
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
                    _aledMugSteps.ThenParentsAndUnparentsCorrectly(_englishSteps.GetRightHand().transform),
                    _englishSteps.ThenThePlayerPicksUpItem(),
                    _aledMugSteps.ThenIconIsAddedToInventory(_inventorySteps.GetItemSelected().transform));
    }
}
