namespace Calratec.InputManager
{
	/// <summary>
	/// Marks an object that takes pointer input.
	/// </summary>
	public interface IClickable
	{
	}
}
