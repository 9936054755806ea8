/*
 * Registers a timed animation event for the player's intro. Init binds the handler to the given
 * state machine state on layer 1 of the player's animator. It then registers ShowExit at 0.6,
 * which turns item collection back on. Init needs thePlayer injected before it is called.
 */
using Calratec;
using Calratec.Signals;
using Beldetra.Common;
using Beldetra.ItemCollector;
using Beldetra.Loader;
using Beldetra.Player.Move;
using Beldetra.Story;
using strange.extensions.mediation.impl;
using UnityEngine;


public class IntroAE : AnimationEventHandler
{

    [InjectAttribute]
    public IPlayerMoveMono thePlayer { get; set; }

    [InjectAttribute]
    public PlayerItemCollectorSignals ItemCollector { get; set; }

    public void Init(SignalStateMachineState state)
    {
        SetMachineState(state);

        SetAnimator(thePlayer.TheUnityAnimator);
        SetLayer(1);
        Add(0.6f, ShowExit);

        // Called after the state, animator, layer and event are set.
        InitPost();
    }

    public void ShowExit()
    {
        ItemCollector.SetEnabled.Dispatch(true);
    }
}
