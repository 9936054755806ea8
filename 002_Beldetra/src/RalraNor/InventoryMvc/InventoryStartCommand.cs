/*
 * Command bound to the inventory start signal; its Execute performs no work.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace RalraNor.InventoryMvc
{
    public class InventoryStartCommand : Command
    {
        public override void Execute()
        {
        }
    }
}
