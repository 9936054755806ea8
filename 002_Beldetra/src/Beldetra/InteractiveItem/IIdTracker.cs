/*
 * Gives an object a settable Id, which IBeldetraItem inherits.
 */
namespace Beldetra.InteractiveItem
{
    public interface IIdTracker
    {
        Id TheId { get; set; }
    }
}
