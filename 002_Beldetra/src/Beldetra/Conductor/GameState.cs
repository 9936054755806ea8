/*
 * Top-level game states covering movement, inventory and map, the interaction wheel, object
 * interaction, cockpit sitting and the simulator, dialogue, pause, intro and end. Members named
 * with Go2 or Exit sit beside a state of the same name, such as Go2Inventory and ExitInventory
 * next to Inventory.
 */
namespace Beldetra.Conductor
{
    public enum GameState
    {
        /// <summary>
        /// None is the first member, value 0, so an uninitialised GameState field holds None.
        /// </summary>
        None,

        Normal,

        AutoPlayerMove,

        MousePlayerMove,

        AutoPositionPlayer,

        InPositionAction,

        Inventory,

        ViewMap,

        Go2Inventory,

        ExitInventory,

        InteractionWheel,

        Go2InteractionWheel,

        Go2ButtonActive,

        InteractWithObject,

        InteractWithOffLinkObject,

        InteractWithOffLinkObjectTutorial,

        PlayerSitInChair,

        CockpitSittingTutorial,

        CockpitSitting,

        Intro,

        SpillTea,

        Go2CockpitSitting,

        Dialog,

        DialogOptions,

        DialogMove,

        Pause,

        CockpitSimulator,

        CockpitSimulatorNoInteract,

        CockpitSimulatorOver,

        EndGame,

        CheatBoxState
    }
}
