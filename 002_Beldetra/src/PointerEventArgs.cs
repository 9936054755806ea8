using Calratec.InputManager;
using UnityEngine;

/// <summary>
/// A pointer event as the pointer contexts see it. A mouse has Id -1, a touch its finger id.
/// Setting handled stops the event at the context that handled it.
/// </summary>
public class PointerEventArgs
{
	public int Id;
	public int ClickNumber;
	public MouseButton MouseButton;
	public Vector3 Position;
	public Vector2 Movement;
	public bool handled;

	public PointerEventArgs()
	{
		Id = -1;
	}

	public PointerEventArgs(PointerEventArgs e)
	{
		Id = e.Id;
		ClickNumber = e.ClickNumber;
		MouseButton = e.MouseButton;
		Position = e.Position;
		Movement = e.Movement;
	}

	public PointerEventArgs(int id, Vector2 position)
	{
		Id = id;
		Position = position;
	}

	public PointerEventArgs(Vector3 mousePosition)
	{
		Id = -1;
		Position = mousePosition;
	}

	public bool GetMouseButton(MouseButton button)
	{
		return MouseButton == button;
	}
}
