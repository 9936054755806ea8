/*
 * Dependency bindings for the intro scene, built on CalratecContext. mapBindings lets the base
 * context bind first. It then registers the story, language, persistence, options, dialogue,
 * wheel, graphics and skip-menu services, mostly as singletons, with FakeStoryManager and a
 * FakePlayerMoveMono serving the story manager and player movement interfaces. Next it binds one
 * input object per ButtonGameInputs and TwoAxisGameInputs value, named by that value. Last it
 * calls SetupInputMaps, which binds and injects the intro input maps.
 */
using System;
using UnityEngine;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.implicitBind.api;
using strange.extensions.implicitBind.impl;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using System.Linq;
using UnityEngine.SceneManagement;
using Beldetra.Common;
using Beldetra.InteractionWheel;
using Calratec.Dialog;
using Calratec.InputManager;
using Beldetra.Refactored;
using Beldetra.Story;
using Beldetra.Story.Model;
using Calratec;
using Beldetra.Graphics;
using Assets.Beldetra.IoC;
using Assets.Beldetra.IoC.GDC;


/// <summary>
/// Created in IntroBootstrap.Awake with the bootstrap as its context view.
/// </summary>
public class IntroContext : CalratecContext
{
    public IntroContext(MonoBehaviour contextView) : base(contextView)
    {
    }

    /// <summary>
    /// autoMapping is passed straight to the base context.
    /// </summary>
    public IntroContext(MonoBehaviour contextView, bool autoMapping) : base(contextView, autoMapping)
    {
    }

