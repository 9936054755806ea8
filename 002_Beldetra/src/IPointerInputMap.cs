/// <summary>
/// Declares five pointer handlers over a generic data type T, each returning a bool.
/// </summary>
public interface IPointerInputMap<T> {
	bool HandlePointerClick(T pointerData);
	bool HandlePointerDown(T pointerData);
	bool HandlePointerUp(T pointerData);
	bool HandlePointerEnter(T pointerData);
	bool HandlePointerLeave(T pointerData);
}
