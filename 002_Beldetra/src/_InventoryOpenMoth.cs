using Beldetra;
using LD10.Player;
using NuT.Setting;
using Calratec;
using Beldetra.DataStore;
using Beldetra.Effects;
using Beldetra.Player;
using Beldetra.Scene;
using Beldetra.Settings;
using Beldetra.Subtitles;
using Beldetra.Transport;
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

        // With nothing in the inventory, opening plays the moth animation and closes again on its
        // own.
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
