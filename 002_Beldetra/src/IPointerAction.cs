using System.Linq;

/**
 * 
 * Will handle events from EventSystem CustomPointerInputModule, which uses custom PointerEventArgs
 * (cannot use regular Unity EventSystems PointerEventHandler).
 * 
 */

public interface IPointerAction
{
	/// <summary>
	/// These take the custom PointerEventArgs named in the note above, so the standard Unity
	/// pointer interfaces do not apply.
	/// </summary>
	void HandlePointerClick(PointerEventArgs pointerData);
	void HandlePointerDown(PointerEventArgs pointerData);
	void HandlePointerUp(PointerEventArgs pointerData);
	void HandlePointerEnter(PointerEventArgs pointerData);
	void HandlePointerLeave(PointerEventArgs pointerData);
	void HandlePointerOver(PointerEventArgs pointerData);
	void HandlePointerMove(PointerEventArgs pointerData);
}
