/*
 * Links a dialogue to an animation. When the dominant state is entered, the secondary animator
 * jumps to the same normalized time, and the dialogue plays from the matching offset in seconds.
 */
using Calratec.Signals;
using Beldetra.Dialogue;
using UnityEngine;
using strange.extensions.context.api;
using Beldetra;
using Beldetra.InteractiveItem;

public class DialogueAnimatorSyncGroup : BasicAnimatorSyncGroup
{
	public DialogueAnimatorSyncGroup()
	{
	}

	public void DialogueLink(SignalStateMachineState dominantState, SignalStateMachineState secondaryState, ItemDialogue dialogue)
	{
		// Built without wheel signals, so no current-item check ever skips the sync.
		AnimatorSyncer syncer = new AnimatorSyncer();
		syncer.SetDominant(DominantAnimator, dominantState);
		syncer.AddSecondary(SecondaryAnimator, secondaryState);
		syncer.OnUpdate =(float nomalizedTime, float realTime) =>
		{
			dialogue.PlayInteract(realTime);
		};
		
		syncer.SetSyncerType(AnimatorSyncer.SyncerType.OneTimeSync);
		syncer.Init();
	}
}
