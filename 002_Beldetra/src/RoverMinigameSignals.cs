/*
 * Holds the rover minigame's signals. Components receive it by injection and talk to each other by
 * dispatching and listening on its fields. StartCaughtAnimation carries the rover transform,
 * CrashSignal an impact vector, and SetLookIkToRover a flag.
 */
using InControl;
using strange.extensions.command.api;
using strange.extensions.signal.impl;
using UnityEngine;

public class RoverMinigameSignals {
	public Signal Breakdown = new Signal();
	public Signal StartRoverMinigame = new Signal();
	public Signal RoverMoved = new Signal();
	public Signal<bool> SetLookIkToRover = new Signal<bool>();
	public Signal<Vector3> CrashSignal = new Signal<Vector3>();
	public Signal ShowBrokenCamera = new Signal();
	public Signal StopRover = new Signal();
	public Signal EndMinigame = new Signal();
	public Signal ExitScene = new Signal();
	public Signal CaughtByPierre = new Signal();
	public Signal<Transform> StartCaughtAnimation = new Signal<Transform>();
}
