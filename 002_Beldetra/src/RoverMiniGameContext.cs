/*
 * Declares the rover minigame's dependency bindings. mapBindings first lets the shared context
 * body bind its services. It then adds the scene persister, the virtual stick mediators, the
 * tutorial pieces, and the rover signals and manager as singletons. It injects the persister once
 * its dependencies exist, and finally swaps in a fake player mover.
 */
using Assets.Beldetra.IoC.Game;
using Calratec.InputManager.GUI.VirtualStick;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using UnityEngine;
using strange.extensions.context.api;
using Beldetra.Player.Move;
using Beldetra.ItemNameDisplay;
using Assets.Beldetra.IoC.Tutorials;
using Assets.Beldetra.IoC.Tutorials._View;
using Beldetra.Tutorial;
using Refactor.Context;
using Beldetra.Dialog;

public class RoverMiniGameContext : BeldetraContext
{
	public RoverMiniGameContext(MonoBehaviour contextView)
		: base(contextView)
	{
	}

	public RoverMiniGameContext(MonoBehaviour contextView, bool autoMapping)
		: base(contextView, autoMapping)
	{
	}

	void Start()
	{

	}

	void Update()
	{
	}

	protected override void mapBindings()
	{
		
		injectionBinder.Bind<IFrogAndCheeseManager>().To<DefaultFrogAndCheeseManager>().ToSingleton();

		var body = new RoverMiniGameContextBody();
		body.MonoMapBindings(injectionBinder, commandBinder, mediationBinder);
		body.MapBindings(injectionBinder, commandBinder, mediationBinder);

		var persister = new RoverMiniGamePersister();
		// The persister instance is bound under the name SceneActionPersister, so requests for
		// ActionPersister by that name receive it.
		injectionBinder.Bind<ActionPersister>().ToValue(persister).ToName("SceneActionPersister");
		injectionBinder.Bind<RoverMiniGameActionPersistence>().ToSingleton();

		injectionBinder.Bind<ItemNameDisplaySignals>().ToSingleton();

		// The left and right stick views share the VirtualStickView abstraction but get different
		// mediators, one feeding Move and the other AuxilliaryMove.
		mediationBinder.Bind<RoverLeftVirtualStickView>().ToAbstraction<VirtualStickView>().To<RoverVirtualStickMediator>();
		mediationBinder.Bind<RoverRightVirtualStickView>().ToAbstraction<VirtualStickView>().To<RoverRightVirtualStickMediator>();

		#region Tutorials

		injectionBinder.Bind<ShowTutorialMessage>().ToSingleton();
		injectionBinder.Bind<ClearTutorialMessages>().ToSingleton();
		mediationBinder.BindView<TutorialTextView>().ToMediator<TutorialTextMediator>();
		injectionBinder.Bind<ITutorialModel>().To<RoverTutorial>().ToSingleton();

		#endregion

		#region Rover commands, signals and managers

		injectionBinder.Bind<RoverMinigameSignals>().ToSingleton();
		injectionBinder.Bind<RoverMinigameManager>().ToSingleton();

		#endregion

		// The persister is injected last so that the story persister and
		// RoverMiniGameActionPersistence it needs are already bound; its PostConstruct then builds
		// the list.
		injectionBinder.injector.Inject(persister);

		//Override some bindings for fakes.
		InitFakes();
	}

	private void InitFakes()
	{
		// Unbinding first replaces any earlier IPlayerMoveMono binding with a fake instance.
		injectionBinder.Unbind<IPlayerMoveMono>();
		injectionBinder.Bind<IPlayerMoveMono>().ToValue(new FakePlayerMoveMono());
	}
}
