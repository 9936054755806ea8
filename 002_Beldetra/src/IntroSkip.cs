/*
 * Sends the intro on to the title screen either when the camera animation is nearly done or when
 * the skip signal fires, whichever happens first. _loadStarted is set before the load begins and
 * is checked on both paths, so the scene load is requested only once.
 */
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common;
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu._Model;
using Calratec;
using Beldetra.Loader;
using strange.extensions.mediation.impl;
using UnityEngine;

public class IntroSkip : View
{
    [Inject]
    public SkipPressed Skip { get; set; }

    [Inject]
    public ISceneLoader SceneLoader { get; set; }

    private Animator _animator;
    private bool _loadStarted;

    [PostConstruct]
    public void OnConstruct()
    {
        _animator = GetComponent<Animator>();
        Skip.AddListener(OnSkip);
    }

    void Update()
    {
        if (!_loadStarted)
        {
            AnimatorStateInfo state = _animator.GetCurrentAnimatorStateInfo(0);

            if (state.IsName("CameraMovement"))
            {
                // Fires once the CameraMovement state on layer 0 is more than 99% through its
                // first play.
                if (state.normalizedTime > 0.99f)
                {
                    LoadTitleScreen();
                }
            }
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Removes the skip listener so a skip that arrives after this view is gone does not start
        // a load.
        Skip.RemoveListener(OnSkip);
    }

    private void OnSkip()
    {
        if (!_loadStarted)
        {
            LoadTitleScreen();
        }
    }

    private void LoadTitleScreen()
    {
        _loadStarted = true;

        // The transition color is set before Load is called, so the transition into the title
        // screen uses white.
        SceneLoader.SetTransitionColor(Color.white);

        SceneLoader.Load(new LoadingOptions(Levels.TitleScreen)
        {
            FadeOutWhenLoading = false,
            FadeOutWhenActivating = true,
            ShowLoadingText = false,
            WaitForActivateCommand = false,
            ConfirmActivation = false,
        });
    }
}
