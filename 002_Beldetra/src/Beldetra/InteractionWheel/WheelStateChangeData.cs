/*
 * Carries the before and after wheel state objects of a WheelStateChanged dispatch;
 * IsPlayerStateEqual compares only their player states, not their flags.
 */
namespace Beldetra.InteractionWheel
{
    public class WheelStateChangeData
    {

        public WheelStateObject Before;
        public WheelStateObject After;

        public WheelStateChangeData(WheelStateObject before, WheelStateObject after)
        {
            Before = before;
            After = after;
        }

        public bool IsPlayerStateEqual()
        {
            return Before.ThePlayerState == After.ThePlayerState;
        }
    }
}
