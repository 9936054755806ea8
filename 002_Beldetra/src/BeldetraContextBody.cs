/*
 * Sets up the game's StrangeIoC container by registering injection, signal-to-command and
 * view-to-mediator bindings on the binders passed in. A host context is expected to call
 * MonoMapBindings and AfterMonoMapBindings for the mono phase, and MapBindings for the main set.
 * MapBindings first lets the Calratec context register its bindings, then binds game singletons
 * and per-request types, then runs grouped helpers for input, dialogue, story, camera, GUI and
 * cameras. Next it scans item types by reflection and picks, per item, a factory binding for the
 * level whose scene is loaded. Last it creates some objects with new, binds those instances and
 * injects them, so the bindings they need must already exist. The only state held here is the
 * loading scene name used to find the current level.
 */
using Assets.Beldetra.IoC.Cinema;
using Assets.Beldetra.IoC.Cinema._View;
using Assets.Beldetra.IoC.Cinema.Common;
using Assets.Beldetra.IoC.Cinema.Model;
using Assets.Beldetra.IoC.GDC;
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu._Model;
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu._View;
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common;
using Assets.Beldetra.IoC.UI.SkipAndCancelMenu.Commands;
using Calratec;
using Calratec.Dialog;
using Calratec.InputTest;
using Beldetra.Refactored;
using Beldetra.Story;
using Beldetra.Story.Model;
using Beldetra.Story.Model.Impl;
using Beldetra.Player.UseEvent;
using UnityEngine.SceneManagement;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Assets.Beldetra.IoC;
using UnityEngine;

using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using NodeCanvas.DependencyGraph;
using Beldetra.Graphics;
using Beldetra.InteractionWheel;
using Beldetra.Inventory;
using Beldetra.Story._View;
using Debug = UnityEngine.Debug;

/**
Base game setup
 */
public class BeldetraContextBody
{
    /// <summary>
    /// Name of the scene GetCurrentLevelName skips, so that while this scene is loaded beside a
    /// level, the level's own name is used to choose item factories.
    /// </summary>
    private string loadingSceneName = "LoadingScene";

    #region MonoMapBindings

    /// <summary>
    /// Runs the mono-phase bindings: quality settings first, then the story hook, then the
    /// sub-context. A new QuavivoSubContext is created here and again in the other two phase
    /// methods, so instance fields on it are not carried from one phase to the next.
    /// </summary>
    public void MonoMapBindings(ICrossContextInjectionBinder injectionBinder, ICommandBinder commandBinder, IMediationBinder mediationBinder)
    {
        QualitySettingsMonoMapBindings(injectionBinder);

        StoryMonoMapBindings(injectionBinder, commandBinder, mediationBinder);

        new QuavivoSubContext().MonoMapBindings(injectionBinder, commandBinder, mediationBinder);
    }

    /// <summary>
    /// Second step of the mono phase, meant to run after MonoMapBindings; it only forwards to a
    /// fresh QuavivoSubContext.
    /// </summary>
    public void AfterMonoMapBindings()
    {
        new QuavivoSubContext().AfterMonoMapBindings();
    }

    

    #endregion
    #region NonMonoMapBindings


