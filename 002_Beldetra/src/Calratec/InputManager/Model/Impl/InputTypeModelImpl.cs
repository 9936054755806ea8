/*
 * Stores the input type and which controller family is in use, and announces changes through one
 * signal. The PlayStation and Xbox switches only flip a flag and dispatch the input type again
 * unchanged, so listeners have to call IsPlaystation themselves.
 */
using strange.extensions.signal.impl;

namespace Calratec.InputManager.Model.Impl
{
	public class InputTypeModelImpl : IInputTypeModel
	{
		bool   _usingPlaystationController;
		/// <summary>
		/// Static, so this stored value is shared by every instance of the model.
		/// </summary>
		static InputType _inputType   = InputType.TouchDevice;
		Signal<InputType> _onInputTypeChanged = new Signal<InputType>();

		public InputType InputType
		{
			get { return InputType.TouchDevice; }
			set
			{
				_inputType = InputType.TouchDevice;
				OnInputTypeChanged.Dispatch (_inputType);
			}
		}

		public bool IsPlaystation()
		{
			return _usingPlaystationController;
		}

		public void SwitchToPSController()
		{
			_usingPlaystationController = true;
			OnInputTypeChanged.Dispatch (_inputType);
		}

		public void SwitchToXboxController()
		{
			_usingPlaystationController = false;
			OnInputTypeChanged.Dispatch (_inputType);
		}

		public Signal<InputType> OnInputTypeChanged
		{
			get { return _onInputTypeChanged; }
		}
	}
}
