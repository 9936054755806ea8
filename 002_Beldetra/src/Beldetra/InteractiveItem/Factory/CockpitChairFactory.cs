/*
 * Configures a CockpitChairItem through the IItemFactory steps. Make applies the standard item
 * setup, clears the trigger name and sets the display name. MakePostItems does nothing.
 * MakePostLoad links the chair to the item found through AledItemId.
 */
using System;
using Beldetra.Common;
using Calratec;
using Calratec.DialogueTrees;
using Beldetra.Story.Model;
using Beldetra.ItemCollector;
using UnityEngine;
using Beldetra.Story;
using Beldetra.InteractiveItem;
using Beldetra.Refactored;
using Beldetra.Loader;

namespace Beldetra.InteractiveItem.Factory {
    public class CockpitChairFactory : IItemFactory {
        private readonly CockpitChairItem _item;

        public CockpitChairFactory(CockpitChairItem item) {
            this._item = item;
        }

        public Beldetra.InteractiveItem.IBeldetraItem Item {
            get { return this._item; }
        }

        public void Make() {

            new ItemFactory(_item).MakeStandardItem();
            _item.TriggerName = string.Empty;
            _item.DisplayName = "COCKPIT SEAT".ToUpper();
        }

        public void MakePostItems() {
        }

        public void MakePostLoad() {
            // Needs the AledItemId object to be findable through Finder at the moment this runs.
            _item.Aled = Finder.FindId<AledItemId>().Item;
        }
    }
}
