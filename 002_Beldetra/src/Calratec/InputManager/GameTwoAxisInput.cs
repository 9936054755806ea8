namespace Calratec.InputManager
{
	/// <summary>
	/// A game stick: once injected it joins the game input map, and each frame it reads the pad
	/// sticks the control layout maps to its id, the strongest of them winning.
	/// </summary>
	public class GameTwoAxisInput : TwoAxisInputCommand, IGameTwoAxisInput
	{
		[Inject]
		public IGameInputMap GameInputMap { get; set; }

		[Inject]
		public IInputManager InputManager { get; set; }

		public GameTwoAxisInput(int id)
		{
			Id = id;
		}

		public int Id { get; private set; }

		[PostConstruct]
		public void JoinGameInputMap()
		{
			GameInputMap.AddTwoAxisInput(this);
		}

		/// <summary>
		/// Also calls OnStay while the stick is pushed.
		/// </summary>
		public override ITwoAxisControl GetInput()
		{
			ITwoAxisControl control = null;
			foreach (var mapping in GameInputMap.Layout.JoystickMap)
			{
				if (mapping.gameInput == Id)
				{
					ITwoAxisControl stick = InputManager.ActiveDevice.GetTwoAxis(mapping.calratecInput);
					if (control == null)
					{
						control = stick;
					}
					else
					{
						control.Merge(stick);
					}
				}
			}
			if (control == null)
			{
				control = new VirtualTwoAxisControl();
			}

			if (control.Value.magnitude > 0f)
			{
				OnStay(control);
			}
			return control;
		}

		public virtual void OnStay(ITwoAxisControl value)
		{
		}
	}
}
