/*
 * Sets up the rover minigame's input maps. The normal and claw input signal sets become
 * singletons, then each of six input contexts is bound by its own runtime type and injected at
 * once.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Beldetra.IoC.Game;
using Calratec.InputManager;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using Beldetra.UI;
using Beldetra.Dialog;

public class RoverMiniGameContextBody : BeldetraContextBody
{
	protected override void SetupInputMaps(ICrossContextInjectionBinder injectionBinder, IMediationBinder mediationBinder)
	{
		//Game states
		injectionBinder.Bind<RoverMiniGameNormalInputSignals>().ToSingleton();
		injectionBinder.Bind<RoverMiniGameClawInputSignals>().ToSingleton();

		new List<object>()
		{
			new PauseMenuInputContext(),
			new RoverMiniGameInputContext(),
			new DialogInputContext(),
			new PauseMenuPointerInputContext(),
			new RoverPointerInputContext(),
			new DialoguePointerInputContext(),
		}.ToList().ForEach(x =>
		{
			injectionBinder.Bind(x.GetType()).ToValue(x);
			// Injecting here requires the signal singletons above to be bound already, which is
			// why they come first.
			injectionBinder.injector.Inject(x);
		});
	}
}
