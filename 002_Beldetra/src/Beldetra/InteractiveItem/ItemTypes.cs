/*
 * Item kinds; Standard is value 0 and so the default.
 */
namespace Beldetra.InteractiveItem
{
    public enum ItemTypes
    {
        Standard,

        Grabbable,

        POV
    }
}
