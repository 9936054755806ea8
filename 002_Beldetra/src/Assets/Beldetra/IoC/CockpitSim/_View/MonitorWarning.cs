/*
 * When activated, shows the monitor's first warning (the text animation).
 */
using Assets.Beldetra.IoC.CockpitSim.Common;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
    public class MonitorWarning : FeedbackObj
    {
        public Monitor monitor;

        public override void Activate()
        {
            monitor.ShowWarning1();
        }

    }
}
