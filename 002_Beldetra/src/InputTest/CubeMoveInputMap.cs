/*
 * Input map that turns a press of the Select button into CubeSignals.Select, and turns ongoing
 * Move input (OnStay) into CubeSignals.Move carrying the two-axis control.
 */
using Calratec.InputManager;

namespace InputTest
{
	public class CubeMoveInputMap : Calratec.InputManager.InputContext
	{
		public CubeMoveInputMap () {}

		[Inject] public CubeSignals cubeSignals { get; set; }
		
		protected override void ConstructMap () {
			// Priority 1, against 0 on the pause menu map.
			Priority = 1;

			var select = new ButtonAction();
			select.OnDown += Select;
			inputMap.AddButtonAction(GameInputAction.Select, select);

			var move = new TwoAxisAction();
			move.OnStay += Move;
			inputMap.AddTwoAxisAction(GameInputAction.Move, move);
		}

		void Select () {
			cubeSignals.Select.Dispatch();
		}

		void Move (Calratec.InputManager.ITwoAxisControl value) {
			cubeSignals.Move.Dispatch(value);
		}
	}
}
