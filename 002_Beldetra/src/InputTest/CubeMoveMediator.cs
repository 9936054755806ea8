/*
 * Connects CubeSignals to the injected CubeMoveView. Move passes the control's x and y to the
 * view's movement, and Select recolours it, both subscribed in OnRegister.
 */
using strange.extensions.mediation.impl;
using Calratec.InputManager;

namespace InputTest {
	public class CubeMoveMediator : Mediator {
		public CubeMoveMediator () {}

		[Inject] public CubeMoveView view { get; set; }
		[Inject] public CubeSignals cubeSignals { get; set; }

		public override void OnRegister() {
			cubeSignals.Move.AddListener(Move);
			cubeSignals.Select.AddListener(Recolor);
		}

		void Move (Calratec.InputManager.ITwoAxisControl control) {
			view.Move(control.Value.x, control.Value.y);
		}

		void Recolor () {
			view.Recolor();
		}
	}
}
