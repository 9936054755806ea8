/*
 * Command that makes the shared inventory model's current selection the active item, through
 * SetSelectionToActive.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace RalraNor.InventoryMvc
{
    public class CloseAndEquipCommand : Command
    {
        [Inject]
        public InventoryModel TheInventory { get; set; }

        public override void Execute()
        {
            TheInventory.SetSelectionToActive();
        }
    }
}
