/*
 * Registers the persistence services as cross-context bindings. ResolveBindings maps the generic
 * IPersister for InputSave, FileSave and OptionsSave to BeldetraPersister and then runs
 * ResolveBindingsBasic. ResolveBindingsBasic can also be called alone to register only the slot
 * persisters, save managers, config and options persisters and GameSession as singletons.
 */
using Calratec;
using Calratec.Data;
using Beldetra.Options;
using strange.extensions.injector.api;
using Beldetra.Persisters;

namespace Beldetra.Start
{
	public class PersistenceBindingMapper
    {
        private readonly ICrossContextInjectionBinder _injectionBinder;

		public PersistenceBindingMapper(ICrossContextInjectionBinder injectionBinder)
        {
            _injectionBinder = injectionBinder;
		}
        
        public void ResolveBindings()
        {
            // These three use the non-singleton binding, unlike everything in
            // ResolveBindingsBasic.
            _injectionBinder.ResolveCrossBinding<IPersister<InputSave>, BeldetraPersister<InputSave>>();
            _injectionBinder.ResolveCrossBinding<IPersister<FileSave>, BeldetraPersister<FileSave>>();
            _injectionBinder.ResolveCrossBinding<IPersister<OptionsSave>, BeldetraPersister<OptionsSave>>();
            ResolveBindingsBasic();
        }

	    public void ResolveBindingsBasic()
	    {
            // Four slot persisters are bound, one type per slot.
            _injectionBinder.ResolveSingletonCrossBinding<Slot1Persister>();
            _injectionBinder.ResolveSingletonCrossBinding<Slot2Persister>();
            _injectionBinder.ResolveSingletonCrossBinding<Slot3Persister>();
            _injectionBinder.ResolveSingletonCrossBinding<Slot4Persister>();
			// GameSignals is also resolved by InitializerBindingsMapper; both go through the same
			// singleton helper.
			_injectionBinder.ResolveSingletonCrossBinding<GameSignals>();
            _injectionBinder.ResolveSingletonCrossBinding<InputSavePersister>();
            _injectionBinder.ResolveSingletonCrossBinding<GameSaveManager>();
            _injectionBinder.ResolveSingletonCrossBinding<SnapSaveManager>();
            _injectionBinder.ResolveSingletonCrossBinding<AutoSavePersister>();
            _injectionBinder.ResolveSingletonCrossBinding<GameConfigPersister>();
            _injectionBinder.ResolveSingletonCrossBinding<OptionsSavePersister>();
            _injectionBinder.ResolveSingletonCrossBinding<GameSession>();
		}
	}
}
