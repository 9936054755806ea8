/*
 * Links AledMugFull to AledMugFullFactory through two attributes, one naming a level. The class
 * adds no members.
 */
using Beldetra.Common;
using Beldetra.Loader;

[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(AledMugFull), typeof(AledMugFullFactory), true)]
[ItemFactoryLinkUp(typeof(AledMugFull), typeof(AledMugFullFactory), true)]
public class AledMugFullItemId : GenericGrabItemId<AledMugFull>
{
}