    /**
    Bindings core game needs to run or anything where
    the lifetime is shorter than the the game.
     */
    public void MapBindings(ICrossContextInjectionBinder injectionBinder, ICommandBinder commandBinder, IMediationBinder mediationBinder)
    {
        // DONT REMOVE this results in us not knowing what is bound to what
        CalratecContextBody calratecContext = new CalratecContextBody();
        calratecContext.MapBindings(injectionBinder,commandBinder,mediationBinder);

		// Bindings made with ToSingleton give every injection point one shared instance. Bindings
		// made with only To<T>() give a new instance to each injection, as with the action-event
		// types further down.
		injectionBinder.Bind<PlayerStateSignals>().ToSingleton();
		injectionBinder.Bind<PlayerStateMachine>().ToSingleton();

        injectionBinder.Bind<InventorySignals>().ToSingleton();

        injectionBinder.Bind<IRockManager>().To<RockManager>().ToSingleton();

        injectionBinder.Bind<IExaminedItems>().To<ExaminedItemsImpl>().ToSingleton();

        injectionBinder.Bind<PlayerSignals>().ToSingleton();

		injectionBinder.Bind<InventoryInputMap>().ToSingleton();
        
        injectionBinder.Bind<InteractionWheelSignals>().ToSingleton();
        injectionBinder.Bind<FrenchEncounterSignals>().ToSingleton();

        injectionBinder.Bind<IWheelGameMachine>().To<WheelGameMachine>().ToSingleton();

        injectionBinder.Bind<GameSessionController>().ToSingleton();
        injectionBinder.Bind<GameSaveStateHandler>().ToSingleton();

        injectionBinder.Bind<IItemFinder>().To<ItemFinder>().ToSingleton();


        // Each persister is bound as its own concrete type, so classes must inject the concrete
        // type; no interface is registered for them.
        injectionBinder.Bind<FileActionPersister>().ToSingleton();
        injectionBinder.Bind<OptionsActionPersister>().ToSingleton();
        injectionBinder.Bind<InputActionPersister>().ToSingleton();
        injectionBinder.Bind<StoryActionPersister>().ToSingleton();
        injectionBinder.Bind<AchievementActionPersister>().ToSingleton();
        injectionBinder.Bind<ItemActionPersister>().ToSingleton();
        injectionBinder.Bind<PlayerActionPersister>().ToSingleton();
        injectionBinder.Bind<LevelActionPersister>().ToSingleton();
        // CinemaSelector is bound to one shared instance, so its state is seen by every class that
        // injects it.
        injectionBinder.Bind<CinemaSelector>().ToSingleton();
        // ToValue binds this one CleanupSignal created now. Every class that injects CleanupSignal
        // gets that same object, so a listener added anywhere hears a dispatch made anywhere.
        injectionBinder.Bind<CleanupSignal>().ToValue(new CleanupSignal());

        injectionBinder.Bind<MouseCursorSelectorSignals>().ToSingleton();

		injectionBinder.Bind<WheelPositionerUnityI>().ToSingleton();

		injectionBinder.Bind<TestableInteractionWheel>().ToSingleton();

        injectionBinder.Bind<InventorySlotManager>().ToSingleton();

        injectionBinder.Bind<IItemCollectorGroupManager>().To<ItemCollectorGroupManager>().ToSingleton();
     
        // The grouped helpers run after the shared signals and managers above are bound. Any
        // object they build and inject at once can then resolve those dependencies.
        InputsMapBindings(injectionBinder, commandBinder);

        DialogueMapBindings(injectionBinder, commandBinder, mediationBinder);

        StoryMapBindings(injectionBinder, commandBinder, mediationBinder);

        CameraMapBindings(injectionBinder, commandBinder, mediationBinder);

        GuiMapBindings(injectionBinder, commandBinder, mediationBinder);

        TestMapBindings(injectionBinder,  mediationBinder);

		// These four are bound type-to-itself without ToSingleton, so each class that injects one
		// gets its own new instance.
		injectionBinder.Bind<StandardGrabItemAE>().To<StandardGrabItemAE>();
        injectionBinder.Bind<UseableItem>().To<UseableItem>();
       injectionBinder.Bind<PlayerTaskGenerator>().To<PlayerTaskGenerator>();
        injectionBinder.Bind<GenericUseItemAE>().To<GenericUseItemAE>();


        // Action-event bindings are followed by the reflection scan of item types. Both run before
        // the sub-context and the hand-made objects below, so those can depend on them.
        MapAEBindings(injectionBinder);

        MapItemsReflection(injectionBinder);

        // The sub-context's main bindings run after every game binding above. A binding it makes
        // for a type already bound here meets the earlier binding rather than coming first.
        new QuavivoSubContext().MapBindings(injectionBinder, commandBinder, mediationBinder);

        // MouseCursorSelector is made with new rather than by the injector. It is bound to that
        // instance, then Inject fills its injected members. Those members are resolved at this
        // point, so they can only use bindings made earlier in this method.
        MouseCursorSelector mouseCursorSelector = new MouseCursorSelector();
        injectionBinder.Bind<MouseCursorSelector>().ToValue(mouseCursorSelector);
        injectionBinder.injector.Inject(mouseCursorSelector);

        // Input contexts are built and injected last for the same reason: their dependencies must
        // already be bound.
        SetupInputMaps(injectionBinder,mediationBinder);

        // These door types are bound by hand, next to the reflection-driven item bindings, so
        // injecting them gives a new instance each time.
        injectionBinder.Bind<DoorItem>().To<DoorItem>();
        injectionBinder.Bind<BedroomDoor>().To<BedroomDoor>();

        injectionBinder.Bind<DoorFactoy>().To<DoorFactoy>();

        // Closed initializer types for the two door items, registered directly, matching what
        // createGenericFactory builds at runtime for items found by reflection.
        injectionBinder.Bind<GenericItemIdInitializer<DoorItem>>().To<GenericItemIdInitializer<DoorItem>>();
        injectionBinder.Bind<GenericItemIdInitializer<BedroomDoor>>().To<GenericItemIdInitializer<BedroomDoor>>();

    }

