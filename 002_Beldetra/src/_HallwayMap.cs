/*
 * Integration scenario in which the player goes to the hallway map's destination and interacts
 * with it. The map camera must then be active.
 */
using static IntegrationTest;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _HallwayMap : _InsideImperialiseTestingComponent
{
    public override void OnStart()
    {
        base.OnStart();

        AddScenerio(_englishSteps.GivenIsOnUpperDeck(),
                    _englishSteps.GivenIsAtDestination(_hallwayMapSteps.GetItemDestination()),
                    _interactionWheelSteps.WhenPlayerInteractsWithCurrentItem(),
                    _hallwayMapSteps.ThenMapCameraIsActive());
    }
}
