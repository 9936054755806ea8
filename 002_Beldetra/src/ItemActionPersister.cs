/*
 * Moves item state between the scene and the session's FileSave. Load first adds a default entry
 * for each scene item id that is missing from the save. Then, for each saved entry, it resolves
 * the ids of that type. A null id whose saved state is an inventory state is rebuilt from its
 * resource prefab and returned to holding. Each resolved item then takes its saved state and
 * special state, and every id gets InitPostLoad at the end. Save initializes each id and writes
 * its item into the file.
 */
using System;
using Beldetra.Common;
using Beldetra.InteractiveItem.StandardItem;
using Beldetra.ItemCollector;
using Beldetra.Player;
using Beldetra.Story.Model;
using strange.extensions.signal.impl;
using UnityEngine;

public class ItemActionPersister : ActionPersister
{
    [Inject]
    public GameConfigPersister ConfigPersister { get; set; }

    [Inject]
    public GameSession Session { get; set; }
    
    [Inject]
    public IStoryManager StoryManager { get; set; }

    [Inject]
    public IItemFinder ItemFinder { get; set; }

    [Inject]
    public PlayerItemCollectorSignals ItemCollectorSignals { get; set; }

    public override void Load()
    {
        PopulateSaveIfItemNotPresent();
        foreach (var item in Session.TheFile.Items)
        {
            // Type.GetType with a full name and no assembly only resolves types in the calling
            // assembly or mscorlib; otherwise it returns null.
            var itemIds = ItemFinder.GetIds(Type.GetType(item.Key));
            foreach (var itemId in itemIds)
            {
                ItemId _itemId = itemId;
                // A null id is the case where the item may have to be built from resources.
                if (_itemId == null)
                {
                    // Only saved inventory or active-inventory items are rebuilt, so other missing
                    // items stay absent.
                    if (item.Value.State == StandardItem.ItemState.InventoryItem ||
                        item.Value.State == StandardItem.ItemState.ActiveInventoryItem)
                    {
                        // The resource path comes from the game config for the saved type name.
                        // The error message below suggests refreshing that config when loading
                        // fails.
                        var path = ConfigPersister.TheObject.GetResourcePath(item.Key);
                        var itemLoad = Resources.Load(path);
                        
                        if (itemLoad != null)
                        {
                            var itemObj = UnityEngine.Object.Instantiate(itemLoad) as GameObject;
                            // The new object is parented under the Finder root, and Init and
                            // InitItem run before its Item is used.
                            itemObj.transform.parent = Finder.Root.transform;
                            _itemId = itemObj.GetComponent<ItemId>();
                            _itemId.Init();
                            _itemId.InitItem();
                            // Set To Holding
                            var gItem = _itemId.Item as GrabbableItem;
                            gItem.ReturnItemToHolding(false);
                        }
                        else
                        {
                            var message = $"Attempting To Load <{item.Key}> from resources " +
                                          $"At Resources Path: {path}" + 
                                          "\r\n- Possible Solutions:\r\n> Run Game Config Mine\r\n> Add Item Prefab To Resources Folder";
                            Debug.LogError(message);
                        }
                    }
                }

                // Ids that stayed null, because loading failed or the state was not an inventory
                // state, get nothing applied.
                if (_itemId != null)
                {
                    var spiffyItem = _itemId.Item;
                    if (spiffyItem == null)
                    {
                        Debug.LogError(_itemId + " not injected");
                    }

                    if (spiffyItem != null)
                    {
                        // The state fields are set directly first, then the item's SetFromSave and
                        // SetFromSpecialSave hooks run with the same data.
                        spiffyItem.TheState = item.Value.State;
                        spiffyItem.SpecialState = item.Value.SpecialState;
                        spiffyItem.SetFromSave(item.Value);
                        spiffyItem.SetFromSpecialSave(item.Value.SpecialState);
                    }
                }
            }
        }

        // InitPostLoad runs only after every saved entry has been applied, across all ids.
        foreach (var itemId in ItemFinder.GetAllIds())
        {
            itemId.InitPostLoad();
        }
    }

    /// <summary>
    /// Only adds entries for scene ids that are absent. Existing entries are left alone and none
    /// are removed.
    /// </summary>
    private void PopulateSaveIfItemNotPresent()
    {
        foreach (var itemId in ItemFinder.GetAllIds())
        {
            var fs = Session.TheFile;
            if (!fs.Items.ContainsKey(itemId.GetType().FullName))
            {
                fs.SaveItem(itemId.GetType());
            }
        }
    }

    public override void Save()
    {
        foreach (ItemId itemId in ItemFinder.GetAllIds())
        {
            // Init is called on each id before its Item is read and written to the file.
            itemId.Init();
            Session.TheFile.SaveItem(itemId.Item);
        }
    }

    public override void Init()
    {
        // Init only dispatches the signal to remove disabled items.
        ItemCollectorSignals.RemoveDisabledItems.Dispatch();
    }

    public override void InitPostLoad()
    {
    }
}
