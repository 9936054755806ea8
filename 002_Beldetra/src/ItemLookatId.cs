/*
 * Marker Id; StandardItem.GetLookAtTransform uses its transform as the look-at point.
 */
using Beldetra.Common;

public class ItemLookatId : Id
{
}
