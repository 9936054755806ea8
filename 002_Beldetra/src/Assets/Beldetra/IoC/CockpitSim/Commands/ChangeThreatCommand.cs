/*
 * Command that passes an injected float to the cockpit model's ChangeThreat unchanged, so a
 * negative amount, as ReactionObj sends to reduce threat, lowers it.
 */
using Assets.Beldetra.IoC.CockpitSim.Model;
using strange.extensions.command.impl;
using UnityEngine;

namespace Assets.Beldetra.IoC.CockpitSim.Commands
{
    public class ChangeThreatCommand : Command
    {
        [Inject]
        public ICockpitSimModel model { get; set; }

        [Inject]
        public float amount { get; set; }

        public override void Execute()
        {
            model.ChangeThreat(amount);
        }
    }
}
