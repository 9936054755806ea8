namespace Calratec.Scripts
{
    /// <summary>
    /// View that follows the game's pause: OnPause and OnResume run when PauseGame and UnpauseGame
    /// dispatch, and paused holds the state in between.
    /// </summary>
    public class PauseableView : BGView
    {
        [Inject]
        public PauseGame pauseSignal { get; set; }
        [Inject]
        public UnpauseGame unpauseSignal { get; set; }

        protected bool paused = false;
        SignalHandler theSignalHandler;

        /// <summary>
        /// Named apart from the OnConstruct of subclasses, so both run.
        /// </summary>
        [PostConstruct]
        public void OnConstructPauseable()
        {
            theSignalHandler = new SignalHandler();
            theSignalHandler.AddActionToSignal(OnPause, pauseSignal);
            theSignalHandler.AddActionToSignal(OnResume, unpauseSignal);
        }

        protected override void OnDestroy()
        {
            // Null when the view is destroyed before it was injected.
            if (theSignalHandler != null)
            {
                theSignalHandler.RemoveAll();
            }
            base.OnDestroy();
        }

        public virtual void OnPause()
        {
            paused = true;
        }

        public virtual void OnResume()
        {
            paused = false;
        }
    }
}
