/*
 * Integration test that puts the Aled mug in the inventory, opens it with fake input, and expects
 * normal mode and then the item-name display showing that mug's DisplayName.
 */
using Beldetra;
using Calratec;
using Beldetra.Player;
using UnityEngine;

[IntegrationTest.DynamicTest("InsideImperialise_build")]
public class _InventoryItemDisplayDisplaysItemName : _InsideImperialiseStandardItemTestingComponent
{
    public _InventoryItemDisplayDisplaysItemName() : base()
    {
    }

    public override void OnStart()
    {
        base.OnStart();

        // The grab item and its DisplayName are read here, when OnStart builds the scenario,
        // before any step has run.
        AddScenerio(
            //given
            _englishSteps.GivenIsOnUpperDeck(),
            _inventorySteps.GivenItemIsInInventory(_aledMugSteps.GetGrabItem()),
        //when
        _inventorySteps.WhenPlayerOpensInventory(FakeInputer),
        //then
        _inventorySteps.ThenPlayerOpensInventoryInNormalMode(),
        _itemNameDisplaySteps.ThenDisplayShouldBe(_aledMugSteps.GetGrabItem().DisplayName));
    }

}
