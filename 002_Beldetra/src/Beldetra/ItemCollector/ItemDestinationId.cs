/*
 * A marker Id. ItemFactory uses its transform as the item's destination.
 */
using Beldetra.Loader;

namespace Beldetra.ItemCollector
{
    public class ItemDestinationId : Id
    {
    }
}
