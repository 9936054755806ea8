/*
 * Registry that maps each ItemId to its item and groups ids by their exact runtime type. AddItem
 * fills both maps. Find returns the first item registered for an id type, and GetIds lists those
 * ids. GetAllItems and GetAllIds hand out cached lists that are rebuilt only when their count
 * differs from the map's.
 */
using System;
using System.Collections.Generic;
using Beldetra.InteractiveItem;

public class ItemFinder : IItemFinder
{
    private readonly Dictionary<ItemId, IBeldetraItem> _itemDictionary = new Dictionary<ItemId, IBeldetraItem>();
    private readonly Dictionary<Type, List<ItemId>> _idDictionary = new Dictionary<Type, List<ItemId>>();
    private readonly List<IBeldetraItem> _allItems = new List<IBeldetraItem>();
    private readonly List<ItemId> _allIds = new List<ItemId>();

    public void AddItem(ItemId id, IBeldetraItem item)
    {
        // Dictionary.Add throws on an id that was already added, before AddId runs, so the type
        // map never gets the duplicate.
        _itemDictionary.Add(id, item);
        AddId(id);
    }

    private void AddId(ItemId id)
    {
        // Keyed on id.GetType(), so a subclass id is filed under its own type and not under its
        // base type.
        if (_idDictionary.ContainsKey(id.GetType()))
        {
            List<ItemId> exisitingList;
            _idDictionary.TryGetValue(id.GetType(), out exisitingList);
            if (exisitingList != null)
            {
                exisitingList.Add(id);
            }
        }
        else
        {
            List<ItemId> newList = new List<ItemId>();
            newList.Add(id);
            _idDictionary.Add(id.GetType(), newList);
        }
    }

    public List<IBeldetraItem> GetAllItems()
    {
        // Returns the same list instance every time. Nothing here removes entries, so a count
        // mismatch follows only new additions, and callers that modify the list change the cache.
        if (_allItems.Count != _itemDictionary.Count)
        {
            _allItems.Clear();
            _allItems.AddRange(_itemDictionary.Values);
        }
        return _allItems;
    }

    public List<ItemId> GetAllIds()
    {
        if (_allIds.Count != _itemDictionary.Count)
        {
            _allIds.Clear();
            _allIds.AddRange(_itemDictionary.Keys);
        }
        return _allIds;
    }

    public List<ItemId> GetIds(Type idType)
    {
        List<ItemId> listOfIds;
        _idDictionary.TryGetValue(idType, out listOfIds);
        // An unknown type gets a fresh empty list; a known type returns the stored list itself.
        if (listOfIds == null)
        {
            return new List<ItemId>();
        }
        return listOfIds;
    }

    /// <summary>
    /// Example: with ids A then B added under one type, Find returns A's item.
    /// </summary>
    public IBeldetraItem Find(Type idType)
    {
        List<ItemId> listOfIds = GetIds(idType);
        foreach (ItemId id in listOfIds)
        {
            IBeldetraItem foundItem;
            _itemDictionary.TryGetValue(id, out foundItem);
            if (foundItem != null)
            {
                return foundItem;
            }
        }
        return null;
    }
}
