using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;

namespace Calratec.InputManager._View
{
	/// <summary>
	/// The scene object whose frames drive the input system.
	/// </summary>
	public class InputsUpdaterView : View
	{
		internal Signal OnUpdate = new Signal();
		internal Signal OnLateUpdate = new Signal();

		void Update()
		{
			OnUpdate.Dispatch();
		}

		void LateUpdate()
		{
			OnLateUpdate.Dispatch();
		}
	}
}
