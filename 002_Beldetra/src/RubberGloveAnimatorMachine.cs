/*
 * Ticks an AnimatorMachine for the glove's Animator each Update and LateUpdate. It also forwards
 * OnEnable to the injected glove item so the item can restore its animator state.
 */
using UnityEngine;
using strange.extensions.context.impl;
using strange.extensions.injector.impl;

using Beldetra.Common;

public class RubberGloveAnimatorMachine : strange.extensions.mediation.impl.View
{
    public Animator _animator;

    private AnimatorMachine _animatorMachine;

    [Inject]
    public RubberGloveACAnimatorSignals RubberGloveAnimatorSignals { get; set; }

    [Inject]
    public RubberGloveItem RubberGlove { get; set; }

    /// <summary>
    /// Runs after injection, so the signal state list is available when the machine is built.
    /// </summary>
    [PostConstruct]
    public void OnConstruct()
    { 
        _animatorMachine = new AnimatorMachine(_animator, RubberGloveAnimatorSignals.GetStateList());
    }

    void Update()
    {
        _animatorMachine.Update();
    }

    void LateUpdate()
    {
        _animatorMachine.LateUpdate();
    }

    /// <summary>
    /// The null check covers an OnEnable that runs while RubberGlove is not yet injected.
    /// </summary>
    public void OnEnable()
    {
        if(RubberGlove != null)
        {
            RubberGlove.OnEnable();
        }
    }
}
