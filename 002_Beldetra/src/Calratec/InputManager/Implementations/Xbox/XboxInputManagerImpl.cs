/*
 * Implements IInputManager with auto-properties that nothing here assigns and a redetection method
 * with an empty body.
 */
namespace Calratec.InputManager.Implementations.Xbox {
public class XboxInputManagerImpl : IInputManager {
	
    public XboxInputManagerImpl () {
    }

    public IDevice ActiveDevice {
        get;
        private set;
    }

    public IKeyboard Keyboard {
        get;
        private set;
    }

    public void RedetectActiveDevice () {
    }
}

}
