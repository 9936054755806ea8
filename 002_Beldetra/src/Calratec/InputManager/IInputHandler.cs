namespace Calratec.InputManager
{
	/// <summary>
	/// Collects the frame's inputs by game input id and hands them to the input contexts on
	/// Update.
	/// </summary>
	public interface IInputHandler
	{
		void Update();
		void Clear();
		void AddButtonInput(int key, ButtonInputCommand input);
		void AddTwoAxisInput(int key, TwoAxisInputCommand input);
	}
}
