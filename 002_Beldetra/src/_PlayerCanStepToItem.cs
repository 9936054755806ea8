/*
 * Integration test that places the player one unit in front of door A's off-link start and
 * interacts with it. After two seconds it expects the player at that start position.
 */
using Beldetra;
using Calratec;
using Beldetra.Player;
using UnityEngine;

[IntegrationTest.DynamicTest("InsideImperialise_build")]
public class _PlayerCanStepToItem : _InsideImperialiseTestingComponent
{

    public _PlayerCanStepToItem()
    {

    }

    public override void OnStart()
    {
        base.OnStart();

        // The offset runs along forward, the opposite of the backward offset in the auto-move
        // test. Like the target position, it is computed as a Vector3 when the scenario is built.
        AddScenerio(
        //given
        _englishSteps.GivenIsOnUpperDeck(),
        _doorASteps.GivenDoorIsNotInTutorialMode(),
        //given
        _englishSteps.GivenIsAtDestination(_doorASteps.GetDoorItem().OffLink.startTransform),
        _englishSteps.GivenValueIsAddedToPosition(_doorASteps.GetDoorItem().OffLink.startTransform.forward),
        //when
        _interactionWheelSteps.WhenPlayerInteractsWithCurrentItem(),
        waitForSeconds(2),
        //then
        _englishSteps.ThenThePlayerIsAtPosition(_doorASteps.GetDoorItem().OffLink.startTransform.position, "Door Start Position"));
    }
}
