using strange.extensions.signal.impl;

namespace Calratec.InputManager
{
	/// <summary>
	/// Press, hold and release of one button, with no payload.
	/// </summary>
	public class ButtonSignal
	{
		public Signal OnDown = new Signal();
		public Signal OnStay = new Signal();
		public Signal OnUp = new Signal();
	}
}
