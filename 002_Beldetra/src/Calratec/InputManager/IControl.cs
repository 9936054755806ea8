namespace Calratec.InputManager
{
	/// <summary>
	/// One button or one-axis input as the contexts read it for a frame.
	/// </summary>
	public interface IControl
	{
		bool ButtonDown { get; }
		bool ButtonUp { get; }
		bool ButtonPressed { get; }
		float Value { get; }

		void Merge(IControl newControl);
	}
}
