using CalraTec.ActionPersistence;
using CalraTec.Direction;
using CalraTec.Occlusion;
using Beldetra.Actions.PickupActions;
using Beldetra.AI;
using Beldetra.AnimationToMouse;
using Beldetra.Debug;
using Beldetra.GuiInput;
using Beldetra.ItemCollector;
using Beldetra.ModelEntity;
using Beldetra.Pathing;
using Beldetra.Pathing.Visual;
using Beldetra.Sound.Footsteps;
using Beldetra.Spoken;
using Beldetra.TouchInput.Analytics;
using Beldetra.TouchInput.TouchInput;
using Beldetra.Tutorial.OldTutorialSystem;
using Beldetra.UI.Overlay;
using Beldetra.UI.Overlay.MenuButtons;
using strange.extensions.injector.api;

namespace Refactor.Context
{
    using Calratec;
    using CalraTec;
    using Beldetra.ReactiveSystem.ModelInterfaces;
    using Beldetra.ReactiveSystem.ModelInterfacesImpl;
    using Beldetra.Tutorial;
    using UnityEngine;

    /// <summary>
    /// Shared base for scene contexts; subclasses add scene bindings and call this mapBindings.
    /// </summary>
    public class BeldetraContext : CalratecContext
    {
        private QuavivoSubContext quavivoContext = new QuavivoSubContext();

        public BeldetraContext(MonoBehaviour contextView)
                : base(contextView)
        {
        }

        public BeldetraContext(MonoBehaviour contextView, bool autoMapping)
                : base(contextView, autoMapping)
        {
        }

        protected override void mapBindings()
        {
            // The body maps the shared bindings; the MonoBehaviour-related pass runs before the
            // general one, and the after-pass runs only once both have finished.
            BeldetraContextBody body = new BeldetraContextBody();
            body.MonoMapBindings(injectionBinder, commandBinder, mediationBinder);
            body.MapBindings(injectionBinder, commandBinder, mediationBinder);

            body.AfterMonoMapBindings();

            // Resolved after all bindings exist so the static cleanup signal points at this
            // context's instance.
            Calratec.CalratecContext.Cleanup = injectionBinder.GetInstance<Calratec.CleanupSignal>();
        }
    }
}
