/*
 * Builds the title scene's injection bindings. It first swaps in a fake player-move component and
 * then applies the shared TitleContextBody bindings. It also adds a singleton tutorial model, a
 * singleton frog-and-cheese manager, an ActionPersister instance named SceneActionPersister, and
 * the title screen signals.
 */
using Refactor.Context;
using Beldetra.Player.Move;
using Beldetra.Tutorial;
using Beldetra.UI;
using strange.extensions.injector.api;

namespace Assets.Beldetra.IoC.Context
{
    public class TitleScreenContext : BeldetraContext
    {
        public TitleScreenContext(UnityEngine.MonoBehaviour contextView) : base(contextView)
        {
        }

        protected override void mapBindings()
        {
            InitFakes();
            TitleContextBody contextBody = new TitleContextBody();
            contextBody.MonoMapBindings(injectionBinder, commandBinder, mediationBinder);
            contextBody.MapBindings(injectionBinder, commandBinder, mediationBinder);
            injectionBinder.Bind<ITutorialModel>().To<DefaultTutorialModelImpl>().ToSingleton();
            injectionBinder.Bind<IFrogAndCheeseManager>().To<DefaultFrogAndCheeseManager>().ToSingleton();
            injectionBinder.Bind<ActionPersister>().ToValue(new ActionPersister()).ToName("SceneActionPersister");
            injectionBinder.Bind<TitleScreenSignals>().ToSingleton();


        }
        private void InitFakes()
        {
            // Unbinds first so the new binding replaces any IPlayerMoveMono binding already
            // present; every request then gets the same single fake instance.
            injectionBinder.Unbind<IPlayerMoveMono>();
            injectionBinder.Bind<IPlayerMoveMono>().ToValue(new FakePlayerMoveMono());
        }
    }
}
