/*
 * Integration scenario in which the player goes to the destination from _gravSwitchSteps and
 * interacts with it. The interaction wheel must then be closed, with 3f given to that check.
 */
using static IntegrationTest;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _GravSwitch : _InsideImperialiseTestingComponent
{
    public override void OnStart()
    {
        base.OnStart();

        AddScenerio(_englishSteps.GivenIsOnUpperDeck(),
                    _englishSteps.GivenIsAtDestination((_gravSwitchSteps.GetItemDestination())),
                    _interactionWheelSteps.WhenPlayerInteractsWithCurrentItem(),
                    _interactionWheelSteps.ThenWheelShouldBeClosed(3f),
                    FailNotImpimented());
    }
}
