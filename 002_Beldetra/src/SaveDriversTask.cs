/*
 * Coroutine for a time-skip cut. It shows a black screen for 5 s, then text and the time-passing
 * audio snapshot for 4 s. Next it sets the player to sleeping idle and hides the text for 1 s,
 * then returns the audio to normal for 3 s. Finally it clears the screen, stops copying and waits
 * 4 s more, about 17 s in all. The screen objects are found once and cached in static fields.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Audio;

public class SaveDriversTask
{
    static SomeTimeLaterId _someTimeLater;
    static OS95Id _os;
    static SomeTimeLaterId SomeTimeLater
    {
        get
        {
            if(_someTimeLater == null)
            {
                _someTimeLater = Beldetra.Common.Finder.FindId<SomeTimeLaterId>();
            }

            return _someTimeLater;
        }
    }

    static OS95Id pcScreen
    {
        get
        {
            if(_os == null)
            {
                _os = Beldetra.Common.Finder.FindId<OS95Id>();
            }

            return _os;
        }
    }

    public static IEnumerator SaveDrivers()
    {
        SomeTimeLater.ShowBlackScreen();
        // Each wait sums Time.deltaTime, so it follows scaled game time.
        for(float t = 0; t < 5f; t += Time.deltaTime)
        {
            yield return null;
        }

        SomeTimeLater.ShowText();
        SomeTimeLater.SomeTimeLater();
        for(float t = 0; t < 4.0f; t += Time.deltaTime)
        {
            yield return null;
        }

        Beldetra.Common.Finder.FindMe<Beldetra.Player.Move.PlayerMoveMono>().TheAnimator.Play("idleSleeping");
        SomeTimeLater.HideText();
        for(float t = 0; t < 1f; t += Time.deltaTime)
        {
            yield return null;
        }


        SomeTimeLater.GoToNormal();
        for(float t = 0; t < 3.0f; t += Time.deltaTime)
        {
            yield return null;
        }

        SomeTimeLater.HideBlackScreen();
        pcScreen.Copying = false;
        for(float t = 0; t < 4.0f; t += Time.deltaTime)
        {
            yield return null;
        }

        yield break;
    }
}
