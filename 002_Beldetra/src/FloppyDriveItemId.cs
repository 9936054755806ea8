/*
 * Scene identity linking FloppyDriveItem to its factory, for one level and in general.
 */
using Beldetra.InteractiveItem;
using Beldetra.Loader;

[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(FloppyDriveItem), typeof(FloppyDriveFactory))]
[ItemFactoryLinkUp(typeof(FloppyDriveItem), typeof(FloppyDriveFactory))]
public class FloppyDriveItemId : GenericItemId<FloppyDriveItem>
{

}
