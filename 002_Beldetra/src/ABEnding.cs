/*
 * Keeps the frog animator in step with the ab animator through a short "aurevoir" sequence. Each
 * frame, Update checks layer 1 of the ab animator. When that layer reaches the next of four stage
 * states, Update plays the matching frogleg state on the frog animator's base layer and advances
 * State by one step. Once layer 1 has left the last stage state, the frog object is deactivated.
 * Separately, the AntoineEnter dialogue signal sends Mover toward Destination; that listener is
 * added in OnConstruct and removed in OnDestroy.
 */
using System;
using UnityEngine;
using Calratec.DialogueTrees;
using Beldetra.Common;
using Beldetra.Demo;
using strange.extensions.mediation.impl;
using Beldetra.Player.Move;

public class ABEnding : View
{
    public AntoineMover Mover;
    public Transform Destination;


    [InjectAttribute]
    public DialogueSignalNodeSignals DialogueSignals { get; set; }

    [PostConstruct]
    public void OnConstruct()
    {
        DialogueSignals.AntoineEnter.AddListener(ABEnter);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        DialogueSignals.AntoineEnter.RemoveListener(ABEnter);
    }

    public Animator _abAnimator;
    public Animator _frogAnimator;

    /// <summary>
    /// Starts at notstarted, the enum's default, and only moves forward one stage per match.
    /// finished has no branch, so Update does nothing once it is reached.
    /// </summary>
    private ABEnding.ABState State;


    enum ABState
    {
        notstarted,
        aurevoir_2_1,
        aurevoir_2_3,
        aurevoir_2_5,
        aurevoir_2_6,
        finished,
    }

    void Update()
    {

        if (State == ABState.notstarted)
        {
            // The ab animator is read on layer 1, while the frog animator is read and played on
            // layer 0.
            if (_abAnimator.GetCurrentAnimatorStateInfo(1).IsName("aurevoir_2_1_ant"))
            {
                // The frog clip is played and State advanced only when the frog is not already in
                // the matching state, so a stage can't start its clip twice.
                if (!_frogAnimator.GetCurrentAnimatorStateInfo(0).IsName("aurevoir_2_1_frogleg"))
                {
                    _frogAnimator.Play("aurevoir_2_1_frogleg");
                    State = ABState.aurevoir_2_1;
                }
            }
        }
        else if (State == ABState.aurevoir_2_1)
        {
            if (_abAnimator.GetCurrentAnimatorStateInfo(1).IsName("aurevoir_2_3_ant"))
            {
                if (!_frogAnimator.GetCurrentAnimatorStateInfo(0).IsName("aurevoir_2_3_frogleg"))
                {
                    _frogAnimator.Play("aurevoir_2_3_frogleg");
                    State = ABState.aurevoir_2_3;
                }
            }
        }
        else if (State == ABState.aurevoir_2_3)
        {
            if (_abAnimator.GetCurrentAnimatorStateInfo(1).IsName("aurevoir_2_5_ant"))
            {
                if (!_frogAnimator.GetCurrentAnimatorStateInfo(0).IsName("aurevoir_2_5_frogleg"))
                {
                    _frogAnimator.Play("aurevoir_2_5_frogleg");
                    State = ABState.aurevoir_2_5;
                }
            }
        }
        else if (State == ABState.aurevoir_2_5)
        {
            if (_abAnimator.GetCurrentAnimatorStateInfo(1).IsName("aurevoir_2_6_ant"))
            {
                if (!_frogAnimator.GetCurrentAnimatorStateInfo(0).IsName("aurevoir_2_6_frogleg"))
                {
                    _frogAnimator.Play("aurevoir_2_6_frogleg");
                    State = ABState.aurevoir_2_6;
                }
            }
        }
        else if (State == ABState.aurevoir_2_6)
        {
            // The last stage waits for the ab animator to leave aurevoir_2_6_ant rather than to
            // enter a new state.
            if (!_abAnimator.GetCurrentAnimatorStateInfo(1).IsName("aurevoir_2_6_ant"))
            {
                RemoveFrog();
                State = ABState.finished;
            }
        }


    }




    /// <summary>
    /// Uses SetActive(false) on the frog animator's GameObject, which hides it and stops its
    /// components updating.
    /// </summary>
    private void RemoveFrog()
    {
        _frogAnimator.gameObject.SetActive(false);
    }

    private void ABEnter(Action callback)
    {
        // Only starts the move; no code in this class waits for Mover to arrive.
        Mover.SetDestination(Destination);
    }


}
