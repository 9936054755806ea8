/*
 * Integration scenario: the player sits on the sofa, and the test time is waited for with 14f.
 * Cancel is then pressed and removed, after which the player must stand up from the sofa.
 */
using static IntegrationTest;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _SofaPlayerCanGetUp : _InsideImperialiseTestingComponent
{
    public override void OnStart()
    {
        base.OnStart();

        AddScenerio(_englishSteps.GivenIsOnUpperDeck(),
                    _englishSteps.GivenIsAtDestination(_sofaSteps.GetItem().ItemDestination),
                    _interactionWheelSteps.WhenPlayerInteractsWithCurrentItem(),
                    _englishSteps.ThenPlayerSitsOnSofa(),
                    waitForTestTime(14f),
                    _inputSteps.WhenInputsAre("press > Cancel & remove > Cancel"),
                    _englishSteps.ThenPlayerStandsFromSofa());
    }
}
