using strange.extensions.mediation.impl;
using UnityEngine;

namespace Calratec.InputManager.GUI.VirtualStick
{
	/// <summary>
	/// Gives a game its virtual stick's movement as a two-axis control; a game's mediator says what
	/// the stick moves.
	/// </summary>
	public class VirtualStickMediator : Mediator
	{
		[Inject]
		public VirtualStickView view { get; set; }

		protected VirtualTwoAxisControl control = new VirtualTwoAxisControl();

		public override void OnRegister()
		{
			view.OnMove.AddListener(Move);
			view.OnShow.AddListener(OnShow);
			view.OnStop.AddListener(OnStop);
		}

		public override void OnRemove()
		{
			view.OnMove.RemoveListener(Move);
			view.OnShow.RemoveListener(OnShow);
			view.OnStop.RemoveListener(OnStop);
		}

		void Move(Vector2 direction)
		{
			control.Value = direction;
			OnJoystickMove(control);
		}

		protected virtual void OnJoystickMove(ITwoAxisControl control)
		{
		}

		protected virtual void OnShow()
		{
		}

		protected virtual void OnStop()
		{
		}
	}
}
