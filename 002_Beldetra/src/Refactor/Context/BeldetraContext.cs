/*
 * Maps the bindings shared by Beldetra contexts by passing the three binders to a
 * BeldetraContextBody in a fixed order. It then stores the container's cleanup signal in a static
 * field.
 */
using Beldetra.GuiInput;
using Beldetra.ItemCollector;
using strange.extensions.injector.api;

namespace Refactor.Context
{
    using Calratec;
    using CalraTec;
    using Beldetra.Tutorial;
    using UnityEngine;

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
            BeldetraContextBody body = new BeldetraContextBody();
            // The body maps in three steps: MonoMapBindings, then MapBindings, then
            // AfterMonoMapBindings.
            body.MonoMapBindings(injectionBinder, commandBinder, mediationBinder);
            body.MapBindings(injectionBinder, commandBinder, mediationBinder);

            body.AfterMonoMapBindings();

            // CleanupSignal is read from the container only after the body's calls have run, and
            // is stored statically so code without injection can reach it.
            Calratec.CalratecContext.Cleanup = injectionBinder.GetInstance<Calratec.CleanupSignal>();
        }
    }
}
