/*
 * Links MicrowaveItem to MicrowaveFactory twice: once for the InsideImperialise level and once
 * with no level.
 */
using UnityEngine;
using Beldetra.InteractiveItem;

[ItemFactoryLinkUp(
    Beldetra.Loader.Levels.InsideImperialise,
    typeof(MicrowaveItem),
    typeof(MicrowaveFactory)
    )]

[ItemFactoryLinkUp(
    typeof(MicrowaveItem),
    typeof(MicrowaveFactory)
    )]
public class MicrowaveItemId : GenericItemId<MicrowaveItem>
{
}
