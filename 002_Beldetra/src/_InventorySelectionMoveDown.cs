/*
 * Integration test with four mugs in the inventory: from selection 2, moving down is expected to
 * leave state 2 and enter state 1.
 */
using Beldetra;
using Calratec;
using Beldetra.Player;
using UnityEngine;

[IntegrationTest.DynamicTest("InsideImperialise_build")]
public class _InventorySelectionMoveDown : _InsideImperialiseTestingComponent
{
    public _InventorySelectionMoveDown() : base()
    {
    }


    public override void OnStart()
    {
        base.OnStart();

        // Here down goes to the lower number, 2 to 1, the same direction as the 1 to 4 wrap in the
        // bottom-to-top test. The selection is confirmed as entered before the move.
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
        _inventorySteps.GivenSelectionIs(2),
        _inventorySteps.WhenPlayerMovesSelectionDown(),
        _inventorySteps.ThenSelectionShouldExit(2),
        _inventorySteps.ThenSelectionShouldEnter(1));
    }

}
