/*
 * Holds three optional item animation event slots and plays one per public method, skipping any
 * slot left null. TakeItem plays the Reparent slot; the other two methods play the slot that
 * matches their name.
 */
using Beldetra.InteractionWheel;
using UnityEngine;

namespace Beldetra.InteractiveItem
{
    public class ItemAnimationManager : MonoBehaviour
    {
        public ItemAnimationEventAbstract Reparent;
        public ItemAnimationEventAbstract Start;
        public ItemAnimationEventAbstract End;

        public void ItemAnimationStart()
        {
            if (Start != null)
            {
                Start.Play();
            }
        }
        public void ItemAnimationEnd()
        {
            if (End != null)
            {
                End.Play();
            }
        }

        public void TakeItem()
        {
            if (Reparent != null)
            {
                Reparent.Play();
            }
        }
    }
}
