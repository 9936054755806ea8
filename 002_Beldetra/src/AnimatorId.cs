/*
 * Caches the required sibling Animator in Start; TheAnimator stays null until then.
 */
using UnityEngine;

[RequireComponent(typeof(Animator))]
public class AnimatorId : MonoBehaviour
{
    [HideInInspector] public Animator TheAnimator;

    public void Start()
    {
        TheAnimator = GetComponent<Animator>();
    }
}
