/*
 * Command that tells the shared inventory model to move its selection up.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace RalraNor.InventoryMvc
{
    public class MoveSelectionUpCommand : Command
    {
        [Inject]
        public InventoryModel TheModel { get; set; }

        public override void Execute()
        {
            TheModel.MoveSelectionUp();
        }
    }
}
