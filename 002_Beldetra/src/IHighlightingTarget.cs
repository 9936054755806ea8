/**
 * 
 * Allows highlighter to call any highlighting items
 * 
 **/

public interface IHighlightingTarget {
	/// <summary>
	/// Each button gets Down once, Held on each frame while pressed, then Up once.
	/// </summary>
	void OnHighlightingFire1Down();
	void OnHighlightingFire1Held();
	void OnHighlightingFire1Up();
	void OnHighlightingFire2Down();
	void OnHighlightingFire2Held();
	void OnHighlightingFire2Up();
	/// <summary>
	/// Called while the pointer rests on the target, apart from the button events.
	/// </summary>
	void OnHighlightingMouseOver();
}
