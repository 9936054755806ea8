/*
 * Integration test that moves the player forward with Run pressed and then held and expects
 * running, then releases Run while still moving and expects walking.
 */
using Beldetra;
using Calratec;
using Beldetra.Player;
using UnityEngine;

[IntegrationTest.DynamicTest("InsideImperialise_build")]
public class _PlayerCanRunAndSlowDown : _InsideImperialiseTestingComponent
{
    public _PlayerCanRunAndSlowDown() : base()
    {
    }


    public override void OnStart()
    {
        base.OnStart();
        // The Move vector (0,1) stays in every input string, so only the Run part changes: press,
        // hold, remove, then no Run at all.
        AddScenerio(
            //given
            _englishSteps.GivenIsOnUpperDeck(),
            _englishSteps.GivenIsRotatedToCamera(),
            //when
            _inputSteps.WhenInputsAre("(0,1) > Move & press > Run"),
            _inputSteps.WhenInputsAre("(0,1) > Move & hold > Run"),
            //then
            _englishSteps.ThenThePlayerRuns(),
            //when
            _inputSteps.WhenInputsAre("(0,1) > Move & remove > Run"),
            _inputSteps.WhenInputsAre("(0,1) > Move"),
            //then
            _englishSteps.ThenThePlayerWalks()
            );
    }
}
