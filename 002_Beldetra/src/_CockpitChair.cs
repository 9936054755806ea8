/*
 * Integration scenario: the player is placed at the cockpit chair's destination and interacts,
 * then must sit down in the chair. Afterwards, the interaction wheel must offer the item from
 * _aledSteps.
 */
using static IntegrationTest;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _CockpitChair : _InsideImperialiseTestingComponent
{
    public override void OnStart()
    {
        base.OnStart();

        AddScenerio(_englishSteps.GivenIsOnUpperDeck(),
                    _englishSteps.GivenIsAtDestination(_cockpitChairSteps.GetItemDestination()),
                    _interactionWheelSteps.WhenPlayerInteractsWithCurrentItem(),
                    _englishSteps.ThenThePlayerSitsDownInCockpitChair(),
                    _interactionWheelSteps.ThenWheelHasItem(_aledSteps.GetItem()));
    }
}
