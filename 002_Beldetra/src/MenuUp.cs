/*
 * Animates the title menu in and out and starts the title music. OnStart fetches the Animator,
 * schedules ShowMenu after two seconds, and plays the intro clips on loop unless one of them is
 * already playing. Update polls animator layer 0. Once MainMenu-In passes 90%, it enables the menu
 * and re-dispatches the current input type; past 90% of MainMenu-Out, it dispatches
 * MenuUpFinished. TitleScreenSignals also reach HideMenu and ShowMenu through a SignalHandler,
 * which is cleared on destroy.
 */
using System.Collections;
using Calratec.Audio;
using Calratec.InputManager.Model;
using strange.extensions.mediation.impl;
using UnityEngine;

public class MenuUp :View
{
    #region Injects
    
    [Inject] public TitleScreenSignals TitleSignals { get; set; }
    [Inject] public IAudioSystem AudioSystem { get; set; }
    [Inject] public IInputTypeModel InputTypeModel { get; set; }
    
    #endregion

    public Animator planets;
    public AudioClip[] introMusic;

    private SignalHandler theSignalHandler;
    /// <summary>
    /// Makes the enable step fire once per menu-in cycle; ShowMenu clears it for the next cycle.
    /// </summary>
    private bool _menuIn = false;
    private Animator theAnimator;

    #region PostConstructs

    [PostConstruct]
    public void OnConstruct()
    {
        theSignalHandler = new SignalHandler();
        theSignalHandler.AddActionToSignal(HideMenu, TitleSignals.HideMenu);
        theSignalHandler.AddActionToSignal(ShowMenu, TitleSignals.MenuUp);
    }

    #endregion PostConstructs

    protected override void OnDestroy()
    {
        base.OnDestroy();

        if (theSignalHandler != null)
        {
            theSignalHandler.RemoveAll();
        }
    }

    void Update()
    {
        AnimatorStateInfo _animStateInfo = theAnimator.GetCurrentAnimatorStateInfo(0);
        if (!_menuIn && _animStateInfo.IsName("MainMenu-In") && _animStateInfo.normalizedTime > 0.9)
        {
            _menuIn = true;
            TitleSignals.EnableMenu.Dispatch();
            // Re-dispatching the unchanged input type lets its listeners refresh for the current
            // device now that the menu is usable.
            InputTypeModel.OnInputTypeChanged.Dispatch(InputTypeModel.InputType);
        }

        // Nothing limits this check to one frame, so MenuUpFinished is dispatched on each frame
        // while MainMenu-Out stays past 0.9.
        if (_animStateInfo.IsName("MainMenu-Out") && _animStateInfo.normalizedTime > 0.9f)
        {
            TitleSignals.MenuUpFinished.Dispatch();
        }
    }

    protected override void OnStart()
    {
        // Update reads theAnimator, and OnStart is where it is assigned.
        theAnimator = GetComponent<Animator>();
        
        StartCoroutine(ShowMenuAfterTime());

        var playingMusic = string.Empty;

        if (AudioSystem.GetCurrentlyPlaying() != null)
        {
            playingMusic = AudioSystem.GetCurrentlyPlaying().name;
        }

        bool playTitleMusic = true;

        // Matching by clip name keeps an intro clip that is already playing running, instead of
        // restarting the playlist.
        foreach (AudioClip introClip in introMusic)
        {
            if (introClip.name.Equals(playingMusic))
            {
                playTitleMusic = false;
                break;
            }
        }

        if (playTitleMusic)
        {
            AudioPlaylistType _audio = new AudioPlaylistType();
            _audio.Clips.AddRange(introMusic);
            _audio.Loop = true;
            AudioSystem.PlayMusic(_audio);
        }
    }

    IEnumerator ShowMenuAfterTime()
    {
        yield return new WaitForSeconds(2f);
        ShowMenu();
    }
    public void ShowMenu()
    {
        _menuIn = false;
        theAnimator.SetBool("MenuUp", true);
    }

    public void HideMenu()
    {
        TitleSignals.DisableMenu.Dispatch();
        theAnimator.SetBool("MenuUp", false);
    }

    /// <summary>
    /// Starts the planets animation through its start flag; DisableMenu clears the flag again.
    /// </summary>
    public void EnableMenu()
    {
        planets.SetBool("start", true);
    }

    public void DisableMenu()
    {
        planets.SetBool("start", false);
    }
}
