/*
 * Runs one character in the ending scene and implements IPlayerMoveMono with mostly inert members:
 * null returns, empty methods and false flags. Update hides the Ipod once the Aurevoir state
 * passes 0.39 of its normalized time. It also dispatches SaluteEnd once when SaluteEnd2 passes
 * 0.28. The EnglishRetreat dialogue signal sends Mover toward RetreatDestination at speed 1.7.
 */
using System;
using UnityEngine;
using Beldetra.Common;
using strange.extensions.mediation.impl;
using Calratec.DialogueTrees;
using Beldetra.Demo;
using Beldetra.Player.Move;
using Beldetra.ItemCollector;
using UnityEngine.AI;


public class CEEnding : View, IPlayerMoveMono
{

    public GameObject Ipod;
    public UnityEngine.Animator _animator;
    public CEMover Mover;
    public Transform RetreatDestination;

    /// <summary>
    /// Becomes true when SaluteEnd is sent, so that signal fires at most once per instance.
    /// </summary>
    private bool _salute = false;
    private bool _hasIpod = true; // ipod removed at 40%

    private PlayerTransformObject _thePlayerTransformObject;

    [InjectAttribute]
    public EndingSceneSignals EndingSignals { get; set; }

    [InjectAttribute]
    public DialogueSignalNodeSignals DialogueSignals { get; set; }

    [PostConstruct]
    public void OnConstruct()
    {
        DialogueSignals.EnglishRetreat.AddListener(Reatreat);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        DialogueSignals.EnglishRetreat.RemoveListener(Reatreat);
    }


    void Update()
    {
        // Once the Ipod has been hidden, this check is skipped for good.
        if (_hasIpod)
        {
            var info = _animator.GetCurrentAnimatorStateInfo(0);
            if (info.IsName("Aurevoir"))
            {
                var info2 = _animator.GetCurrentAnimatorStateInfo(0);
                // normalizedTime keeps counting across loops; 1.2 means 20% into the second loop.
                // So once the value passes 0.39 the test stays true.
                if (info2.normalizedTime > 0.39f)
                {
                    UnparentIpod();
                }
            }
        }


        if (!_salute)
        {
            var info = _animator.GetCurrentAnimatorStateInfo(0);
            if (info.IsName("SaluteEnd2"))
            {
                if (_animator.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.28f)
                {
                    _salute = true;
                    EndingSignals.SaluteEnd.Dispatch();
                }
            }
        }
    }

    /// <summary>
    /// Hides the Ipod with SetActive(false) rather than changing its parent, and clears _hasIpod.
    /// </summary>
    private void UnparentIpod()
    {
        _hasIpod = false;
        Ipod.SetActive(false);
    }



    /// <summary>
    /// Both step and turn are always refused for this character.
    /// </summary>
    public bool AllowStep { get { return false; } }

    public bool AllowTurn { get { return false; } }
    public PlayerMove theTestPlayer { get; set; }
    public PlayerDestinationHandler ThePlayerDestinationHandler { get; set; }
    public Animator TheUnityAnimator { get; set; }
    public Transform RightUnityHand { get; set; }
    public Transform LeftUnityHand { get; set; }
    public IEnglishAnimatorParams TheAnimatorParams { get; set; }



    public NavMeshAgent GetNavMeshAgent()
    {
        return null;
    }

    public PlayerTransformObject GetPlayerTransformObject()
    {
        // Builds the PlayerTransformObject on the first call and returns the cached instance
        // afterward.
        return _thePlayerTransformObject ?? (_thePlayerTransformObject = new PlayerTransformObject(this.transform));
    }

    public PlayerMoveNavAgentDriver GetTheNavAgentDriver()
    {
        return null;
    }

    public void ApplyRootMotionAndReturnToNormalState()
    {
    }

    public void PutOnRubberGlove()
    {
    }

    public void RemoveRubberGlove()
    {
    }

    public void ApplyRootMotion()
    {
    }

    public void EnableFootIK()
    {
    }

    public void DisableFootIK()
    {
    }

    public float MaxAutoMoveSpeed { get; set; }

    public PlayerItemCollectorSignals ItemCollector { get; set; }

    private void Reatreat(Action callback)
    {
        Mover.SetSpeed(1.7f);
        Mover.SetDestination(RetreatDestination);
    }

    public bool InIntro { get; set; }
    public bool CanBeInterrupted { get { return false; } }
    public bool AllowSprintInAutoMove { get; set; }
}
