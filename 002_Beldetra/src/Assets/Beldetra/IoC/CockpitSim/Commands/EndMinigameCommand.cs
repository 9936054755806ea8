/*
 * Command whose only work is to tell the injected cockpit model, through OnMinigameEnd, that the
 * minigame has ended.
 */
using Assets.Beldetra.IoC.CockpitSim.Model;
using strange.extensions.command.impl;

namespace Assets.Beldetra.IoC.CockpitSim.Commands
{
    public class EndMinigameCommand : Command
    {
        [Inject]
        public ICockpitSimModel model { get; set; }
        
        public override void Execute()
        {
            model.OnMinigameEnd();
        }
    }
}
