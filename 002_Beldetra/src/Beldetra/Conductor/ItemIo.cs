/*
 * A serializable record of one item's name and StandardItem state for saving; the parameterless
 * constructor keeps the "<NO ITEM>" default name.
 */
using System;
using Beldetra.InteractiveItem;
using UnityEngine;

namespace Beldetra.Conductor
{
    [Serializable]
    public class ItemIo
    {
        public string Name = "<NO ITEM>";
        public StandardItem.ItemState State;

        public ItemIo()
        {
            
        }
        
        public ItemIo(string name, StandardItem.ItemState state)
        {
            Name = name;
            State = state;
        }
    }
}