    /// <summary>
    /// Registers the action-event, task generator, job maker and animation sync group types. A few
    /// are ToSingleton, so all users share one instance. The rest are bound type-to-itself, so each
    /// injection gets a new object.
    /// </summary>
    private void MapAEBindings(ICrossContextInjectionBinder injectionBinder)
    {

        injectionBinder.Bind<PlayerPutsOnHelmetAE>().ToSingleton();

        injectionBinder.Bind<PlayerTakesOffHelmetAE>().ToSingleton();


		injectionBinder.Bind<AledSpillFinishAE>().To<AledSpillFinishAE>();
        injectionBinder.Bind<AledSpitFinishAE>().To<AledSpitFinishAE>();

        injectionBinder.Bind<AledDrinkingSpitAE>().To<AledDrinkingSpitAE>();
        injectionBinder.Bind<AledDrinkingSpillAE>().To<AledDrinkingSpillAE>();

        injectionBinder.Bind<TinkerRoverAE>().To<TinkerRoverAE>();
        injectionBinder.Bind<TinkerRoverEndAE>().To<TinkerRoverEndAE>();

        injectionBinder.Bind<DoorAnimationSyncGroup>().To<DoorAnimationSyncGroup>();

        injectionBinder.Bind<ControllerUsedOnAledAE>().To<ControllerUsedOnAledAE>();

        injectionBinder.Bind<ControllerWithoutBatUsedOnAledProduceAE>().ToSingleton();

        injectionBinder.Bind<ControllerWithoutBatUsedOnAledTakeAE>().ToSingleton();

		injectionBinder.Bind<FullMugOnSleepingAledAE>().To<FullMugOnSleepingAledAE>();
        injectionBinder.Bind<FullMugOnSleepingAled2AE>().To<FullMugOnSleepingAled2AE>();
        injectionBinder.Bind<AledPickupControllerAE>().To<AledPickupControllerAE>();

		injectionBinder.Bind<FullMugUsedOnAledAE>().To<FullMugUsedOnAledAE>();

        injectionBinder.Bind<MugUsedOnGerteaAE>().To<MugUsedOnGerteaAE>();
        injectionBinder.Bind<MugTipAE>().To<MugTipAE>();

        injectionBinder.Bind<PaperClipUsedOnComputerAE>().To<PaperClipUsedOnComputerAE>();

        injectionBinder.Bind<RubberGloveGrabbedItemAE>().To<RubberGloveGrabbedItemAE>();
        injectionBinder.Bind<RubberGloveAE>().To<RubberGloveAE>();

        injectionBinder.Bind<UseWashyLiquidAE>().To<UseWashyLiquidAE>();
		injectionBinder.Bind<ScreenSaverAE>().To<ScreenSaverAE>();

        injectionBinder.Bind<CupboardOpenAE>().To<CupboardOpenAE>();
        injectionBinder.Bind<CupboardShakeAE>().To<CupboardShakeAE>();
        injectionBinder.Bind<CupboardUnscrewAE>().To<CupboardUnscrewAE>();

        injectionBinder.Bind<OpenHatchAE>().To<OpenHatchAE>();
        injectionBinder.Bind<HatchStuckAE>().To<HatchStuckAE>();
        injectionBinder.Bind<LadderDescendAE>().To<LadderDescendAE>();
        injectionBinder.Bind<LadderAscendAE>().To<LadderAscendAE>();
        // This binding adds ToSingleton after To<ReturnFromHatchOpen>(), so unlike most neighbours
        // it gives one shared instance.
        injectionBinder.Bind<ReturnFromHatchOpen>().To<ReturnFromHatchOpen>().ToSingleton();
        injectionBinder.Bind<HatchDescendLadderAE>().To<HatchDescendLadderAE>();

        injectionBinder.Bind<PowerSwitchAE>().To<PowerSwitchAE>();
        injectionBinder.Bind<PowerTripAE>().To<PowerTripAE>();

        injectionBinder.Bind<UseToolboxAE>().To<UseToolboxAE>();

        injectionBinder.Bind<AirCompressorAE>().To<AirCompressorAE>();
        injectionBinder.Bind<AirCompressorGloveAE>().To<AirCompressorGloveAE>();

        injectionBinder.Bind<AledAndJoystickAE>().To<AledAndJoystickAE>();

        injectionBinder.Bind<CowAE>().To<CowAE>();

        injectionBinder.Bind<EnglishMotorUsedOnAledAE>().To<EnglishMotorUsedOnAledAE>();

        injectionBinder.Bind<ScrewDriverUsedOnAledAE>().To<ScrewDriverUsedOnAledAE>();
        injectionBinder.Bind<AledTakeScrewdriverAE>().To<AledTakeScrewdriverAE>();

        injectionBinder.Bind<AledTannoyAE>().To<AledTannoyAE>();

        injectionBinder.Bind<ParkGateAE>().To<ParkGateAE>();

        injectionBinder.Bind<UseTrowelAE>().To<UseTrowelAE>();
        injectionBinder.Bind<UseMetalDetectorAE>().To<UseMetalDetectorAE>();
        injectionBinder.Bind<MetalDetectorOnSofaAE>().To<MetalDetectorOnSofaAE>();
        injectionBinder.Bind<UsePurseAE>().To<UsePurseAE>();
        injectionBinder.Bind<SupplyCrateAE>().To<SupplyCrateAE>();
        injectionBinder.Bind<BinocularAE>().To<BinocularAE>();

        injectionBinder.Bind<LadderOutsideDownAE>().To<LadderOutsideDownAE>();
        injectionBinder.Bind<LadderOutsideUpAE>().To<LadderOutsideUpAE>();

        injectionBinder.Bind<CheeseSliceOnAntoineAE>().ToSingleton();
        injectionBinder.Bind<CheeseSliceOnAntoineEndAE>().ToSingleton();

        injectionBinder.Bind<AledGiveBinocularsAE>().ToSingleton();

        injectionBinder.Bind<AirlockLightsExitAE>().ToSingleton();
        injectionBinder.Bind<AirlockLightsEnterAE>().ToSingleton();

        // The frog, cheese and pick-up action events in this block are shared singletons. Any
        // state they keep persists across every use for the life of the binder.
        injectionBinder.Bind<SetDownFrogAE>().ToSingleton();
        injectionBinder.Bind<FrogFromAledAE>().ToSingleton();

        injectionBinder.Bind<CheeseFromAledAE>().ToSingleton();

        injectionBinder.Bind<PickUpFromAE>().ToSingleton();

        injectionBinder.Bind<IntroAE>().ToSingleton();

        injectionBinder.Bind<CheeseTakeAE>().To<CheeseTakeAE>();

        injectionBinder.Bind<TakeFrogAE>().To<TakeFrogAE>();

		injectionBinder.Bind<FloppyDiskRemoveFromAledAE>().To<FloppyDiskRemoveFromAledAE>();
        injectionBinder.Bind<FloppyDiskUsedOnAledAE>().To<FloppyDiskUsedOnAledAE>();
        injectionBinder.Bind<FloppyDiskUsedOnAled>().To<FloppyDiskUsedOnAled>();
        injectionBinder.Bind<FloppyDiskUsedOnComputerJobMaker>().To<FloppyDiskUsedOnComputerJobMaker>();
        injectionBinder.Bind<FloppyUsedOnComputerUtility>().To<FloppyUsedOnComputerUtility>();

		injectionBinder.Bind<MugTaskGenerator>().To<MugTaskGenerator>();

        injectionBinder.Bind<RubberGloveUsedOnGate>().To<RubberGloveUsedOnGate>();

        injectionBinder.Bind<ScrewdriverUsedOnCupaboard>().To<ScrewdriverUsedOnCupaboard>();

        injectionBinder.Bind<HatchAnimationSyncGroup>().To<HatchAnimationSyncGroup>();

        injectionBinder.Bind<UseItemOnRecordPlayerUtil>().To<UseItemOnRecordPlayerUtil>();

        injectionBinder.Bind<TelescopeAnimatorSyncGroup>().To<TelescopeAnimatorSyncGroup>();
        injectionBinder.Bind<VacuumAnimationSyncGroup>().To<VacuumAnimationSyncGroup>();
        injectionBinder.Bind<FridgeAnimationSyncGroup>().To<FridgeAnimationSyncGroup>();
        injectionBinder.Bind<SofaAnimatorSyncGroup>().To<SofaAnimatorSyncGroup>();
        injectionBinder.Bind<TraytableAnimationSyncGroup>().To<TraytableAnimationSyncGroup>();

        injectionBinder.Bind<EnglishMotorTaskGenerator>().To<EnglishMotorTaskGenerator>();

        injectionBinder.Bind<ScrewDriverTaskGenerator>().To<ScrewDriverTaskGenerator>();

		injectionBinder.Bind<RubberGloveACAnimatorSignals>().ToSingleton();

		injectionBinder.Bind<StartRoverTask>().To<StartRoverTask>();

        // The same generic job maker is bound once for each closed type argument. AledMugItemId
        // and EnglishMugItemId therefore resolve to separate bindings.
        injectionBinder.Bind<MugUsedOnGerteaJobMaker<AledMugItemId>>().To<MugUsedOnGerteaJobMaker<AledMugItemId>>();
        injectionBinder.Bind<MugUsedOnGerteaJobMaker<EnglishMugItemId>>().To<MugUsedOnGerteaJobMaker<EnglishMugItemId>>();

    }

