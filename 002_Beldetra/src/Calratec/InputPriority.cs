/*
 * Ranks input consumers with distinct values from 1, PluginDialog, to 10, Player, in a fixed
 * order.
 */
namespace Calratec
{
    public enum InputPriority
    {
        PluginDialog = 1,
        PauseMenu = 2,
        InventoryOpen = 3,
        Dialogue = 4,
        PlayerBlockingInteractionWheelAndInventory = 5,
        InteractionWheelHiPri = 6,
		Inventory = 7,
        InteractionWheel = 8,
        DialogueLowPri = 9,
        Player = 10
    }
}
