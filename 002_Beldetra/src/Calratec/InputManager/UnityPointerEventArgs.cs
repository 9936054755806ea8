using UnityEngine.EventSystems;

namespace Calratec.InputManager
{
	/// <summary>
	/// A pointer event made from Unity's own event data.
	/// </summary>
	public class UnityPointerEventArgs : PointerEventArgs
	{
		public UnityPointerEventArgs(PointerEventData data)
		{
			Id = data.pointerId;
			ClickNumber = data.clickCount;
			MouseButton = (MouseButton)(int)data.button;
			Position = data.position;
			Movement = data.delta;
		}
	}
}
