/*
 * Command that forwards to the shared inventory model's NegationActive call, with no arguments or
 * checks of its own.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace RalraNor.InventoryMvc
{
    public class NegationActiveCommand : Command
    {
        [Inject]
        public InventoryModel TheModel { get; set; }

        public override void Execute()
        {
            TheModel.NegationActive();
        }
    }
}
