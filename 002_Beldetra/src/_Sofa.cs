/*
 * Integration scenario: the player goes to the sofa's destination and interacts with it, and must
 * then sit on the sofa.
 */
using static IntegrationTest;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _Sofa : _InsideImperialiseTestingComponent
{
    public override void OnStart()
    {
        base.OnStart();
        AddScenerio(_englishSteps.GivenIsOnUpperDeck(),
                    _englishSteps.GivenIsAtDestination(_sofaSteps.GetItem().ItemDestination),
                    _interactionWheelSteps.WhenPlayerInteractsWithCurrentItem(),
                    _englishSteps.ThenPlayerSitsOnSofa());
    }
}
