/*
 * Base component for item animation events; each subclass does its work in Play.
 */
using UnityEngine;

namespace Beldetra.InteractiveItem
{
    public abstract class ItemAnimationEventAbstract : MonoBehaviour
    {
        public abstract void Play();
    }
}
