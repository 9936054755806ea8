/*
 * An Id that records another Id as its parent item.
 */
namespace Beldetra.ItemCollector
{
    public class ItemActivePivotId : Id
    {
        public Id ParentItemId;
    }
}
