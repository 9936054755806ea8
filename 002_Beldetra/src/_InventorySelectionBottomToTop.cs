/*
 * Integration test with four mugs in the inventory: from selection 1, moving down is expected to
 * leave state 1 and enter state 4, wrapping from the first slot to the last.
 */
using Beldetra;
using Calratec;
using Beldetra.Player;
using UnityEngine;

[IntegrationTest.DynamicTest("InsideImperialise_build")]
public class _InventorySelectionBottomToTop : _InsideImperialiseTestingComponent
{
    public _InventorySelectionBottomToTop() : base()
    {
    }

    public override void OnStart()
    {
        base.OnStart();

        // GivenSelectionIs(1) sets slot index 0 and waits for Selection_Select1 before the move,
        // so the exit check that follows starts from a known state.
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
        _inventorySteps.WhenPlayerMovesSelectionDown(),
        _inventorySteps.ThenSelectionShouldExit(1),
        _inventorySteps.ThenSelectionShouldEnter(4));
    }

}
