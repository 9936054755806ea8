/*
 * Thin wrapper over a Unity Animator: Init stores the animator, and each getter, setter and
 * trigger method forwards the parameter name straight to the matching Animator call. The int pair
 * maps to GetInteger and SetInteger. Init must run before any other call, since each method
 * dereferences TheAnimator, which the constructor leaves unset.
 */
using UnityEngine;

namespace RalraNor.InventoryMvc
{
    public class AnimatorDriver
    {
        public Animator TheAnimator;

        public AnimatorDriver()
        {

        }
        public void Init(Animator animator)
        {
            TheAnimator = animator;
        }

        public float GetFloat(string name)
        {
            return TheAnimator.GetFloat(name);
        }

        public bool GetBool(string name)
        {
            return TheAnimator.GetBool(name);
        }

        public int GetInt(string name)
        {
            return TheAnimator.GetInteger(name);
        }

        public void SetFloat(string name, float value)
        {
            TheAnimator.SetFloat(name, value);
        }

        public void SetBool(string name, bool value)
        {
            TheAnimator.SetBool(name, value);
        }

        public void SetInt(string name, int value)
        {
            TheAnimator.SetInteger(name, value);
        }

        public void ResetTrigger(string trigger)
        {
            TheAnimator.ResetTrigger(trigger);
        }

        public void SetTrigger(string trigger)
        {
            TheAnimator.SetTrigger(trigger);
        }
    }
}
