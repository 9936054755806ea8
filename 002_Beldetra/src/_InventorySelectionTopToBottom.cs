/*
 * Integration test with four mugs in the inventory: from selection 4, moving up is expected to
 * leave state 4 and enter state 1.
 */
using Beldetra;
using Calratec;
using Beldetra.Player;
using UnityEngine;

[IntegrationTest.DynamicTest("InsideImperialise_build")]
public class _InventorySelectionTopToBottom : _InsideImperialiseTestingComponent
{
    public _InventorySelectionTopToBottom() : base()
    {
    }

    public override void OnStart()
    {
        base.OnStart();

        // With four mugs added, 4 is the highest selection in use, and moving up from it is
        // expected to enter Selection_Select1 rather than a higher state.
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
        _inventorySteps.WhenPlayerMovesSelectionUp(),
        _inventorySteps.ThenSelectionShouldExit(4),
        _inventorySteps.ThenSelectionShouldEnter(1));
    }
}
