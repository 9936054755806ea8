/*
 * Sets up outdoor Aled for the item factory system. Make applies standard setup, moves the mouse
 * collider up to the item object's parent, clears the trigger name, sets the display name and
 * routes interaction to the action creator. MakePostLoad then calls the item's Init.
 */
using Beldetra;
using Beldetra.InteractiveItem;

public class AledOutsideFactory : IItemFactory {
	private readonly AledOutsideItem _item;
	public AledOutsideFactory(AledOutsideItem item) {
		_item = item;
	}

	public IBeldetraItem Item {
		get { return _item; }
	}

	public void Make() {
		new ItemFactory(_item).MakeStandardItem();
        _item.MouseCollider.transform.parent = _item.TheId.transform.parent;
        _item.TriggerName = string.Empty;

		
		_item.DisplayName = "ALED".ToUpper();
		_item.OnInteraction = _item.TheActionCreator.FireInteractionAction;
	}

	public void MakePostItems() {
	}

	public void MakePostLoad() {
		_item.Init();
	}
}
