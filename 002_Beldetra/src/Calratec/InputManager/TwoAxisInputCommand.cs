namespace Calratec.InputManager
{
	/// <summary>
	/// Gives the input handler the stick a two-axis input reads this frame.
	/// </summary>
	public abstract class TwoAxisInputCommand
	{
		public abstract ITwoAxisControl GetInput();
	}
}
