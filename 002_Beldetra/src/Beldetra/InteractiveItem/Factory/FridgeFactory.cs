/*
 * Sets up a FridgeItem. Make applies the standard setup, then the trigger name, the upper-case
 * display name and the metal flag. MakePostLoad wires the fridge into the animation sync group
 * injected on its id.
 */
using System;
using Beldetra.InteractiveItem;
using Beldetra.Common;
using Calratec;
using Calratec.DialogueTrees;
using Beldetra.Loader;

namespace Beldetra.InteractiveItem.Factory {
    public class FridgeFactory : IItemFactory {
        private readonly FridgeItem _item;

        public FridgeFactory(FridgeItem item) {
            this._item = item;
        }

        public Beldetra.InteractiveItem.IBeldetraItem Item {
            get { return this._item; }
        }

        public void Make() {

            new ItemFactory(_item).MakeStandardItem();
            // FridgeItem fires this name as a trigger on its own animators and on the player's
            // animator.
            _item.TriggerName = "Fridge";
            _item.DisplayName = "Fridge".ToUpper();
            _item.IsMetal = true;
        }

        public void MakePostItems() {
        }

        public void MakePostLoad() {
            // The cast requires TheId to be a FridgeItemId. SetItem must come before Init, because
            // Init reads the item's animator.
            var animSyncGroup = ((FridgeItemId)_item.TheId).TheFridgeAnimationSyncGroup;
            animSyncGroup.SetItem(_item);
            animSyncGroup.Init();
        }
    }
}
