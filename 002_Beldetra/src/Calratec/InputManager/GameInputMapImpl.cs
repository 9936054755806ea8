using System.Collections.Generic;
using UnityEngine;

namespace Calratec.InputManager
{
	/// <summary>
	/// Starts with the default layout, which a ControlLayout in the scene replaces. The default
	/// maps the pad's face buttons, bumpers and Menu, and the keys of the game's keyboard profile
	/// (Space, R or Backspace, E, Q, Left and Right Ctrl, Return or Enter), to the game inputs
	/// Select, Cancel, Inventory, Examine, LeftAuxiliary, RightAuxiliary and Pause, the three
	/// mouse buttons to MouseButtons, and the left stick, the d-pad and the right stick to Move,
	/// InventorySelect and AuxiliaryMove.
	/// </summary>
	public class GameInputMapImpl : IGameInputMap
	{
		readonly List<GameButtonInput> _buttonInputs = new List<GameButtonInput>();
		readonly List<GameTwoAxisInput> _twoAxisInputs = new List<GameTwoAxisInput>();

		public GameInputMapImpl()
		{
			Layout = DefaultLayout();
		}

		public ControlLayoutPersistance Layout { get; set; }

		public List<GameButtonInput> ButtonInputs
		{
			get { return _buttonInputs; }
		}

		public List<GameTwoAxisInput> TwoAxisInputs
		{
			get { return _twoAxisInputs; }
		}

		public void AddButtonInput(GameButtonInput input)
		{
			if (!_buttonInputs.Contains(input))
			{
				_buttonInputs.Add(input);
			}
		}

		public void AddTwoAxisInput(GameTwoAxisInput input)
		{
			if (!_twoAxisInputs.Contains(input))
			{
				_twoAxisInputs.Add(input);
			}
		}

		static ControlLayoutPersistance DefaultLayout()
		{
			var layout = new ControlLayoutPersistance();

			AddButton(layout, ButtonName.SELECT, ButtonInput.Action1, KeyCode.Space);
			AddButton(layout, ButtonName.CANCEL, ButtonInput.Action2, KeyCode.R, KeyCode.Backspace);
			AddButton(layout, ButtonName.INVENTORY, ButtonInput.Action3, KeyCode.E);
			AddButton(layout, ButtonName.EXAMINE, ButtonInput.Action4, KeyCode.Q);
			AddButton(layout, ButtonName.LEFT_AUX, ButtonInput.LeftBumper, KeyCode.LeftControl);
			AddButton(layout, ButtonName.RIGHT_AUX, ButtonInput.RightBumper, KeyCode.RightControl);
			AddButton(layout, ButtonName.PAUSE, ButtonInput.Menu, KeyCode.Return, KeyCode.KeypadEnter);

			AddKey(layout, Calratec.MouseButtons.Left, KeyCode.Mouse0);
			AddKey(layout, Calratec.MouseButtons.Right, KeyCode.Mouse1);
			AddKey(layout, Calratec.MouseButtons.Middle, KeyCode.Mouse2);

			AddStick(layout, TwoAxisName.LSTICK, JoystickInput.LeftStick);
			AddStick(layout, TwoAxisName.DPAD, JoystickInput.DPad);
			AddStick(layout, TwoAxisName.RSTICK, JoystickInput.RightStick);

			return layout;
		}

		static void AddButton(ControlLayoutPersistance layout, ButtonName gameInput, ButtonInput padButton, params KeyCode[] keys)
		{
			layout.ButtonMap.Add(new GamepadButtonInputMapping { gameInput = (int)gameInput, calratecInput = padButton });
			foreach (KeyCode key in keys)
			{
				AddKey(layout, (int)gameInput, key);
			}
		}

		static void AddKey(ControlLayoutPersistance layout, int gameInput, KeyCode key)
		{
			layout.KeyboardMap.Add(new KeyboardInputMapping { gameInput = gameInput, keyboardButton = key });
		}

		static void AddStick(ControlLayoutPersistance layout, TwoAxisName gameInput, JoystickInput stick)
		{
			layout.JoystickMap.Add(new JoystickInputMapping { gameInput = (int)gameInput, calratecInput = stick });
		}
	}
}
