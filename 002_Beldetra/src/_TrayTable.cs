/*
 * Integration scenario: the player goes to the tray table's destination and interacts with it. The
 * player's tray table interaction is checked, and alongside it the check that the tray table gets
 * stowed.
 */
using System.Collections;
using static IntegrationTest;

[DynamicTest(_Scenarios.InsideImperialise_build)]
public class _TrayTable : _InsideImperialiseTestingComponent
{
    public override void OnStart()
    {
        base.OnStart();
        AddScenerio(_englishSteps.GivenIsOnUpperDeck(),
                    _englishSteps.GivenIsAtDestination(_trayTableSteps.GetItem().ItemDestination),
                    _interactionWheelSteps.WhenPlayerInteractsWithCurrentItem(),
                    thenThePlayerShouldInteractWithVacuum());
    }

    private IEnumerator thenThePlayerShouldInteractWithVacuum()
    {
        // Started without yield, so it overlaps the tray table check that the step actually waits
        // on.
        _englishSteps.ThenThePlayerInteractsWithTheTrayTable().ToCoroutine(this);
        yield return _trayTableSteps.ThenTheTrayTableGetsStode().ToCoroutine(this);
    }
}
