/*
 * Having its own type gives the claw input state a set of signals separate from the normal ones.
 */
using Assets.Beldetra.IoC;
using Assets.Beldetra.IoC.Game;
using strange.extensions.signal.impl;
using Calratec.InputManager;

public class RoverMiniGameClawInputSignals : InputSignals
{
	public RoverMiniGameClawInputSignals()
	{
	
	}
}
