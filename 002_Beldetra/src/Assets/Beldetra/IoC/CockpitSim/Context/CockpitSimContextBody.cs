/*
 * Adds the cockpit sim's input setup to the shared context body. It binds the examine menu view to
 * its mediator and binds the cockpit input signals as a singleton. It also registers three input
 * contexts, each created here, bound under its own concrete type and then injected.
 */
using System.Linq;
using Assets.Telrenia.IoC.UI.SkipAndCancelMenu._View;
using Assets.Beldetra.IoC.CockpitSim.Cinema;
using Assets.Beldetra.IoC.CockpitSim.Commands;
using Assets.Beldetra.IoC.CockpitSim.Common;
using Assets.Beldetra.IoC.CockpitSim._View;
using Assets.Beldetra.IoC.Tutorials;
using Assets.Beldetra.IoC.Tutorials._View;
using Calratec;
using Calratec.DialogueTrees;
using Refactor.Context;
using Beldetra.CockpitSim;
using Beldetra.ItemNameDisplay;
using Beldetra.Player.Move;
using Beldetra.Story;
using Beldetra.Tutorial;
using Beldetra.UI;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.mediation.api;
using UnityEngine;
using Calratec.InputManager;

namespace Assets.Beldetra.IoC.CockpitSim.Context
{
    public class CockpitSimContextBody : BeldetraContextBody
    {
        public CockpitSimContextBody() : base()
        {
        }

        /// <summary>
        /// Overrides the base input-map hook, so this code runs wherever the base body calls that
        /// hook during binding.
        /// </summary>
        protected override void SetupInputMaps(strange.extensions.injector.api.ICrossContextInjectionBinder injectionBinder, IMediationBinder mediationBinder)
        {
            mediationBinder.BindView<ExamineMenuView>().To<CSMinigameExamineMediator>();
            injectionBinder.Bind<CockpitSimInputSignals>().ToSingleton();

            //setup
            object[] contexts = new object[] { new PauseMenuInputContext(), new CockpitSimInputContext() ,new PauseMenuPointerInputContext()};
            // Each context is bound as a ready-made value under its runtime type, then injected by
            // hand because the injector did not create it.
            contexts.ToList().ForEach(x =>
            {
                injectionBinder.Bind(x.GetType()).ToValue(x);
                injectionBinder.injector.Inject(x);
            });
        }
    }
}
