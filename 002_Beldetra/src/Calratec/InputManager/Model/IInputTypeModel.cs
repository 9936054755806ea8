using strange.extensions.signal.impl;

namespace Calratec.InputManager.Model
{
	/// <summary>
	/// The kind of input the player uses, and whether the pad is a PlayStation one.
	/// </summary>
	public interface IInputTypeModel
	{
		InputType InputType { get; set; }
		Signal<InputType> OnInputTypeChanged { get; }

		bool IsPlaystation();
		void SwitchToPSController();
		void SwitchToXboxController();
	}
}
