using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Calratec.InputManager;
using Calratec.InputManager._View;
using Beldetra.Player.Move;
using Beldetra.Common;
using Beldetra.InteractiveItem;

/// <summary>
/// Clickable scene item that reacts to a left click on the item.
/// </summary>
public class TouchItem : ClickableView {

	public ItemId item;

    protected override void OnStart()
    {
        // Connect up the left click signal to trigger the walk to signal

        OnPointerClickSignal.AddListener(WalkTo);
    }

    private void WalkTo(PointerEventArgs args)
    {
        // Casts item.Item to StandardItem, which throws InvalidCastException if the item is some
        // other kind.
        if (((StandardItem)item.Item).ItemDestination != null)
        {
        }
            
    }
}
