/*
 * Sets up the dependency bindings for this context. These are shared signals, models, persisters
 * and managers as singletons; FakeStoryManager and FakePlayerMoveMono behind the story and
 * player-move interfaces; one named input object per game input; and the input map contexts.
 * Everything is registered inside mapBindings after the base bindings, so later steps run with the
 * earlier bindings already in place.
 */
using Assets.Beldetra.IoC.GDC;
using Calratec;
using Calratec.Dialog;
using Beldetra.Story;
using Assets.Beldetra.IoC;
using Calratec.Audio;
using Beldetra.Incontrol;
using Beldetra.Loader;
using Assets.Beldetra.Mono.IC;
using Beldetra.Common;
using Beldetra.InteractionWheel;
using Beldetra.Options;
using Beldetra.Player.Move;
using System;
using System.Linq;
using strange.extensions.command.api;
using strange.extensions.context.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

public class InitialiseContext : CalratecContext
{
    public InitialiseContext(UnityEngine.MonoBehaviour contextView) : base(contextView) { }
    public InitialiseContext(UnityEngine.MonoBehaviour contextView, bool autoMapping) : base(contextView, autoMapping) { }

    protected override void mapBindings()
    {
        // Base bindings go first so this method can replace or extend them, as it does with
        // IPlayerMoveMono below.
        base.mapBindings();

        injectionBinder.Bind<MouseCursorSelectorSignals>().ToSingleton();

        injectionBinder.Bind<Beldetra.Story.Model.IStoryManager>().To<FakeStoryManager>().ToSingleton();
        injectionBinder.Bind<StorySignals>().ToSingleton();
        // Binding only when none exists avoids registering the recap manager twice; CrossContext
        // shares the binding with other contexts.
        if (injectionBinder.GetBinding<IStoryRecapManager>() == null)
        {
            injectionBinder.Bind<IStoryRecapManager>().To<StoryRecapManager>().ToSingleton().CrossContext();
        }
		        injectionBinder.Bind<ILanguageModel>().To<LanguageModel>().ToSingleton();
        injectionBinder.Bind<LanguageSignals>().To<LanguageSignals>().ToSingleton();
        injectionBinder.Bind<GameSessionController>().ToSingleton();
        injectionBinder.Bind<GameSaveStateHandler>().ToSingleton();
        // Unlike the singletons around it, the cleanup signal is bound to one instance created
        // here.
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
        injectionBinder.Bind<OptionsSaveFile>().ToSingleton();
        injectionBinder.Bind<DialogSignals>().ToSingleton();

        // Any existing IPlayerMoveMono binding is removed first so that FakePlayerMoveMono
        // replaces it.
        injectionBinder.Unbind<IPlayerMoveMono>();
        injectionBinder.Bind<IPlayerMoveMono>().ToValue(new FakePlayerMoveMono());
        injectionBinder.Bind<IWheelGameMachine>().To<WheelGameMachine>().ToSingleton();

        injectionBinder.Bind<InventoryACAnimatorSignals>().ToSingleton();
        injectionBinder.Bind<InteractionWheelSignals>().ToSingleton();
        injectionBinder.Bind<InteractionWheelsAnimatorSignals>().ToSingleton();
        injectionBinder.Bind<Beldetra.Refactored.PlayerSignals>().ToSingleton();

        injectionBinder.Bind<Beldetra.Graphics.IGraphicsModel>().To<Beldetra.Graphics.GraphicsModel>().ToSingleton();

        injectionBinder.Bind<Beldetra.Graphics.UserQualitySettings>().ToSingleton();

        // Each ButtonGameInputs value gets its own ActualGameButtonInput, built from the value's
        // integer and bound with the enum value as its name, so a consumer requests a particular
        // button by name. Each object goes through the injector at once, after all the bindings
        // above exist.
        foreach (ButtonGameInputs n in Enum.GetValues(typeof(ButtonGameInputs)))
        {
            IGameButtonInput t = new ActualGameButtonInput((int)n);
            injectionBinder.Bind<IGameButtonInput>().ToName(n).ToValue(t);
            injectionBinder.injector.Inject(t);
        }

        // The two-axis inputs follow the same pattern, keyed by TwoAxisGameInputs.
        foreach (TwoAxisGameInputs n in Enum.GetValues(typeof(TwoAxisGameInputs)))
        {
            IGameTwoAxisInput t = new ActualGameTwoAxisInput((int)n);
            injectionBinder.Bind<IGameTwoAxisInput>().ToName(n).ToValue(t);
            injectionBinder.injector.Inject(t);
        }

        // The input map contexts are set up after the game input objects are bound, so those
        // bindings are available to them.
        SetupInputMaps(injectionBinder, mediationBinder);

        // The ActionPersister is bound under the name SceneActionPersister, so only requests for
        // that name receive this instance.
        injectionBinder.Bind<ActionPersister>().ToValue(new ActionPersister()).ToName("SceneActionPersister");
    }


    /// <summary>
    /// Virtual so that a derived context can supply different input contexts. Each object is bound
    /// as a singleton under its own runtime type and then injected.
    /// </summary>
    protected virtual void SetupInputMaps(ICrossContextInjectionBinder injectionBinder, IMediationBinder mediationBinder)
    {
        object[] inputs = { new InitInputContext(), new PointerInitInputContext() };

        inputs.ToList().ForEach(x =>
        {
            injectionBinder.Bind(x.GetType()).ToValue(x).ToSingleton();
            injectionBinder.injector.Inject(x);
        });
    }
}
