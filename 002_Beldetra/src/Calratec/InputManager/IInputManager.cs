using strange.extensions.signal.impl;

namespace Calratec.InputManager
{
    /// <summary>
    /// Keyboard is an accessor separate from ActiveDevice, and both are read-only.
    /// </summary>
    public interface IInputManager
    {
        IDevice ActiveDevice { get; }
        IKeyboard Keyboard { get; }

        /// <summary>
        /// Determines whether to take last input as mouse or gamepad and sets as active device
        /// </summary>
        void RedetectActiveDevice();
    }
}
