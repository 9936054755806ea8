/*
 * Integration test that opens a four-mug inventory, sets selection 4, presses Select once and
 * expects the examine menu to be active.
 */
using Beldetra;
using Calratec;
using Beldetra.Player;
using UnityEngine;

[IntegrationTest.DynamicTest("InsideImperialise_build")]
public class _InventorySubContextMenuActivate : _InsideImperialiseTestingComponent
{
    public _InventorySubContextMenuActivate() : base()
    {
    }

    public override void OnStart()
    {
        base.OnStart();

        // The menu is checked straight after the single Select press with no wait between, and
        // ThenExamineMenuShows looks only at the menu's activeSelf.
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
        _inventorySteps.GivenSelectionIs(4),
        _inputSteps.WhenInputsAre("press > Select"),
        _inventorySteps.ThenExamineMenuShows());
    }
}
