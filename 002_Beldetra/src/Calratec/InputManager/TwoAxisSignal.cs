/*
 * One signal for each direction, none of which carries data, plus OnStay, which passes along the
 * two-axis control itself.
 */
using strange.extensions.signal.impl;

namespace Calratec.InputManager
{
	public class TwoAxisSignal
	{
		
		public Signal OnUp = new Signal();
		public Signal OnDown = new Signal();
		public Signal OnLeft = new Signal();
		public Signal OnRight = new Signal();

		public Signal<ITwoAxisControl> OnStay = new Signal<ITwoAxisControl>();
		
	}
}
