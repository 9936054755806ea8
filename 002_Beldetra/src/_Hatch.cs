/*
 * Integration scenario in which the player is placed at the hatch item's destination and interacts
 * with it. The interaction wheel must then close, with 3f passed to the check.
 */
using static IntegrationTest;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _Hatch : _InsideImperialiseTestingComponent
{
    public override void OnStart()
    {
        base.OnStart();

        AddScenerio(_englishSteps.GivenIsOnUpperDeck(),
                    _englishSteps.GivenIsAtDestination((_hatchSteps.GetItem().ItemDestination)),
                    _interactionWheelSteps.WhenPlayerInteractsWithCurrentItem(),
                    _interactionWheelSteps.ThenWheelShouldBeClosed(3f),
                    FailNotImpimented());
    }
}
