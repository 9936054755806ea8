using UnityEngine;
using strange.extensions.mediation.impl;

/// <summary>
/// Drives a pause menu with the mouse. OnStart runs the element at index selected, which is the
/// first element by default. Each frame it highlights the selected element, marks any element under
/// the cursor, and selects and runs that element for as long as the left button is held.
/// </summary>
public class MouseInput : View
{
	public Camera guiCamera;
	public PauseMenuElementMono[] elements;

	private int selected;

	protected override void OnStart ()
	{
		base.OnStart ();
		if (elements.Length > selected) {
			elements [selected].ExecuteElement ();
		}
	}

	void Update ()
	{
		for (int i = 0; i < elements.Length; i++) {
			if (i == selected) {
				elements [i].ColorToHighlighted ();
			} else {
				elements [i].ColorToUnselected ();
			}
		}
		Ray mouseRay = guiCamera.ScreenPointToRay (Input.mousePosition);
		// The ray reaches 10 units from the GUI camera; ColorToSelected runs after the loop above,
		// so it replaces that frame's colour for a hovered element.
		RaycastHit[] results = Physics.RaycastAll (mouseRay, 10);
		bool rayHitAnElement = false;
		foreach (RaycastHit hit in results) {
			PauseMenuElementMono pme = hit.collider.GetComponent<PauseMenuElementMono> ();
			if (pme != null) {
				pme.ColorToSelected ();
				rayHitAnElement = true;
				if (Input.GetMouseButton (0)) {
					Select (pme);
					pme.ExecuteElement ();
				}
			}
		}
	}

	private void Select (PauseMenuElementMono selection)
	{
		for (int i = 0; i < elements.Length; i++) {
			// Elements are matched by GetHashCode; if none matches, selected keeps its old value.
			if (elements [i].GetHashCode () == selection.GetHashCode ()) {
				selected = i;
				break;
			}
		}
	}
}
