/*
 * Command that asks the shared inventory model to use whichever item is currently active, with no
 * checks of its own.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace RalraNor.InventoryMvc
{
    public class UseActiveItemCommand : Command
    {
        [Inject]
        public InventoryModel TheModel { get; set; }

        [Inject]
        public ReorderInventoryNotify TheReorderInventoryNotify { get; set; }

        public override void Execute()
        {
            TheModel.UseActiveItem();
        }
    }
}
