/*
 * Registers the treadmill item, its factory and three dialogue trees on its id. Interacting walks
 * the player on and fires the treadmill trigger on the treadmill and player animators. When the
 * dismount animation starts, a dialogue is chosen from story state and fatigue. When the dismount
 * ends, the trigger fires on the treadmill again and the handlers are dropped.
 */
using Calratec.DialogueTrees;
using Beldetra.Achievements;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Loader;
using Beldetra.Player;
using Beldetra.Player.Move;
using Beldetra.Story;
using Beldetra.Story.Model;
using UnityEngine;

[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(TreadmillItem), typeof(TreadmillFactory))]
[ItemFactoryLinkUp(typeof(TreadmillItem), typeof(TreadmillFactory))]
public class TreadmillItemId : GenericItemId<TreadmillItem>
{
	public DTOwner NoFatigue;
	public DTOwner LittleFatigued;
	public DTOwner LostMass;
}

public class TreadmillFactory : IItemFactory
{
	private readonly TreadmillItem _item;
	public IBeldetraItem Item { get { return _item; } }

	public TreadmillFactory(TreadmillItem item)
	{
		_item = item;
	}

	public void Make()
	{
		new ItemFactory(_item).MakeStandardItem();
		_item.TriggerName = "Treadmill";
		_item.DisplayName = "Treadmill".ToUpper();
		// Marked metal from creation, with no dependence on story state.
		_item.IsMetal = true;
	}

	public void MakePostItems()
	{
	}

	public void MakePostLoad()
	{
	}
}
public class TreadmillItem : InteractiveItem
{
	private SignalHandler _signalHandler;
	public AnimatorMachine TheAnimatorMachine;
	
	[Inject]
	public IPlayerMoveMono Player { get; set; }
	
	[Inject]
	public IAchievementManager AchievementManager { get; set; }

	public float Fatigue
	{
		// Shares the player's animator fatigue value, which the treadmill minigame raises while
		// running.
		get { return Player.TheAnimatorParams.Fatigue; }
		set { Player.TheAnimatorParams.Fatigue = value; }
	}
	
	public TreadmillItem()
	{
		OnInteraction = () =>
		{
			TheJobManager.AddJobAndStart(
				ThePlayerSignals.AutoMoveTask.Invoke(ItemDestination),
				ThePlayerSignals.AutoPositionTask.Invoke(),
				ActionExtensions.ToOnceCoroutine(InteractionAction));
		};
	}

	private void InteractionAction()
	{
		foreach (Animator anim in ItemAnimators)
		{
			anim.ResetTrigger(TriggerName);
			anim.SetTrigger(TriggerName);
		}

		// Root motion on and the nav agent off let the treadmill animation drive the player's
		// position.
		thePlayer.TheAnimatorParams.TheAnimator.applyRootMotion = true;
		thePlayer.theTestPlayer.TheNavAgentDriver.NavAgent.enabled = false;
		thePlayer.TheUnityAnimator.ResetTrigger(TriggerName);
		thePlayer.TheUnityAnimator.SetTrigger(TriggerName);
		
		_signalHandler = new SignalHandler();
		_signalHandler.AddActionToSignal(StepOffTreadmill, Player.theTestPlayer.TheAnimatorSignals.Treadmill_TreadmillDismount.OnEnter);
        _signalHandler.AddActionToSignal(() =>
        {
	        GetOffTreadmillAction();
	        // Clearing the handlers here keeps a later dismount from rerunning this session's
	        // reactions.
	        _signalHandler.RemoveAll();
        }, Player.theTestPlayer.TheAnimatorSignals.Treadmill_TreadmillDismount.OnExit);
	}

	private void StepOffTreadmill()
	{
		// Story progress wins over fatigue. With UseTreadmill complete and UnlockBasement active,
		// the lost-mass dialogue plays and the workout achievement fires. Otherwise fatigue 0.15
		// picks NoFatigue, and 0.2 or more picks LittleFatigued.
		if (StoryManager.isStateComplete(StoryStates.UseTreadmill) && StoryManager.isStateActive(StoryStates.UnlockBasement))
		{
			((TreadmillItemId)TheId).LostMass.Play();
			AchievementManager.WorkoutTreadmill();
		}
		else if (Fatigue < 0.2f)
		{
			((TreadmillItemId)TheId).NoFatigue.Play();
		}
		else 
		{
			((TreadmillItemId)TheId).LittleFatigued.Play();
		}
	}
	
	private void GetOffTreadmillAction()
	{
		foreach (Animator anim in ItemAnimators)
		{
			anim.ResetTrigger(TriggerName);
			anim.SetTrigger(TriggerName);
		}
	}

	public void Update()
	{
		TheAnimatorMachine.Update();
	}

	public void LateUpdate()
	{
		TheAnimatorMachine.LateUpdate();
	}
}
