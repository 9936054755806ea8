/*
 * Links Rock5ItemId to GroundRockFactory; Rock5Item reports Id 5, the key RockManager records when
 * this rock is examined.
 */
using Beldetra.Common;
using Beldetra.Refactored;

[ItemFactoryLinkUp(typeof (Rock5Item), typeof (GroundRockFactory))]
[ItemFactoryLinkUp(Beldetra.Loader.Levels.OutsideImperialise, typeof (Rock5Item), typeof (GroundRockFactory))]
public class Rock5ItemId : GroundRockId<Rock5Item>
{
}


public class Rock5Item : GroundRockItem
{
    public override int Id
    {
        get { return 5; }
    }
}
