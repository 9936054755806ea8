namespace Calratec.InputManager._View
{
	/// <summary>
	/// A view that takes pointer and touch events and passes them on as its pointer signals.
	/// </summary>
	public interface IClickableView
	{
		bool BlocksRaycasts { get; }
		bool IsMouseOver { get; }

		void MouseDown(PointerEventArgs args);
		void MouseUp(PointerEventArgs args);
		void MouseEnter(PointerEventArgs args);
		void MouseLeave(PointerEventArgs args);
		void MouseOver(PointerEventArgs args);
		void MouseMove(PointerEventArgs args);

		void TouchDown(PointerEventArgs args);
		void TouchUp(PointerEventArgs args);
		void TouchEnter(PointerEventArgs args);
		void TouchLeave(PointerEventArgs args);
		void TouchOver(PointerEventArgs args);
	}
}
