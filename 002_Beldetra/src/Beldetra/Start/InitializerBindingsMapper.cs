/*
 * Registers the shared cross-context services needed before the platform bindings, and attaches
 * InitializerView to a GameObject.
 */
using Calratec;
using strange.extensions.injector.api;
using UnityEngine;

namespace Beldetra.Start
{
	public class InitializerBindingsMapper
    {
        private ICrossContextInjectionBinder _injectionBinder;
        public InitializerBindingsMapper(ICrossContextInjectionBinder injectionBinder)
        {
			_injectionBinder = injectionBinder;
		}

        public void ResolveBindings()
        {
            // Binds the log to Configs.TheOnScreenLog only when no binding exists, so an earlier
            // registration is kept.
            if (_injectionBinder.GetBinding<LordeNor>() == null)
            {
                _injectionBinder.Bind<LordeNor>().ToValue(Configs.TheOnScreenLog).ToSingleton().CrossContext();
            }
			
			_injectionBinder.ResolveSingletonCrossBinding<GameSignals>();
			_injectionBinder.ResolveSingletonCrossBinding<PauseableSignals>();
			_injectionBinder.ResolveSingletonCrossBinding<BackgroundGameSignals>();
            _injectionBinder.ResolveSingletonCrossBinding<UnityTasks>();
            _injectionBinder.ResolveSingletonCrossBinding<LoadingIconSignals>();
            _injectionBinder.ResolveSingletonCrossBinding<SavingGUI>();

            // SignalHandler gets the same guard: a fresh unlinked instance is bound as a
            // cross-context singleton only if none is bound yet.
            if (_injectionBinder.GetBinding<SignalHandler>() == null)
            {
                SignalHandler sh = SignalHandler.CreateUnlinkedInstance();
                _injectionBinder.Bind<SignalHandler>().ToValue(sh).ToSingleton().CrossContext();
            }
        }

        public static void AddInitializer(GameObject gameObject)
        {
            // Checks first, so calling it again on the same object adds no second InitializerView.
            if (gameObject.GetComponent<InitializerView>() == null)
            {
                gameObject.AddComponent<InitializerView>();
            }
        }
    }
}
