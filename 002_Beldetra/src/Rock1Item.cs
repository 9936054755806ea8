/*
 * Links Rock1ItemId to GroundRockFactory; Rock1Item reports Id 1, the key RockManager records when
 * this rock is examined.
 */
using Beldetra.Common;
using Beldetra.Refactored;

[ItemFactoryLinkUp(typeof (Rock1Item), typeof (GroundRockFactory))]
[ItemFactoryLinkUp(Beldetra.Loader.Levels.OutsideImperialise, typeof (Rock1Item), typeof (GroundRockFactory))]
public class Rock1ItemId : GroundRockId<Rock1Item>
{
}


public class Rock1Item : GroundRockItem
{
    public override int Id
    {
        get { return 1; }
    }
}
