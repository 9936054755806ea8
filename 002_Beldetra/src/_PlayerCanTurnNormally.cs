/*
 * Integration test that rotates the player to the camera, sends a (0,-1) Move input and expects
 * the player to turn.
 */
using Beldetra;
using Calratec;
using Beldetra.Player;
using UnityEngine;

[IntegrationTest.DynamicTest("InsideImperialise_build")]
public class _PlayerCanTurnNormally : _InsideImperialiseTestingComponent
{
    public _PlayerCanTurnNormally() : base()
    {
    }

    public override void OnStart()
    {
        base.OnStart();

        AddScenerio(
            //given
            _englishSteps.GivenIsOnUpperDeck(),
            _englishSteps.GivenIsRotatedToCamera(),
            //when
            _inputSteps.WhenInputsAre("(0,-1) > Move"),
            //then
            _englishSteps.ThenThePlayerTurns());
    }

    /// <summary>
    /// Unity calls this every frame, and each call passes control to
    /// FakeInputer.UpdateUsingLastInputString.
    /// </summary>
    void Update()
    {
        FakeInputer.UpdateUsingLastInputString();
    }
}
