/*
 * Fills in a HelmetItem. Make looks up the pivot area and an optional default pivot under the
 * item's Id. MakePostLoad initialises the helmet's AledAndJoystickAE, and MakePostItems does
 * nothing.
 */
using UnityEngine;
using Beldetra.InteractiveItem;
using Beldetra.Player.Move;
using Beldetra.Common;
using Beldetra.Story.Model;
using Beldetra.Loader;

public class HelmetFactory : IItemFactory
{
    private readonly HelmetItem _item;

    public HelmetFactory(HelmetItem item)
    {
        _item = item;
    }

    public IBeldetraItem Item { get { return _item; } }

    public void Make()
    {
		_item.PivotArea = _item.TheId.FindItemComponentId<ItemPivotAreaId>().TheItemPivotArea;
		var defaultPivot = _item.TheId.FindId<ItemDefaultPivotRefId>();
		// Without a default pivot, ItemDefaultPivot stays null, and SetActivePivot then ignores
		// the take-off's final step.
		if (defaultPivot != null){
			_item.ItemDefaultPivot = defaultPivot.transform;
		}
    }

	public void MakePostItems()
	{
	}

    public void MakePostLoad()
    {
		_item.TheAledAndJoystickAE.Init();
	}

}
