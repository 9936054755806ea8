/*
 * Integration test that opens the inventory with no item added beforehand and expects the moth
 * open state to be entered and then left.
 */
using Beldetra;
using Calratec;
using Beldetra.Player;
using UnityEngine;

[IntegrationTest.DynamicTest("InsideImperialise_build")]
public class _InventoryOpenMoth : _InsideImperialiseTestingComponent
{
    public _InventoryOpenMoth() : base()
    {
    }

    public override void OnStart()
    {
        base.OnStart();

        AddScenerio(
        //given
        _englishSteps.GivenIsOnUpperDeck(),
        //when
        _inventorySteps.WhenPlayerOpensInventory(FakeInputer),
        //then
        _inventorySteps.ThenPlayerOpensInventoryInMothMode()
        );
    }

}
