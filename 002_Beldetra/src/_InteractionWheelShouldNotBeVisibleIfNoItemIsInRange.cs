/*
 * Integration scenario in which the player starts at the computer's destination and then receives
 * a move input of (0,-1). With no item in range afterwards, the interaction wheel must be closed
 * within the check given 3f.
 */
using static IntegrationTest;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _InteractionWheelShouldNotBeVisibleIfNoItemIsInRange : _InsideImperialiseTestingComponent
{
    public override void OnStart()
    {
        base.OnStart();

        AddScenerio(_englishSteps.GivenIsOnUpperDeck(),
                    _englishSteps.GivenIsAtDestination(_computerSteps.GetItem().ItemDestination),
                    _inputSteps.WhenInputsAre("(0,-1) > Move"),
                    _interactionWheelSteps.ThenWheelShouldBeClosed(3f));
    }

    /// <summary>
    /// Each frame, the last input string is reapplied, so that the move given by WhenInputsAre
    /// keeps acting over many frames.
    /// </summary>
    private void Update() { FakeInputer.UpdateUsingLastInputString(); }
}
