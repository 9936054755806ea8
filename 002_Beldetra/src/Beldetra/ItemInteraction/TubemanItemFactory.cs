using System;
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.InteractiveItem.StandardItem;
using Beldetra.ItemCollector;
using UnityEngine;
using InteractionWheelSignals = Calratec.InteractionWheelSignals;

namespace Beldetra.ItemInteraction
{
    /// <summary>
    /// The factory for TubemanItem. Make runs the standard setup and then marks the item as a POV
    /// type, clears its animator trigger name and sets its display name to TUBE. Its post-items and
    /// post-load stages do nothing.
    /// </summary>
    public class TubemanItemFactory : IItemFactory
    {
        private readonly TubemanItem _item;

        public TubemanItemFactory(TubemanItem item)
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

        [Inject]
        public InteractionWheelSignals TheWheelSignals { get; set; }

        public void Make()
        {
            ItemFactory factory = new ItemFactory(_item);
            factory.MakeStandardItem();

            // These are set after MakeStandardItem, so they override any values the standard setup
            // might have left.
            _item.ItemType = ItemTypes.POV;
            _item.TriggerName = string.Empty;
            _item.DisplayName = "Tube".ToUpper();
        }

        public void MakePostItems()
        {
        }

        public void MakePostLoad()
        {
        }
    }
}
