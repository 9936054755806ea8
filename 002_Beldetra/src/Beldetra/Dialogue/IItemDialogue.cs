namespace Beldetra.Dialogue
{
    /// <summary>
    /// Plays an item's dialogue for use, examine, talk or interact.
    /// </summary>
    internal interface IItemDialogue
    {
        void PlayUse();
        void PlayExamine();
        void PlayTalk();
        void PlayInteract();
    }
}