    /// <summary>
    /// Loads every type in the assembly that defines ItemId. For each type derived from it,
    /// directly or through other subclasses, CreateGenericFactory handles the type's link-up
    /// attributes. ItemId itself fails IsSubclassOf and is skipped.
    /// </summary>
    private void MapItemsReflection(ICrossContextInjectionBinder injectionBinder)
    {
        Assembly assembly = Assembly.GetAssembly(typeof(ItemId));
        Type[] types = assembly.GetTypes();
        foreach (var item in types)
        {
            if (item.IsSubclassOf(typeof(ItemId)))
            {
                CreateGenericFactory(injectionBinder, item);

            }

        }

    }

    /// <summary>
    /// Reads the ItemFactoryLinkUpAttribute list on itemType and binds the factory for the current
    /// level. Example: with attributes for "LevelA" and "DEFAULT", and LevelA loaded, only the
    /// LevelA one is bound. With LevelB loaded, no level matches, so the DEFAULT one is bound. If
    /// several attributes name the current level, each is bound in turn. A type with no attributes
    /// binds nothing and logs nothing.
    /// </summary>
    public void CreateGenericFactory(ICrossContextInjectionBinder injectionBinder, System.Type itemType)
    {
        ItemFactoryLinkUpAttribute[] attributes = (ItemFactoryLinkUpAttribute[])System.Attribute.GetCustomAttributes(itemType, typeof(ItemFactoryLinkUpAttribute));
        bool didFindCurrentLevel = false;
        foreach (ItemFactoryLinkUpAttribute fac in attributes)
        {
            // GetCurrentLevelName is called again for each attribute, rescanning the loaded scenes
            // each time.
            if (fac.LevelName == GetCurrentLevelName())
            {
                createGenericFactory(injectionBinder, fac);
                didFindCurrentLevel = true;
          
            }
        }

        // Fallback only when no attribute matched the level. The first DEFAULT attribute is bound
        // and the method returns, so later DEFAULT attributes are ignored and the error below is
        // skipped.
        if (!didFindCurrentLevel)
        {
            foreach (ItemFactoryLinkUpAttribute fac in attributes)
            {
                if (fac.LevelName == "DEFAULT")
                {
                    createGenericFactory(injectionBinder, fac);
                    return;
                }
            }
        }

        // Reached with no current-level match only when no DEFAULT attribute was found, since a
        // DEFAULT match returns early. Only then does it log the error.
        if (!didFindCurrentLevel && attributes.Length > 0)
        {
            Debug.LogError(itemType + " has no default level setup");
        }

    }

