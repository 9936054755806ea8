using System;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.InteractiveItem.StandardItem;
using Beldetra.ItemCollector;
using UnityEngine;

namespace Beldetra.ItemInteraction
{
    /// <summary>
    /// The factory for TraytableItem, chosen through the Id's link-up attributes. Make runs the
    /// standard setup, sets the trigger and display names, ties SwtichOffSignal to the exit of the
    /// tray's stow animator state, and then calls Init. MakePostItems points ItemToSwitchOn at the
    /// safety instruction item. MakePostLoad sets up the animation sync group.
    /// </summary>
    public class TraytableFactory : IItemFactory
    {
        private readonly TraytableItem _item;

        public TraytableFactory(TraytableItem item)
        {
            _item = item;
        }

        public IBeldetraItem Item
        {
            get
            {
                return _item;
            }
        }

        public void Make()
        {
            ItemFactory factory = new ItemFactory(_item);
            factory.MakeStandardItem();

            _item.TriggerName = "Traytable";
            _item.DisplayName = "Traytable".ToUpper();
            _item.ItemCollider = _item.TheId.FindItemComponentId<ItemColliderId>().GetComponent<Collider>();
            // This must be set before an interaction. Because it uses the exit of the stow state,
            // switch-off happens when the stow animation finishes.
            _item.SwtichOffSignal = _item.TheAnimatorSignals.BaseLayer_Stow.OnExit;
            _item.Init();
        }

        public void MakePostItems()
        {
            // This runs in the post-items stage so that the safety instruction Id and its item
            // already exist.
            _item.ItemToSwitchOn = Finder.FindId<SafetyInstructionItemId>().GenericItem;
        }

        public void MakePostLoad()
        {
            TraytableAnimationSyncGroup syncGroup = ((TraytableItemId) _item.TheId).TheTraytableAnimationSyncGroup;
            syncGroup.SetItem(_item);
            syncGroup.Init();
        }
    }
}
