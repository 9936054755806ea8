/*
 * Component offering one public PlayIdle method that performs no action.
 */
using UnityEngine;

public class PlayIdleAnimationEvent : MonoBehaviour
{
    public void PlayIdle()
    {
    }
}
