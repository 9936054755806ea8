using UnityEngine;

namespace Calratec.InputManager.Implementations.InControlImpl
{
	/// <summary>
	/// The pad is InControl's active device; the keyboard is read from Unity's Input.
	/// </summary>
	public class InControlInputManagerImpl : IInputManager, IKeyboard
	{
		InControlDevice _activeDevice;

		public IDevice ActiveDevice
		{
			get
			{
				if (_activeDevice == null || _activeDevice.Device != InControl.InputManager.ActiveDevice)
				{
					RedetectActiveDevice();
				}
				return _activeDevice;
			}
		}

		public IKeyboard Keyboard
		{
			get { return this; }
		}

		public void RedetectActiveDevice()
		{
			_activeDevice = new InControlDevice(InControl.InputManager.ActiveDevice);
		}

		public IControl GetKey(KeyCode key)
		{
			return new KeyControl(key);
		}
	}
}
