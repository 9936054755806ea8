/*
 * Button action that fires the Poke trigger on the assigned animator.
 */
using UnityEngine;

namespace Beldetra.CockpitSimulator
{
    public class Poke : ButtonActionAbstract
    {
        public Animator animator;

        public override void OnAction()
        {
            animator.SetTrigger("Poke");
        }
    }
}