    protected override void mapBindings()
    {
        // Runs first, so the GetBinding check and the Unbind below see whatever the base context
        // bound.
        base.mapBindings();

        injectionBinder.Bind<MouseCursorSelectorSignals>().ToSingleton();

        injectionBinder.Bind<IStoryManager>().To<FakeStoryManager>().ToSingleton();
        injectionBinder.Bind<StorySignals>().ToSingleton();

        // Bound only when no binding exists yet, so an existing recap manager is kept;
        // CrossContext shares this one with other contexts.
        if (injectionBinder.GetBinding<IStoryRecapManager>() == null)
        {
            injectionBinder.Bind<IStoryRecapManager>().To<StoryRecapManager>().ToSingleton().CrossContext();
        }

        injectionBinder.Bind<ILanguageModel>().To<LanguageModel>().ToSingleton();
        injectionBinder.Bind<LanguageSignals>().To<LanguageSignals>().ToSingleton();
        injectionBinder.Bind<GameSessionController>().ToSingleton();
        injectionBinder.Bind<GameSaveStateHandler>().ToSingleton();
        // Bound to one instance built here, so every injection of CleanupSignal gets that same
        // object.
        injectionBinder.Bind<CleanupSignal>().ToValue(new CleanupSignal());

        injectionBinder.Bind<IItemFinder>().To<ItemFinder>().ToSingleton();
        injectionBinder.Bind<IItemCollectorGroupManager>().To<ItemCollectorGroupManager>().ToSingleton();

        injectionBinder.Bind<FileActionPersister>().ToSingleton();
        injectionBinder.Bind<OptionsActionPersister>().ToSingleton();

        injectionBinder.Bind<InputActionPersister>().ToSingleton();
        injectionBinder.Bind<StoryActionPersister>().ToSingleton();
        injectionBinder.Bind<AchievementActionPersister>().ToSingleton();
        injectionBinder.Bind<ItemActionPersister>().ToSingleton();
        injectionBinder.Bind<PlayerActionPersister>().ToSingleton();
        injectionBinder.Bind<LevelActionPersister>().ToSingleton();

        injectionBinder.Bind<Beldetra.Options.OptionsSaveFile>().ToSingleton();

        //Dialog Bind
        injectionBinder.Bind<Calratec.Dialog.DialogSignals>().ToSingleton();

        //Wheel
        injectionBinder.Unbind<Beldetra.Player.Move.IPlayerMoveMono>();
        // Unbinding first drops any existing binding of the interface before the value is bound.
        injectionBinder.Bind<Beldetra.Player.Move.IPlayerMoveMono>().ToValue(new Beldetra.Player.Move.FakePlayerMoveMono());
        // One WheelGameMachine per context, so its PostConstruct subscriptions are made once.
        injectionBinder.Bind<IWheelGameMachine>().To<WheelGameMachine>().ToSingleton();

        injectionBinder.Bind<InventoryACAnimatorSignals>().ToSingleton();

        injectionBinder.Bind<InteractionWheelSignals>().ToSingleton();
        injectionBinder.Bind<InteractionWheelsAnimatorSignals>().ToSingleton();
        injectionBinder.Bind<PlayerSignals>().ToSingleton();

        injectionBinder.Bind<IGraphicsModel>().To<GraphicsModel>().ToSingleton();
        injectionBinder.Bind<UserQualitySettings>().ToSingleton();

        injectionBinder.Bind<Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common.ShowSkipAndCancelMenu>().ToSingleton();
        injectionBinder.Bind<Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common.UpdateSkipAndCancelMenu>().ToSingleton();
        injectionBinder.Bind<Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common.SkipPressed>().ToSingleton();
        injectionBinder.Bind<Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common.CancelPressed>().ToSingleton();
        injectionBinder.Bind<Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common.ShowExamineMenu>().ToSingleton();
        injectionBinder.Bind<Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common.HideExamineMenu>().ToSingleton();
        injectionBinder.Bind<Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common.ShowExitMenu>().ToSingleton();
        injectionBinder.Bind<Assets.Telrenia.IoC.UI.SkipAndCancelMenu.Common.HideExitMenu>().ToSingleton();

        // IntroUIModel serves IUIModel, which IntroInputMap calls to skip.
        injectionBinder.Bind<Assets.Telrenia.IoC.UI.SkipAndCancelMenu._Model.IUIModel>().To<Assets.Telrenia.IoC.UI.SkipAndCancelMenu._Model.IntroUIModel>().ToSingleton();
        mediationBinder
         .BindView<Assets.Telrenia.IoC.UI.SkipAndCancelMenu._View.SkipAndCancelMenuView>()
         .To<Assets.Telrenia.IoC.UI.SkipAndCancelMenu._View.SkipAndCancelMenuMediator>();

        // Enum.GetValues yields each enum value, unboxed here to int. Each value gets its own
        // ActualGameButtonInput, bound under that int as its name and injected on the spot.
        foreach (int inputValue in Enum.GetValues(typeof(ButtonGameInputs)))
        {
            var actualGameInput = new ActualGameButtonInput(inputValue);
            injectionBinder.Bind(actualGameInput).ToName(inputValue);
            injectionBinder.injector.Inject(actualGameInput);
        }
        // Same per-value binding and injection for the two-axis inputs.
        foreach (int inputValue in Enum.GetValues(typeof(TwoAxisGameInputs)))
        {
            var actualGameInput = new ActualGameTwoAxisInput(inputValue);
            injectionBinder.Bind(actualGameInput).ToName(inputValue);
            injectionBinder.injector.Inject(actualGameInput);
        }

        // Called after the IUIModel binding above, which the injected IntroInputMap needs; since
        // the method is virtual, a derived context can supply other maps.
        SetupInputMaps(injectionBinder, mediationBinder);

        // Bound under the name SceneActionPersister, so it is fetched by that name.
        injectionBinder.Bind<ActionPersister>().ToValue(new ActionPersister()).ToName("SceneActionPersister");
    }

    protected virtual void SetupInputMaps(ICrossContextInjectionBinder injectionBinder, IMediationBinder mediationBinder)
    {
         
        // Held as object because each map is bound by its own runtime type below.
        object[] theInputStates = {
            new IntroInputMap(),
            new PointerIntroInputMap(),
        };
        theInputStates.ToList().ForEach(x =>
        {
            // Binding by x.GetType() makes each map resolvable as its concrete class, holding this
            // one instance.
            injectionBinder.Bind(x.GetType()).ToValue(x).ToSingleton();
            // Injected now, so IntroInputMap's UIModel is set by the time this method returns.
            injectionBinder.injector.Inject(x);
        }
        );
    }
}
