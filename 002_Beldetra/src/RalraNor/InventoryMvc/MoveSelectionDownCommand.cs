/*
 * Command that tells the shared inventory model to move its selection down.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace RalraNor.InventoryMvc
{
    public class MoveSelectionDownCommand : Command
    {
        [Inject]
        public InventoryModel TheModel { get; set; }

        public override void Execute()
        {
            TheModel.MoveSelectionDown();
        }
    }
}
