/*
 * Integration test that fills the inventory with four mugs, opens it, selects slot 1 and presses
 * Select twice. It then expects the inventory to close into the equip animation with the Aled mug
 * active.
 */
using Beldetra;
using Calratec;
using Beldetra.Player;
using UnityEngine;

[IntegrationTest.DynamicTest("InsideImperialise_build")]
public class _InventoryPlayerCanEquipItem : _InsideImperialiseTestingComponent
{
    public _InventoryPlayerCanEquipItem() : base()
    {
    }

    public override void OnStart()
    {
        base.OnStart();

        // The Aled mug, added first, is the item expected at selection 1. The 0.1 s wait separates
        // the two Select presses, whereas the examine-menu test checks its menu after a single
        // press.
        AddScenerio(
        //given
        _englishSteps.GivenIsOnUpperDeck(),
        _inventorySteps.GivenItemIsInInventory(_aledMugSteps.GetGrabItem()),
        _inventorySteps.GivenItemIsInInventory(_englishMugFullSteps.GetGrabItem()),
        _inventorySteps.GivenItemIsInInventory(_englishMugSteps.GetGrabItem()),
        _inventorySteps.GivenItemIsInInventory(_aledMugFullSteps.GetGrabItem()),
        //when
        _inventorySteps.WhenPlayerOpensInventory(FakeInputer),
        //then
        _inventorySteps.ThenPlayerOpensInventoryInNormalMode(),
        _inventorySteps.GivenSelectionIs(1),
        _inputSteps.WhenInputsAre("press > Select"),
        waitForSeconds(.1f),
        _inputSteps.WhenInputsAre("press > Select"),
        _inventorySteps.ThenInventoryGoesToClosedEquipState(),
        _inventorySteps.ThenActiveItemEquals(_aledMugSteps.GetGrabItem())
        );
    }

}
