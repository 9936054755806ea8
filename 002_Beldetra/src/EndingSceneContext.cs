/*
 * Sets up the injection, mediation and input bindings for the ending scene. EndingSceneContext
 * binds the scene-specific services first, then hands the binders to an EndingSceneContextBody,
 * which adds the shared bindings and the input contexts. Each input context is bound by value and
 * injected straight away, so its signal properties are filled before it is used.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.signal.impl;

using Assets.Beldetra.IoC;

using Assets.Beldetra.IoC.Cinema.Common;
using Assets.Beldetra.IoC.Cinema.Model;
using Assets.Beldetra.IoC.Cinema;

using Assets.Beldetra.IoC.Tutorials;
using Assets.Beldetra.IoC.Tutorials._View;
using Tutorial = Assets.Beldetra.IoC.Tutorials;

using Refactor.Context;

using Beldetra.Player.Move;

using strange.extensions.injector.api;
using strange.extensions.mediation.api;

using System.Linq;
using Beldetra.Dialog;
using Beldetra.ItemNameDisplay;
using Beldetra.Tutorial;

using Calratec.DialogueTrees;


public class EndingSceneContext : BeldetraContext {
	public EndingSceneContext(MonoBehaviour contextView)
	:
	base (contextView) {
	}
	
	public EndingSceneContext(MonoBehaviour contextView, bool autoMapping)
	:
	base (contextView, autoMapping) {
	}

	protected override void mapBindings() {
		// One EndingPersistance instance is bound by value under the name "SceneActionPersister",
		// so every consumer asking for ActionPersister by that name gets this same object.
		EndingPersistance ep = new EndingPersistance();
		
		injectionBinder.Bind<ActionPersister>().ToValue(ep).ToName("SceneActionPersister");

		injectionBinder.Bind<EndingSceneActionPersister>().ToSingleton();
		injectionBinder.Bind<ItemNameDisplaySignals>().ToSingleton();

		injectionBinder.Bind<EndingSceneSignals>().ToSingleton();

		injectionBinder.Bind<IFrogAndCheeseManager>().To<DefaultFrogAndCheeseManager>().ToSingleton();
		
		injectionBinder.Bind<ShowTutorialMessage>().ToSingleton();
		injectionBinder.Bind<ClearTutorialMessages>().ToSingleton();

		mediationBinder.BindView<TutorialTextView>().ToMediator<TutorialTextMediator>();
		
		injectionBinder.Bind<ITutorialModel>().To<IpodTutorial>().ToSingleton();

		mediationBinder.Bind<IpodVirtualStick>().ToAbstraction<Calratec.InputManager.GUI.VirtualStick.VirtualStickView>().To<IpodVirtualStickMediator>();

 
		// FindObjectOfType searches the scene as it is when bindings are made. If no CEEnding
		// exists at that moment, IPlayerMoveMono is left unbound here.
		CEEnding ceEnding = GameObject.FindObjectOfType<CEEnding>();
		if (ceEnding != null) {
			injectionBinder.Bind<IPlayerMoveMono>().ToValue(ceEnding).ToSingleton();
		}
		
		EndingSceneContextBody contextBody = new EndingSceneContextBody();
		
		// MonoMapBindings runs before MapBindings, and both run after the scene-specific bindings
		// above.
		contextBody.MonoMapBindings(injectionBinder, commandBinder, mediationBinder);
		contextBody.MapBindings(injectionBinder, commandBinder, mediationBinder);
	}
}

public class EndingSceneContextBody : BeldetraContextBody {
	public EndingSceneContextBody()
	: base() {
	}

	protected override void SetupInputMaps(ICrossContextInjectionBinder injectionBinder, IMediationBinder mediationBinder) {
		// Each context is bound to its own concrete type as this exact instance and then injected
		// at once. The array order decides the order in which they are bound and injected.
		object[] objs = {new EndingScenePauseInputContext(), new EndingSceneInputContext(), new DialogInputContext(), new PauseMenuPointerInputContext(), new EndingScenePointerInputContext(), new DialoguePointerInputContext()};
		objs.ToList().ForEach((x) => {
			injectionBinder.Bind(x.GetType()).ToValue(x);
			injectionBinder.injector.Inject(x);
		});
	}
}
