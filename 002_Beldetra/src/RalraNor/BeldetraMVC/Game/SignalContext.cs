/*
 * Base context that replaces the default command binder with a signal-driven one. On launch it
 * dispatches StartSignal, so whatever command a derived context binds to that signal runs.
 */
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using UnityEngine.UI;

namespace RalraNor.BeldetraMVC.Game
{
    public class SignalContext : MVCSContext
    {
        public SignalContext(MonoBehaviour contextView) : base(contextView)
        {
        }

        protected override void addCoreComponents()
        {
            base.addCoreComponents();
            //this is what the SignalContext brings to the table
            injectionBinder.Unbind<ICommandBinder>();
            // Unbinding first lets this binding replace the one base.addCoreComponents registered;
            // as a singleton, one binder serves the whole context.
            injectionBinder.Bind<ICommandBinder>().To<SignalCommandBinder>().ToSingleton();
        }

        public override void Launch()
        {
            base.Launch();

            var startSignal = injectionBinder.GetInstance<StartSignal>();
            startSignal.Dispatch();
        }
    }
}
