using Calratec;
using strange.extensions.injector.api;
using Beldetra.Achievements;
using UnityEngine;

namespace Beldetra.Start
{
	public class ApiBindingsMapper
    {
        private ICrossContextInjectionBinder _injectionBinder;
		
        public ApiBindingsMapper(ICrossContextInjectionBinder injectionBinder)
        {
			_injectionBinder = injectionBinder;
		}
		
		
        public void ResolveBindings()
        {
            #if !UNITY_EDITOR
            mapNonEditor();
            #endif
        }

        private void mapEditor()
        {
            mapStandalone();
        }

        private void mapNonEditor()
        {
            mapIOS();
        }

        private void mapStandalone()
        {
            mapStandAloneStandard();

        }

        private void mapSteam()
        {
            new SteamBindingMapper(_injectionBinder).Map();
        }

        private void mapStandAloneStandard()
        {
            new StandAloneBindingMapper(_injectionBinder).Map();
        }

        private void mapIOS()
        {
            new IOSBindingMapper(_injectionBinder).Map();
        }
	}
}
