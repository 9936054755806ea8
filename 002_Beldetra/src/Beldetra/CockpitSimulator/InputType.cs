/*
 * Separates point and grab as the two cockpit simulator input kinds.
 */
namespace Beldetra.CockpitSimulator
{
    public enum InputType
    {
        Point,

        Grab
    }
}
