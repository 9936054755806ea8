/*
 * Unity entry component for the GDC scene. Awake creates a GDCContext on this view through Init
 * and InitContext. Start initialises the injected session controller and builds the
 * GameSignalRunner that Update and LateUpdate forward to.
 */
using Calratec;
using UnityEngine;

namespace Assets.Beldetra.IoC.GDC
{
    public class GDCBootstrap : strange.extensions.context.impl.ContextView
    {
        private GameSignalRunner _signalRunner;
        [Inject] public GameSessionController TheGameSessionController { get; set; }

        [Inject] public PauseableSignals ThePauseableSignals { get; set; }

        private void Awake()
        {
            Init();
        }

        public void Init()
        {
            InitContext();
        }

        public void InitContext()
        {
            context = new GDCContext(this);
        }

        private void Start()
        {
            TheGameSessionController.Init();
            // Update and LateUpdate call into this runner, so it must exist before the first
            // Update; Unity runs Start before that.
            _signalRunner = new GameSignalRunner(ThePauseableSignals);
        }

        private void Update()
        {
            _signalRunner.Update();
        }

        [Inject] public GameSignals TheGameSignals { get; set; }


        void LateUpdate()
        {
            _signalRunner.LateUpdate();
        }
    }
}
