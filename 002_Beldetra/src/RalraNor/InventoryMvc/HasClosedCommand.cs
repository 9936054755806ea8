/*
 * Command bound to the closed signal; it sets the shared inventory model inactive.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace RalraNor.InventoryMvc
{
    public class HasClosedCommand : Command
    {
        [Inject]
        public InventoryModel TheModel { get; set; }

        public override void Execute()
        {
            TheModel.SetToInactive();
        }
    }
}
