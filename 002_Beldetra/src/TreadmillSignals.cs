/*
 * Treadmill input signals, plus a per-press foot signal and an exit signal.
 */
using Assets.Beldetra.IoC;
using strange.extensions.signal.impl;

public class TreadmillSignals : InputSignals
{
	public Signal<Foot> RunButtonPressed = new Signal<Foot>();
	public Signal Exit = new Signal();
}
