/*
 * Builds the cockpit-sim injection context. It first applies the shared cockpit body bindings,
 * then adds scene-specific bindings: the action persister, signals as singletons, the models, the
 * two commands and the view-to-mediator pairs. It ends by swapping in a fake player mover. Order
 * matters here: the body's bindings come first, so later Bind and Unbind calls in this method can
 * add to or replace what the body set up.
 */
using Assets.Beldetra.IoC.CockpitSim.Cinema;
using Assets.Beldetra.IoC.CockpitSim.Commands;
using Assets.Beldetra.IoC.CockpitSim.Common;
using Assets.Beldetra.IoC.CockpitSim._View;
using Assets.Beldetra.IoC.Tutorials;
using Assets.Beldetra.IoC.Tutorials._View;
using Calratec;
using Calratec.DialogueTrees;
using Refactor.Context;
using Beldetra.CockpitSim;
using Beldetra.ItemNameDisplay;
using Beldetra.Player.Move;
using Beldetra.Story;
using Beldetra.Tutorial;
using Beldetra.UI;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.mediation.api;
using UnityEngine;
using Calratec.InputManager;
using strange.extensions.dispatcher.api;
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu._View;

namespace Assets.Beldetra.IoC.CockpitSim.Context
{
    public class CockpiSimContext : BeldetraContext
    {
        public CockpiSimContext(MonoBehaviour contextView) : base(contextView)
        {

        }

        protected override void mapBindings()
        {
            // MonoMapBindings runs before MapBindings on the same binders, so both sets of shared
            // bindings exist before anything below is bound.
            CockpitSimContextBody sharedSimContext = new CockpitSimContextBody();
            sharedSimContext.MonoMapBindings(injectionBinder, commandBinder, mediationBinder);
            sharedSimContext.MapBindings(injectionBinder, commandBinder, mediationBinder);

            CockpitSimPersister actPersist = new CockpitSimPersister();
            // The persister is bound by name, so consumers must ask for "SceneActionPersister" to
            // get it.
            injectionBinder.Bind<ActionPersister>().ToValue(actPersist).ToName("SceneActionPersister");
            // The persister is created here rather than by the injector, so it must be injected by
            // hand. That step fills its properties and runs its PostConstruct, which builds its
            // list of persisters.
            injectionBinder.injector.Inject(actPersist);

            injectionBinder.Bind<ItemNameDisplaySignals>().ToSingleton();

            // Signals are bound as singletons, so each views, mediators and commands get the same
            // instance and one dispatch reaches every listener.
            injectionBinder.Bind<ShowTutorialMessage>().ToSingleton();
            injectionBinder.Bind<ClearTutorialMessages>().ToSingleton();
            mediationBinder.BindView<TutorialTextView>().ToMediator<TutorialTextMediator>();
            injectionBinder.Bind<ITutorialModel>().To<CockpitTutorialModel>().ToSingleton();

            injectionBinder.Bind<SetCurserPosition>().ToSingleton();
            injectionBinder.Bind<ThrottleMove>().ToSingleton();
            injectionBinder.Bind<SetCameraTarget>().ToSingleton();
            injectionBinder.Bind<SetCameraPosition>().ToSingleton();
            injectionBinder.Bind<MumbleNo>().ToSingleton();
            injectionBinder.Bind<PlayAnnouncement>().ToSingleton();
            injectionBinder.Bind<DepressuriseCabinSignal>().ToSingleton();
            injectionBinder.Bind<ChangeThreat>().ToSingleton();
            injectionBinder.Bind<StartEndSequence>().ToSingleton();
            injectionBinder.Bind<GivePlayerControl>().ToSingleton();
            injectionBinder.Bind<SetInteractableItem>().ToSingleton();
            
            injectionBinder.Bind<IFrogAndCheeseManager>().To<DefaultFrogAndCheeseManager>().ToSingleton();
            injectionBinder.Bind<InteractionSignals>().ToSingleton();
            injectionBinder.Bind<IInteractionActions>().To<InteractionActions>().ToSingleton();

            // One shared model instance, which commands and mediators (such as the camera shake
            // mediator) read and change.
            injectionBinder.Bind<Model.ICockpitSimModel>().To<Model.CockpitSimModelImpl>().ToSingleton();
            // Dispatching ChangeThreat runs ChangeThreatCommand, and dispatching StartEndSequence
            // runs EndMinigameCommand; the model's EndMinigame dispatches the latter.
            commandBinder.Bind<ChangeThreat>().To<ChangeThreatCommand>();
            commandBinder.Bind<StartEndSequence>().To<EndMinigameCommand>();

            mediationBinder.Bind<HandView>().To<HandMediator>();
            mediationBinder.Bind<HandMovementPlane>().To<HandMovementPlaneMediator>();
            mediationBinder.BindView<Throttle>().ToMediator<ThrottleMediator>();
            // The throttle virtual stick is also mediated as the general VirtualStickView
            // abstraction, so the mediator can be injected with either type.
            mediationBinder.BindView<ThrottleVirtualStickView>().ToAbstraction<Calratec.InputManager.GUI.VirtualStick.VirtualStickView>().ToMediator<ThrottleVirtualStickMediator>();
            mediationBinder.BindView<CockpitSimCameraShake>().ToMediator<CockpitSimCameraShakeMediator>();
            mediationBinder.BindView<CameraTarget>().ToMediator<CameraTargetMediator>();

            mediationBinder.BindView<Mumble>().ToMediator<MumbleMediator>();
            mediationBinder.BindView<EjectFuel>().ToMediator<EjectFuelMediator>();
            mediationBinder.BindView<EjectOxygen>().ToMediator<EjectOxygenMediator>();
            mediationBinder.BindView<OpenCargoDoors>().ToMediator<OpenCargoDoorsMediator>();
            mediationBinder.BindView<PlayWarning>().ToMediator<PlayWarningMediator>();
            mediationBinder.BindView<Victoria>().ToMediator<VictoriaMediator>();
            mediationBinder.BindView<EndSequence>().ToMediator<EndSequenceMediator>();
            mediationBinder.BindView<IntroSequence>().ToMediator<IntroSequenceMediator>();
            mediationBinder.BindView<NoddyDog>().ToMediator<NoddyDogMediator>();

            //fakes
            InitFakes();
        }

        private void InitFakes()
        {
            // Any existing IPlayerMoveMono binding is removed first, so the fake becomes the only
            // one this scene resolves.
            injectionBinder.Unbind<IPlayerMoveMono>();
            injectionBinder.Bind<IPlayerMoveMono>().ToValue(new FakePlayerMoveMono());
        }
    }
}
