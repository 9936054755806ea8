using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.context.impl;

using strange.extensions.injector.api;

namespace RalraNor.BeldetraMVC.Game
{
	public class HelloWorldContext : SignalContext 
	{
		public HelloWorldContext( MonoBehaviour contextView ) : base( contextView ) {}

		/// <summary>
		/// SignalContext's own bindings are made first, before the ones added here.
		/// </summary>
		protected override void mapBindings()
		{
			base.mapBindings();

			// command bindings
			commandBinder.Bind<StartSignal>().To<HelloWorldStartCommand>().Once();
			// Pooled reuses command instances between dispatches instead of creating a new one
			// each time.
			commandBinder.Bind<DoManagementSignal>().To<DoManagementCommand>().Pooled();
			commandBinder.Bind<HelloButtonSignal>().To<HelloCommand>();
			commandBinder.Bind<WorldButtonSignal>().To<WorldCommand>();
			commandBinder.Bind<UpArrowButtonSignal>().To<LogDisplayTextCommand>().Pooled();

			// mediator bindings
			mediationBinder.Bind<HelloWorldView>().To<HelloWorldMediator>();

            // object bindings - bind the existing manager instance found in the scene
            ManagerAsMonoBehaviour[] obj = Resources.FindObjectsOfTypeAll<ManagerAsMonoBehaviour>();

			// we expect that there is a scene manager in paused hierarchy if casting as monobehaviour
			if( obj.Length > 0 )
			{
				// FindObjectsOfTypeAll also returns inactive objects; if there are several, only
				// the first is bound.
				ManagerAsMonoBehaviour man = obj[0];
                // Commands that inject ISomeManager get this scene instance; when none is found,
                // nothing is bound for them.
                injectionBinder.Bind<ISomeManager>().ToValue(man);
			}
		}
	}
}
