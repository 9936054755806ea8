/*
 * Marker Id subclass with no members of its own.
 */
using Beldetra.Common;

public class ItemTransformId : Id
{
}
