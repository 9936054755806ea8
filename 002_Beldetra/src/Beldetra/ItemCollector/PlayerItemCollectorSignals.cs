/*
 * Groups strange signals for an item collector: four parameterless ones, one carrying a Collider
 * and one carrying a bool, plus a replaceable delegate for reading the enabled state.
 */
using System;

using strange.extensions.signal.impl;
using UnityEngine;

namespace Beldetra.ItemCollector
{
    public class PlayerItemCollectorSignals
    {
        public Signal ClearItemList = new Signal();
        public Signal ClearAndRecollectItems = new Signal();
        public Signal RemoveDisabledItems = new Signal();
        public Signal RemoveDisabledAndRecollectItems = new Signal();
        /// <summary>
        /// Returns false until other code assigns its own delegate to this public field.
        /// </summary>
        public Func<bool> GetEnabled = () => { return false; };

        public Signal<Collider> RemoveItem = new Signal<Collider>();
        public Signal<bool> SetEnabled = new Signal<bool>();

    }
}
