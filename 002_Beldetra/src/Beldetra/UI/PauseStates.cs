namespace Beldetra.UI
{
    /// <summary>
    /// Pause states; Paused comes first, so it is the default, not Normal.
    /// </summary>
    public enum PauseStates
    {
        Paused,

        Normal,

        Stopped,

        ConfirmLoadActivation
    }
}
