using UnityEngine;

namespace Calratec.Dialog
{
    /// <summary>
    /// This interface is used so that dialogue can know how long to play it's line whether using 
    /// Audio/Animation/both, this allows for playing dialogue lines even if audio is missing
    /// </summary>
    public interface ILipSyncObject
    {
        /// <summary>
        /// All members are read-only, and implementers supply Length even when Audio is absent.
        /// </summary>
        AudioClip Audio { get; }
        AnimationClip Animation { get; }
        float Length { get; }
        string Text { get; }
    }
}
