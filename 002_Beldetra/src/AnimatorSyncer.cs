/*
 * Keeps a secondary Animator in step with a dominant one. Init subscribes Update to the dominant
 * state's signal. Each call reads the dominant animator's progress through that state and plays
 * the secondary state at the same normalized time on layer 0. It then reports the normalized time
 * and the time in seconds through OnUpdate. Call SetDominant, AddSecondary and, if wanted,
 * SetSyncerType before Init, because Init reads the dominant signal. AnimatorPair only pairs an
 * Animator with a state integer.
 */
using System;
using Calratec;
using Calratec.Signals;
using Beldetra.InteractiveItem;
using strange.extensions.signal.impl;
using UnityEngine;

public class AnimatorPair
{
	public int StateHash;
	public Animator TheAnimator;

	public AnimatorPair()
	{
		
	}

	public AnimatorPair(Animator animator, int stateHash)
	{
		TheAnimator = animator;
		StateHash = stateHash;
	}
}

public class AnimatorSyncer
{
	private readonly InteractionWheelSignals _wheelSignals;
	private readonly SignalHandler _signalHandler;

	public enum SyncerType
	{
		Continuous,
		OneTimeSync
	}

	private Animator _dominantAnimator;
	private SignalStateMachineState _dominantSignal;

	private Animator _secondaryAnimator;
	private int _secondaryNameHash;
	/// <summary>
	/// Starts as an empty action so Update can invoke it without a null check; callers replace it
	/// to consume the times.
	/// </summary>
	public Action<float, float> OnUpdate = (normalizedTime, realTime) => { };
	/// <summary>
	/// Stays Continuous, the enum's first value, when SetSyncerType is never called.
	/// </summary>
	private SyncerType _syncerType;
	private bool _explicitlyCheckForItemsAnimator;

	public AnimatorSyncer()
	{
		_signalHandler = new SignalHandler();
	}

	public AnimatorSyncer(InteractionWheelSignals wheelSignals, bool explicitlyCheckForItemsAnimator = false)
	{
		_signalHandler = new SignalHandler();
		_explicitlyCheckForItemsAnimator = explicitlyCheckForItemsAnimator;
		_wheelSignals = wheelSignals;

	} 

	public void SetDominant(Animator animator, SignalStateMachineState state)
	{
		_dominantSignal = state;
		_dominantAnimator = animator;
	}

	public void AddSecondary(Animator animator, SignalStateMachineState state)
	{
		_secondaryAnimator = animator;
		_secondaryNameHash = state.GetNameHash();
	}

	public void SetSyncerType(SyncerType syncerType)
	{
		_syncerType = syncerType;
	}

	public void Init()
	{
		switch (_syncerType)
		{
			case SyncerType.Continuous:
				_signalHandler.Add(Update).To(_dominantSignal.OnStay);
				break;
			case SyncerType.OneTimeSync:
				_signalHandler.Add(Update).To(_dominantSignal.OnEnter);
				break;
		}
	}

	public void Update()
	{
		if (_explicitlyCheckForItemsAnimator && nowItemIsNotTheSyncAnimator()) {
			return;
		}
		float normalizedTime = GetStateInfo(0).normalizedTime;
		// Example: normalizedTime 0.5 in a 2-second state gives realTime 1.0 seconds.
		float realTime = (normalizedTime * GetStateInfo(0).length);
		_secondaryAnimator.Play(_secondaryNameHash, 0, normalizedTime);
		OnUpdate.Invoke(normalizedTime, realTime);
	}
	
	private bool nowItemIsNotTheSyncAnimator() {
		// Without wheel signals the check passes and syncing goes ahead; with them, syncing only
		// goes ahead when the current item's animator is the dominant or the secondary one.
		if(_wheelSignals == null) {
			return false;
		}
		IBeldetraItem nowItem = _wheelSignals.GetNowItem();
		if(nowItem == null) {
			return true;
		}
		Animator nowItemAnimator = nowItem.GetAnimator();
		if(nowItemAnimator == null) {
			return true;
		}
		if(nowItemAnimator != _dominantAnimator && nowItemAnimator != _secondaryAnimator) {
			return true;
		}
		return false;
	}

	public AnimatorStateInfo GetStateInfo(int layer)
	{
		// While blending into the dominant state, the next state's info is used, so the secondary
		// follows the state being entered rather than the one being left.
		if (_dominantAnimator.IsInTransition(layer))
		{
			if (_dominantAnimator.GetNextAnimatorStateInfo(layer).fullPathHash.Equals(_dominantSignal.GetNameHash()))
			{
				return _dominantAnimator.GetNextAnimatorStateInfo(layer);
			}
		}

		return _dominantAnimator.GetCurrentAnimatorStateInfo(layer);
	}
}
