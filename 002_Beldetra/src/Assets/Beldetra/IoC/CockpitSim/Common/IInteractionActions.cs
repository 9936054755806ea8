/*
 * Supplies cockpit interaction actions one at a time through GetNext.
 */
namespace Assets.Beldetra.IoC.CockpitSim.Common
{
    public interface IInteractionActions
    {
        InteractAction GetNext();
    }
}
