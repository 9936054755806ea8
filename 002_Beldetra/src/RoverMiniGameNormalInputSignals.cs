/*
 * Extends the base input signals with a state-change signal, a state query and a MoveRover axis
 * signal.
 */
using System;
using Assets.Beldetra.IoC;
using Assets.Beldetra.IoC.Game;
using strange.extensions.signal.impl;
using Calratec.InputManager;

public class RoverMiniGameNormalInputSignals : InputSignals
{
	public Signal<RoverMiniGameInputContext.RoverMiniGameStates> SetState = new Signal<RoverMiniGameInputContext.RoverMiniGameStates>();
	/// <summary>
	/// Answers Normal until an input context replaces it in ConstructMap.
	/// </summary>
	public Func<RoverMiniGameInputContext.RoverMiniGameStates> GetState = () => RoverMiniGameInputContext.RoverMiniGameStates.Normal;

	public TwoAxisSignal MoveRover = new TwoAxisSignal();
}
