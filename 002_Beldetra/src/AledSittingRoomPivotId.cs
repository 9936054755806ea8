/*
 * Empty Id subtype with no members of its own; any behaviour comes from Id.
 */
using Beldetra.Common;

public class AledSittingRoomPivotId : Id
{
}
