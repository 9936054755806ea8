/*
 * Answers player-state questions from PlayerSignals: whether the player is in the normal state, or
 * auto-moving or auto-positioning.
 */
using Beldetra.Refactored;

public class AledPlayerChecks
{
    [Inject]
    public PlayerSignals ThePlayerSignals { get; set; }

    public bool IsPlayerInNormalState()
    {
        return ThePlayerSignals.GetState() == PlayerState.Normal;
    }

    public bool IsPlayerAutoMoving()
    {
        return ThePlayerSignals.GetState() == PlayerState.AutoMove ||
               ThePlayerSignals.GetState() == PlayerState.AutoPosition;
    }
}
