/*
 * Data holder for one inventory item, carrying only a public Name.
 */
using UnityEngine;

namespace RalraNor.InventoryMvc
{
    public class InventoryItemModel
    {
        public string Name;
    }
}
