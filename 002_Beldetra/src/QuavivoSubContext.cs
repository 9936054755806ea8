/*
 * Registers player and animation bindings into a strange MVCS context in two phases. MapBindings
 * binds the three animator signal sets as prebuilt singleton values, along with player movement,
 * the job manager, animator params and Unity vars. It also pairs PlayerMoveMono views with their
 * mediator. The MVCSContext overload simply forwards that context's binders. MonoMapBindings binds
 * objects taken from the scene, and AfterMonoMapBindings does nothing.
 */
using UnityEngine;

using strange.extensions.signal.impl;
using strange.extensions.context.impl;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.injector;
using strange.extensions.mediation.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.injector.api;
using strange.extensions.mediation.impl;
using strange.extensions.injector.impl;

using Beldetra.Player.Move;
using Beldetra.Player;

public class QuavivoSubContext 
{
	public QuavivoSubContext()
	{
	}

    public void MapBindings(MVCSContext context)
    {
        MapBindings(context.injectionBinder, context.commandBinder, context.mediationBinder);
    }

    public void AfterMonoMapBindings()
    {

    }

    public void MonoMapBindings(ICrossContextInjectionBinder injectionBinder, ICommandBinder commandBinder, IMediationBinder mediationBinder)
    {
        // FindObjectOfType returns a single instance, or null when the scene has none.
        var playerMoveMono = GameObject.FindObjectOfType<PlayerMoveMono>();

        if (playerMoveMono != null)
        {
            // Every IPlayerMoveMono injection receives this one scene object; when none was found
            // the interface stays unbound.
            injectionBinder.Bind<IPlayerMoveMono>().ToValue(playerMoveMono).ToSingleton();
        }



        // Bound to its own type as a singleton, so all injections share one instance.
        injectionBinder.Bind<PlayerBodyParts>().ToSingleton();
    }

    public void MapBindings(ICrossContextInjectionBinder injectionBinder, ICommandBinder commandBinder, IMediationBinder mediationBinder)
    {
        InventoryACAnimatorSignals invACAnimatorSignals = new InventoryACAnimatorSignals();
        // Created here and bound by value, so every injection gets this same instance.
        injectionBinder.Bind<InventoryACAnimatorSignals>().ToValue(invACAnimatorSignals).ToSingleton();

        EnglishAnimatorSignals englishAnimatorSignals = new EnglishAnimatorSignals();
        injectionBinder.Bind<EnglishAnimatorSignals>().ToValue(englishAnimatorSignals).ToSingleton();

        InteractionWheelsAnimatorSignals interactionWheelsAnimatorSignals = new InteractionWheelsAnimatorSignals();
        injectionBinder.Bind<InteractionWheelsAnimatorSignals>().ToValue(interactionWheelsAnimatorSignals).ToSingleton();


        // Without ToSingleton, each injection creates a new PlayerHeadMove.
        injectionBinder.Bind<PlayerHeadMove>().To<PlayerHeadMove>();
        injectionBinder.Bind<IUnityVars>().To<UnityVars>().ToSingleton();
        injectionBinder.Bind<IEnglishAnimatorParams>().
            To<EnglishAnimatorParams>().ToSingleton();




        injectionBinder.Bind<PlayerMove>().ToSingleton();
        injectionBinder.Bind<PlayerJobManager>().ToSingleton();

        // Each PlayerMoveMono view gets a PlayerMoveMonoMediator attached when it registers with
        // the context.
        mediationBinder.Bind<PlayerMoveMono>().To<PlayerMoveMonoMediator>();
    }
}
