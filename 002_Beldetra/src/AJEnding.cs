/*
 * Drives one character in the ending scene from two dialogue signals and one animation check.
 * AledWalkDest walks Mover to WalkDestination at speed 1.0. EnglishRetreat waits 0.1 s, then sends
 * Mover to RetreatDestination at speed 1.8 with a 0.8 acceleration time. While the base layer is
 * in HoistStart past 53% of its normalized time, HoistFlag is dispatched.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Calratec.DialogueTrees;
using Beldetra.Common;
using Beldetra.Demo;

public class AJEnding : strange.extensions.mediation.impl.View
{
    public AJMover Mover;
    public Transform WalkDestination;
    public Transform RetreatDestination;

    private Animator _animator;

    [InjectAttribute]
    public EndingSceneSignals EndingSignals { get; set; }

    [InjectAttribute]
    public DialogueSignalNodeSignals DialogueSignals { get; set; }

    [PostConstruct]
    public void OnConstruct()
    {
        DialogueSignals.EnglishRetreat.AddListener(Reatreat);
        DialogueSignals.AledWalkDest.AddListener(Walk);

        // The animator is fetched here, so Update depends on OnConstruct having run first.
        _animator = GetComponent<Animator>();
        _animator.Play("HoistIdle");
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        DialogueSignals.EnglishRetreat.RemoveListener(Reatreat);
        DialogueSignals.AledWalkDest.RemoveListener(Walk);
    }



    void Update()
    {
        var info = _animator.GetCurrentAnimatorStateInfo(0);
        if (info.IsName("HoistStart"))
        {
            // No flag guards this dispatch, so HoistFlag is sent on every frame the state stays
            // past 0.53, not only once.
            if (_animator.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.53f)
            {
                EndingSignals.HoistFlag.Dispatch();
            }
        }

    }

    private void Walk(Action callback)
    {
        Mover.SetSpeed(1.0f);
        Mover.SetDestination(WalkDestination);
    }

    private void Reatreat(Action callback)
    {
        StartCoroutine(RetreatCo());
    }

    private IEnumerator RetreatCo()
    {
        yield return new WaitForSeconds(0.1f);

        Mover.AccelerationTime = 0.8f;
        Mover.SetSpeed(1.8f);
        Mover.SetDestination(RetreatDestination);
    }

}
