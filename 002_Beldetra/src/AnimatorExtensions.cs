/*
 * Reads the Animator's current and next state for a layer, with layer 0 as the default. It also
 * maps the current state's full-path hash back to a name by matching it against a supplied list of
 * signal state machine states.
 */
using System.Collections.Generic;
using Calratec.Signals;
using UnityEngine;


public static class AnimatorExtensions
{
    public static int GetNowStateHash( this Animator animator, int layer = 0 )
    {
        return animator.GetCurrentAnimatorStateInfo( layer ).fullPathHash;
    }

    public static int GetNextTransitionStateHash(this Animator animator, int layer = 0)
    {
        return animator.GetNextAnimatorStateInfo(layer).fullPathHash;
    }

    public static float GetNowNT( this Animator animator, int layer = 0 )
    {
        return animator.GetCurrentAnimatorStateInfo( layer ).normalizedTime;
    }


    public static string GetNowStateName( this Animator animator, List<SignalStateMachineState> states, int layer = 0 )
    {
        foreach( var state in states )
        {
            // Compares each listed state's GetNameHash with the current fullPathHash and returns
            // the first match's name. With no match, or an empty list, the result is string.Empty.
            if( state.GetNameHash() == animator.GetNowStateHash( layer ) )
                return state.GetName();
        }
        return string.Empty;
    }
}
