/*
 * Unity entry component for the title scene. Awake creates a TitleScreenContext on this view.
 * Start uses the injected session controller, cursor signals and pauseable signals to initialise
 * the session, show the cursor and build the GameSignalRunner. Update and LateUpdate forward to
 * that runner each frame.
 */
using Calratec;
using UnityEngine;

namespace Assets.Beldetra.IoC.Context
{
    public class TitleScreenBootstrap : strange.extensions.context.impl.ContextView
    {
        private GameSignalRunner _signalRunner;
        public StoredPrefConfigPersister ThePrefConfigPersister = new StoredPrefConfigPersister();
        [Inject] public GameSessionController TheGameSessionController { get; set; }
        [Inject] public GDC.MouseCursorSelectorSignals MouseCursorSignals { get; set; }
        [Inject] public PauseableSignals ThePauseableSignals { get; set; }

        private void Awake()
        {
            context = new TitleScreenContext(this);
        }

        private void Start()
        {
            // Lets the device's own sleep setting decide whether the screen dims.
            Screen.sleepTimeout = SleepTimeout.SystemSetting;
            TheGameSessionController.Init();
            MouseCursorSignals.ShowCurser.Dispatch();
            _signalRunner = new GameSignalRunner(ThePauseableSignals);
        }

        public float DisplayTimer = float.PositiveInfinity;

        private void Update()
        {
            _signalRunner.Update();
        }

        private void LateUpdate()
        {
            _signalRunner.LateUpdate();
        }
    }
}
