/*
 * An Id subclass with no members, used as a marker type.
 */
namespace Beldetra.ItemCollector
{
    public class ItemDefaultPivotRefId : Id
    {
    }
}
