/*
 * Integration test that places the player at the Aled mug's item destination, shifts it sideways,
 * interacts with the current item and expects the pick-up.
 */
using Beldetra;
using Calratec;
using Beldetra.Player;
using UnityEngine;

[IntegrationTest.DynamicTest("InsideImperialise_build")]
public class _PlayerCanSideStepFromCup : _InsideImperialiseTestingComponent
{
    public _PlayerCanSideStepFromCup()
    {
    }


    public override void OnStart()
    {
        base.OnStart();

        // The offset is (0.71, 0, -0.71) scaled by 0.79, about (0.561, 0, -0.561), a diagonal
        // shift of roughly 0.79 units in the XZ plane.
        AddScenerio(
            //given
            _englishSteps.GivenIsOnUpperDeck(),
            _englishSteps.GivenIsAtDestination(_aledMugSteps.GetGrabItem().ItemDestination),
            _englishSteps.GivenValueIsAddedToPosition(new Vector3(.71f, 0, -.71f) * .79f),
            //when
            _interactionWheelSteps.WhenPlayerInteractsWithCurrentItem(),
            //then
            _englishSteps.ThenThePlayerPicksUpItem()
            );
    }
}
