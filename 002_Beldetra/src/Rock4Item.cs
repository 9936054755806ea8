/*
 * Links Rock4ItemId to GroundRockFactory; Rock4Item reports Id 4, the key RockManager records when
 * this rock is examined.
 */
using Beldetra.Common;
using Beldetra.Refactored;

[ItemFactoryLinkUp(Beldetra.Loader.Levels.OutsideImperialise, typeof (Rock4Item), typeof (GroundRockFactory))]
[ItemFactoryLinkUp(typeof (Rock4Item), typeof (GroundRockFactory))]
public class Rock4ItemId : GroundRockId<Rock4Item>
{
}


public class Rock4Item : GroundRockItem
{
    public override int Id
    {
        get { return 4; }
    }
}
