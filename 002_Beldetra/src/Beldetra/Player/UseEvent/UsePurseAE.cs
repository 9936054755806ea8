/*
 * Plays the player's ClawMachine_UsePurse animator state and hooks three points in it. At 0.16 the
 * purse is parented to the left hand, and at 0.31 its Open trigger fires. At 0.93 the story
 * advances to CombineCoinsWithClawMachine before the purse is removed. PurseItem.UseOnClawMachine
 * calls Init before it queues its jobs.
 */
using UnityEngine;
using Beldetra.Common;
using Beldetra.Player.Move;
using Beldetra.Story;

namespace Beldetra.Player.UseEvent
{
	public class UsePurseAE : AnimationEventHandler
	{
	    [Inject]
	    public IPlayerMoveMono ThePlayer { get; set; }

		[Inject]
		public PurseItem Purse { get; set; }


		[Inject]
		public ProgressStorySignal ProgressStory { get; set; }

		

		AnimationEventHandler _animationEventHandler;

		public Transform LeftHand;

	    public override void Init ()
		{
			// Overwrites any value set on the field with the player's hand each time Init runs.
			LeftHand = ThePlayer.LeftUnityHand;
			
			SetMachineState(ThePlayer.theTestPlayer.TheAnimatorSignals.ClawMachine_UsePurse);
	        SetAnimator(ThePlayer.TheUnityAnimator);
	        SetLayer(0);
	        
			Add(0.16f, GrabItemToLeftHand);
			Add(0.31f, OpenPurse);
			Add(0.93f, GrabEnd);
		    SetType(EventType.AutoRemove);

	        InitPost();
		}

		void OpenPurse()
		{
			Purse.Open();
		}

		void GrabEnd()
        {
            ProgressStory.Dispatch(StoryStates.CombineCoinsWithClawMachine);
            Purse.Remove();
        }

		void GrabItemToLeftHand ()
		{
			if(Purse != null)
				Purse.ParentToLeftHand(LeftHand);
		}	
	}
}
