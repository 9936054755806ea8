/*
 * When activated, shows the monitor's second warning (the image animation).
 */
using Assets.Beldetra.IoC.CockpitSim.Common;

namespace Assets.Beldetra.IoC.CockpitSim._View
{
    public class MonitorCritical : FeedbackObj
    {
        public Monitor monitor;

        public override void Activate()
        {
            monitor.ShowWarning2();
        }
    }
}
