/*
 * Dependency context for the outside scene. It binds scene objects found by Finder as fixed
 * values, the Aled AI helpers and action-event classes as singletons, and a named scene persister.
 * Views are bound to their mediators. The persister is injected only after the base bindings and
 * the action events are registered.
 */
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu._View;
using Assets.Beldetra.IoC.Cinema.Commands;
using Beldetra;
using Beldetra.Common;
using Beldetra.GuiInput;
using Beldetra.ItemCollector;
using Beldetra.ItemNameDisplay;
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.injector.api;
using Assets.Beldetra.IoC.GDC;
using Refactor.Context;
using Assets.Beldetra.IoC.Tutorials;
using Beldetra.Tutorial;
using Assets.Beldetra.IoC.GDC.ItemText;
using Assets.Beldetra.IoC.Tutorials._View;
using Beldetra.Player.Move;
using Beldetra.Player.UseEvent;
using UnityEngine;

public class OutsideImperialiseContext : BeldetraContext
{
	public OutsideImperialiseContext (MonoBehaviour contextView):base(contextView)
	{
	}
    protected override void mapBindings()
    {
        IInjectionBinder injector = injectionBinder;
        // ToValue stores the object found now, so it must already be in the scene when the context
        // is created.
        injector.Bind<RegionPointSelectorId>().ToValue(Finder.FindMe<RegionPointSelectorId>());

        // This is the same injectionBinder under another name, so these bindings go into this
        // context's own binder.
        IInjectionBinder crossContextInjectionBinder = injectionBinder;

        mediationBinder.BindView<ExamineMenuView>().To<ExamineMenuMediator>();

        // Runs before base.mapBindings, so Aled bindings exist before the base class adds its own.
        AledMapBindings();

        crossContextInjectionBinder.Bind<RockSignals>().ToSingleton();
        crossContextInjectionBinder.Bind<IOutsideRockDependencies>()
            .To<OutsideRockDependencies>()
            .ToSingleton();
        
        crossContextInjectionBinder.Bind<ITutorialModel>().To<OutsideTutorialModelImpl>().ToSingleton();
        crossContextInjectionBinder.Bind<IFrogAndCheeseManager>().To<FrogAndCheeseManager>().ToSingleton();
        crossContextInjectionBinder.Bind<PlayerItemCollectorSignals>().ToSingleton();
        crossContextInjectionBinder.Bind<ItemNameDisplaySignals>().ToSingleton();
        crossContextInjectionBinder.Bind<MouseDestinationDisplaySignals>().ToSingleton();
        crossContextInjectionBinder.Bind<OutsideImperialiseActionPersistence>().ToSingleton();
        crossContextInjectionBinder.Bind<ImperialiseOutsideItemSignals>().ToSingleton();
        // Created with new, so only the Inject call further down fills its properties.
        var actionPersitsance = new OutsideImperialisePersister();
        // Bound by value under the name "SceneActionPersister", so that name resolves to this
        // exact instance.
        crossContextInjectionBinder.Bind<ActionPersister>().ToValue(actionPersitsance).ToName("SceneActionPersister");

        base.mapBindings();

        
        mapInsideImperilise();

        crossContextInjectionBinder.Bind<EnterShipToOutsideAE>().ToSingleton();
        crossContextInjectionBinder.Bind<ExitShipToOutsideAE>().ToSingleton();
        crossContextInjectionBinder.Bind<ShipLandingAE>().ToSingleton();
        crossContextInjectionBinder.Bind<DeadRoverAE>().ToSingleton();
        crossContextInjectionBinder.Bind<FrogToEnglishAE>().ToSingleton();
        crossContextInjectionBinder.Bind<CheeseToEnglishAE>().ToSingleton();
        crossContextInjectionBinder.Bind<RockOnAntoineAE>().ToSingleton();
        crossContextInjectionBinder.Bind<RockOnStopSwitchAE>().ToSingleton();
        crossContextInjectionBinder.Bind<RockOnWashingMachine>().ToSingleton();
        crossContextInjectionBinder.Bind<WashyLiquidOnWashingMachine>().ToSingleton();
        crossContextInjectionBinder.Bind<AledExitShipAE>().ToSingleton();

        // Placed after base.mapBindings and the action-event singletons so the persister's
        // injected properties can resolve.
        injectionBinder.injector.Inject(actionPersitsance);

        crossContextInjectionBinder.Bind<DisplayItemText>().ToSingleton();
        crossContextInjectionBinder.Bind<ShowTutorialMessage>().ToSingleton();
        crossContextInjectionBinder.Bind<ClearTutorialMessages>().ToSingleton();
        
        mediationBinder.BindView<ItemTextView>().ToMediator<ItemTextMediator>();
        mediationBinder.BindView<TutorialTextView>().ToMediator<TutorialTextMediator>();

        // Each pass binds System.String to the empty string; the loop variable is not read.
        foreach (var binding in bindings)
        {
            System.String t = string.Empty;
            injectionBinder.Bind(t.GetType()).ToValue(t);
        }
    }

