/*
 * Integration test that puts the player in the cockpit with the full Aled mug in the inventory,
 * uses the current item, and expects the hand-mug animation.
 */
using Beldetra;
using Calratec;
using Beldetra.Player;
using UnityEngine;

[IntegrationTest.DynamicTest("InsideImperialise_build")]
public class _PlayerCanGiveAledMugToAled : _InsideImperialiseStandardItemTestingComponent
{
    public _PlayerCanGiveAledMugToAled()
    {
    }


    public override void OnStart()
    {
        base.OnStart();

        // Only the hand-mug animation is asserted, and the final waitForTestTime(28f) keeps the
        // scenario running after it.
        AddScenerio(
            //given 
            _englishSteps.GivenIsOnUpperDeck(),
            _englishSteps.GivenPlayerIsInCockpit(),
            _inventorySteps.GivenItemIsInInventory(_aledMugFullSteps.GetGrabItem()),
            //when
            _interactionWheelSteps.WhenPlayerUsesCurrentItem(),
            //then
            _englishSteps.ThenPlayerShouldPlayHandMugAnimation(),
            waitForTestTime(28f));
    }
}
