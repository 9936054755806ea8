/*
 * Integration scenario: the player at the computer's destination presses and holds Select, is
 * moved to a fixed point away from the item, and then looks at the current item while Select is
 * still held.
 */
using static IntegrationTest;
using UnityEngine;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _RECURSION_AButtonDisappearsCorrectlyWhenMovingAwayFromItemAndLookAt : _InsideImperialiseTestingComponent
{
    public override void OnStart()
    {
        base.OnStart();
        Vector3 firstPosition = new Vector3(0.84f, 0f, 1.5f);

        // The offset firstPosition minus the destination position takes the player from the
        // destination to firstPosition; for example, a destination of (1,0,1) gives (-0.16,0,0.5).
        AddScenerio(_englishSteps.GivenIsOnUpperDeck(),
                    _englishSteps.GivenIsAtDestination(_computerSteps.GetItem().ItemDestination),
                    waitForSeconds(0.1f),
                    _inputSteps.WhenInputsAre("press > Select & hold > Select"),
                    _englishSteps.GivenValueIsAddedToPosition(firstPosition - _computerSteps.GetItem().ItemDestination.position), // move english away from interactable object
                    _interactionWheelSteps.WhenPlayerLooksAtCurrentItem(),
                    FailNotImpimented());
    }
}
