/*
 * Declares an execute call and three colour changes: selected, unselected and highlighted.
 */
using UnityEngine;

public interface IPauseMenuElementMono
{
	void ExecuteElement();
	void ColorToSelected();
	void ColorToUnselected();
	void ColorToHighlighted();
}