    /// <summary>
    /// Returns the name of the first loaded scene that is not the loading scene, so a level loaded
    /// beside the loading scene is still found. If every loaded scene is the loading scene, it
    /// falls back to the active scene's name, which may then be the loading scene itself.
    /// </summary>
    private string GetCurrentLevelName()
    {
        foreach (var scene in SceneManager.GetAllScenes())
        {
            if (!scene.name.Equals(loadingSceneName))
            {
                return scene.name;
            }
        }

        return SceneManager.GetActiveScene().name;
    }

    /// <summary>
    /// Binds the item type named by the attribute, not the ItemId subclass that carried it, as one
    /// shared instance. It also binds GenericItemIdInitializer closed over that item type to
    /// itself. MakeGenericType is needed because the type argument is only known at runtime.
    /// </summary>
    private void createGenericFactory(ICrossContextInjectionBinder injectionBinder, ItemFactoryLinkUpAttribute factoryLinkUp)
    {
        injectionBinder.Bind(factoryLinkUp.ItemType).ToSingleton();

        injectionBinder.Bind(typeof(GenericItemIdInitializer<>).MakeGenericType(factoryLinkUp.ItemType)).To(typeof(GenericItemIdInitializer<>).MakeGenericType(factoryLinkUp.ItemType));
    }

    #endregion

    /// <summary>
    /// Registered in the mono phase rather than in MapBindings.
    /// </summary>
    private static void QualitySettingsMonoMapBindings(ICrossContextInjectionBinder injectionBinder)
    {
        injectionBinder.Bind<UserQualitySettings>().ToSingleton(); // Because it can change at anytime
    }

