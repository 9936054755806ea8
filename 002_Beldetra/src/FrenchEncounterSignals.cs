/*
 * Groups the encounter's signals in one injected object. FrenchEncounter dispatches StartEncounter
 * and EndEncounter, which FrenchEncounterCamMediator follows. ShotAtCameraMediator follows
 * StartGetShotAt and EndGetShotAt.
 */
using System;
using strange.extensions.signal.impl;

public class FrenchEncounterSignals
{
    public Signal StartEncounter = new Signal();
    public Signal EndEncounter = new Signal();

    public Signal InteractAntoine = new Signal();
    public Signal StartGetShotAt = new Signal();
    public Signal EndGetShotAt = new Signal();
    public Signal<Action> PositionPlayer = new Signal<Action>();

    public Signal Retreat = new Signal();
    public Signal MoveForward = new Signal();

    public Signal AntoineDistracted = new Signal();

    public Signal EnterFrenchShip = new Signal();

    public Signal ExitFrenchShip = new Signal();

}
