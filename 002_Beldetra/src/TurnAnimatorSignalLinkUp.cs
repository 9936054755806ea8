/*
 * Connects an animator turn state to an ActorTurnPositioner. Entering the state starts a turn
 * using the animator's TurnAngle float. Each stay signal passes on the normalized time. Exiting
 * stops the turn and sets the animator speed back to 1.
 */
using Calratec.Signals;
using strange.extensions.mediation.impl;
using UnityEngine;

public class TurnAnimatorSignalLinkUp
{
    private readonly ActorTurnPositioner _turner;
    private SignalHandler _signalHandler = new SignalHandler();
    private readonly Animator _animator;

    public TurnAnimatorSignalLinkUp(ActorTurnPositioner turner, Animator animator)
    {
        _turner = turner;
        _animator = animator;
    }

    public void LinkUp(SignalStateMachineState turnState)
    {
        _signalHandler.AddActionToSignal(onEnter,    turnState.OnEnter);
        _signalHandler.AddActionToSignal(onStayNt,   turnState.OnStayNT);
        _signalHandler.AddActionToSignal(onExit,     turnState.OnExit);
    }

    private void onStayNt(float normalizedTime)
    {
        _turner.SetNormalizedTime(normalizedTime);
    }

    private void onEnter()
    {
        // The angle is read once, on entry, so changes to TurnAngle during the turn have no
        // effect.
        _turner.StartTurnPositioning(actorTurnAngle);
    }

    private void onExit()
    {
        _turner.Stop();
        // Stopping first ends the positioner's LateUpdate work before normal playback speed is
        // restored.
        _animator.speed = 1;
    }

    private float actorTurnAngle => _animator.GetFloat("TurnAngle");
}
