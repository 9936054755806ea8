/*
 * Links Rock6ItemId to GroundRockFactory; Rock6Item reports Id 6, the key RockManager records when
 * this rock is examined.
 */
using Beldetra.Common;
using Beldetra.Refactored;

[ItemFactoryLinkUp(typeof (Rock6Item), typeof (GroundRockFactory))]
[ItemFactoryLinkUp(Beldetra.Loader.Levels.OutsideImperialise, typeof (Rock6Item), typeof (GroundRockFactory))]
public class Rock6ItemId : GroundRockId<Rock6Item>
{
}


public class Rock6Item : GroundRockItem
{
    public override int Id
    {
        get { return 6; }
    }
}