    /// <summary>
    /// Creates one input object per value of each input enum, binds it under a name equal to that
    /// value's integer, and injects it at once. Consumers pick a specific input by injecting with
    /// that name. The foreach casts each enum value to int, which holds for int-backed enums.
    /// </summary>
    private static void InputsMapBindings(ICrossContextInjectionBinder injectionBinder, ICommandBinder commandBinder)
    {
        foreach (int item in Enum.GetValues(typeof(ButtonGameInputs)))
        {
            var room = new ActualGameButtonInput(item);
            injectionBinder.Bind(room).ToName(item);
            injectionBinder.injector.Inject(room);
        }

        foreach (int item in Enum.GetValues(typeof(TwoAxisGameInputs)))
        {
            var room = new ActualGameTwoAxisInput(item);
            injectionBinder.Bind(room).ToName(item);
            injectionBinder.injector.Inject(room);
        }
    }

    /// <summary>
    /// Registers the dialogue model, dialogue signals and the view-to-mediator pairs for dialogue
    /// views. Reminder delay is bound as a fixed named value of 5 seconds rather than a singleton
    /// type.
    /// </summary>
    private static void DialogueMapBindings(ICrossContextInjectionBinder injectionBinder, ICommandBinder commandBinder, IMediationBinder mediationBinder)
    {
        injectionBinder.Bind<ReminderDelayTime>().ToValue(new ReminderDelayTime(5f)).ToName(DialogueTypes.ReminderDelayTime);

        injectionBinder.Bind<DialogInputSignals>().ToSingleton();

        injectionBinder.Bind<DialogSignals>().ToSingleton();
        injectionBinder.Bind<Calratec.DialogueTrees.DialogueSignalNodeSignals>().ToSingleton();
        injectionBinder.Bind<Assets.Beldetra.IoC.Cinema.UseCustsceneCameraSignal>().ToSingleton();
        injectionBinder.Bind<LaughTrackSignal>().ToSingleton();


        injectionBinder.Bind<IDialogueModel>().To<DialogueModelImpl>().ToSingleton();

        mediationBinder.BindView<LipSyncView>().To<LipSyncMediator>();
        mediationBinder.BindView<DialogueAnimationView>().To<DialogueAnimationMediator>();
        mediationBinder.BindView<TextRenderView>().To<TextRenderMediator>();
        mediationBinder.BindView<DefaultDialogues>().To<DefaultDialogueMediator>();
        // ToAbstraction makes the mediator for DTOwner see the view as IDialogueTree rather than
        // as the concrete class.
        mediationBinder.BindView<Calratec.DialogueTrees.DTOwner>().ToAbstraction<IDialogueTree>().ToMediator<DialogueTreeMediator>();
    }

    /// <summary>
    /// Called from MonoMapBindings but registers nothing, so the mono phase gets no story bindings.
    /// </summary>
    private static void StoryMonoMapBindings(ICrossContextInjectionBinder injectionBinder, ICommandBinder commandBinder, IMediationBinder mediationBinder)
    {




    }

    /// <summary>
    /// Registers the story signals, the story manager and the dependency-graph mediator.
    /// </summary>
    private static void StoryMapBindings(ICrossContextInjectionBinder injectionBinder, ICommandBinder commandBinder, IMediationBinder mediationBinder)
    {
        injectionBinder.Bind<ProgressStorySignal>().ToSingleton();
        injectionBinder.Bind<SetActiveStates>().ToSingleton();

        injectionBinder.Bind<StorySignals>().ToSingleton();
        injectionBinder.Bind<IStoryManager>().To<StoryManagerImpl>().ToSingleton();

        // Binds the recap manager only when no binding exists yet. An existing recap manager, and
        // its state, is kept rather than replaced. CrossContext makes this binding visible to
        // other contexts that share the cross-context binder.
        if (injectionBinder.GetBinding<IStoryRecapManager>() == null)
        {
            injectionBinder.Bind<IStoryRecapManager>().To<StoryRecapManager>().ToSingleton().CrossContext();
        }


        mediationBinder.BindView<DependencyGraphOwner>().To<DependencyGraphMediator>();
    }

