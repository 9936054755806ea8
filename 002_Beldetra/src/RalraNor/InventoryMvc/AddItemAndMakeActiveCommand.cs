/*
 * Command that hands its injected item to the injected inventory model, which adds it and tries to
 * make it the active item.
 */
using strange.extensions.command.impl;
using UnityEngine;

namespace RalraNor.InventoryMvc
{
    public class AddItemAndMakeActiveCommand : Command
    {
        [Inject]
        public InventoryModel TheModel { get; set; }

        [Inject]
        public InventoryItemModel TheItem { get; set; }

        public override void Execute()
        {
            TheModel.AddItemAndTryToMakeActive(TheItem);
        }
    }
}
