/*
 * Item animation event that plays its clip once on the given AudioSource, doing nothing when
 * either is unassigned.
 */
using UnityEngine;

namespace Beldetra.InteractiveItem
{
    public class PlaySoundEffect : ItemAnimationEventAbstract
    {
        public AudioSource source;
        public AudioClip clip;
       
        public override void Play()
        {
            if (source != null && clip != null)
            {
                source.PlayOneShot(clip);
            }
        }
    }
}
