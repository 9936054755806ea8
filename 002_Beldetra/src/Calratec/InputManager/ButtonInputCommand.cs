namespace Calratec.InputManager
{
	/// <summary>
	/// Gives the input handler the control a button input reads this frame.
	/// </summary>
	public abstract class ButtonInputCommand
	{
		public abstract IControl GetInput();
	}
}
