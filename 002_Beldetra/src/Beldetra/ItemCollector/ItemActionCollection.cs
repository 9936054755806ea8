/*
 * Picks an action by an item's exact runtime type. Invoke uses registered per-type actions, with
 * DefaultAction as the fallback, only for items that are not grabbable or are already in the
 * inventory. A grabbable item that has not been picked up runs NotPickedUpAction instead.
 */
using System;
using System.Collections.Generic;
using Beldetra.InteractiveItem;
using Beldetra.InteractiveItem.StandardItem;

namespace Beldetra.ItemCollector
{
    public class ItemActionCollection
    {
        private readonly Dictionary<Type, Action<IBeldetraItem>> _usedOnActions = new Dictionary<Type, Action<IBeldetraItem>>();

        /// <summary>
        /// The default actions are no-ops, so Invoke never has to check for null.
        /// </summary>
        public Action<IBeldetraItem> DefaultAction = item => { };

        public Action NotPickedUpAction = () => { };
        
        public void AddItem<T>(Action<IBeldetraItem> action)
        {
            // Dictionary.Add throws if the same type is registered twice.
            _usedOnActions.Add(typeof(T), action);
        }

        public void Invoke(IBeldetraItem item)
        {
            if (!item.GetIsGrabbable() || item.TheState == global::Beldetra.InteractiveItem.StandardItem.StandardItem.ItemState.InventoryItem)
            {
                Action<IBeldetraItem> action;

                // The lookup uses the exact type, so a subclass does not match an action
                // registered for its base type.
                if (_usedOnActions.TryGetValue(item.GetType(), out action))
                {
                    action(item);
                }
                else
                {
                    DefaultAction(item);
                }
            }
            else
            {
                NotPickedUpAction();
            }
        }
    }
}
