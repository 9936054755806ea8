/*
 * Builds the door-opening scenarios shared by the door tests. For one door, InitTest adds two
 * scenarios, one approaching from the door's start transform and one from its end transform. Each
 * scenario puts the player at that side, interacts, and lets the walk-through run while it waits
 * on the door opening and closing. After a short pause, it checks where the player stopped.
 */
using System.Collections;
using UnityEngine;
using System;
using Beldetra.Story;

public class _OpenDoorTestingComponent : _InsideImperialiseTestingComponent {

    public void InitTest<T,U>(DoorSteps<T,U> doorSteps) where T : DoorItemId<U> where U : DoorItem
    {
        // Two scenarios are added, so each door is crossed in both directions; the same doorSteps
        // serve both.
        AddScenerio(scenarioPlayerCanOpenDoor(doorSteps, doorSteps.GetStartTransform()));
        AddScenerio(scenarioPlayerCanOpenDoor(doorSteps, doorSteps.GetEndTransform()));
    }

    private IEnumerator[] scenarioPlayerCanOpenDoor<T,U>(DoorSteps<T,U> doorSteps, Transform doorFinalPosition) where T : DoorItemId<U> where U : DoorItem
    {
        // The steps run in array order. The two Action entries become single-run coroutines, so
        // that plain method calls can sit in the sequence.
        return new IEnumerator[] {  _englishSteps.GivenIsOnUpperDeck(),
                                    doorSteps.GivenDoorIsNotInTutorialMode(),
                                    _englishSteps.GivenIsAtDestination(doorFinalPosition),
                                    _interactionWheelSteps.WhenPlayerInteractsWithCurrentItem(),
                                    (new Action( () => {
                                            // The walk-through check is started and not awaited,
                                            // so the next entry, the door open-and-close check,
                                            // runs while the player walks.
                                            _englishSteps.ThenThePlayerWalksThroughTheDoor().ToCoroutine(this);
                                        } ) ).ToOnceCoroutine(),
                                    doorSteps.ThenTheDoorShouldOpenAndClose(),
                                    waitForSeconds(0.1f),
                                    (new Action( () =>
                                        {
                                            thenThePlayerShouldStopNearFinalPosition(doorSteps, doorFinalPosition);
                                        } ) ).ToOnceCoroutine()
                                 };
    }

    private void thenThePlayerShouldStopNearFinalPosition<T,U>(DoorSteps<T,U> doorSteps, Transform doorFinalPosition) where T : DoorItemId<U> where U : DoorItem {
        // Both positions are derived from the transform that the scenario started at, so the same
        // check works for either direction.
        Vector3 doorStartPosition = doorSteps.GetStartPositionFromFinal(doorFinalPosition);
        Vector3 doorEndPosition = doorSteps.GetEndPositionFromFinal(doorFinalPosition);

        _englishSteps.ThenThePlayerIsNotAtPosition(doorStartPosition, "Door Start Position");
        _englishSteps.ThenThePlayerIsNotAtPosition(doorEndPosition, "Door End Position");

        // The player must not be exactly at either position and must end nearer doorStartPosition
        // than doorEndPosition.
        _englishSteps.ThenThePlayerIsCloserToFirstPosition(doorStartPosition, doorEndPosition);
    }
}
