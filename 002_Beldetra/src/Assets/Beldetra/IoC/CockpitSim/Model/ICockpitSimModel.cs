/*
 * Contract for the cockpit minigame: Threat changes through ChangeThreat, Status reads one of
 * three levels, and ending is exposed through HasEnded.
 */
namespace Assets.Beldetra.IoC.CockpitSim.Model
{
    public interface ICockpitSimModel
    {
        float Threat { get; }
        SystemStatus Status { get; }
        bool HasEnded { get; }

        void ChangeThreat(float amount);
        void EndMinigame();
        void OnMinigameEnd();
    }

    public enum SystemStatus
    {
        Normal,
        Warning,
        Critical
    }
}
