/*
 * Links Rock2ItemId to GroundRockFactory; Rock2Item reports Id 2, the key RockManager records when
 * this rock is examined.
 */
using Beldetra.Common;
using Beldetra.Refactored;

[ItemFactoryLinkUp(typeof (Rock2Item), typeof (GroundRockFactory))]
[ItemFactoryLinkUp(Beldetra.Loader.Levels.OutsideImperialise, typeof (Rock2Item), typeof (GroundRockFactory))]
public class Rock2ItemId : GroundRockId<Rock2Item>
{
}


public class Rock2Item : GroundRockItem
{
    public override int Id
    {
        get { return 2; }
    }
}
