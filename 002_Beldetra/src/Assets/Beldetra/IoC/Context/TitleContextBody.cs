/*
 * Registers the four title-screen input contexts with the injector. Each instance is bound under
 * its own runtime type as a fixed value, so every request for that type gets this one object. It
 * is then injected straight away.
 */
using System.Collections.Generic;
using System.Linq;
using Beldetra.UI;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;

namespace Assets.Beldetra.IoC.Context
{
    public class TitleContextBody : BeldetraContextBody
    {
        protected override void SetupInputMaps(ICrossContextInjectionBinder injectionBinder,
            IMediationBinder mediationBinder)
        {
            new List<object>()
            {
                new ContinueInputContext(),
                new TitleScreenInputContext(),
                new ContinuePointerInputContext(),
                new TitleScreenPointerInputContext()
            }.ToList().ForEach(x =>
            {
                injectionBinder.Bind(x.GetType()).ToValue(x);
                injectionBinder.injector.Inject(x);
            });
        }
    }
}
