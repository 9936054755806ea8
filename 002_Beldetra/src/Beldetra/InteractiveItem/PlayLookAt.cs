/*
 * An item animation event that holds the ItemId of the item it refers to.
 */
using Beldetra.InteractiveItem.Signals;
using UnityEngine;

namespace Beldetra.InteractiveItem
{
    public class PlayLookAt : ItemAnimationEventAbstract
    {
        public ItemId InteractiveItem;
        public override void Play()
        {
        }
    }
}
