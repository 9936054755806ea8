/*
 * Sets up a StrangeIoC MVCS context whose command binder is SignalCommandBinder, so that commands
 * are bound to signals. Both constructors pass their arguments straight to MVCSContext, and Launch
 * only runs the base launch.
 */
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.impl;
using UnityEngine;

namespace Calratec
{
    public class SignalContext : MVCSContext
    {
        public SignalContext(MonoBehaviour contextView)
            : base(contextView)
        {
        }

        public SignalContext(MonoBehaviour contextView, bool autoMapping)
            : base(contextView, autoMapping)
        {
        }

        protected override void addCoreComponents()
        {
            base.addCoreComponents();
            // This runs after base.addCoreComponents, so the binding the base registered for
            // ICommandBinder is removed and then replaced, not left in place.
            injectionBinder.Unbind<ICommandBinder>();
            injectionBinder.Bind<ICommandBinder>().To<SignalCommandBinder>();
        }

        public override void Launch()
        {
            base.Launch();
        }
    }
}