    /// <summary>
    /// Binds camera signals as shared singletons, then links several of them to commands. Every
    /// class that injects, for example, EnterCameraZone gets the one signal instance whose dispatch
    /// runs the command bound to it.
    /// </summary>
    private static void CameraMapBindings(ICrossContextInjectionBinder injectionBinder, ICommandBinder commandBinder, IMediationBinder mediationBinder)
    {
        // The collider tag string is bound under a name, so it must be injected with
        // CinemaTypes.TagName.
        injectionBinder.Bind<TagName>().ToValue(new TagName("CineCol")).ToName(CinemaTypes.TagName);

        injectionBinder.Bind<CinemaAudioSignals>().ToSingleton();

        injectionBinder.Bind<EnterCameraZone>().ToSingleton();
        injectionBinder.Bind<ExitCameraZone>().ToSingleton();
        injectionBinder.Bind<SetActiveCamera>().ToSingleton();
        injectionBinder.Bind<ShowUI>().ToSingleton();
        injectionBinder.Bind<LerpCurrentCamera>().ToSingleton();
        injectionBinder.Bind<SetActiveCameraOffset>().ToSingleton();
        injectionBinder.Bind<RegisterCinema>().ToSingleton();
        injectionBinder.Bind<PlayerSavePositionSet>().ToSingleton();
        injectionBinder.Bind<SetLookAtTransform>().ToSingleton();

        injectionBinder.Bind<UseCutsceneCamera>().ToSingleton();
        injectionBinder.Bind<UseCinemaCamera>().ToSingleton();
        injectionBinder.Bind<EnablePostEffects>().ToSingleton();
        injectionBinder.Bind<DisablePostEffects>().ToSingleton();
        injectionBinder.Bind<AddCameraShake>().ToSingleton();
        injectionBinder.Bind<FadeToBlack>().ToSingleton();
        injectionBinder.Bind<FadeFromBlack>().ToSingleton();
        injectionBinder.Bind<EnableCameraNavigation>().ToSingleton();
        injectionBinder.Bind<DisableCameraNavigation>().ToSingleton();

        injectionBinder.Bind<ICinemaModel>().To<CinemaModelImpl>().ToSingleton();

        // Pooled keeps command instances for reuse rather than building a new command on each
        // dispatch. Any state a command keeps between runs can therefore carry over.
        commandBinder.Bind<RegisterCinema>().To<Assets.Beldetra.IoC.Cinema.Commands.RegisterCinemaZone>().Pooled();
        commandBinder.Bind<EnterCameraZone>().To<Assets.Beldetra.IoC.Cinema.Commands.EnterCinemaZone>().Pooled();
        commandBinder.Bind<PlayerSavePositionSet>().To<Assets.Beldetra.IoC.Cinema.Commands.PlayerSavePositionSetCommand>().Pooled();
        commandBinder.Bind<ExitCameraZone>().To<Assets.Beldetra.IoC.Cinema.Commands.ExitCinemaZone>().Pooled();
        commandBinder.Bind<UseCutsceneCamera>().To<Assets.Beldetra.IoC.Cinema.Commands.UseCinematicCameraCommand>().Pooled();
        commandBinder.Bind<UseCinemaCamera>().To<Assets.Beldetra.IoC.Cinema.Commands.UseCinemaCommand>().Pooled();
        commandBinder.Bind<LerpCurrentCamera>().To<Assets.Beldetra.IoC.Cinema.Commands.SetupLerpCommand>().Pooled();

        mediationBinder.BindView<CinemaView>().To<CinemaMediator>();
        mediationBinder.BindView<CinemaCharacterView>().To<CinemaCharacterMediator>();

        mediationBinder.BindView<CinemaCameraView>().To<CinemaCameraMediator>();
        // Cockpit and French ship camera views are presented to the mediator as CinemaCameraView,
        // so CinemaCameraMediator serves all three view types.
        mediationBinder.BindView<CockpitCameraView>().ToAbstraction<CinemaCameraView>().To<CinemaCameraMediator>();
        mediationBinder.BindView<FrenchShipCamera>().ToAbstraction<CinemaCameraView>().To<CinemaCameraMediator>();

        mediationBinder.BindView<ZoneView>().To<ZoneMediator>();

        mediationBinder.BindView<CameraLookAtTarget>().To<CameraLookAtMediator>();

        mediationBinder.BindView<NavigationCollider>().To<NavigationColliderMediator>();

    }

    /// <summary>
    /// Registers the graphics, language, examine-menu and UI models, and the signals for the
    /// skip-and-cancel, examine, exit and save menus.
    /// </summary>
    private static void GuiMapBindings(ICrossContextInjectionBinder injectionBinder, ICommandBinder commandBinder, IMediationBinder mediationBinder)
    {
        injectionBinder.Bind<IGraphicsModel>().To<GraphicsModel>().ToSingleton();

		injectionBinder.Bind<Beldetra.Options.OptionsSaveFile>().ToSingleton();
        injectionBinder.Bind<ILanguageModel>().To<LanguageModel>().ToSingleton();
        injectionBinder.Bind<LanguageSignals>().ToSingleton();

        injectionBinder.Bind<IExamineMenuModel>().To<ExamineMenuModel>().ToSingleton();


        injectionBinder.Bind<ShowSkipAndCancelMenu>().ToSingleton();
        injectionBinder.Bind<UpdateSkipAndCancelMenu>().ToSingleton();

        injectionBinder.Bind<SkipPressed>().ToSingleton();
        injectionBinder.Bind<CancelPressed>().ToSingleton();

        injectionBinder.Bind<ShowExamineMenu>().ToSingleton();
        injectionBinder.Bind<HideExamineMenu>().ToSingleton();

        injectionBinder.Bind<ShowExitMenu>().ToSingleton();
        injectionBinder.Bind<HideExitMenu>().ToSingleton();

        injectionBinder.Bind<SaveMenuSignals>().ToSingleton();
        injectionBinder.Bind<IUIModel>().To<UIModelImpl>().ToSingleton();

        // Of the menu signals bound above, only UpdateSkipAndCancelMenu is tied to a command here;
        // dispatching it runs a pooled UIUpdateCommand.
        commandBinder.Bind<UpdateSkipAndCancelMenu>().To<UIUpdateCommand>().Pooled();

        mediationBinder.BindView<SkipAndCancelMenuView>().To<SkipAndCancelMenuMediator>();

    }

