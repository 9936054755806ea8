using UnityEngine;

/// <summary>
/// A pointer move, with how far the pointer went since the last one.
/// </summary>
public class MoveEventArgs : PointerEventArgs
{
	public MoveEventArgs(PointerEventArgs e, Vector2 movement) : base(e)
	{
		Movement = movement;
	}
}
