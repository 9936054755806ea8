/*
 * Integration test that places the player one unit behind door 2B's off-link start and interacts
 * with the current item. After three seconds it expects the player to be back at that start
 * position.
 */
using Beldetra;
using Calratec;
using Beldetra.Player;
using UnityEngine;

[IntegrationTest.DynamicTest("InsideImperialise_build")]
public class _PlayerCanAutoMoveToItem : _InsideImperialiseTestingComponent
{
    public _PlayerCanAutoMoveToItem()
    {
    }


    public override void OnStart()
    {
        base.OnStart();

        // forward * -1 and startTransform.position are Vector3 values computed now, while OnStart
        // builds the scenario. Transform.forward has length 1, so the offset moves the player one
        // unit backwards.
        AddScenerio(
        //given
        _englishSteps.GivenIsOnUpperDeck(),
        _door2BSteps.GivenDoorIsNotInTutorialMode(),
        //given
        _englishSteps.GivenIsAtDestination(_door2BSteps.GetDoorItem().OffLink.startTransform),
        _englishSteps.GivenValueIsAddedToPosition(_door2BSteps.GetDoorItem().OffLink.startTransform.forward * -1),
        //when
        _interactionWheelSteps.WhenPlayerInteractsWithCurrentItem(),
        waitForSeconds(3),
        //then
        _englishSteps.ThenThePlayerIsAtPosition(_door2BSteps.GetDoorItem().OffLink.startTransform.position, "Door Start Position"));
    }
}
