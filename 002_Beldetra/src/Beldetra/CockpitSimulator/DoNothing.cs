/*
 * Button action with an empty OnAction, so a press applies only the base threat increase and end
 * delay.
 */
using UnityEngine;
using Beldetra.CockpitSimulator;

namespace Beldetra.CockpitSimulator
{
    public class DoNothing : ButtonActionAbstract
    {
        public override void OnAction()
        {
            
        }
    }
}
