/*
 * Tracks the minigame's threat level and derives a status from it, raising it to Warning above 2
 * and Critical above 4. Ending the game is split into two steps: EndMinigame dispatches the
 * injected StartEndSequence signal, and OnMinigameEnd only sets the HasEnded flag.
 */
using Assets.Beldetra.IoC.CockpitSim.Model;
using strange.extensions.context.api;

namespace Assets.Beldetra.IoC.CockpitSim.Model
{
    public class CockpitSimModelImpl : ICockpitSimModel
    {
        [Inject]
        public StartEndSequence startEndSeq { get; set; }

        private bool hasEnded = false;
        private const float firstThreshold = 2.0f;
        private const float secondThreshold = 4.0f;
        private const float thirdThreshold = 5.0f;

        private float threat;
        public float Threat
        {
            get { return threat; }
        }

        private SystemStatus status;
        public SystemStatus Status
        {
            get { return status; }
        }

        public bool HasEnded
        {
            get { return hasEnded; }
        }

        public void ChangeThreat(float amount)
        {
            // Threat never goes below 0; a large negative amount just resets it to 0.
            threat += amount;
            if(threat < 0.0f)
            {
                threat = 0.0f;
            }
            // Status is only ever raised. For example, threat 4.5 sets Critical, and a later
            // change to 1.5 leaves it Critical, because no branch lowers it.
            if(threat > firstThreshold)
            {
                status = SystemStatus.Warning;
            }
            if(threat > secondThreshold)
            {
                status = SystemStatus.Critical;
            }
        }

        public void EndMinigame()
        {
            // Dispatching the signal runs EndMinigameCommand through the context's command
            // binding.
            startEndSeq.Dispatch();
        }

        public void OnMinigameEnd()
        {
            hasEnded = true;
        }
    }
}
