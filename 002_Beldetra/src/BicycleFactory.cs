/*
 * Builds a BicycleItem: standard item setup first, then its trigger name, upper-cased display name
 * and metal flag. It also creates the BikeMinigame from the item's injected bicycle signals and
 * achievement manager. The two post steps do nothing.
 */
using UnityEngine;
using Beldetra.InteractiveItem;

public class BicycleFactory : IItemFactory
{
    private readonly BicycleItem _item;

    public BicycleFactory(BicycleItem item)
    {
        _item = item;
    }

    public IBeldetraItem Item { get { return _item; } }

    public void Make()
    {
        new ItemFactory(_item).MakeStandardItem();
		_item.TriggerName = "Bike";
		_item.DisplayName = "Bicycle".ToUpper();
		_item.IsMetal = true;

		_item.minigame = new BikeMinigame( _item.TheBicycleSignals,  _item.AchievementManager);
	}

	public void MakePostItems()
    {
    }

    public void MakePostLoad()
    {
	}
}
