/*
 * Links Rock3ItemId to GroundRockFactory; Rock3Item reports Id 3, the key RockManager records when
 * this rock is examined.
 */
using Beldetra.Common;
using Beldetra.Refactored;

[ItemFactoryLinkUp(Beldetra.Loader.Levels.OutsideImperialise, typeof (Rock3Item), typeof (GroundRockFactory))]
[ItemFactoryLinkUp(typeof (Rock3Item), typeof (GroundRockFactory))]
public class Rock3ItemId : GroundRockId<Rock3Item>
{
}


public class Rock3Item : GroundRockItem
{
    public override int Id
    {
        get { return 3; }
    }
}
