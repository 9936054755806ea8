/*
 * Plays an idle iPod routine with hand IK. Before Started, it plays Dialogue on the first frame,
 * waits StartWaitTime seconds, then fires the animator's Start trigger. In iPodStart, the hand IK
 * weight ramps up with the clip, the finger positioner turns on past 0.7 and TakeOutIpod is sent
 * once. In iPodIdle, the weight is held at 1, EndingSignals.Start is sent once, and Dialogue
 * replays every 16 to 20 seconds until AnthemFound calls OnFinish.
 */
using System;
using UnityEngine;
using Beldetra.Common;
using RootMotion.FinalIK;
using Calratec.DialogueTrees;
using Beldetra.Demo;
using strange.extensions.mediation.impl;


public class CEIpod : View
{
    public DTOwner Dialogue;

    public FullBodyBipedIK IK;
    public Animator _animator;
    public IPodFingerPositioner rightHandPositon;

    public float StartWaitTime = 0.0f;

    private bool _takingOutIpod;
    private bool _animationsFinished;
    private bool Started = false;
    private bool _finished;
    private float _ikWeight;
    private float _time = 0.0f;

    private float _dialogueTime = 0.0f;
    private const float MinDialogueRepeatTime = 16f;
    private const float MaxDialogueRepeatTime = 20f;
    /// <summary>
    /// The starting 12 is replaced on the first frame by a random value in [16, 20].
    /// </summary>
    private float _dialogueRepeatTime = 12f;

    [InjectAttribute]
    public EndingSceneSignals EndingSignals { get; set; }

    [PostConstruct]
    public void OnConstruct()
    {
        // _ikWeight is still 0 here, so the hand effectors start with no influence.
        IK.solver.leftHandEffector.positionWeight = _ikWeight;
        IK.solver.leftHandEffector.rotationWeight = _ikWeight;
        IK.solver.rightHandEffector.positionWeight = _ikWeight;
        IK.solver.rightHandEffector.rotationWeight = _ikWeight;

        EndingSignals.AnthemFound.AddListener(OnFinish);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        EndingSignals.AnthemFound.RemoveListener(OnFinish);
    }



    private void OnFinish()
    {
        _finished = true;
    }



    void Update()
    {
        if (Started)
        {
            var info = _animator.GetCurrentAnimatorStateInfo(0);
            if (info.IsName("iPodStart"))
            {
                // Max keeps the weight from dropping, and the 1.1 factor reaches full weight
                // early. For example, normalizedTime 0.5 gives 0.55, and 0.91 gives 1.001, which
                // the clamp cuts to 1.
                _ikWeight = Mathf.Max(_ikWeight, _animator.GetCurrentAnimatorStateInfo(0).normalizedTime * 1.1f);
                _ikWeight = Mathf.Clamp(_ikWeight, 0, 1);

                // A weight of 0.7 is reached at a normalizedTime of about 0.64.
                if (_ikWeight > 0.7f)
                {
                    rightHandPositon.enabled = true;
                }

                if (!_takingOutIpod)
                {
                    _takingOutIpod = true;
                    EndingSignals.TakeOutIpod.Dispatch();
                }
            }
            else if (_animator.GetCurrentAnimatorStateInfo(0).IsName("iPodIdle"))
            {
                _ikWeight = 1;

                if (!_animationsFinished)
                {
                    _animationsFinished = true;
                    EndingSignals.Start.Dispatch();
                }

                if (!_finished)
                {
                    // Counts only while idling and before AnthemFound; the count resets to 0 after
                    // each replay.
                    _dialogueTime += Time.deltaTime;
                    if (_dialogueTime > _dialogueRepeatTime)
                    {
                        Dialogue.Play();
                        _dialogueRepeatTime = UnityEngine.Random.Range(MinDialogueRepeatTime, MaxDialogueRepeatTime);
                        _dialogueTime = 0;
                    }
                }
            }

            // All four effector weights are written every started frame, whichever state the
            // animator is in.
            IK.solver.leftHandEffector.positionWeight = _ikWeight;
            IK.solver.leftHandEffector.rotationWeight = _ikWeight;
            IK.solver.rightHandEffector.positionWeight = _ikWeight;
            IK.solver.rightHandEffector.rotationWeight = _ikWeight;
        }
        else
        {
            // _time is 0 only before its first increment, so this plays Dialogue on the first
            // unstarted frame.
            if (this._time == 0)
            {
                Dialogue.Play();
                _dialogueRepeatTime = UnityEngine.Random.Range(MinDialogueRepeatTime, MaxDialogueRepeatTime);
            }
            this._time += Time.deltaTime;
            if (this._time > this.StartWaitTime)
            {
                _animator.ResetTrigger("Start");
                _animator.SetTrigger("Start");
                // After this, the unstarted branch no longer runs.
                this.Started = true;

            }
        }



    }
}