    /// <summary>
    /// Binds the Aled helpers. Classes are bound as singletons, while scene components found by
    /// Finder are bound as fixed values, so those must exist when mapping runs.
    /// </summary>
    private void AledMapBindings()
    {
        IInjectionBinder crossContextInjectionBinder = injectionBinder;
        crossContextInjectionBinder.Bind<AledPlayerChecks>().ToSingleton();
        crossContextInjectionBinder.Bind<AledBody>().ToSingleton();
        crossContextInjectionBinder.Bind<AledSight>().ToSingleton();
        crossContextInjectionBinder.Bind<AledAnimator>().ToSingleton();
        crossContextInjectionBinder.Bind<AledSurfaceACAnimatorSignals>().ToSingleton();
        crossContextInjectionBinder.Bind<OutsideAledDestRegionController>().ToSingleton();
        crossContextInjectionBinder.Bind<AledMoverId>().ToValue(Finder.FindMe<AledMoverId>());
        crossContextInjectionBinder.Bind<AledMeshOnCameraChecker>().ToValue(Finder.FindMe<AledMeshOnCameraChecker>());
        crossContextInjectionBinder.Bind<DummyAledMeshOnCameraChecker>().ToValue(Finder.FindMe<DummyAledMeshOnCameraChecker>());
        crossContextInjectionBinder.Bind<OutsideLadderId>().ToValue(Finder.FindMe<OutsideLadderId>());
        crossContextInjectionBinder.Bind<AledStateController>().ToSingleton();
        crossContextInjectionBinder.Bind<AledToCliffEdgeAsc>().ToSingleton();
        crossContextInjectionBinder.Bind<AledToLadderAsc>().ToSingleton();
        crossContextInjectionBinder.Bind<AledFrenchEncounterStartAsc>().ToSingleton();
        crossContextInjectionBinder.Bind<AledFrenchEncounterRunAwayAsc>().ToSingleton();
        crossContextInjectionBinder.Bind<PlayerEntersShipAsc>().ToSingleton();
        crossContextInjectionBinder.Bind<AledAfterFrogMoveAsc>().ToSingleton();
        crossContextInjectionBinder.Bind<AledOutsideItemActionCreator>().ToSingleton();
        crossContextInjectionBinder.Bind<AledDestinationHandler>().ToSingleton();
        crossContextInjectionBinder.Bind<AledJobMaker>().ToSingleton();
        crossContextInjectionBinder.Bind<AledLeftHandId>().ToValue(Finder.FindMe<AledLeftHandId>());
    }

    void mapInsideImperilise()
    {
        mediationBinder.Bind<Calratec.InputManager.GUI.VirtualStick.VirtualStickView>()
            .To<Assets.Beldetra.IoC.Inputs._View.BeldetraVirtualStickMediator>();
    }
}

public class OutsideImperialisePersister : ActionPersister
{
    public OutsideImperialisePersister()
    {
    }

    [Inject]
    public FileActionPersister TheFileActionPersister
    {
        get;
        set;
    }

    [Inject]
    public OutsideImperialiseActionPersistence TheOutsideImp
    {
        get;
        set;
    }

    [PostConstruct]
    public void OnConstruct()
    {
        // The list holds the file persister first, then the outside-scene persistence.
        Persisters = new List<ActionPersister>()
        {
            TheFileActionPersister,
            TheOutsideImp
        };
    }
}
