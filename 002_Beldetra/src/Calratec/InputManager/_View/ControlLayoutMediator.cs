using strange.extensions.mediation.impl;

namespace Calratec.InputManager._View
{
	/// <summary>
	/// Applies the view's control layout once the view asks for it.
	/// </summary>
	public class ControlLayoutMediator : Mediator
	{
		[Inject]
		public ControlLayout view { get; set; }

		[Inject]
		public SetControlLayoutSignal SetControlLayout { get; set; }

		public override void OnRegister()
		{
			view.loadLayout.AddListener(LoadLayout);
		}

		public override void OnRemove()
		{
			view.loadLayout.RemoveListener(LoadLayout);
		}

		void LoadLayout()
		{
			SetControlLayout.Dispatch(view);
		}
	}
}
