/*
 * Integration scenario: the player goes to the vacuum's destination and interacts with it. The
 * player's vacuum interaction is then checked together with the vacuum attacking the player.
 */
using System.Collections;
using UnityEngine;
using static IntegrationTest;

/// <summary>
/// Timeout(1000f) is given to this test beside its DynamicTest tag.
/// </summary>
[DynamicTest(_Scenarios.InsideImperialise_build),
        Timeout(1000f)]
public class _VacuumCleaner : _InsideImperialiseTestingComponent
{
    public override void OnStart()
    {
        base.OnStart();

        AddScenerio(_englishSteps.GivenIsOnUpperDeck(),
                    _englishSteps.GivenIsAtDestination(_vacuumSteps.GetItem().ItemDestination),
                    _interactionWheelSteps.WhenPlayerInteractsWithCurrentItem(),
                    thenThePlayerShouldInteractWithVacuum());
    }

    private IEnumerator thenThePlayerShouldInteractWithVacuum()
    {
        // Runs beside the attack check; only the attack check is yielded, so it decides when the
        // step completes.
        _englishSteps.ThenThePlayerInteractsWithTheVacuum().ToCoroutine(this);
        yield return _vacuumSteps.ThenTheVacuumAttacksThePlayer().ToCoroutine(this);
    }
}
