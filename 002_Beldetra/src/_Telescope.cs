/*
 * Integration scenario: the player goes to the telescope's destination and interacts with it. The
 * player's telescope interaction is then checked together with the telescope turning.
 */
using System.Collections;
using static IntegrationTest;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _Telescope : _InsideImperialiseTestingComponent
{
    public override void OnStart()
    {
        base.OnStart();

        AddScenerio(_englishSteps.GivenIsOnUpperDeck(),
                    _englishSteps.GivenIsAtDestination(_telescopeSteps.GetItem().ItemDestination),
                    _interactionWheelSteps.WhenPlayerInteractsWithCurrentItem(),
                    thenThePlayerShouldInteractWithVacuum());
    }

    private IEnumerator thenThePlayerShouldInteractWithVacuum()
    {
        // The player's interaction check runs without being yielded; the step ends when the
        // turning check finishes.
        _englishSteps.ThenThePlayerInteractsWithTheTelescope().ToCoroutine(this);
        yield return _telescopeSteps.ThenTheTelescopeTurns().ToCoroutine(this);
    }
}
