/*
 * Binds shooting events to one animator state on layer 0. StartShooting fires at 0 and ShootSignal
 * at 0.14, 0.31 and 0.48, giving three shots per pass. Setup stores the state and animator and
 * must come before Init, which reads them.
 */
using Calratec.Signals;
using Beldetra.Common;
using strange.extensions.signal.impl;
using UnityEngine;
using Signal = strange.extensions.signal.impl.Signal;

public class AntoineShootAE : AnimationEventHandler
{
	private SignalStateMachineState _state;
	private Animator _animator;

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
		Add(0.48f, ShootSignal.Dispatch);
		SetType(EventType.Continous);
		InitPost();
	}		
}
