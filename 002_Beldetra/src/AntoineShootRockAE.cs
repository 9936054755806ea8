/*
 * Uses the same timing as the plain shooting handler, but the event at 0.48 dispatches
 * FirstShotSignal instead of ShootSignal. StartShooting still fires at 0 on layer 0. Setup must
 * run first so Init has the state and animator.
 */
using Calratec.Signals;
using Beldetra.Common;
using strange.extensions.signal.impl;
using UnityEngine;
using Signal = strange.extensions.signal.impl.Signal;

public class AntoineShootRockAE : AnimationEventHandler
{
	private SignalStateMachineState _state;
	private Animator _animator;

	public Signal FirstShotSignal = new Signal();
	public Signal ShootSignal = new Signal();
	public Signal StartShooting = new Signal();

	public void Setup(SignalStateMachineState state, Animator animator)
	{
		_state = state;
		_animator = animator;
		Init();
	}

	public override void Init()
	{
		SetMachineState(_state);
		SetAnimator(_animator);
		SetLayer(0);
		Add(0f, StartShooting.Dispatch);
		Add(0.14f, ShootSignal.Dispatch);
		Add(0.31f, ShootSignal.Dispatch);
		Add(0.48f, FirstShotSignal.Dispatch);
		SetType(EventType.Continous);
		InitPost();
	}		
}
