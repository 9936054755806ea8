/*
 * Holds two parameterless strange signals, TurnOff and TurnOn, each created with the object.
 */
using strange.extensions.signal.impl;

public class ScrewdriverSignals
{
	public Signal TurnOff = new Signal();
	public Signal TurnOn = new Signal();
}
