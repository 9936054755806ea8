/*
 * Integration test that starts the player walking forward in a background coroutine and waits for
 * walking to begin. It then stops that coroutine, stops the player, and expects walking to end.
 * The two local steps share storedCoroutine, so WhenPlayerWalksForward must run before
 * ThenThePlayerWalks.
 */
using Beldetra;
using System.Collections;
using System.Collections.Generic;
using Calratec;
using Beldetra.Player;
using UnityEngine;

[IntegrationTest.DynamicTest("InsideImperialise_build")]
public class _PlayerWalksAndStopsNormally : _InsideImperialiseTestingComponent
{
    UnityEngine.Coroutine storedCoroutine;
    public _PlayerWalksAndStopsNormally() : base()
    {
    }

    public override void OnStart()
    {
        base.OnStart();

        AddScenerio(
            //given
            _englishSteps.GivenIsOnUpperDeck(),
            WhenPlayerWalksForward(),
            ThenThePlayerWalks(),
            _englishSteps.WhenPlayerStopsMoving(),
            _englishSteps.ThenThePlayerStopsWalking()
        );
    }

    IEnumerator WhenPlayerWalksForward()
    {
        // Starts the walk on this component and returns after one frame, leaving the walk running
        // while later steps execute.
        storedCoroutine = _englishSteps.WhenPlayerWalksForward().ToCoroutine(this);
        yield return null;
    }
    IEnumerator ThenThePlayerWalks()
    {
        yield return _englishSteps.ThenThePlayerStartsWalking().ToCoroutine(this);
        // The walk is stopped only after walking has been observed, so it does not run on into the
        // stop steps.
        StopCoroutine(storedCoroutine);
    }

}
