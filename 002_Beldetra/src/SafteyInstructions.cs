/*
 * Grabbable item with no members of its own; SafetyInstructionFactory sets it up.
 */
using Beldetra.Common;
using Beldetra.Player.UseEvent;
using Beldetra.InteractiveItem;
using Beldetra.Inventory;
using Beldetra.Player;
using Beldetra.Refactored;
using Beldetra.Player.Move;
using Calratec;
using Calratec.DialogueTrees;

public class SafteyInstructions : GrabbableItem
{
    
}
