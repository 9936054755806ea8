/*
 * Registers the dependency-injection and view-to-mediator bindings for the inside scene, then adds
 * the shared bindings from the base context. Scene models, signal groups and mediators are bound
 * both before and after base.mapBindings. A single action persister is created by hand and bound
 * by name. Its own dependencies are injected only after the shared bindings have been mapped.
 */
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu._View;
using Calratec.InputManager.GUI.VirtualStick;
using CalraTec;
using Refactor.Context;
using Beldetra.GuiInput;
using Beldetra.InsideImperialise;
using Beldetra.ItemCollector;
using Beldetra.ItemNameDisplay;
using Beldetra.Tutorial;
using Beldetra.UI;
using strange.extensions.injector.api;
using UnityEngine;

namespace Assets.Beldetra.IoC
{
    /// <summary>
    /// Binding context for the inside scene, layered on the shared Beldetra bindings.
    /// </summary>
    public class InsideImperialiseContext : BeldetraContext
    {
        public InsideImperialiseContext(MonoBehaviour contextView)
            : base(contextView)
        {
        }

        protected override void mapBindings()
        {
            // ToSingleton makes every injection point that asks for IOcclusionModel share one
            // InsideImperialiseOcclusionModel instance.
            injectionBinder.Bind<IOcclusionModel>().To<InsideImperialiseOcclusionModel>().ToSingleton();
            // With no ToSingleton here, each request for TutorialDoor builds a new instance
            // instead of reusing one.
            injectionBinder.Bind<TutorialDoor>().To<TutorialDoor>();

            mediationBinder.BindView<ExamineMenuView>().To<ExamineMenuMediator>();

            // Each cinema signal group is a singleton, so all consumers of one room's group
            // dispatch and listen on the same signal objects.
            injectionBinder.Bind<LabCinemaSignals>().ToSingleton();
            injectionBinder.Bind<CockpitCinemaSignals>().ToSingleton();
            injectionBinder.Bind<CorridorCinemaSignals>().ToSingleton();
            injectionBinder.Bind<QuartersCinemaSignals>().ToSingleton();
            injectionBinder.Bind<BedroomCinemaSignals>().ToSingleton();
            injectionBinder.Bind<KitchenCinemaSignals>().ToSingleton();
            injectionBinder.Bind<BasementCinemaSignals>().ToSingleton();
            injectionBinder.Bind<EngineeringCinemaSignals>().ToSingleton();
            injectionBinder.Bind<AirlockCinemaSignals>().ToSingleton();

            injectionBinder.Bind<IFrogAndCheeseManager>().To<DefaultFrogAndCheeseManager>().ToSingleton();

            injectionBinder.Bind<global::Beldetra.Tutorial.ITutorialModel>().To<InsideTutorialModelImpl>().ToSingleton();
            injectionBinder.Bind<InsideImperialiseActionPersistence>().ToSingleton();
            // This instance is built with new rather than by the binder, so its injected members
            // stay unset until the explicit Inject call after base.mapBindings.
            InsideImperialiseActionPersister actionPersister = new InsideImperialiseActionPersister();
            // Consumers must request ActionPersister under the name SceneActionPersister to
            // receive this exact instance.
            injectionBinder.Bind<ActionPersister>().ToValue(actionPersister).ToName("SceneActionPersister");

            injectionBinder.Bind<PlayerItemCollectorSignals>().ToSingleton();

            injectionBinder.Bind<ItemNameDisplaySignals>().ToSingleton();
            injectionBinder.Bind<MouseDestinationDisplaySignals>().ToSingleton();

            base.mapBindings();
            // This runs after base.mapBindings so that dependencies bound by the shared layer can
            // be resolved into the persister made above.
            injectionBinder.injector.Inject(actionPersister);

            injectionBinder.Bind<Assets.Beldetra.IoC.GDC.DisplayItemText>().ToSingleton();
            injectionBinder.Bind<Assets.Beldetra.IoC.Tutorials.ShowTutorialMessage>().ToSingleton();
            injectionBinder.Bind<Assets.Beldetra.IoC.Tutorials.ClearTutorialMessages>().ToSingleton();


            mediationBinder.BindView<Assets.Beldetra.IoC.GDC.ItemText.ItemTextView>().ToMediator<Assets.Beldetra.IoC.GDC.ItemText.ItemTextMediator>();
            mediationBinder.BindView<Assets.Beldetra.IoC.Tutorials._View.TutorialTextView>().ToMediator<Assets.Beldetra.IoC.Tutorials._View.TutorialTextMediator>();

            mediationBinder.Bind<VirtualStickView>()
                .To<Assets.Beldetra.IoC.Inputs._View.BeldetraVirtualStickMediator>();
            // ToAbstraction hands ClawMachineVirtualStickMediator this view typed as
            // VirtualStickView rather than as ClawMachineVirtualStick.
            mediationBinder.BindView<ClawMachineVirtualStick>().ToAbstraction<VirtualStickView>()
                .ToMediator<ClawMachineVirtualStickMediator>();

            injectionBinder.Bind<IntroSignals>().ToSingleton();
            injectionBinder.Bind<TeaSpillSignals>().ToSingleton();
            injectionBinder.Bind<GerteaSignals>().ToSingleton();
            injectionBinder.Bind<ScrewdriverSignals>().ToSingleton();

            injectionBinder.Bind<IOutsideRockDependencies>().To<InsideRockDependencies>().ToSingleton();
        }
    }
}
