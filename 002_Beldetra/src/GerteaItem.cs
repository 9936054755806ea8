/*
 * Sets up the Gertea interactive item. GerteaItemId forwards update and late update to the item,
 * and GerteaFactory builds the standard item, names it, finds its slider pivot and calls Init with
 * the item's animator. Init builds an AnimatorMachine over the Gertea states, which OnUpdate and
 * OnLateUpdate then drive, and makes entering Idle1, Idle2 or MakeTea dispatch the matching audio
 * signal. Talking starts a dialogue task.
 */
using System;
using UnityEngine;
using Beldetra.Common;
using strange.extensions.signal.impl;
using BGLog = BGLogging.BGLog;
using Beldetra.InteractiveItem;

[ItemFactoryLinkUp(typeof(GerteaItem), typeof(GerteaFactory))]
[ItemFactoryLinkUp(Beldetra.Loader.Levels.InsideImperialise, typeof(GerteaItem), typeof(GerteaFactory))]
public class GerteaItemId : GenericItemId<GerteaItem>
{
    public override void OnUpdate()
    {
        base.OnUpdate();
        // The forward is skipped while GenericItem is null.
        if(GenericItem != null)
            GenericItem.OnUpdate();
    }
    public override void OnLateUpdate()
    {
        base.OnLateUpdate();
        if (GenericItem != null)
            GenericItem.OnLateUpdate();
    }
}

public class GerteaFactory : IItemFactory
{
	private readonly GerteaItem _item;

	public GerteaFactory(GerteaItem mono)
	{
		_item = mono;
	}

	public IBeldetraItem Item
	{
		get { return _item; }
	}

	public void Make()
	{
		new ItemFactory(_item).MakeStandardItem();
        _item.TriggerName = string.Empty;
		_item.DisplayName = "Gertea".ToUpper();
        _item.SliderPivot = _item.TheId.FindItemComponentId<GerteaSliderPivot>();

        // Init dereferences the injected gerteaSignals, so it fails if injection has not happened
        // yet.
        _item.Init(_item.GetAnimator());
        _item.IsMetal = true;
    }

	public void MakePostItems()
	{

    }

    public void MakePostLoad()
    {

    }
}

public class GerteaItem : InteractiveItem
{
    [Inject] public GerteaSignals gerteaSignals{ get; set; }

    public GerteaSliderPivot SliderPivot;

    public AnimatorMachine TheAnimatorMachine;

    public GerteaAnimatorSignals TheAnimatorSignals = new GerteaAnimatorSignals();

    SignalHandler signalHandler;

    public void Init(Animator animator)
    {
        TheAnimatorMachine = new AnimatorMachine(animator, TheAnimatorSignals.GetStateList());

        signalHandler = new SignalHandler();

        // Each state's OnEnter calls the audio signal's Dispatch directly, so GerteaSFX plays the
        // matching clip whenever the machine enters that state.
        signalHandler.AddActionToSignal(this.gerteaSignals.PlayIdle1Audio.Dispatch, TheAnimatorSignals.BaseLayer_Idle1.OnEnter);
        signalHandler.AddActionToSignal(this.gerteaSignals.PlayIdle2Audio.Dispatch, TheAnimatorSignals.BaseLayer_Idle2.OnEnter);
        signalHandler.AddActionToSignal(this.gerteaSignals.PlayMakeTeaAudio.Dispatch, TheAnimatorSignals.BaseLayer_MakeTea.OnEnter);
    }


    public void StopAudio()
    {
        this.gerteaSignals.StopAudio.Dispatch();
    }

    public GerteaItem()
    {

        // ClearJob runs before the talking task is built and started. The task plays
        // this.Dialogue, with TalkAnimatorLauncher as its animation launcher.
        OnTalking = () =>
        {
            new ItemTasks(this).ClearJob().TalkingTaskWithDialogue(TalkAnimatorLauncher, this.Dialogue, true).StartJob();
        };
    }

    public override void OnUpdate()
    {
        base.OnUpdate();

        // TheAnimatorMachine stays null until Init runs, so any update before then does nothing
        // beyond the base call.
        if (TheAnimatorMachine != null)
            TheAnimatorMachine.Update();
    }

    public override void OnLateUpdate()
    {
        base.OnLateUpdate();

        if (TheAnimatorMachine != null)
            TheAnimatorMachine.LateUpdate();
    }


    protected void TalkAnimatorLauncher()
    {
        FireFullAnimatorTriggerAction(string.Empty, string.Empty);
    }
}
