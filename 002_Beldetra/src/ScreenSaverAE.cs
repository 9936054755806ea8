/*
 * Sets up timed events for the player's computer state: a sound plays at the start and the desktop
 * is shown at 0.26. Showing the desktop starts a 30 s timer as a coroutine on the desktop object;
 * when it runs out, the desktop is hidden again.
 */
using System.Collections;
using UnityEngine;

public class ScreenSaverAE : Beldetra.Common.AnimationEventHandler
{
    OS95Id _desktop;
    ComputerSFXId _sfx;

    OS95Id desktop
    {
        get
        {
            if(_desktop == null)
            {
                _desktop = Beldetra.Common.Finder.FindId<OS95Id>();
            }

            return _desktop;
        }
    }

    ComputerSFXId ComputerSFX
    {
        get
        {
            if(_sfx == null)
            {
                _sfx = Beldetra.Common.Finder.FindId<ComputerSFXId>();
            }

            return _sfx;
        }
    }

    [Inject]
    public Beldetra.Player.Move.IPlayerMoveMono thePlayer { get; set; }

    float time;

    public void ShowDesktop()
    {
        desktop.gameObject.SetActive(true);
        // Stopping the desktop's coroutines first makes a repeat call restart the 30 s countdown
        // instead of running two. This stops every coroutine on that object.
        desktop.StopAllCoroutines();
        desktop.StartCoroutine(ScreensaverAfterTime());
    }

    IEnumerator ScreensaverAfterTime()
    {
        time = 0f;
        while(time < 30f)
        {
            time += Time.deltaTime;
            yield return null;
        }
        ShowScreensaver();
    }

    public void ShowScreensaver()
    {
        desktop.gameObject.SetActive(false);
    }

    public void PlaySFX()
    {
        ComputerSFX.Sfx.Play();
    }

    public override void Init()
    {
        SetLayer(0);
        SetAnimator(thePlayer.TheUnityAnimator);
        SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_Computer);

        Add(0f, PlaySFX);
        Add(0.26f, ShowDesktop);

        SetType(EventType.Continous);
        InitPost();
    }


}
