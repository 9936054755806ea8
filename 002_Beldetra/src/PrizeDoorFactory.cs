/*
 * PrizeDoorItemId links PrizeDoorItem to PrizeDoorFactory, once for the InsideImperialise level
 * and once without a level. It also defines the bit flags kept in the item's SpecialState. Make
 * runs the standard item setup, then sets the TakeFrog trigger and the display name FROG TANK. It
 * takes the collider from the ItemColliderId component under the item's Id and initialises the
 * take-frog handler.
 */
using Beldetra.Common;
using Beldetra.InteractiveItem;
using Beldetra.Loader;

[ItemFactoryLinkUp(Levels.InsideImperialise, typeof(PrizeDoorItem), typeof(PrizeDoorFactory))]
[ItemFactoryLinkUp(typeof(PrizeDoorItem), typeof(PrizeDoorFactory))]
public class PrizeDoorItemId: GenericItemId<PrizeDoorItem>
{
    [System.Flags]
    public enum SpecialStates
    {
        HasFrog = 1,
    }
}

public class PrizeDoorFactory : IItemFactory
{
    private readonly PrizeDoorItem _item;

    public PrizeDoorFactory(PrizeDoorItem item)
    {
        _item = item;
    }

    public IBeldetraItem Item
    {
        get { return _item; }
    }

    public void Make()
    {
        new ItemFactory(_item)
            .MakeStandardItem();

        _item.TriggerName = "TakeFrog";
        _item.DisplayName = "Frog Tank".ToUpper();
        _item.ItemCollider = _item.TheId.FindItemComponentId<ItemColliderId>().GetComponent<UnityEngine.Collider>();
        _item.TheTakeFrogAE.Init();
    }

    public void MakePostItems()
    {
    }

    public void MakePostLoad()
    {
    }
}
