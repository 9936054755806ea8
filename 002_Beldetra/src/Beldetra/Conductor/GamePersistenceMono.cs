/*
 * Holds an inspector-assigned InventoryPersistence for the pouch and adds no behaviour.
 */
using Beldetra.Inventory;
using UnityEngine;
using Event = UnityEngine.Event;

namespace Beldetra.Conductor
{
    public class GamePersistenceMono : MonoBehaviour
    {
        public InventoryPersistence PouchSave;
    }
}
