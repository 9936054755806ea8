/*
 * Shows the credits when the StartCredits dialogue signal fires and keeps that signal's callback.
 * The callback is invoked and the title screen loaded in one of two ways: when a dialogue node is
 * skipped, or when the base layer passes 0.99 of its state. Loading uses fade-out on activation
 * and no loading text.
 */
using System;
using Calratec;
using Calratec.DialogueTrees;
using Beldetra.Demo;
using strange.extensions.mediation.impl;
using UnityEngine;

public class Credits : View
{
    [InjectAttribute]
    public DialogueSignalNodeSignals DialogueSignals { get; set; }

    [InjectAttribute]
    public ISceneLoader SceneLoader { get; set; }

    private Animator _animator;

    private Action _callback;

    [PostConstruct]
    public void OnConstruct()
    {
        DialogueSignals.StartCredits.AddListener(StartCredits);
        _animator = GetComponent<Animator>();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        DialogueSignals.StartCredits.RemoveListener(StartCredits);
        DialogueSignals.SignalNodeSkipped.RemoveListener(SkipCredits);
    }


    private void StartCredits(Action callback)
    {
        // Skip handling is subscribed only once credits start, so skipped dialogue nodes before
        // then do not end them.
        DialogueSignals.SignalNodeSkipped.AddListener(SkipCredits);
        _callback = callback;
        // Update runs only while the object is active, so enabling it also starts the
        // end-of-animation check.
        gameObject.SetActive(true);
    }

    private void SkipCredits(Action callback)
    {
        // Clearing the callback right after use means it runs at most once per StartCredits and
        // stops Update's check.
        if (_callback != null)
        {
            _callback();
        }
        _callback = null;

        SceneLoader.Load(new LoadingOptions(Levels.TitleScreen) { FadeOutWhenLoading = false, FadeOutWhenActivating = true, ShowLoadingText = false, WaitForActivateCommand = false, ConfirmActivation = false});
    }

    void Update()
    {
        if (_callback != null)
        {
            if (_animator.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.99f)
            {
                SkipCredits(delegate()
                {
                });
            }
        }
    }
}
