/*
 * Tells the left hand from the right hand in the cockpit simulator code.
 */
namespace Beldetra.CockpitSimulator
{
    public enum Hand
    {
        Left,

        Right
    }
}
