/*
 * Holds a dominant and a secondary Animator, set directly or through the setters. Each BasicSync
 * call wires them into a new continuous AnimatorSyncer and passes along the injected wheel
 * signals.
 */
using Calratec;
using Calratec.Signals;
using UnityEngine;
using strange.extensions.context.api;
using Beldetra;

public class BasicAnimatorSyncGroup
{
	public Animator DominantAnimator;
    public Animator SecondaryAnimator;

	[Inject] public InteractionWheelSignals WheelSignals { get; set; }

	public BasicAnimatorSyncGroup ()
	{
	
	}

	public void BasicSync(SignalStateMachineState dominantState, SignalStateMachineState stateA, bool explicitlyCheckForItemsAnimator = false)
	{
		AnimatorSyncer syncer;
		// The group keeps no reference to the syncer it builds, so repeated calls wire additional
		// syncers.
		syncer = new AnimatorSyncer(WheelSignals, explicitlyCheckForItemsAnimator);
		syncer.SetDominant(DominantAnimator, dominantState);
		syncer.AddSecondary(SecondaryAnimator, stateA);
		syncer.Init();
	}

	public void SetSecondaryAnimator(Animator secondaryAnimator)
	{
		SecondaryAnimator = secondaryAnimator;
	}
	
	public void SetDominantAnimator(Animator dominantAnimator)
	{
		DominantAnimator = dominantAnimator;
	}
}
