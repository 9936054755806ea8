/*
 * Command bound to the opened signal; it sets the shared inventory model active.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace RalraNor.InventoryMvc
{
    public class HasOpenedCommand : Command
    {
        [Inject]
        public InventoryModel TheInventory { get; set; }

        public override void Execute()
        {
            TheInventory.SetToActive();
        }
    }
}
