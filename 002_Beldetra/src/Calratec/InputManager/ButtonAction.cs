using System;

namespace Calratec.InputManager
{
	/// <summary>
	/// What a context does with one button: OnDown on the press, OnStay each frame it is held,
	/// OnUp on the release, OnNoInput each frame it is not touched, and OnInputStopped when the
	/// button stops reaching this action (another context took it, or the state changed).
	/// </summary>
	public class ButtonAction
	{
		public Action OnDown;
		public Action OnStay;
		public Action OnUp;
		public Action OnNoInput;
		public Action OnInputStopped;

		bool _hadInput;
		bool _hasInput;

		public ButtonAction()
		{
		}

		/// <summary>
		/// Press, hold and release go out on the signal's OnDown, OnStay and OnUp.
		/// </summary>
		public ButtonAction(ButtonSignal buttonSignal)
		{
			OnDown = buttonSignal.OnDown.Dispatch;
			OnStay = buttonSignal.OnStay.Dispatch;
			OnUp = buttonSignal.OnUp.Dispatch;
		}

		/// <summary>
		/// True from the press until the release.
		/// </summary>
		public bool IsPressed { get; private set; }

		public void Handle(IControl button)
		{
			_hasInput = true;
			if (button.ButtonDown)
			{
				IsPressed = true;
				Invoke(OnDown);
			}
			else if (button.ButtonPressed)
			{
				IsPressed = true;
				Invoke(OnStay);
			}

			if (button.ButtonUp)
			{
				IsPressed = false;
				Invoke(OnUp);
			}
			else if (!button.ButtonDown && !button.ButtonPressed)
			{
				IsPressed = false;
				Invoke(OnNoInput);
			}
		}

		public void Update()
		{
			_hadInput = _hasInput;
			_hasInput = false;
		}

		public void LateUpdate()
		{
			if (_hadInput && !_hasInput)
			{
				StopInput();
			}
		}

		/// <summary>
		/// Ends the input this action was getting.
		/// </summary>
		public void StopInput()
		{
			if (_hadInput || _hasInput || IsPressed)
			{
				_hadInput = false;
				_hasInput = false;
				IsPressed = false;
				Invoke(OnInputStopped);
			}
		}

		static void Invoke(Action action)
		{
			if (action != null)
			{
				action();
			}
		}
	}
}
