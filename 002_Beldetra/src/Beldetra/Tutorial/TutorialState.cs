namespace Beldetra.Tutorial
{
    /// <summary>
    /// Tutorial steps, from Intro to ClawMachineFinished.
    /// </summary>
    public enum TutorialState
    {
        Intro,

        Dialogue,

        ExitChair,

        OpenWheel,

        Interacting,

        LeaveCockpit,

        HaveItem,

        InventoryOpen,

        ItemEquipped,

        InteractGertea,

        Finished,

        ClawMachine,

        ClawMachineFinished,

        /// <summary>
        /// InventoryFinished is an alias for InteractGertea (value 9), so the two compare equal and
        /// ToString may return either name.
        /// </summary>
        InventoryFinished = InteractGertea
    }
}
