/*
 * Tells which side of an option select an arrow sits on.
 */
namespace Beldetra.Utility.UI
{
    public enum ArrowDirection
    {
        Left,
        Right
    }
}
