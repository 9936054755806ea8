/*
 * Hooks Antoine's wineglass return to the exit animation. Setup stores the item, the state-machine
 * state and the animator, then calls Init. Init configures layer 0, registers ReturnWineglass at
 * the 0.46 mark, sets the Continous type and calls InitPost.
 */
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Loader;
using System.Xml.Schema;
using Calratec.Signals;
using strange.extensions.mediation.impl;
using UnityEngine;

public class AntoineExitAE : AnimationEventHandler
{
	private AntoineItem _antoine;

	private SignalStateMachineState _state;

	private Animator _animator;

	public void Setup(AntoineItem antoine, SignalStateMachineState state, Animator animator)
	{
		this._antoine = antoine;
		this._state = state;
		this._animator = animator;
		this.Init();
	}

	public override void Init()
	{
		this.SetMachineState(this._state);
		this.SetAnimator(this._animator);
		this.SetLayer(0);
		this.Add(0.46f, this.ReturnWineglass);
		this.SetType(AnimationEventHandler.EventType.Continous);
		this.InitPost();
	}

	private void ReturnWineglass()
	{
		this._antoine.ReturnWineglass();
	}
}
