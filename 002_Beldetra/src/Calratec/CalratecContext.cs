using Calratec.InputManager;
using Calratec.InputManager._View;
using strange.extensions.command.impl;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using strange.extensions.signal.impl;
using strange.extensions.mediation.api;
using UnityEngine;

namespace Calratec
{
    /// <summary>
    /// Root context for the input system. Every CalratecContext shares the one static Cleanup
    /// signal, so removing any of these contexts fires every listener.
    /// </summary>
    public class CalratecContext : SignalContext
    {
        /// <summary>
        /// Global cleanup signal - any object that needs things to
        /// be cleanup when exiting a context will listen to this signal
        /// </summary>
        public static CleanupSignal Cleanup = new CleanupSignal();

        protected IGameInputMap gameInputMap;

        public CalratecContext(MonoBehaviour contextView) : base(contextView)
        {
        }

        public CalratecContext(MonoBehaviour contextView, bool autoMapping)
            : base(contextView, autoMapping)
        {
        }

        /// <summary>
        /// base.mapBindings must run first so SignalContext's own bindings exist before the body
        /// adds to the same binders.
        /// </summary>
        protected override void mapBindings()
        {
            base.mapBindings();

            var bodySetup = new CalratecContextBody();
            bodySetup.MapBindings(this.injectionBinder, this.commandBinder, this.mediationBinder);
            // Read after MapBindings, because the body creates the map there; before that call
            // GetGameInputMap returns null.
            gameInputMap = bodySetup.GetGameInputMap();
        }

        /// <summary>
        /// Ensure we clean up the main signal, and remove all handlers.
        /// </summary>
        public override void OnRemove()
        {
            // Cleanup is dispatched after the base removal, and handlers are cleared only after
            // listeners have run.
            base.OnRemove();
            Cleanup.Dispatch();
            CleanUpSignalHandler.Instance.RemoveAll();
        }
    }
}
