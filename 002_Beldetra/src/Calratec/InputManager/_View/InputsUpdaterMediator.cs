using strange.extensions.mediation.impl;

namespace Calratec.InputManager._View
{
	/// <summary>
	/// Each frame: pointer raycasts first, then every game input is handed to the input handler,
	/// and UpdateInputs runs the input contexts; LateUpdateInputs follows in LateUpdate.
	/// </summary>
	public class InputsUpdaterMediator : Mediator
	{
		[Inject]
		public InputsUpdaterView view { get; set; }

		[Inject]
		public IGameInputMap GameInputMap { get; set; }

		[Inject]
		public IInputHandler InputHandler { get; set; }

		[Inject]
		public IInputRaycaster InputRaycaster { get; set; }

		[Inject]
		public UpdateInputs UpdateSignal { get; set; }

		[Inject]
		public LateUpdateInputs LateUpdateSignal { get; set; }

		public override void OnRegister()
		{
			view.OnUpdate.AddListener(UpdateInputs);
			view.OnLateUpdate.AddListener(LateUpdateSignal.Dispatch);
		}

		public override void OnRemove()
		{
			view.OnUpdate.RemoveListener(UpdateInputs);
			view.OnLateUpdate.RemoveListener(LateUpdateSignal.Dispatch);
		}

		void UpdateInputs()
		{
			InputRaycaster.DoRaycast();

			InputHandler.Clear();
			foreach (var input in GameInputMap.ButtonInputs)
			{
				InputHandler.AddButtonInput(input.Id, input);
			}
			foreach (var input in GameInputMap.TwoAxisInputs)
			{
				InputHandler.AddTwoAxisInput(input.Id, input);
			}

			UpdateSignal.Dispatch();
		}
	}
}
