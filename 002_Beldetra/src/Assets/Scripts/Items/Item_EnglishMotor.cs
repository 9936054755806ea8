/*
 * Sets up the motor grab item and the give-motor-to-Aled interaction. The factory makes a
 * grabbable item and, in the post-items pass, routes use on Aled to EnglishMotorTaskGenerator.
 * While UseMotorWithAled is active, the generator initialises the animation handler and points the
 * useable-item utility at the motor. It then queues a move to Aled and the in-position use, whose
 * special action plays the UseMotorOnAled dialogue. In other states the item's default use-on
 * action runs.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Dialogue;
using Calratec.InputTest;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Loader;
using Beldetra.Player.Move;
using UnityEngine;

namespace Assets.Scripts.Items
{

[ItemFactoryLinkUp(typeof(EnglishMotor), typeof(EnglishMotorFactory), true)]
[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(EnglishMotor), typeof(EnglishMotorFactory), true)]
public class EnglishMotorItemId : GenericGrabItemId<EnglishMotor>
{
}

public class EnglishMotorFactory : IItemFactory
{
    private readonly EnglishMotor _item;
    private SignalHandler theSignalHandler;

    public EnglishMotorFactory(EnglishMotor item)
    {
        _item = item;		        
    }

    public IBeldetraItem Item
    {
        get
        {
            return _item;
        }
    }

    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();
        new GrabbableItemFactory(_item.TheId).MakeItem(_item);
        // The item type is set to Grabbable after the factories run.
        _item.ItemType = ItemTypes.Grabbable;

        _item.TriggerName = "Grab";
        _item.DisplayName = "MOTOR".ToUpper();
        _item.StoryStateToProgressWhenPickedUp = global::Beldetra.Story.StoryStates.FindMotor;
    }	

    public void MakePostItems() 
    {
        _item.UsedOn.AddItem<AledItem>(x =>
            {
                _item.TheEnglishMotorTaskGenerator.UseOnAled(_item, x);
            });				
    }

    public void MakePostLoad() { }
}

public class EnglishMotor : GrabbableItem
{
    [Inject]
    public GameSessionController TheGameSession { get; set; }

    [Inject]
    public EnglishAnimatorSignals PlayerAnimatorSignals { get; set; }	

    [Inject]
    public EnglishMotorTaskGenerator TheEnglishMotorTaskGenerator { get; set; }	

    /// <summary>
    /// The object is activated first so its animator can act on the TakeMotor trigger.
    /// </summary>
    public void PlayTakeMotorAnimation()
    {
        TheId.gameObject.SetActive(true);
        GetAnimator().SetTrigger("TakeMotor");
    }

    /// <summary>
    /// Resets the animator's local position and rotation before disabling it, so the motor rests at
    /// its parent's origin.
    /// </summary>
    public void DisableAnimator()
    {
        GetAnimator().transform.localPosition = Vector3.zero;
        GetAnimator().transform.localRotation = Quaternion.identity;
        GetAnimator().enabled = false;
    }

    public void PlayUseOnAledDialogue()
    {
        TheId.FindMe<UseMotorOnAled>().Play();
    }
}

public class EnglishMotorTaskGenerator
{
    [Inject]
    public EnglishMotorUsedOnAledAE UseOnAledAE { get; set; }		

    [Inject]
    public UseableItem theUseableItem { get; set; }

    [Inject]
    public PlayerTaskGenerator ThePlayerTaskGenerator { get; set; }

    [Inject]
    public global::Beldetra.Story.Model.IStoryManager StoryManager { get; set; }	

    public void UseOnAled(EnglishMotor item, IBeldetraItem aled)
    {
        // Outside UseMotorWithAled, the default use-on action is invoked with Aled as target.
        if (StoryManager.isStateActive(global::Beldetra.Story.StoryStates.UseMotorWithAled))
        {
            UseOnAledAE.Init();

            var utility = theUseableItem;
            // The player animation trigger is "GiveMotor", which matches the state the animation
            // handler listens to.
            utility.PlayerTriggerName = "GiveMotor";
            utility.GrabItemToUse = item;
            utility.OnUse(item.ItemDestination);
            utility.SpecialStandardActions = new List<Action> { item.PlayUseOnAledDialogue };

            item._useableItemMono = utility;

            utility.TheJobManager.ClearJob();			
            // The move step uses aled.Destination with no null check, so Aled must have a
            // destination.
            utility.TheJobManager += ThePlayerTaskGenerator.AutoMoveAndPosition(aled.Destination.transform);	
            utility.TheJobManager += () => utility.OnUseInPositionAction(item, aled);
            utility.TheJobManager.StartJob();
        }
        else
        {
            item.UsedOn.DefaultAction.Invoke(aled);
        }
    }		
}

public class EnglishMotorUsedOnAledAE : AnimationEventHandler
{
    private GrabbableItem _motorItem;

    [Inject] public IPlayerMoveMono thePlayer { get; set; }

    [Inject]
    public InventorySignals TheInventorySignals { get; set; }

    /// <summary>
    /// Fires at 0.370 of GiveMotor: parents the active grab item to the hand found by
    /// EnglishRightHandId and starts the motor's own animator at Idle.
    /// </summary>
    public void ProduceItemNew()
    {
        _motorItem = TheInventorySignals.GetActiveGrabItem();

        var motorEngLeftHandPivot = _motorItem.ItemDefaultPivot;
        var englishLeftHand = Finder.FindId<EnglishRightHandId>().transform;			
        _motorItem.ParentAndZeroOut(englishLeftHand, true);

        Animator motorAnimator = _motorItem.ItemRender.GetComponent<Animator>();
        motorAnimator.Play(new MotorACAnimatorSignals().BaseLayer_Idle.GetNameHash());
    }

    /// <summary>
    /// Fires at 0.800. It returns the motor to holding, plays the use animation, marks the motor
    /// Removed and unparents it.
    /// </summary>
    public void UnparentItem()
    {
        _motorItem.ReturnItemToHolding(true);
        TheInventorySignals.PlayUseActiveItemAnimation.Dispatch();
        _motorItem.TheState = StandardItem.ItemState.Removed;
        _motorItem.Unparent();
    }

    public override void Init()
    {

        SetMachineState(thePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_GiveMotor);
        SetAnimator(thePlayer.TheUnityAnimator);

        SetLayer(layer: 0);			
        Add(0.370f, ProduceItemNew);			
        Add(0.800f, UnparentItem);			
        InitPost();
        // When GiveMotor exits, ReturnToStandard is dispatched so the player leaves the gag state.
        TheSignalHandler.AddActionToSignal(()=>thePlayer.theTestPlayer.ThePlayerSignals.ReturnToStandard.Dispatch(), thePlayer.theTestPlayer.TheAnimatorSignals.InteractionGags_GiveMotor.OnExit);
    }
}
}
