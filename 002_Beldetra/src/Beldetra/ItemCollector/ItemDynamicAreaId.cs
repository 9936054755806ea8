namespace Beldetra.ItemCollector
{
    /// <summary>
    /// An Id subclass with no members, used as a marker type.
    /// </summary>
    public class ItemDynamicAreaId : Id
    {
    }
}
