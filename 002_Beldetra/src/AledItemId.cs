/*
 * Scene component that builds the Aled item and links it to story and animator signals.
 * PostConstrct subscribes to story state enter and exit. InitItem creates the generic item, runs
 * AledFactory and ties Wakeup to leaving the sleeping wake-up animator state. It then initialises
 * the four injected animation events and registers the item with ItemFinder. Both methods share
 * one SignalHandler, and Update and LateUpdate forward to the item each frame.
 */
using System;
using Beldetra;
using UnityEngine;
using UnityWrappers;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Loader;
using Beldetra.Story;
using UnityEngine.AI;
using Random = UnityEngine.Random;


[ItemFactoryLinkUpAttribute(typeof(AledItem), typeof(AledFactory))]
[ItemFactoryLinkUpAttribute(Levels.InsideImperialise, typeof(AledItem), typeof(AledFactory))]
    public class AledItemId : GenericItemId<AledItem>
    {
	    private SignalHandler theSignalHandler;

	    [Inject]public StorySignals TheStorySignals { get; set; }
	    [Inject]public AledDrinkingSpitAE spitAnimationEvent { get; set; }
	    [Inject]public AledDrinkingSpillAE spillAnimationEvent { get; set; }
	    [Inject]public TinkerRoverAE tinkerAnimEvent { get; set; }
	    [Inject]public TinkerRoverEndAE tinkerEndAnimEvent { get; set; }
	    
	    [PostConstruct(1)]
	    public override void InitItem()
	    {
		    CreateGenericItem();
		    new AledFactory (GenericItem).Make();
		    
		    // Whichever PostConstruct method runs first creates the handler and the other reuses
		    // it, so both sets of hooks end up on the same handler.
		    if (theSignalHandler == null)
		    {
			    theSignalHandler = new SignalHandler();
		    }
				
		    theSignalHandler.AddActionToSignal(GenericItem.Wakeup, GenericItem.TheAnimatorSignals.Sleeping_SleepingWakeUp.OnExit);
		    
		    spitAnimationEvent.Init();
		    spillAnimationEvent.Init();
		    tinkerAnimEvent.Init();
		    tinkerEndAnimEvent.Init();
		    
		    this.ItemFinder.AddItem (this, GenericItem);
	    }

	    [PostConstruct(0)]
	    public void PostConstrct()
	    {
		    if (theSignalHandler == null)
		    {
			    theSignalHandler = new SignalHandler();
		    }
				
		    theSignalHandler.AddActionToSignal<StoryStates>(MaybeWakeupOnEnter, TheStorySignals.OnStoryStateEnter);
		    theSignalHandler.AddActionToSignal<StoryStates>(MaybeWakeupOnExit, TheStorySignals.OnStoryStateExit);    
	    }

		/// <summary>
		/// Entering WakeUpAled calls FallAsleep; the wake itself comes when that state is left.
		/// </summary>
		private void MaybeWakeupOnEnter(StoryStates state)
		{
			if(StoryStates.WakeUpAled == state)
			{
				GenericItem.FallAsleep();
			}
		}
		/// <summary>
		/// Leaving ResetPower moves Aled to the sitting room; any other state does nothing.
		/// </summary>
		private void MaybeWakeupOnExit(StoryStates state)
		{
			if(StoryStates.WakeUpAled == state)
			{
				GenericItem.DebugWakeup();
			}
			else if(StoryStates.ResetPower == state )
			{
				GenericItem.MoveToSittingRoom();
			}
		}

		protected override void OnDestroy()
	    {
		    theSignalHandler.RemoveAll();
	    }

	    void Update()
	    {
		    // Frames before GenericItem is set are skipped.
		    if (GenericItem != null)
		    {
			    GenericItem.OnUpdate();
		    }
	    }
	    
	    void LateUpdate()
	    {
		    if (GenericItem != null)
		    {
			    GenericItem.LateUpdate();
		    }
	    }
	    
	    /// <summary>
	    /// Flag values combine: Sleeping | MoveToSittingRoom is 3, while AledFactory loads None,
	    /// which is 0.
	    /// </summary>
	    [Flags]
	    public enum SpecialStates
	    {
		    None = 0,
		    Sleeping = 1,
		    MoveToSittingRoom = 2
	    }
    }