    /// <summary>
    /// Registers a few shared signal holders and pairs each special-purpose camera view with its
    /// own mediator.
    /// </summary>
    private static void TestMapBindings(ICrossContextInjectionBinder injectionBinder, IMediationBinder mediationBinder)
    {
        injectionBinder.Bind<UnityVars>().ToSingleton();

        injectionBinder.Bind<ClawMachineSignals>().ToSingleton();

        injectionBinder.Bind<BicycleSignals>().ToSingleton();
        injectionBinder.Bind<TreadmillSignals>().ToSingleton();

        mediationBinder.BindView<MapLevel1CameraView>().To<MapLevel1CameraMediator>();

        mediationBinder.BindView<MapLevelGCameraView>().To<MapLevelGCameraMediator>();

        mediationBinder.BindView<FridgeCameraView>().To<FridgeCameraMediator>();
        mediationBinder.BindView<KittyCamView>().To<KittyCamMediator>();
        mediationBinder.BindView<ParkGateCamera>().To<ParkGateCameraMediator>();
        mediationBinder.BindView<SupplyCrateCamView>().To<SupplyCrateCamMediator>();

        mediationBinder.BindView<LandingZoneRockCameraView>().To<LandingZoneRockCameraMediator>();
        mediationBinder.BindView<NomansLandRockCameraView>().To<NomansLandRockCameraMediator>();

        mediationBinder.BindView<ClawMachineCameraView>().To<ClawMachineCameraMediator>();
        mediationBinder.BindView<TubemanCameraView>().To<TubemanCameraMediator>();
        mediationBinder.BindView<HatchCameraView>().To<HatchCameraMediator>();
        mediationBinder.BindView<HatchLadderCameraView>().To<HatchLadderCameraMediator>();
        mediationBinder.BindView<PowerTripCamera>().To<PowerTripCameraMediator>();

        mediationBinder.BindView<FrenchEncounterCam>().To<FrenchEncounterCamMediator>();

        mediationBinder.BindView<ShotAtCameraView>().To<ShotAtCameraMediator>();

        mediationBinder.BindView<LandingCamera>().To<LandingCameraMediator>();
        mediationBinder.BindView<AirlockCamera>().To<AirlockCameraMediator>();

        // Fully qualified names are used here for the cutscene camera view and mediator types.
        mediationBinder.BindView<Assets.Beldetra.IoC.Cinema.CutsceneCameraView>().To<Assets.Beldetra.IoC.Cinema.CutsceneCameraMediator>();
    }
    /// <summary>
    /// We will get all classes that need non singleton instancing of input maps and do it here
    /// </summary>
    /// <param name="injectionBinder"></param>
    /// <param name="mediationBinder"></param>


    protected virtual void SetupInputMaps(ICrossContextInjectionBinder injectionBinder,
        IMediationBinder mediationBinder)
    {
        // Each context object is created with new and bound to its runtime type as that exact
        // instance, then injected. Injecting, say, PlayerInputContext returns this object rather
        // than a new one. Being virtual, a derived context can replace this list.
        new List<object>
        {
            new Beldetra.UI.PauseMenuInputContext(),
            new Beldetra.Dialog.DialogInputContext(),
            new Calratec.InteractionWheelInputMap(),
            new PlayerInputContext(),
            new PlayerPointerInputContext(),
            new InteractionWheelPointerInputContext(),
            new InventoryPointerInputContext(),
            new PauseMenuPointerInputContext(),
            new DialoguePointerInputContext()
        }.ToList().ForEach(x =>
        {
            // Injection follows the bind for each object in turn, so a context's dependencies must
            // already be bound. That includes anything bound earlier in MapBindings.
            injectionBinder.Bind(x.GetType()).ToValue(x).ToSingleton();
            injectionBinder.injector.Inject(x);
        });
    }
}
