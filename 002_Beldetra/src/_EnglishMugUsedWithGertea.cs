/*
 * Integration scenario in which the player holds the English mug from inventory and uses it at the
 * Gertea destination. The mug-use check and the tea-making check run together. The empty mug must
 * then be declared used, and the full mug's icon must be added to the inventory. The standard-item
 * base dispatches InventoryOpened first.
 */
using System.Collections;
using static IntegrationTest;
using UnityEngine;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _EnglishMugUsedWithGertea : _InsideImperialiseStandardItemTestingComponent
{
    public override void OnStart()
    {
        base.OnStart();

        AddScenerio(_englishSteps.GivenIsOnUpperDeck(),
                    _inventorySteps.GivenItemIsInInventory(_englishMugSteps.GetGrabItem()),
                    _englishSteps.GivenIsAtDestination(_gerteaSteps.GetItem().ItemDestination),
                    _interactionWheelSteps.WhenPlayerUsesCurrentItem(),
                    thenTeaGetsMade(),
                    _itemHoldingSteps.ThenItemIsDeclaredUsed(_englishMugSteps.GetGrabItem()),
                    _inventorySteps.ThenItemWasAddedToInventory(_englishMugFullSteps.GetGrabItem().Icon, 5f));
    }

    private IEnumerator thenTeaGetsMade()
    {
        // Started without yield so the mug-use check overlaps the Gertea check, which alone
        // decides when the step ends.
        _englishSteps.ThenPlayerUsesMug().ToCoroutine(this);
        yield return _gerteaSteps.ThenGerteaMakesTea().ToCoroutine(this);
    }
}
