/*
 * Declares a fullness query, a grab item, and pickup, fill, empty and tip actions.
 */
using Beldetra.InteractiveItem;

using UnityEngine;

public interface IMugItem {
	bool IsFull();
	GrabbableItem GrabItem { get; }
	void TipUpsideDown(); 
	void Pickup();
	void PickupFull(); 
	void Fill(); 
	void Empty();
}
