/*
 * Registers the sofa item and its factory. After load, the factory sets up the animator sync group
 * that ties the sofa's sit-down and sit-up states to the player's. Interacting walks the player to
 * the sofa and positions them. It then fires the sit trigger on both animators and plays the
 * interaction dialogue when the sit-down animation ends.
 */
using Beldetra.Achievements;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Loader;
using Beldetra.Player.Move;
using Beldetra.Story;
using Beldetra.Story.Model;
using UnityEngine;

[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(SofaItem), typeof(SofaFactory))]
[ItemFactoryLinkUp(typeof(SofaItem), typeof(SofaFactory))]
public class SofaItemId : GenericItemId<SofaItem>
{
	[Inject]
	public SofaAnimatorSyncGroup TheSofaAnimatorSyncGroup { get; set; }
}

public class SofaFactory : IItemFactory
{
	private readonly SofaItem _item;
	public IBeldetraItem Item { get { return _item; } }

	public SofaFactory(SofaItem item)
	{
		_item = item;
	}

	public void Make()
	{
		new ItemFactory(_item).MakeStandardItem();
		_item.TriggerName = "SittingSofa";
		_item.DisplayName = "Sofa".ToUpper();
	}

	public void MakePostItems()
	{
	}

	/// <summary>
	/// Runs after load because the sync group looks up the player and sofa animators in the scene.
	/// </summary>
	public void MakePostLoad()
	{
		((SofaItemId)_item.TheId).TheSofaAnimatorSyncGroup.Init();
	}
}

public class SofaItem : InteractiveItem
{
	private SignalHandler _signalHandler;
	public AnimatorMachine TheAnimatorMachine;
	public SofaACAnimatorSignals TheAnimatorSignals= new SofaACAnimatorSignals();

	[Inject]
	public IPlayerMoveMono Player { get; set; }
	
	public SofaItem()
	{
		OnInteraction = () =>
		{
			// The three steps run in order as one job, so the trigger fires only after the player
			// has arrived and been positioned.
			TheJobManager.AddJobAndStart(
				ThePlayerSignals.AutoMoveTask.Invoke(ItemDestination),
				ThePlayerSignals.AutoPositionTask.Invoke(),
				ActionExtensions.ToOnceCoroutine(() => InteractionAction()));
		};
	}

	public override bool IsMetal
	{
		// Counts as metal until the coin story state is complete; assigned values are ignored.
		get { return !StoryManager.isStateComplete(StoryStates.FindCoins); }
		set { }
	}

	private void InteractionAction()
	{
		foreach (Animator anim in ItemAnimators)
		{
			// Resetting before setting clears any trigger still pending from an earlier press.
			anim.ResetTrigger(TriggerName);
			anim.SetTrigger(TriggerName);
		}

		// Root motion on and the nav agent off let the sit animation move the player without the
		// agent pulling them back.
		thePlayer.TheAnimatorParams.TheAnimator.applyRootMotion = true;
		thePlayer.theTestPlayer.TheNavAgentDriver.NavAgent.enabled = false;
		thePlayer.TheUnityAnimator.ResetTrigger(TriggerName);
		thePlayer.TheUnityAnimator.SetTrigger(TriggerName);
		
		_signalHandler = new SignalHandler();
		_signalHandler.AddActionToSignal(() => dialoguePlayInteract(), Player.theTestPlayer.TheAnimatorSignals.SofaSit_SofaSitDown.OnExit);
	}

	public override void OnUpdate()
	{
		base.OnUpdate();
		if (TheAnimatorMachine != null) TheAnimatorMachine.Update();
	}

	public override void OnLateUpdate()
	{
		base.OnLateUpdate();
		if (TheAnimatorMachine != null) TheAnimatorMachine.LateUpdate();
	}

	public void Init(Animator animator)
	{
		TheAnimatorMachine = new AnimatorMachine(animator, TheAnimatorSignals.GetStateList());
	}

	public void ResetAnimatorMachine(Animator animator)
	{
		TheAnimatorMachine = new AnimatorMachine(animator, TheAnimatorSignals.GetStateList());
	}
}
