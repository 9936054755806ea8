/*
 * Subclass of InteractiveItem that adds no members and inherits all its behaviour.
 */
using Beldetra.InteractiveItem;

namespace Assets.__Scripts.Imperspective
{
    public class POVItem : InteractiveItem
    {
    }
}
