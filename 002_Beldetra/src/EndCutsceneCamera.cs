/*
 * Hands this object's Camera to UseCutsceneCamera when AnthemFound fires. It also sets the Antoine
 * trigger on _animator one second after the AntoineEnter dialogue signal. Listeners are added in
 * OnConstruct and removed in OnDestroy.
 */
using System;
using System.Collections;
using UnityEngine;
using strange.extensions.mediation.impl;
using Assets.Beldetra.IoC.Cinema.Common;

public class EndCutsceneCamera : View
{
    [InjectAttribute]
    public EndingSceneSignals EndingSignals { get; set; }

    [InjectAttribute]
    public Calratec.DialogueTrees.DialogueSignalNodeSignals DialogueSignals { get; set; }

    [InjectAttribute]
    public UseCutsceneCamera useCameraSignal {get; set; }

    public Animator _animator;

    private Camera _theCamera;
    /// <summary>
    /// Gets the Camera on first use and caches it.
    /// </summary>
    private Camera TheCamera
    {
        get
        {
            if (_theCamera == null)
            {
                _theCamera = GetComponent<Camera>();
            }
            return _theCamera;
        }
    }

    [PostConstruct]
    public void OnConstruct()
    {
        EndingSignals.AnthemFound.AddListener(OnMinigameFinished);
        DialogueSignals.AntoineEnter.AddListener(AntoineAppear);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        EndingSignals.AnthemFound.RemoveListener(OnMinigameFinished);
        DialogueSignals.AntoineEnter.RemoveListener(AntoineAppear);
    }

    private void OnMinigameFinished()
    {
        useCameraSignal.Dispatch(TheCamera);
    }

    private void AntoineAppear(Action callback)
    {
        StartCoroutine(TriggerAntoine());
    }

    private IEnumerator TriggerAntoine()
    {
        // Unity stops this coroutine if the object is deactivated during the one-second wait, and
        // the trigger is then not set.
        yield return new WaitForSeconds(1.0f);
        _animator.SetTrigger("Antoine");
    }
}
