/*
 * Integration test that hands the full English mug to Aled from the cockpit and expects the
 * hand-mug animation and Aled spitting out the tea. It then presses and releases Select three
 * times between later test-time marks.
 */
using Beldetra;
using Calratec;
using Beldetra.Player;
using UnityEngine;

[IntegrationTest.DynamicTest("InsideImperialise_build")]
public class _PlayerCanGiveEnglishMugToAled : _InsideImperialiseStandardItemTestingComponent
{
    public _PlayerCanGiveEnglishMugToAled()
    {
    }


    public override void OnStart()
    {
        base.OnStart();

        // The waitForTestTime arguments rise through 20, 40, 48, 67 and 110. Each Select press and
        // release follows the preceding wait, so the three presses come after the 40, 48 and 67
        // marks.
        AddScenerio(
            //given 
            _englishSteps.GivenIsOnUpperDeck(),
            _englishSteps.GivenPlayerIsInCockpit(),
            _inventorySteps.GivenItemIsInInventory(_englishMugFullSteps.GetGrabItem()),
            //when
            _interactionWheelSteps.WhenPlayerUsesCurrentItem(),
            //then
            _englishSteps.ThenPlayerShouldPlayHandMugAnimation(),
            waitForTestTime(20f),
            _aledSteps.ThenAledShouldSpitOutTea(),
            waitForTestTime(40f),
            _inputSteps.WhenInputsAre("press > Select & remove > Select"),
            waitForTestTime(48f),
            _inputSteps.WhenInputsAre("press > Select & remove > Select"),
            waitForTestTime(67f),
            _inputSteps.WhenInputsAre("press > Select & remove > Select"),
            waitForTestTime(110f));
    }
}
