/*
 * Integration scenario in which the player holds the Aled mug from inventory, stands at the Gertea
 * destination and uses the item. It then checks that tea is made, that the empty mug is declared
 * used and that the full mug's icon enters the inventory. Last, it checks that the animator has
 * root motion again. The standard-item base dispatches InventoryOpened before these steps are
 * added.
 */
using System.Collections;
using static IntegrationTest;
using UnityEngine;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _AledMugUsedWithGertea : _InsideImperialiseStandardItemTestingComponent
{
    public override void OnStart()
    {
        base.OnStart();

        AddScenerio(_englishSteps.GivenIsOnUpperDeck(),
                    _inventorySteps.GivenItemIsInInventory(_aledMugSteps.GetGrabItem()),
                    _englishSteps.GivenIsAtDestination(_gerteaSteps.GetItem().ItemDestination),
                    _interactionWheelSteps.WhenPlayerUsesCurrentItem(),
                    thenTeaGetsMade(),
                    _itemHoldingSteps.ThenItemIsDeclaredUsed(_aledMugSteps.GetGrabItem()),
                    _inventorySteps.ThenItemWasAddedToInventory(_aledMugFullSteps.GetGrabItem().Icon, 5f),
                    _englishSteps.TheAnimatorHasRootMotion());
    }

    private IEnumerator thenTeaGetsMade()
    {
        // The mug-use check is handed off through ToCoroutine and not yielded, so it runs
        // alongside the step, which waits only for the Gertea check to finish.
        _englishSteps.ThenPlayerUsesMug().ToCoroutine(this);
        yield return _gerteaSteps.ThenGerteaMakesTea().ToCoroutine(this);
    }
}
