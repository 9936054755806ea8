/*
 * Scene entry point for the cockpit sim. Awake creates the context. Start uses the injected
 * session controller and story signal to set the session up and move the story to the AledCup
 * state, then builds a signal runner. From then on, Update and LateUpdate forward every frame to
 * that runner.
 */
using strange.extensions.context.impl;
using UnityEngine;
using Calratec;
using Beldetra.Story;
using Assets.Beldetra.IoC.CockpitSim.Context;

namespace Assets.Beldetra.IoC.CockpitSim.Context
{
    public class CockpitSimBootstrap : ContextView
    {
        [Inject]
        public GameSessionController TheGameSessionController { get; set; }
        [Inject]
        public ProgressStorySignal TheProgressStorySignal { get; set; }
        [Inject]
        public PauseableSignals ThePauseableSignals { get; set; }

        private GameSignalRunner _signalRunner;

        public CockpitSimBootstrap()
        {
        }

        void Awake()
        {
            // The context is created in Awake so its bindings exist before any Start runs.
            context = new Assets.Beldetra.IoC.CockpitSim.Context.CockpiSimContext(this);
        }

        void Start()
        {
            // Start depends on the injected properties below, so they must be filled before Start
            // is called.
            TheGameSessionController.Init();
            TheProgressStorySignal.Dispatch(StoryStates.AledCup);

            // The runner is created in Start, so Update and LateUpdate assume Start has already
            // run.
            _signalRunner = new GameSignalRunner(ThePauseableSignals);
        }

        void Update()
        {
            _signalRunner.Update();
        }

        void LateUpdate()
        {
            _signalRunner.LateUpdate();
        }
    }
}
