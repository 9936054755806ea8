using System.Collections.Generic;

namespace Calratec.InputManager
{
	/// <summary>
	/// The game's buttons and sticks, and the control layout that maps pad controls and keys to
	/// them.
	/// </summary>
	public interface IGameInputMap
	{
		ControlLayoutPersistance Layout { get; set; }

		List<GameButtonInput> ButtonInputs { get; }
		List<GameTwoAxisInput> TwoAxisInputs { get; }

		void AddButtonInput(GameButtonInput input);
		void AddTwoAxisInput(GameTwoAxisInput input);
	}
}
