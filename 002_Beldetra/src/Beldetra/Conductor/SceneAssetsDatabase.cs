/*
 * On Awake it gathers the scene's ItemIds into a dictionary keyed by GameObject name and publishes
 * itself as the static Instance.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Beldetra.Conductor
{
    public class SceneAssetsDatabase : MonoBehaviour
    {
        public static SceneAssetsDatabase Instance;

        public Dictionary<string, ItemId> ItemIds = new Dictionary<string, ItemId>();

        void Awake()
        {
            Instance = this;

            // By default FindObjectsOfType returns only active objects, so inactive items are
            // missing from the dictionary.
            var ids = FindObjectsOfType<ItemId>();

            foreach (var id in ids)
            {
                // Dictionary.Add throws ArgumentException if two ItemIds share a GameObject name.
                ItemIds.Add(id.name, id);
            }
        }

        public ItemId GetItem(string itemName)
        {
            // The indexer throws KeyNotFoundException for an unknown name.
            return ItemIds[itemName];
        }
    }
}
