/*
 * Integration test with four mugs in the inventory: from selection 1, moving up is expected to
 * leave state 1 and enter state 2.
 */
using Beldetra;
using Calratec;
using Beldetra.Player;
using UnityEngine;

[IntegrationTest.DynamicTest("InsideImperialise_build")]
public class _InventorySelectionMoveUp : _InsideImperialiseTestingComponent
{
    public _InventorySelectionMoveUp() : base()
    {
    }

    public override void OnStart()
    {
        base.OnStart();

        // Here up goes to the higher number, 1 to 2, while the top-to-bottom test covers moving up
        // from 4 and wrapping to 1.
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
        _inventorySteps.WhenPlayerMovesSelectionUp(),
        _inventorySteps.ThenSelectionShouldExit(1),
        _inventorySteps.ThenSelectionShouldEnter(2));
    }

}
