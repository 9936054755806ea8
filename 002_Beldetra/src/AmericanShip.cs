/*
 * Plays the ship's landing animation when the AmericanShipLand dialogue signal fires, by setting
 * the Land trigger on the Animator of the same object.
 */
using Beldetra.Common;
using UnityEngine;
using strange.extensions.mediation.impl;
using System;
using Calratec.DialogueTrees;

public class AmericanShip : View {

    private Animator _animator;

    [InjectAttribute]
    public DialogueSignalNodeSignals DialogueSignals { get; set; }

    [PostConstruct]
    public void OnConstruct()
    {
        DialogueSignals.AmericanShipLand.AddListener(TriggerShipLand);
        _animator = GetComponent<Animator>();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        DialogueSignals.AmericanShipLand.RemoveListener(TriggerShipLand);
    }

    private void TriggerShipLand(Action callback)
    {
        // Resetting first clears any Land trigger left unconsumed from an earlier dispatch before
        // it is set again.
        _animator.ResetTrigger("Land");
        _animator.SetTrigger("Land");
    }
}
