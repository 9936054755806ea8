using Calratec.InputManager.Util;

namespace Calratec.InputManager
{
	/// <summary>
	/// A game button: once injected it joins the game input map, and each frame it reads every
	/// pad button and key the control layout maps to its id.
	/// </summary>
	public class GameButtonInput : ButtonInputCommand, IGameButtonInput
	{
		[Inject]
		public IGameInputMap GameInputMap { get; set; }

		[Inject]
		public IInputManager InputManager { get; set; }

		public GameButtonInput(int id)
		{
			Id = id;
		}

		public int Id { get; private set; }

		[PostConstruct]
		public void JoinGameInputMap()
		{
			GameInputMap.AddButtonInput(this);
		}

		/// <summary>
		/// Also calls OnDown and OnUp when the button was pressed or released this frame.
		/// </summary>
		public override IControl GetInput()
		{
			var control = new BaseControl();
			ControlLayoutPersistance layout = GameInputMap.Layout;
			foreach (var mapping in layout.ButtonMap)
			{
				if (mapping.gameInput == Id)
				{
					control.Merge(InputManager.ActiveDevice.GetButton(mapping.calratecInput));
				}
			}
			foreach (var mapping in layout.KeyboardMap)
			{
				if (mapping.gameInput == Id)
				{
					control.Merge(InputManager.Keyboard.GetKey(mapping.keyboardButton));
				}
			}

			if (control.ButtonDown)
			{
				OnDown();
			}
			if (control.ButtonUp)
			{
				OnUp();
			}
			return control;
		}

		public virtual void OnDown()
		{
		}

		public virtual void OnUp()
		{
		}
	}
}
