/*
 * Integration scenario chaining two item uses. First, the Aled mug is used at Gertea: tea is made,
 * the mug is declared used, the full mug's icon is added and root motion must return. The floppy
 * disk is then put in inventory, made the active item and used at the computer. After two seconds,
 * the Aled mug must not be a child of the right hand, which shows that using the disk did not
 * bring the mug back into the hand. The standard-item base dispatches InventoryOpened first.
 */
using System.Collections;
using static IntegrationTest;
using UnityEngine;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _RECURSION_MugFloppyDiskBugDoesntHappen : _InsideImperialiseStandardItemTestingComponent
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
                    _englishSteps.TheAnimatorHasRootMotion(),
                    _inventorySteps.GivenItemIsInInventory(_floppyDiskSteps.GetGrabItem()),
                    _inventorySteps.GivenItemIsActive(_floppyDiskSteps.GetGrabItem()),
                    _englishSteps.GivenIsAtDestination(_computerSteps.GetItem().ItemDestination),
                    _interactionWheelSteps.WhenPlayerUsesCurrentItem(),
                    waitForSeconds(2f),
                    _aledMugSteps.ThenItemIsNotChildOf(_englishSteps.GetRightHand().transform));
    }

    private IEnumerator thenTeaGetsMade()
    {
        // Runs alongside the Gertea check; only the Gertea check is yielded on.
        _englishSteps.ThenPlayerUsesMug().ToCoroutine(this);
        yield return _gerteaSteps.ThenGerteaMakesTea().ToCoroutine(this);
    }
}
