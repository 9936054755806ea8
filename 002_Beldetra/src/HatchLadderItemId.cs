/*
 * Id component linking HatchLadderItem to HatchLadderFactory, both for InsideImperialise and
 * without a level.
 */
using Beldetra.Loader;

[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(HatchLadderItem), typeof(HatchLadderFactory))]
[ItemFactoryLinkUp(typeof(HatchLadderItem), typeof(HatchLadderFactory))]
public class HatchLadderItemId : GenericItemId<HatchLadderItem>
{
    
}
