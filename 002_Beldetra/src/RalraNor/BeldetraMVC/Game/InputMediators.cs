/*
 * Player movement path: the injected Move signal reaches PlayerMediator, which forwards the
 * control's x and y to the view's own move signal. PlayerView then shifts its object on the X-Z
 * plane by those axes times frame time and speed. The mediator adds its listener on register and
 * removes it on removal.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using Calratec.InputManager;

namespace RalraNor.BeldetraMVC.Game
{
	public class PlayerMediator : Mediator {
		public PlayerMediator () {}

		[Inject] public PlayerView view { get; set; }
		[Inject] public Move leftStick { get; set; }

		public override void OnRegister() {
			leftStick.AddListener(Move);
		}

		public override void OnRemove() {
			leftStick.RemoveListener(Move);
		}
		
		void Move (ITwoAxisControl control) {
			view.move.Dispatch(control.Value.x, control.Value.y);
		}
	}

	public class PlayerView : strange.extensions.mediation.impl.View {
		public float speed;
		
		internal strange.extensions.signal.impl.Signal<float, float> move = new strange.extensions.signal.impl.Signal<float, float>();
		
		/// <summary>
		/// Until OnStart runs, move dispatches reach no listener.
		/// </summary>
		protected override void OnStart() {
			move.AddListener(MoveMethod);
		}
		
		void MoveMethod(float x, float y) {
			var movement = new Vector2(x, y) * Time.deltaTime * speed;
			transform.position = new Vector3(transform.position.x + movement.x, transform.position.y, transform.position.z + movement.y);
		}
	}
}
