/*
 * Integration test that advances the story, puts the player one unit in front of door A's off-link
 * start, and runs toward the lower left. It interacts with the door mid-run and expects the player
 * to walk through it. Update hands input to FakeInputer every frame, and the scenario ends with an
 * empty input string.
 */
using Beldetra;
using Calratec;
using Beldetra.Player;
using Beldetra.Story;
using UnityEngine;

[IntegrationTest.DynamicTest("InsideImperialise_build")]
public class _StepWhileRunningAtObject : _InsideImperialiseTestingComponent
{
    /// <summary>
    /// OnStart dispatches on this property without a check, so it must be set before OnStart runs.
    /// </summary>
    [Inject]
    public ProgressStorySignal _storySignal { get; set; }

    public _StepWhileRunningAtObject() : base()
    {
    }

    public override void OnStart()
    {
        base.OnStart();
        // Dispatched at start, before the scenario is assembled.
        _storySignal.Dispatch(StoryStates.LeaveCockpit);

        // (-1, -0.5) has length √1.25 ≈ 1.118, so the normalised vector is about (-0.894, -0.447).
        // Its floats are concatenated into each Move input string.
        var directionVector = new Vector2(-1, -.5f).normalized;
        // Run is pressed and then held along the same direction, and held again right after the
        // interaction so the run carries on into the door.
        AddScenerio(
            //given
            _englishSteps.GivenIsOnUpperDeck(),
            _doorASteps.GivenDoorIsNotInTutorialMode(),
            _englishSteps.GivenIsAtDestination(_doorASteps.GetDoorItem().OffLink.startTransform),
            _englishSteps.GivenValueIsAddedToPosition(_doorASteps.GetDoorItem().OffLink.startTransform.forward),
            //when
            _inputSteps.WhenInputsAre("(" + directionVector.x + "," + directionVector.y + ") > Move & press > Run"),
            _inputSteps.WhenInputsAre("(" + directionVector.x + "," + directionVector.y + ") > Move & hold > Run"),
            waitForTestTime(3),
            _interactionWheelSteps.WhenPlayerInteractsWithCurrentItem(),
            //and
            _inputSteps.WhenInputsAre("(" + directionVector.x + "," + directionVector.y + ") > Move & hold > Run"),
            waitForSeconds(2),
            //then
            _englishSteps.ThenThePlayerWalksThroughTheDoor(),
            _inputSteps.WhenInputsAre(string.Empty)
            );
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
